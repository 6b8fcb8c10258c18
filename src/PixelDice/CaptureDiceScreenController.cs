/*
 * Runs the capture dice purchase screen: a grid of the character's capture dice slots, an info
 * button, and a buy button that exists only while the character owns fewer capture dice than its
 * level allows. SetUpCaptureDicePurchaseScreen must run before update or draw, because it creates
 * the grid and the buttons they use. Each update advances the grid and polls the buttons. A tap
 * only switches Game1.overlaymode, and only when no overlay is open and the tutorial is not at one
 * of three capture dice steps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class CaptureDiceScreenController
    {
        /// <summary>
        /// Rebuilt on every setup call, so its slot count follows the character's current level.
        /// </summary>
        CaptureDice_GridManager capturedicecontroller;
        SmartObject CharacterBeingUpgraded;
        OKButton Infobutton;
        OKButton buybutton;
        /// <summary>
        /// buybutton is only created when this is true, and every use of buybutton checks this flag
        /// first.
        /// </summary>
        bool buybuttonActive = false;

        /// <summary>
        /// A static flag that is cleared on setup and again on the next update; this class does
        /// nothing else with it.
        /// </summary>
        internal static bool ResetOLButton = false;
        public void SetUpCaptureDicePurchaseScreen(SmartObject _CharacterBeingUpgraded, Player localplayer)
        {
            capturedicecontroller = new CaptureDice_GridManager();
            

            CharacterBeingUpgraded = _CharacterBeingUpgraded;

            capturedicecontroller.SetUpCatureGridForPurchasePage(CharacterBeingUpgraded);

            

            buybuttonActive = false;

            ResetOLButton = false;




            // The buy button is only offered while the owned count is below the maximum for the
            // character's level. That maximum also depends on whether the character is a Hero.
            if (CharacterBeingUpgraded.battledata.CaptureDice < CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(
                CharacterBeingUpgraded.battledata.CurrentXPLevel, CharacterBeingUpgraded is Hero))
            {
                buybutton = new OKButton();

                buybuttonActive = true;
                // Both buttons sit 140 units left of the reference screen's right edge: buy at y
                // 480 and info at y 280.
                buybutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X - 140, 480), true);
                buybutton.BackButton.SetButtonText(false, Localization.GetText(1393), "");
            }
            
            Infobutton = new OKButton();
            Infobutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X - 140, 280), true);
            Infobutton.BackButton.SetButtonText(false, Localization.GetText(1394), "");


            // Makes sure the customization OK button is showing whenever this screen is set up.
            CharacterSelect_Customization_OKButton.BringOnScreenIfNotALreay(localplayer);
        }

        public void UpdateCaptureDicePurchaseScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            // Clearing the flag is the only response to it here.
            if(ResetOLButton)
            {
                
                ResetOLButton = false;
            }

            capturedicecontroller.Updatecapturedicecontroller(DeltaTime);

            bool BuyButtonTapped = false;

            if (buybuttonActive)
            {
                BuyButtonTapped = buybutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

                // A tap only counts when no overlay is already open and the tutorial is not
                // waiting on one of its capture dice steps. Otherwise the tap does nothing this
                // frame.
                if (BuyButtonTapped && Game1.overlaymode == OverlayMode.None
                    && Game1.tutorialmode != ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice
                    && Game1.tutorialmode != ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice
                    && Game1.tutorialmode != ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary
                    )
                {
                    // The purchase itself is not done here; only the overlay mode is set.
                    Game1.overlaymode = OverlayMode.BuyCaptureDiceSetUp;
                }
            }

            
            bool infoButtonTapped = Infobutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            if(infoButtonTapped && Game1.overlaymode == OverlayMode.None
                && Game1.tutorialmode != ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice
                && Game1.tutorialmode != ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice
                && Game1.tutorialmode != ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary
                
                )
            {
                

                Game1.overlaymode = OverlayMode.InfoAboutCaptureDiceSetUp;
                // Unlike the buy path, opening info also moves the customization OK button off
                // screen.
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

            }
                
                



        }
        public void DrawCaptureDIcePurchaseScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance)
        {
            // The grid is drawn first, so the buttons appear on top of it.
            capturedicecontroller.DrawCatureDiceController(pointspritebatch, SpriteSheet, GameFont, Game1Instance);
            if (buybuttonActive)
            {
                buybutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
            }

            Infobutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
        }


    }
}
