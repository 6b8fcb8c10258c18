/*
 * Coordinates sign-in, achievements, leaderboard queries, sharing and save data for one UserData
 * across Game Center, Google Play Games, Facebook, Steam and the Selvanex server. On Android,
 * setup runs first through the static OnCreate_Android and OnActivityResult, which create and feed
 * the static Facebook and Play Services managers. The constructor then builds the per-instance
 * helpers, and the Initialize methods register each platform in socialsToUpdate.
 * UpdateSocialManager is the per-tick driver: it merges newly signed-in socials, runs at most one
 * queued server step while connected, then ticks achievements and server queries. Saving writes a
 * version number followed by versioned UserData sections, and loading reads them back and
 * re-registers every social found in the saved pairs.
 */
using System;
using System.Collections.Generic;
using BrasaVel.Facebook;
using Spring.Comms;
using BrasaVel.PlayServices;
using BrasaVel.Share;
using BrasaVel.PixBox;
using BrasaVel.Selvanex;
using BrasaVel.ServerQuery;
using BrasaVel.ScreenGrab;
using BrasaVel.SocialPlatforms;
using BrasaVel.CloudSave;
using Android.Graphics;
using SocialManager_SocialType_Deprecate = Spring.Comms.SocialType;

namespace BrasaVel
{
    public class SocialManagerMain
    {


        /// <summary>
        /// Save-format version written first by both SaveSocialManager overloads. Each loader
        /// compares the stored value against thresholds to decide which UserData sections follow,
        /// so a new section needs this raised and a matching gate in both loaders.
        /// </summary>
        internal static int VersionNumber = 12;

        public static Random rnd = new Random();

        /// <summary>
        /// Static default that the constructor overwrites with inGameSocial; UpdateSocialManager
        /// passes it to RegisterNewSubAccount.
        /// </summary>
        internal static SocialType ThisGameSocial = SocialType.SelvanexServer;


        /// <summary>
        /// Game Center sign-in and GetIsSignedIn call through this without a null check, so it
        /// needs a value before any Game Center request.
        /// </summary>
        internal static IOSGameCenterManager iOS_gamecentermanager;

        /// <summary>
        /// Created lazily by InitializeFacebookSDK from OnCreate_Android. Facebook sign-in,
        /// sign-out and GetUserInfo call it directly, while OnActivityResult checks it for null
        /// first.
        /// </summary>
        internal static FacebookManager facebookmanager;
        /// <summary>
        /// Filled through an out argument by the sign-in updater each tick, and set back to null
        /// once its entries are merged into socialsToUpdate.
        /// </summary>
        List<SocialType> SetTheseSocialsToUpdate;
        /// <summary>
        /// Created only by OnCreate_Android when UseGooglePlayGames is true. InitCloudSave and
        /// OnActivityResult skip it when null, but sign-in, GetIsSignedIn and CheckGoogleLogOut use
        /// it directly.
        /// </summary>
        internal static PlayServicesManager playservicesmanager;
        Sharemanager sharemanager;
        public ScreenShotManager screenshotmanager;
        public SocialSignInStateAndeErrors signinstate;

        private bool SigningInToSteam_TempVariable;

        UserData User;

        /// <summary>
        /// Global tried-at-least-once flag, saved and loaded with the manager; the per-social flag
        /// that governs silent sign-in lives in UserData.
        /// </summary>
        bool PlayerHasTriedToSigninAtLeastOnce = false;

        /// <summary>
        /// One-shot request flag consumed by UpdateSocialManager, like RetrieveNameOnStartup and
        /// WaitingToGetFriendsListOnLogin. The constructor raises all three when a friends list is
        /// used, and each is cleared once its server step has run.
        /// </summary>
        public static bool NeedsToGetFriendCode = false;

        /// <summary>
        /// Ordered, duplicate-free list of the socials this manager drives. SetSocialsToUpdate is
        /// its only adder here, HasThisSocialType and IsSignedInToThisSOcialType read it, and the
        /// achievement update walks it every tick.
        /// </summary>
        List<SocialType> socialsToUpdate;
        public SocialPlatformManager socialplatformmanager;

        SelvanexManager pixManager;

        public SocialInitialization Initilization;
        public SocialAchievements Achievements;
        public SocialSignIn signins;

        public PixBoxManager pixBoxManager;
        /// <summary>
        /// Static, so the most recently constructed manager decides it for every reader.
        /// </summary>
        internal static bool UsingPixBox = false;

        /// <summary>
        /// Also cleared on load when the display name was already uploaded.
        /// </summary>
        public static bool RetrieveNameOnStartup = false;

        public static bool BlockSaveGameDuringAccountConflict = false;

