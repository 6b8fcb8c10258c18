/*
 * Shows the confirm and cancel button pair for the buy-frozen-dice screen, and reports when the
 * player confirms or when the cancel slide-out has finished. The constructor builds the buttons.
 * The owner then calls UpdateFreezeMoreButtons each frame and DrawFreezeMoreButtons to render, and
 * the buttons are drawn lower by the lerper value once cancel starts the exit. The static
 * blockBackButton flag on Shop_Purchase_CancelButtons is shared state: this class sets it true
 * before each button update and false again before the update returns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.PVP_Mode
{
    class FreezeMoreButtons
    {
        Shop_Purchase_CancelButtons purchasecancelbtns;
        #region Classes
        Vector2 Offset;

        #endregion

        #region Variables
        bool Exiting;
        LerpHandler_Float lerper;
        #endregion



        public FreezeMoreButtons(Player localplayer)
        {
            Shop_Purchase_CancelButtons.blockBackButton = true;
            purchasecancelbtns = new Shop_Purchase_CancelButtons();
            purchasecancelbtns.setUpNewPurchaseCancel(true, false, localplayer, 680);
            purchasecancelbtns.SetForBuyFrozenDiceScreen(localplayer);

            Offset = new Vector2(0, 30);
            Exiting = false;
            lerper = new LerpHandler_Float();
        }



        /// <summary>
        /// Returns true only after cancel has started the exit and the lerp value has passed 400.
        /// TransitionToBuyScreen is true only on the frame Confirm is pressed while the buy screen
        /// is not already showing. A back-button press in the same frame discards the button
        /// result, so neither confirm nor cancel fires.
        /// </summary>
        public bool UpdateFreezeMoreButtons(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont, out bool TransitionToBuyScreen, bool ShowingBuyScreen)
        {
            Shop_Purchase_CancelButtons.blockBackButton = true;

            bool Finished = false;

            TransitionToBuyScreen = false;

            // The offset is reset every frame, so the vertical slide comes only from the lerper
            // value added at draw time.
            Offset = new Vector2(0, 30);

            ButtonResult Result; purchasecancelbtns.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out Result, localplayer, Offset);



            if (localplayer.playerinput.BackbuttonPressed && purchasecancelbtns != null)
            {
                Result = ButtonResult.None;
            }


            if (Result != ButtonResult.None && !ShowingBuyScreen)
            {
                if (Result == ButtonResult.PurchaseScreeb_Confirm)
                {
                    Shop_Purchase_CancelButtons.blockBackButton = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    TransitionToBuyScreen = true;
                }
                else if (Result == ButtonResult.PurchaseScreen_Cancel)
                {
                    Shop_Purchase_CancelButtons.blockBackButton = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    ExitScreen();
                }
            }


            lerper.UpdateLerpHandler(DeltaTime);

            if (Exiting)
            {
                if (lerper.Value > 400)
                {
                    Finished = true;
                }
            }

            Shop_Purchase_CancelButtons.blockBackButton = false;

            return Finished;
        }





        /// <summary>
        /// The guard means a repeated cancel does not restart the lerp from its start value.
        /// </summary>
        void ExitScreen()
        {
            if (!Exiting)
            {
                Exiting = true;
                lerper.SetLerp(false, 512, 0, 2.0f);
            }
        }

        public void DrawFreezeMoreButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 VerticalPageOffset)
        {
            purchasecancelbtns.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, VerticalPageOffset + Offset + new Vector2(0, lerper.Value));
        }


    }
}
