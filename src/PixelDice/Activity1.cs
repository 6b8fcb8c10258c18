// The program's own activity, which its start (Program.cs) creates as the Android host created the game's
// activity: only what the game's files use of it and what the host handed on to the libraries.
using Android.App;
using Android.Content;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// The activity that hosts the game. It holds the video intent the ad player receives and opens the
    /// support e-mail; the results of activities started for one go to billing and the social manager.
    /// </summary>
    public class Activity1 : Activity
    {
        public static Intent videoIntent;

        /// <summary>
        /// Opens the support e-mail through SEngine's e-mail sender, under the title of the support button.
        /// The code names no support address, so the user fills it in.
        /// </summary>
        public void PopEmail(Player player)
        {
            SEngine.Email_Sender.SendEmail(Localization.GetText(1539), "", "", this);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            SpringIAP.SpringIAPManager.Instance.OnActivityResult(requestCode, resultCode, data);
            BrasaVel.SocialManagerMain.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