        public static bool WaitingToGetFriendsListOnLogin = false;

        internal static bool HasFriendsList = false;
        public static SocialType GetThisGameSocial()
        {
            return ThisGameSocial;
        }

        /// <summary>
        /// The static fields set here are shared, so constructing a second manager changes them for
        /// the first one too. The friends-list check runs after those flags are set: with
        /// HasFriendsList true and UsePixBox false, the three request flags are raised and then the
        /// constructor throws.
        /// </summary>
        public SocialManagerMain(bool DontForgetToCallInitialize, SocialType inGameSocial, bool UsePixBox, string PlatformSpecificCloudSaveFileName,bool _HasFriendsList = false)
        {


            UsingPixBox = UsePixBox;
            HasFriendsList = _HasFriendsList;
            screenshotmanager = new ScreenShotManager();

            signinstate = SocialSignInStateAndeErrors.None;
            PlayerHasTriedToSigninAtLeastOnce = false;

            User = new UserData();

            // Achievements keeps a reference to this UserData object, so OverwriteUserForTest
            // later replaces User here but not inside Achievements.
            Achievements = new SocialAchievements(User);

            signins = new SocialSignIn();
            socialsToUpdate = new List<SocialType>();

            

            sharemanager = new Share.Sharemanager();

            socialplatformmanager = new SocialPlatforms.SocialPlatformManager();

            

            // Receives this manager; UpdateSocialManager uses it to register new sub-accounts on
            // the server.
            pixManager = new SelvanexManager(this);

            ThisGameSocial = inGameSocial;



            if (UsePixBox)
            {
                pixBoxManager = new PixBoxManager();
            }
            if (HasFriendsList)
            {
                NeedsToGetFriendCode = true;
                RetrieveNameOnStartup = true;
                WaitingToGetFriendsListOnLogin = true;
                //this is because the pixbox stuff is flagged with UsingPixBox, so friends list wont work.
                if (!UsePixBox)
                {
                    throw new Exception("Friends list cannot work without pixbox");
                }
            }

            // Does nothing unless CloudSaveImage has already stored a bitmap and OnCreate_Android
            // has created the Play Services manager.
            InitCloudSave(PlatformSpecificCloudSaveFileName);

        }

        /// <summary>
        /// Only stores the bitmap; cloud save starts later in InitCloudSave, including the call
        /// made from the constructor.
        /// </summary>
        public static void CloudSaveImage(Bitmap bitmap)
        {
            
            saveBitmap = bitmap;
        }

        /// <summary>
        /// Hands the Play Games client and the stored bitmap to CloudSaveManager.Init, and returns
        /// quietly when either one is missing.
        /// </summary>
        public static void InitCloudSave(string saveFileName)
        {
            if (saveBitmap == null)
                return;

            if (playservicesmanager != null)
                CloudSaveManager.Init(playservicesmanager.gpgsm, saveBitmap);
        }

        /// <summary>
        /// Unlike the Steam path, the UserData achievement setup for Google Play happens here
        /// rather than in SocialAchievements. Registering the social afterwards lets the per-tick
        /// achievement update cover it.
        /// </summary>
        public void InitializeGoogePlay(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            Achievements.InitializeGoogePlay(AchievemntIDs, LeaderBoards);
            User.SetUpAchievements(AchievemntIDs, SocialType.GooglePlayGamesGPGSPlugin);
            SetSocialsToUpdate(SocialType.GooglePlayGamesGPGSPlugin);
        }

        /// <summary>
        /// Only registers Steam for updates; Steam achievements are set up through
        /// SocialAchievements.InitializeSteamAchievementsAndLeaderBoard.
        /// </summary>
        public void InitializeSteam()
        {
            SetSocialsToUpdate(SocialType.Steam);
        }

        public void InitializeGameCenter(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            Achievements.InitializeGameCenter(AchievemntIDs, LeaderBoards);
            User.SetUpAchievements(AchievemntIDs, SocialType.GameCenter);
            SetSocialsToUpdate(SocialType.GameCenter);
        }

        /// <summary>
        /// Must run when the Android activity is created, before any Facebook or Play Games call,
        /// because it creates the static managers those calls rely on.
        /// </summary>
        public static void OnCreate_Android(Android.App.Activity _mainActivity, bool UseFacebook = true, bool UseGooglePlayGames = true)
        {
           
            if (UseFacebook)
            {
                InitializeFacebookSDK(_mainActivity);
            }


            if (UseGooglePlayGames)
            {
                playservicesmanager = new PlayServicesManager(_mainActivity);
            }


        }
        /// <summary>
        /// Reuses an existing FacebookManager, so a recreated activity re-initialises the SDK on
        /// the same manager.
        /// </summary>
        static void InitializeFacebookSDK(Android.App.Activity _mainActivity)
        {
            if (facebookmanager == null)
            {
                facebookmanager = new FacebookManager();
            }
            facebookmanager.InitializeFacebookSDK(_mainActivity);
        }

