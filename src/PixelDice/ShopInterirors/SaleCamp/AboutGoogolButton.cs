/*
 * Wraps a BackOKButton set up for the tyrant quest with two localized labels, and shifts its
 * drawing horizontally by an exit lerper. Each update first advances the lerper, then returns the
 * inner button's result unchanged; drawing adds the lerper value to the caller's offset, so the
 * slide starts only after Exit is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.SaleCamp
{
    /// <summary>
    /// Two-choice button with its own labels that slides right on exit.
    /// </summary>
    class AboutGoogolButton 
    {
        BackOKButton backOkButton; 
        LerpHandler_Float ExitLerper;

        public AboutGoogolButton(Player localplayer)
        {
            backOkButton = new BackOKButton(localplayer);
            ExitLerper = new LerpHandler_Float();


            // The tyrant-quest setup runs before the button type and labels are set on the inner
            // button.
            backOkButton.BackOKButtonForTyrantQuest(localplayer);
            backOkButton.Back_OKButton.SetButtonType(true);
            backOkButton.Back_OKButton.SetButtonText(true, Localization.GetText(2198), Localization.GetText(2199));
        }

        public void Exit()
        {
            // Slides the button 1024 to the right, off-screen, over 2 units of time.
            ExitLerper.SetLerp(false, 1024, 0, 2);
        }

        public bool UpdateGoogolButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            ExitLerper.UpdateLerpHandler(DeltaTime);
            return backOkButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
        }


        public void DrawGoogolButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // Only X is shifted, so the button keeps its vertical position while it slides.
            backOkButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(ExitLerper.Value, 0));
        }
    }
}
