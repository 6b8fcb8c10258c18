/*
 * Runs the freeze-more buttons on the reveal screen and a purchase screen that slides down over
 * them. A button press creates the purchase screen and starts a vertical lerp toward a full screen
 * height. Each frame the lerped offset moves both the buttons and the purchase screen. When a
 * purchase button is hit, the lerp returns to 0 and the screen is dropped once it is nearly
 * closed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelDice.Metrics;
using PixelDice.PVP_Mode.BuyMoreFrozenDice;
namespace PixelDice.PVP_Mode.TrophyDiceProgressReveal
{
    class RevealManager_BuyMoreFrozenManager
    {
        FreezeMoreButtons freezemorebtns;

        bool ShowingBuyScreen;

        public LerpHandler_Float verticallerper;

        FreezeDicePurchaseScreen DiceFreezingBuyScreen;
        public Vector2 OffsetForBuyPage;
        public RevealManager_BuyMoreFrozenManager(Player localplayer)
        {
            freezemorebtns = new FreezeMoreButtons(localplayer);
            ShowingBuyScreen = false;
            iap_Transactions.SetLocation(10);
        }
        public bool UpdateMoreDiceManager(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont, Vector2[] multiTouchTouchLocations, out bool ResetText, DiceGrid dicegrid, RevealTextController textcontroller)
        {
            bool returnval = false;

            bool btnpressed = false;

            ResetText = false;
            if (ShowingBuyScreen == true)
            {
                returnval = false;
                verticallerper.UpdateLerpHandler(DeltaTime);
                OffsetForBuyPage = new Vector2(0, verticallerper.Value);
                // The purchase screen is drawn one reference-screen height above the lerped
                // offset, so it slides down into view as the offset goes from 0 to the screen
                // height.
                bool buyonebuttonpressed = DiceFreezingBuyScreen.UpdatePurchaseSCreen(DeltaTime, MultiTouchTapArray, multiTouchTouchLocations, localplayer, GameFont, new Vector2(0, (OffsetForBuyPage.Y - Game1.ReferenceScreenRes.Y)), dicegrid, textcontroller);
                // Starts the slide back only once, by checking the target value, and tells the
                // caller to reset its text.
                if (buyonebuttonpressed == true)
                {
                    if (verticallerper.TargetValue != 0)
                    {
                        verticallerper.SetLerp(false, 0, 0, 3f);
                        ResetText = true;
                    }
                }
                // Hides the screen once it is closing and within 5 units of the top.
                if (verticallerper.TargetValue == 0 && verticallerper.Value < 5)
                        ShowingBuyScreen = false;
            }
            else
            {
                OffsetForBuyPage = Vector2.Zero;
            }

           
            returnval = freezemorebtns.UpdateFreezeMoreButtons(MultiTouchTapArray, DeltaTime, localplayer, GameFont, out btnpressed, ShowingBuyScreen);
            // While the buy screen is shown, the button result is ignored and the back button is
            // unblocked.
            if (ShowingBuyScreen == true)
            {
                Shop_Purchase_CancelButtons.blockBackButton = false;
                returnval = false;
            }
                else 
                if (btnpressed == true)
            {
                returnval = false;
                ActivateBuyScreen(GameFont, localplayer);
                // Syncs the grid's frozen count, so dice bought on this screen can animate against
                // the current count.
                dicegrid.SetFrozenDiceToMatch();
            }
            

            return returnval;
        }
    
        void ActivateBuyScreen(SpriteFont GameFont, Player localplayer)
        {
            DiceFreezingBuyScreen = new FreezeDicePurchaseScreen(GameFont, localplayer);
            ShowingBuyScreen = true;
            verticallerper = new LerpHandler_Float();
            // Slides from 0 up to a full screen height.
            verticallerper.SetLerp(true, Game1.ReferenceScreenRes.Y, 0, 3f);
        }
        public void DrawMoreDiceManager(Texture2D SpriteSheet, SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Player localplayer)
        {
            freezemorebtns.DrawFreezeMoreButtons(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage);
            if (ShowingBuyScreen == true)
            {
                DiceFreezingBuyScreen.DrawPurchaseScreen(GameFont, pointspritebatch, HUDSheet, SpriteSheet, new Vector2(0, (OffsetForBuyPage.Y - Game1.ReferenceScreenRes.Y)), localplayer);
            }
        }
    }
}