        /// <summary>
        /// A cancelled cloud-save activity is first turned into Saving_SaveFailed. After that,
        /// every result, whatever its request code, is forwarded to Facebook's callback manager and
        /// to the Play Games client when they exist.
        /// </summary>
        public static void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            //This fixes the error the game gave you if you clicked "Back" on the cloud-save window
            if(requestCode == GooglePlayServices.GooglePlayServicesManager.googleApiSaveGamesCode)
            {
                if(resultCode == Android.App.Result.Canceled)
                {
                    CloudSaveManager.cloudesavestate = CloudSaveState.Saving_SaveFailed;
                }
            }

            if (facebookmanager != null)
            {
                facebookmanager.GetCallBackManager().OnActivityResult(requestCode, (int)resultCode, data);
            }
            if (SocialManagerMain.playservicesmanager != null)
            {
                playservicesmanager.gpgsm.OnActivityResult(requestCode, resultCode, data);
            }
        }
        public void InitializeKartridge()
        {
        }

        public bool GetPlatformUIOverlayActive()
        {
            return false;
        }

        public void GetFriendsFromSocialPlatform(List<SocialType> platformsToGet, out bool WasStartedSuccesfully)
        {
            socialplatformmanager.GetFriendsFromSocialPlatform(platformsToGet, this, out WasStartedSuccesfully);
        }

        public void GetEventsFromServer()
        {
            ServerQueryManager.TryTGetLatestEventsFromServer(User);
        }

        /// <summary>
        /// The linear scan keeps the list duplicate-free and in first-registration order; for
        /// example, calling this twice with Steam leaves one Steam entry.
        /// </summary>
        public void SetSocialsToUpdate(SocialType socialtypetoupdate)
        {
            bool Alreadythere = false;
            for (int i = 0; i < socialsToUpdate.Count; i++)
            {
                if (socialsToUpdate[i] == socialtypetoupdate)
                {
                    Alreadythere = true;
                }
            }
            if (!Alreadythere)
            {
                socialsToUpdate.Add(socialtypetoupdate);
            }
        }

        public bool HasThisSocialType(SocialType socialtype)
        {
            for (int i = 0; i < socialsToUpdate.Count; i++)
            {
                if (socialsToUpdate[i] == socialtype)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks the server only when no local pair exists yet for this social.
        /// </summary>
        public void TryToGetExisitingSocialFromServer(SocialType socialtype, string SelvanexUID)
        {
            bool HasThisSocial;
            User.socialpaircontainer.GetThisSocialPair(socialtype, out HasThisSocial);
            if (!HasThisSocial)
            {
                User.TryToGetSocialFromServer(socialtype, SelvanexUID);
            }
        }

        public bool PlayerHasPreviouslySkippedThisSignIn(SocialType socialtype)
        {
            return User.PlayerHasPreviouslySkippedThisSignIn(socialtype);
        }

        /// <summary>
        /// Socials that were never registered return false without querying a platform, so
        /// GetIsSignedIn's throwing default is never reached for them.
        /// </summary>
        public bool IsSignedInToThisSOcialType(SocialType socialtype)
        {
            for (int i = 0; i < socialsToUpdate.Count; i++)
            {
                if (socialsToUpdate[i] == socialtype)
                {
                    return GetIsSignedIn(socialtype);
                }
            }
            return false;
        }
        public void OverwriteUserForTest(UserData injecteduser)
        {
            User = injecteduser;
        }
        public UserData GetUser()
        {
            return User;
        }

        /// <summary>
        /// DidStartCall stays false when there is no Selvanex pair. The UID is sent with its
        /// social-type prefix added.
        /// </summary>
        public void GetMyScoreFromServer(string LeaderboardUID, out bool DidStartCall, int GetThieManyBeloAndAbove = 0)
        {
            // In this class, GetScoreFromLeaderBoard gets true for player IDs and false for clan
            // IDs, and -1 as its last argument whenever IDs are supplied. Only the rank lookups
            // pass an empty ID list together with a real rank.
            List<string> userids = new List<string>();

            UserData user = GetUser();
            DidStartCall = false;
            bool HasThisSocial;
            SocialPair mypair = user.socialpaircontainer.GetThisSocialPair(SocialType.Selvanex, out HasThisSocial);
            if (HasThisSocial)
            {
                string CombieUID = mypair.UID;
                CombieUID = SocialTypes.PrependReturn(SocialType.Selvanex, CombieUID);
                userids.Add(CombieUID);
                //ok get our scores

                ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, true, GetThieManyBeloAndAbove, -1);
                DidStartCall = true;
            }
        }

        /// <summary>
        /// The PIXID is sent exactly as given, with no social-type prefix added, unlike
        /// GetMyScoreFromServer.
        /// </summary>
        public void GetThisScoreFromServer(string LeaderboardUID, string PIXID, int GetThieManyBeloAndAbove = 0)
        {
            List<string> userids = new List<string>();
            userids.Add(PIXID);
            //ok get our scores

            ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, true, GetThieManyBeloAndAbove, -1);
        }

