/*
 * Wraps a single FramedButton at (924, 50) whose horizontal offset comes from a float lerp, so the
 * button can slide sideways while a trade-up is running. UpdateButton advances the lerp and hands
 * its value to the button as an offset. DrawButton passes the same value, so drawing and
 * hit-testing line up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;


namespace PixelDice.StickerCollectionScreen
{
    class InfoButton
    {
        FramedButton ThisInfoButton;
        Vector2 Position;
        LerpHandler_Float lerper;
        public InfoButton(Player localplayer)
        {
            ThisInfoButton = new FramedButton(ButtonResult.GoBack, new Vector2(924, 50), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 512, 3f);
            ThisInfoButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1372), " ");
            ThisInfoButton.SetToAlternateButtonSize(2);
            ThisInfoButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            ThisInfoButton.SetButtonType(false);
            ThisInfoButton.SetButtonType(true);
        }

        /// <summary>
        /// Returns the button's press result for this frame. The lerp is updated first, so the
        /// press test and the draw both use this frame's offset.
        /// </summary>
        public bool UpdateButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool BackButtonpressed = false;
            lerper.UpdateLerpHandler(DeltaTime);
            BackButtonpressed = ThisInfoButton.UpdateButton(MultiTouchTapArray, DeltaTime, new Vector2(lerper.Value,0));

            // During a trade-up, presses are discarded. A lerp whose target is 0 is re-set with
            // 512 and 0. Once the trade-up ends, any non-zero target is re-set toward 0.
            if (TradeUp.TradeUpController.TradeUpIsActive)
            {
                BackButtonpressed = false;
                if (lerper.TargetValue == 0)
                {
                    lerper.SetLerp(false, 512, 0, 3f);
                }
            }
            else
            {
                if (lerper.TargetValue != 0)
                {
                    lerper.SetLerp(false, 0, 0, 3f);
                }
            }


            return BackButtonpressed;
        }

        public void DrawButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            ThisInfoButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(lerper.Value,0), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
        }

    }
}
