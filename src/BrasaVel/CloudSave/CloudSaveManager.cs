using Spring.Comms;
using Spring.DataBinding.Data;
using GooglePlayServices;
using Android.Graphics;
using BrasaVel.ServerQuery;

namespace BrasaVel.CloudSave
{
    /// <summary>
    /// Saves the game to the player's cloud save and loads it back: on the Selvanex server under the
    /// player's pix id, or through the Google Play saved-games screen. cloudesavestate tells where the
    /// last request stands; the requests' callbacks set it.
    /// </summary>
    public static class CloudSaveManager
    {
        public static CloudSaveState cloudesavestate = CloudSaveState.NONE;

        /// <summary>
        /// The save the last load brought back.
        /// </summary>
        public static string LastLoadedCLoudSave;

        /// <summary>
        /// Set by the caller to whether the player has the pix id the save goes under.
        /// </summary>
        public static bool HasPix;

        static GooglePlayServicesManager gpgsm;
        static Bitmap saveImage;

        public static void Init(GooglePlayServicesManager _gpgsm, Bitmap _saveImage)
        {
            gpgsm = _gpgsm;
            saveImage = _saveImage;
        }

        /// <summary>
        /// RequestSent tells whether the save went out; if not, cloudesavestate already says why. A
        /// sent save leaves the state at NONE until the server answers.
        /// </summary>
        public static void TryToSaveToCloud(SocialType socialtype, out bool RequestSent, string PixUID, string SaveString, string Description)
        {
            RequestSent = false;
            if (socialtype != SocialType.Selvanex)
            {
                cloudesavestate = CloudSaveState.UNSUPPORTED_TASK;
                return;
            }

            CloudSaveOnServer request = new CloudSaveOnServer();
            request.p = SocialTypes.PrependReturn(SocialType.SELVANEX, PixUID);
            request.d = SaveString;

            cloudesavestate = CloudSaveState.NONE;
            DoCloudSaveOnServer dosave = new DoCloudSaveOnServer(SavedToCloud, request);
            // A request that could not be sent has answered already.
            RequestSent = cloudesavestate == CloudSaveState.NONE;
        }

        static void SavedToCloud(CloudSaveState state)
        {
            cloudesavestate = state;
        }

        /// <summary>
        /// RequestSent tells whether the load went out; the state waits at WAITING_RESPONSE until the
        /// server answers, and a save found is in LastLoadedCLoudSave.
        /// </summary>
        public static void TryToLoadFromCloudSave(SocialType socialtype, out bool RequestSent, string PixUID)
        {
            RequestSent = false;
            if (socialtype != SocialType.Selvanex)
            {
                cloudesavestate = CloudSaveState.UNSUPPORTED_TASK;
                return;
            }

            GetCloudSaveFromServer request = new GetCloudSaveFromServer();
            request.p = SocialTypes.PrependReturn(SocialType.SELVANEX, PixUID);

            cloudesavestate = CloudSaveState.WAITING_RESPONSE;
            DoCloudLoadFromServer doload = new DoCloudLoadFromServer(LoadedFromCloud, request);
            RequestSent = cloudesavestate == CloudSaveState.WAITING_RESPONSE;
        }

        static void LoadedFromCloud(CloudSaveState state, string save)
        {
            if (state == CloudSaveState.Loading_Success)
            {
                LastLoadedCLoudSave = save;
            }
            cloudesavestate = state;
        }

        /// <summary>
        /// Opens the Google Play saved-games screen for the player to put the save in; the caller
        /// polls UpdateCloudSaveManager until the screen is closed.
        /// </summary>
        public static void TryToOpenGoogleDrive(string SaveString, string Description, string FileName)
        {
            if (gpgsm == null || !gpgsm.IsConnected)
            {
                cloudesavestate = CloudSaveState.NOT_SIGNED_IN;
                return;
            }
            gpgsm.ShowSavedGamesUI(FileName, Description, SaveString, saveImage);
        }

        public static void UpdateCloudSaveManager()
        {
            if (cloudesavestate == CloudSaveState.WAITING_RESPONSE && gpgsm != null && !gpgsm.IsShowingSavedGames)
            {
                cloudesavestate = gpgsm.SavedGameWritten ? CloudSaveState.SAVE_SUCCESS : CloudSaveState.SAVE_FAIL;
            }
        }
    }
}