        /// <summary>
        /// Sends the SelvanexUID of every member of the user's party of this type in one request,
        /// and sends nothing when the user has no such party.
        /// </summary>
        public void GetClanMembersIndivdualScoresFromServer(string LeaderboardUID, PartyType clantype)
        {
            bool HasThisClan;
            Friends.PartyList ClanList = User.Partylists.GetThisParty(clantype, out HasThisClan);

            if (HasThisClan)
            {
                List<string> userids = new List<string>();
                for (int i = 0; i < ClanList.partypeople.Count; i++)
                {
                    userids.Add(ClanList.partypeople[i].SelvanexUID);
                }
                ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, true, 0, -1);
            }
        }


        /// <summary>
        /// Sends the clan's own ID rather than its members, with no neighbouring entries requested.
        /// </summary>
        public void GetClanScoresFromServer(string LeaderboardUID, PartyType clantype)
        {
            bool HasThisClan;
            Friends.PartyList ClanList = User.Partylists.GetThisParty(clantype, out HasThisClan);

            if (HasThisClan)
            {
                List<string> userids = new List<string>();
                userids.Add(ClanList.GetClanDescriptor().ClanID); 

                ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, false, 0, -1);

            }

        }

        /// <summary>
        /// Rank lookup: no IDs are sent and the target rank replaces -1. By default five entries
        /// above and below that rank are requested.
        /// </summary>
        public void GetScoresByRank(string LeaderboardUID,int GetThisRank, int GetThieManyBeloAndAbove = 5)
        {
            List<string> userids = new List<string>();

            ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, true, GetThieManyBeloAndAbove, GetThisRank);
        }

        /// <summary>
        /// Same clan lookup as GetClanScoresFromServer, but for the passed user rather than this
        /// manager's own, and with five neighbouring entries by default.
        /// </summary>
        public void GetMyClanScoreFromServer(string LeaderboardUID, UserData user, PartyType partyclan, int GetThieManyBeloAndAbove = 5)
        {
            List<string> userids = new List<string>();


            bool HasThisClan;
            Friends.PartyList ClanList = user.Partylists.GetThisParty(partyclan, out HasThisClan);

            if (HasThisClan)
            {
                userids.Add(ClanList.GetClanDescriptor().ClanID);

                ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, false, GetThieManyBeloAndAbove, -1);
            }
        }

        /// <summary>
        /// Clan equivalent of GetScoresByRank, with no neighbouring entries by default.
        /// </summary>
        public void GetClanScoreByRank(string LeaderboardUID, int TargetRank, int GetThieManyBeloAndAbove = 0)
        {
            List<string> userids = new List<string>();

            ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, false, GetThieManyBeloAndAbove, TargetRank);
        }

        public void GetClanScoreFromServer(string LeaderboardUID, string ClanUID, int GetThieManyBeloAndAbove = 5)
        {
            List<string> userids = new List<string>();
            userids.Add(ClanUID);

            ServerQueryManager.GetScoreFromLeaderBoard(LeaderboardUID, userids, false, GetThieManyBeloAndAbove, -1);

        }

        public SocialPair getThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            return User.GetThisSocialPair(socialtype, out HasThisSocial);
        }


        /// <summary>
        /// Example: with no Facebook pair and ResignIn_OrFirstTryOnly true, the first call marks
        /// Facebook as tried and signs in, and any later call does nothing. With a pair present,
        /// the platform sign-in is repeated, except for Google Play Games after the player declined
        /// it. User.ResignIn runs in every case.
        /// </summary>
        public void SignInTo(SocialType socialtype, bool ResignIn_OrFirstTryOnly = false)
        {
            bool HasSocial;
            SocialPair pair = User.GetThisSocialPair(socialtype, out HasSocial);
            if (!HasSocial)
            {
                if (ResignIn_OrFirstTryOnly && (User.GetPlayerHasTriedToSigninAtLeastOnce(socialtype)))
                {
                    //if this is a silent request,
                    //And we have already tried at least once before, DO NOTHING!!!!
                }
                else
                {
                    PlayerHasTriedToSigninAtLeastOnce = true;
                    User.SetPlayerHasTriedToSignInAtLeastOnce(socialtype);
                    DoNewsignIn(socialtype);
                }
            }
            else
            {
                //player has clicked the "dont login" in the pop-up dialog, so we should respect that
                if (!(socialtype == SocialType.GooglePlayGamesGPGSPlugin && User.DoNotTryToResignInToThis[(int)SocialType.GooglePlayGamesGPGSPlugin]))
                {
                    ResignIn(socialtype);
                }

            }
            User.ResignIn(socialtype);
        }

        /// <summary>
        /// Steam and Selvanex need no action here. Any type not listed throws.
        /// </summary>
        void DoNewsignIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GameCenter:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    signins.SigningInToGameCenter_TempVariable = true;
                    break;
                case SocialType.GooglePlayGamesGPGSPlugin:
                    signins.SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();

                    break;
                case SocialType.Facebook:
                    signins.SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();

                    break;
                case SocialType.Steam:
                    break;
                case SocialType.Selvanex:
                    break;
                default:

                    throw new Exception("MISSED THIS");

            }
        }
        /// <summary>
        /// Makes the same platform calls and flag changes as DoNewsignIn, so a re-sign-in differs
        /// only in the UserData bookkeeping done by SignInTo.
        /// </summary>
        void ResignIn(SocialType socialtype)
        {

            switch (socialtype)
            {
                case SocialType.GameCenter:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    signins.SigningInToGameCenter_TempVariable = true;
                    break;
                case SocialType.GooglePlayGamesGPGSPlugin:

                    signins.SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();

                    break;
                case SocialType.Facebook:
                    signins.SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();

                    break;
                case SocialType.Steam:
                    break;
                case SocialType.Selvanex:
                    break;
                default:

                    throw new Exception("MISSED THIS");

            }
        }

        /// <summary>
        /// Only Facebook has a sign-out action; every other type, including unlisted ones, returns
        /// without effect.
        /// </summary>
        public void SignOut(SocialType socialtype)
        {
            switch (socialtype)
            {

                case SocialType.GameCenter:
                    break;
                case SocialType.GooglePlayGamesGPGSPlugin:
                    break;
                case SocialType.Facebook:

                    SocialManagerMain.facebookmanager.SignOut();

                    break;
                default:

                    break;

            }

        }

        /// <summary>
        /// Steam always reports signed in. Selvanex follows the server connection. None and
        /// unlisted types throw.
        /// </summary>
        public bool GetIsSignedIn(SocialType socialtype)
        {

            switch (socialtype)
            {
                case SocialType.GameCenter:
                    return iOS_gamecentermanager.GetIsAuthenticated();
                case SocialType.GooglePlayGamesGPGSPlugin:
                    return playservicesmanager.IsSignedIn();

                case SocialType.Facebook:
                    bool IsWithSpecialFriendsON = true;
                    // Because IsWithSpecialFriendsON is fixed to true, this returns exactly
                    // facebookmanager.IsSignedIn().
                    return facebookmanager.IsSignedIn() & IsWithSpecialFriendsON;
                case SocialType.Steam:
                    return true;
                case SocialType.Selvanex:

                    
                    return SpringCommManager.Singleton.ConnectedToServer;
                    

                case SocialType.None:
                default:

                    throw new Exception("MISSED THIS");
            }
        }


        /// <summary>
        /// Android maps to Google Play Games and iOS to Game Center, and any other platform falls
        /// back to SelvanexServer; Android is checked first.
        /// </summary>
        public static SocialType GetBestSocialTypeForThisPlatform()
        {
            SocialType bestsociatype = SocialType.SelvanexServer;
            if (SEngine.Flags.PlatformIsAndroid)
            {
                bestsociatype = SocialType.GooglePlayGamesGPGSPlugin;
            }
            else if (SEngine.Flags.PlatformIsIOS)
            {
                bestsociatype = SocialType.GameCenter;
            }
            return bestsociatype;
        }


        /// <summary>
        /// Call once per tick. It runs the share update, the sign-in update and merge of new
        /// socials, and an optional party scrub. While connected it then runs one server step, and
        /// finally PixBox, achievements and server queries.
        /// </summary>
        public void UpdateSocialManager()
        {
            sharemanager.UpdateShareManager(screenshotmanager);
            // The sign-in updater can change signinstate and the sub-account flag through ref, and
            // hands back newly ready socials through the out list.
            signins.UpatdeSocialSignIn(User, ref signinstate, out SetTheseSocialsToUpdate, ref User.HasSubAccountToRegisterOnServer);
            if (SetTheseSocialsToUpdate != null)
            {
                for (int i = 0; i < SetTheseSocialsToUpdate.Count; i++)
                {
                    SetSocialsToUpdate(SetTheseSocialsToUpdate[i]);
                }
                SetTheseSocialsToUpdate = null;
            }

            // One-shot flag, cleared before scrubbing so each request scrubs only once.
            if (Flags.ScribPartiesNow)
            {
                Flags.ScribPartiesNow = false;
                User.ScrubAllParties();
            }

            // While connected and idle, the else-if chain runs only the first pending step. For
            // example, a pending sub-account registration holds back the name, friend-code and
            // friends-list requests until it clears. GhostedPixIdHandler runs after the chain on
            // every such tick.
            if (Spring.Comms.SpringCommManager.Singleton.ConnectedToServer && !ServerQueryManager.IsRunningServerRequest)
            {
                if (User.HasSubAccountToRegisterOnServer)
                {
                    List<SocialType> SocialsToRegister = User.GetSocialsNotRegisteredOnServer(ref User.HasSubAccountToRegisterOnServer);

                    if (SocialsToRegister.Count > 0)
                    {
                        pixManager.RegisterNewSubAccount(SocialsToRegister, User, ThisGameSocial);
                    }
                    else
                    {
                        // No unregistered socials remain, so the flag is dropped and later ticks
                        // fall through to the next steps.
                        User.HasSubAccountToRegisterOnServer = false;
                    }


                }
                else if (RetrieveNameOnStartup)
                {
                    bool HasSocial;
                    SocialPair socialPair = User.GetThisSocialPair(SocialType.Selvanex, out HasSocial);
                    if (HasSocial)
                    {
                        // Stays pending until a Selvanex pair exists; then the flag is cleared and
                        // the name is fetched once.
                        RetrieveNameOnStartup = false;
                        User.GetMyDisplayNameFromServer();
                    }

                }
                else if((!User.socialpaircontainer.DisplayNameHasBeenUploadedToServer)&&(HasFriendsList)&&(!string.IsNullOrEmpty(User.socialpaircontainer.PrimaryDisplayName)))
                {
                    //if this is a new player, we need to upload their name once they have pixid

                    bool HasSocial;
                    // Reached only in friends-list games that have a non-empty primary name not
                    // yet uploaded. It waits for the Selvanex pair, whose UID is sent along with
                    // the name.
                    SocialPair socialPair = User.GetThisSocialPair(SocialType.Selvanex, out HasSocial);
                    if (HasSocial)
                    {
                        string MyName = User.socialpaircontainer.PrimaryDisplayName;
                        if ((MyName != null) && (MyName.Length > 0))
                        {
                            // Marked as uploaded before the request goes out, so the next tick
                            // will not send it again, whatever the request's outcome.
                            User.socialpaircontainer.DisplayNameHasBeenUploadedToServer = true;
                            ServerQueryManager.TryToUpdateDisplayName(MyName,socialPair.UID);
                        }
                       

                    }
                }
                else if (NeedsToGetFriendCode)
                {

                    bool HasSocial_CC;
                    // An existing CompletePixon pair means no friend code is needed. Otherwise the
                    // code is requested once a Selvanex pair exists, and the flag stays set until
                    // then.
                    SocialPair socialPair_CC = User.GetThisSocialPair(SocialType.CompletePixon, out HasSocial_CC);
                    if(HasSocial_CC)
                    {
                        NeedsToGetFriendCode = false;
                    }
                    else
                    {

                        bool HasSocial_P;
                        SocialPair socialPair_P = User.GetThisSocialPair(SocialType.Selvanex, out HasSocial_P);
                        if (HasSocial_P)
                        {

                            // we have a PIXID, get our friend code.


                            ServerQueryManager.GetOwnFriendCode(User, false);
                            NeedsToGetFriendCode = false;
                        }
                    }


                }
                else if(WaitingToGetFriendsListOnLogin)
                {
                    bool HasSocial_P;
                    SocialPair socialPair_P = User.GetThisSocialPair(SocialType.Selvanex, out HasSocial_P);
                    // The friends list is fetched once, on the first connected tick that has a
                    // Selvanex pair.
                    if (HasSocial_P)
                    {
                      User.GetFriendsList();
                        WaitingToGetFriendsListOnLogin = false;
                    }
                }
                else if (BrasaVel.AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                {
                    // Reached only when none of the earlier steps are pending.
                    BrasaVel.AccountConflict.AccountConflictStatus.RefreshData(User);
                }

                GhostedPixIdHandler.HandleGhostedPixId(User);
            }

            // PixBox exists only when the constructor was given UsePixBox true.
            if (pixBoxManager != null)
            {
                pixBoxManager.UpdatePixBoxManager(User);
            }


            // These run on every call, connected or not, and the achievement update walks every
            // registered social.
            Achievements.UpdateSocialAchievements(socialsToUpdate);
            ServerQueryManager.UpdateServerQuerys(User);

        }




        public void UpdateAfterBaseDraw(Microsoft.Xna.Framework.Graphics.GraphicsDevice graphics)
        {
            screenshotmanager.UpdatescreenshotstatusAfterBaseDraw(graphics);
        }
        /// <summary>
        /// CheckGoogleLogOut runs first so that a refused or logged-out Google Play Games session
        /// is saved as do-not-re-sign-in. Sections are written in the fixed order the loaders read
        /// them back, and there is no V3 or V8 call.
        /// </summary>
        public void SaveSocialManager(SEngine.Writer writer)
        {
            CheckGoogleLogOut(User);
            writer.WriteInt("s", VersionNumber);
            writer.WriteBool("s", PlayerHasTriedToSigninAtLeastOnce);

            User.SaveSocials(writer);
            User.SaveV1(writer);
            User.SaveV2(writer);
            User.SaveV4(writer);
            User.SaveV5(writer);
            User.SaveV6(writer);
            User.SaveV7(writer);
            User.SaveV9(writer);
            User.SaveV10(writer);
            User.SaveV11(writer);
            User.SaveV12(writer);
        }

        /// <summary>
        /// Sets the flag only when Google Play Games has a saved pair and the Play Services manager
        /// reports a logout or refusal; it never clears the flag. It needs playservicesmanager
        /// whenever such a pair exists.
        /// </summary>
        void CheckGoogleLogOut(UserData User)
        {
            if (!User.DoNotTryToResignInToThis[(int)SocialType.GooglePlayGamesGPGSPlugin])
            {
                bool HasThisSocial;
                SocialPair pair = User.socialpaircontainer.GetThisSocialPair(SocialType.GooglePlayGamesGPGSPlugin, out HasThisSocial);
                if (HasThisSocial)
                {
                    if (playservicesmanager.LoggedOutOrRefusedLogin)
                    {
                        User.DoNotTryToResignInToThis[(int)SocialType.GooglePlayGamesGPGSPlugin] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Binary counterpart of the SEngine.Writer overload; each must write the same fields in
        /// the same order that its matching loader reads.
        /// </summary>
        public void SaveSocialManager(System.IO.BinaryWriter binarywriter)
        {

            CheckGoogleLogOut(User);

            binarywriter.Write(VersionNumber);
            binarywriter.Write(PlayerHasTriedToSigninAtLeastOnce);

            User.SaveSocials(binarywriter);
            User.SaveV1(binarywriter);
            User.SaveV2(binarywriter);
            User.SaveV4(binarywriter);
            User.SaveV5(binarywriter);
            User.SaveV6(binarywriter);
            User.SaveV7(binarywriter);
            User.SaveV9(binarywriter);
            User.SaveV10(binarywriter);
            User.SaveV11(binarywriter);
            User.SaveV12(binarywriter);

        }

        /// <summary>
        /// Each section is read only if the saved version is newer than the one that introduced it.
        /// Example: a version 7 save reads V1, V2, V4, V5, V6 and V7 and skips V9 to V12.
        /// OnSocialManagerLoad then forces a display-name upload because 7 is below 8. The loaded
        /// tried flag overwrites the in-memory one.
        /// </summary>
        public void LoadSocialManager(SEngine.Reader reader, bool IsCloudSaveComparrisonLoad)
        {
            // With a stored version of 0, only LoadSocials runs before OnSocialManagerLoad.
            int VersionNumberFromLoad = 0;

            reader.ReadInt("s", ref VersionNumberFromLoad);

            reader.ReadBool("s", ref PlayerHasTriedToSigninAtLeastOnce);

            User.LoadSocials(reader, VersionNumberFromLoad, IsCloudSaveComparrisonLoad);

            if (VersionNumberFromLoad > 0)
            {
                User.LoadV1(reader, VersionNumberFromLoad);
            }
            if (VersionNumberFromLoad > 1)
            {
                User.LoadV2(reader);
            }
            if (VersionNumberFromLoad > 3)
            {
                User.LoadV4(reader, VersionNumberFromLoad);
            }
            if (VersionNumberFromLoad > 4)
            {
                User.LoadV5(reader);
            }
            if (VersionNumberFromLoad > 5)
            {
                User.LoadV6(reader);
            }
            if (VersionNumberFromLoad > 6)
            {
                User.LoadV7(reader, VersionNumberFromLoad);
            }

            if (VersionNumberFromLoad > 8)
            {
                User.LoadV9(reader);
            }
            if (VersionNumberFromLoad > 9)
            {
                User.LoadV10(reader);
            }

            if (VersionNumberFromLoad > 10)
            {
                User.LoadV11(reader);
            }

            if (VersionNumberFromLoad > 11)
            {
                User.LoadV12(reader);
            }
            OnSocialManagerLoad(VersionNumberFromLoad);


        }


        /// <summary>
        /// Re-registers every social that has a saved pair, so the achievement update and
        /// IsSignedInToThisSOcialType cover them without re-initialisation. A name already uploaded
        /// cancels the startup name fetch, and parties are checked against the loaded connected
        /// players.
        /// </summary>
        void OnSocialManagerLoad(int VersionNumberFromLoad)
        {
            List<SocialType> socialstoget = User.socialpaircontainer.GetAllAvaialbleSocials();
            for (int i = 0; i < socialstoget.Count; i++)
            {
                SetSocialsToUpdate(socialstoget[i]);
            }

            if (User.socialpaircontainer.DisplayNameHasBeenUploadedToServer)
            {
                RetrieveNameOnStartup = false;
            }


            if (VersionNumberFromLoad < 8)
            {
                BrasaVel.Helpers.ForceDIsplayNameCheck.ForceUploadDisplayName(User);
            }
            User.Partylists.VallidateAllPartiesOnLoad(User.connectedPlayers);

        }

        /// <summary>
        /// Mirrors the SEngine.Reader overload with the same version gates, reading the version and
        /// the tried flag directly from the stream.
        /// </summary>
        public void LoadSocialManager(System.IO.BinaryReader binaryreader, bool IsCloudSaveComparrisonLoad)
        {

            int VersionNumberFromLoad = 0;



            VersionNumberFromLoad = binaryreader.ReadInt32();
            PlayerHasTriedToSigninAtLeastOnce = binaryreader.ReadBoolean();

            User.LoadSocials(binaryreader, VersionNumberFromLoad, IsCloudSaveComparrisonLoad);

            if (VersionNumberFromLoad > 0)
            {
                User.LoadV1(binaryreader, VersionNumberFromLoad);
            }
            if (VersionNumberFromLoad > 1)
            {
                User.LoadV2(binaryreader);
            }
            if (VersionNumberFromLoad > 3)
            {
                User.LoadV4(binaryreader, VersionNumberFromLoad);
            }
            if (VersionNumberFromLoad > 4)
            {
                User.LoadV5(binaryreader);
            }
            if (VersionNumberFromLoad > 5)
            {
                User.LoadV6(binaryreader);
            }

            if (VersionNumberFromLoad > 6)
            {
                User.LoadV7(binaryreader, VersionNumberFromLoad);
            }

            if (VersionNumberFromLoad > 8)
            {
                User.LoadV9(binaryreader);
            }
            if (VersionNumberFromLoad > 9)
            {
                User.LoadV10(binaryreader);
            }

            if (VersionNumberFromLoad > 10)
            {
                User.LoadV11(binaryreader);

            }

            if (VersionNumberFromLoad > 11)
            {
                User.LoadV12(binaryreader);
            }
            
            OnSocialManagerLoad(VersionNumberFromLoad);
        }



        public void TakeScreenShotAndShare(ShareTarget sharetarget)
        {
            sharemanager.takeScreenShotNowAndShare(sharetarget);
        }

        /// <summary>
        /// Only the social-type filter is passed on; the result comes from the platform friends
        /// getter.
        /// </summary>
        public List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList_Deprecated(SocialManager_SocialType_Deprecate JustGetThisSocialType = SocialManager_SocialType_Deprecate.None, bool AddAllToFreindsList = false)
        {
            return Friends.PlatformFreindsGetter.GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList_Deprecated(JustGetThisSocialType);
        }

        /// <summary>
        /// Takes the deprecated Spring.Comms type, and anything other than Facebook throws, unlike
        /// SignOut, which ignores other types.
        /// </summary>
        public void SignOutOf(SocialManager_SocialType_Deprecate social)
        {
            switch (social)
            {
                case SocialManager_SocialType_Deprecate.Facebook:



                    SocialManagerMain.facebookmanager.SignOut();



                    break;
                default:
                    throw new Exception("NOPE!");
            }
        }

        /// <summary>
        /// Needs facebookmanager to exist, which means OnCreate_Android must have run with
        /// UseFacebook; there is no null check.
        /// </summary>
        public Facebook.FacebookUser GetUserInfo()
        {
            return SocialManagerMain.facebookmanager.GetUserInfo();
        }

        /// <summary>
        /// Set by CloudSaveImage and read by InitCloudSave; while it is null, cloud save is not
        /// initialised.
        /// </summary>
        static Bitmap saveBitmap;
    }
}
