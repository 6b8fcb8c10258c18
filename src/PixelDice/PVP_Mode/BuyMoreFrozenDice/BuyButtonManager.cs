/*
 * Runs two purchase buttons that sit in the same spot: one buys frozen dice and one starts an
 * in-app purchase. Each button is slid up and down by its own float lerper. Callers choose a
 * button with an Activate method, then call UpdateBuyButtonManager each frame to move both lerpers
 * and read presses through the out flags. They draw with the same page offset. A button takes taps
 * only once its offset has nearly reached zero, and it is not drawn when pushed far down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Mode.BuyMoreFrozenDice
{
    class BuyButtonManager {
        OKButton buyFrozenDicebutton;
        OKButton buybutton;

        /// <summary>
        /// These are vertical draw offsets for each button, added to the page offset. Both lerp
        /// numbers are 512 at creation, so each starts above the 20 tap limit and the 400 draw
        /// limit, and neither button is drawn or pressable until activated.
        /// </summary>
        LerpHandler_Float lerperForBuyFrozenDice;
        LerpHandler_Float lerperforIAPButton;

        public BuyButtonManager(Player localplayer) {
            lerperForBuyFrozenDice = new LerpHandler_Float();
            lerperForBuyFrozenDice.SetLerp(true, 512f, 512f, 3f);

            lerperforIAPButton = new LerpHandler_Float();
            lerperforIAPButton.SetLerp(true, 512f, 512f, 3f);

            buybutton = new OKButton();
            // Both buttons share one anchor, half the reference width across and 700 down, so they
            // overlap and the lerpers decide which one shows. The frozen dice button gets a wider
            // rect (85 against 65) and is turned green.
            buybutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 700f), false);
            buybutton.BackButton.SetButtonText(false, TransitionalText.CanGoPOnHuntButtonNoMoney, "");
            buybutton.BackButton.scale *= 0.75f;
            buybutton.BackButton.DrawRect.Width = 65;

            buyFrozenDicebutton = new OKButton();
            buyFrozenDicebutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 700f), false);
            buyFrozenDicebutton.BackButton.SetButtonText(false, TransitionalText.BuyFrozenDice, "");
            buyFrozenDicebutton.BackButton.scale *= 0.75f;
            buyFrozenDicebutton.BackButton.DrawRect.Width = 85;
            buyFrozenDicebutton.BackButton.SetToGreen();
        }

        public void ActivateBuyFrozenDiceButton()
        {
            // Both lerpers first get the LerpOffAll settings, then the chosen one is re-set with 0
            // and 512 swapped, so the two buttons always travel in opposite directions.
            // ActivateIAPBuutton follows the same pattern.
            LerpOffAll();
            
            lerperForBuyFrozenDice.SetLerp(false, 0, 512f, 3f);
        }

        public void ActivateIAPBuutton()
        {
            LerpOffAll();
                        
            lerperforIAPButton.SetLerp(false, 0, 512f, 3f);
        }

        public void UpdateBuyButtonManager(Vector2[] MultiTouchTapArray, float DeltaTime, out bool BuyIAPPressed, out bool ConfirmreezeDice, Vector2 Offset)
        {
            // Both flags are cleared on every call, so a press is reported for that one update
            // only.
            BuyIAPPressed = false;
            ConfirmreezeDice = false;

            lerperForBuyFrozenDice.UpdateLerpHandler(DeltaTime);
            lerperforIAPButton.UpdateLerpHandler(DeltaTime);

            // Taps are ignored while the page is scrolled (any non-zero Offset), though the
            // lerpers keep moving.
            if (Offset == Vector2.Zero)
            {
                // Only one button is polled per frame. If both offsets are under 20, the frozen
                // dice button wins and the IAP button is not updated.
                if(lerperForBuyFrozenDice.Value < 20f)
                {
                    ConfirmreezeDice = buyFrozenDicebutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
                }else if (lerperforIAPButton.Value < 20f)
                {
                    BuyIAPPressed = buybutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
                }
                
            }
        }

        public void LerpOffAll()
        {
            lerperForBuyFrozenDice.SetLerp(false, 512f, 0, 3f);
            lerperforIAPButton.SetLerp(false, 512f, 0, 3f);
        }

        public void DrawBuyButtonManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet,SpriteFont GameFont, Vector2 Offset)
        {
            // A button pushed down 400 or more is skipped. Below that it is drawn at Offset plus
            // its lerp value, so a value of 100 puts it 100 pixels below its anchor.
            if (lerperForBuyFrozenDice.Value < 400f)
            {
                buyFrozenDicebutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, Offset + new Vector2(0, lerperForBuyFrozenDice.Value));
            }

            if (lerperforIAPButton.Value < 400f)
            {
                buybutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, Offset + new Vector2(0, lerperforIAPButton.Value));
            }
              
        }
    }

}
