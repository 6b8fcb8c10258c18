using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI;
using PixelDice;

namespace PixelDice.SpringUI
{

    // Main SpringUI components and data need to be set up when app first runs. Should be done ONCE
    // Static function created to do this
    class SetUpSpringUI
    {

        // Specifies the UI Categories and Features to create for the SpringUI
        public static void SetUp()
        {
            // Features that will be VISIBLE - Notifications
            List<SocialType> features = new List<SocialType>()
            {
                SocialType.NOTIFICATIONS // Notifications
            };

            // List the Categories which will be shown - Leaderboards
            List<SpringUI_Category> categories = new List<SpringUI_Category>()
            {
                SpringUI_Category.LEADERBOARD //Country Leaderboard
            };

            // The social logins the start sets up (SocialManagerMain.OnCreate_Android): Google Play games and Facebook
            List<SocialType> logins = new List<SocialType>()
            {
                SocialType.GooglePlayServices,
                SocialType.Facebook
            };

            // Aim of SpringUI Init is to call SpringUI_Main.SetupSpringUI and set the relevant variables up
            SpringUI_Main.SetUpSpringUI(AssetContainer.springFont, AssetContainer.SocialUI, features, categories, logins,
                SocialType.MOBILE_RATING,
                true, // Allow opening URLs?
                true, // Allow Back Buttons to work?
                0,0,0,0); // Used to offset the automatically calculated UI sizes

            // Colour components are in the 0 to 1 range, so byte values are divided by 255.
            ColourData.ButtonFrameOutlineColour = new Vector3(1, 1, 1); // Set custom colours that blend further with the
            ColourData.SocialLoginCategoryHeaderColour = new Vector3(59 / 255f, 86 / 255f, 125 / 255f); // backgrounds and themes
        }
    }

    // Class holds the data specific to THIS PLAYER - including panels and texts which may want to be changed.
    class SpringUIManager
    {

        // Pass in the local player when the app is run
        public SpringUIManager(Player player)
        {
            // Create this players panels.
            SpringUI_Main.Instance.InitPanels(player.socialmanager);
        }

        // Update SpringUI for this player.
        public void UpdateSpringUI(Player player,float DeltaTime)
        {
            // Update SpringUI async functions
            bool FeatureCanUpdate;
            // Reports whether SpringUI wants to go back to the main menu; the back-press flag is
            // passed by ref so SpringUI can consume it.
            bool gotoMainMenu;
            SpringUI_Main.Instance.Update(player.s_player, DeltaTime, player.socialmanager, out gotoMainMenu,ref player.playerinput.BackbuttonPressed,out FeatureCanUpdate);

            if (gotoMainMenu)
            {
                // The check stops the fade from restarting on every frame while the request stays
                // true.
                if (Game1.nextgamestate != GameState.MenuSetUp)
                {
                    Game1.nextgamestate = GameState.MenuSetUp;
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                    Game1.screenfade.BeginFade(true);
                }
            }
        }

        public void DrawSpingUIManager()
        {
            // Draw using SpringUI
            SpringUI_Main.Instance.Draw(Vector2.Zero, AssetContainer.pointspritebatch);
        }

    }
}
