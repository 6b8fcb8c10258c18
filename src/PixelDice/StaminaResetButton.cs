/*
 * Wraps the spa purchase screen and tracks its horizontal position with a lerper. The screen is
 * created on first activation and reactivated after that. The update advances the lerp and
 * forwards taps to the screen, which returns a ButtonResult. The draw step passes the lerp value
 * to the screen as its X offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace PixelDice
{
    /// <summary>
    /// Holds the spa purchase screen and slides it in from the left, using X = -ReferenceScreenRes.X as
    /// its off-screen position.
    /// </summary>
    class StaminaResetButton : GameObject
    {
        LerpHandler_Float lerper;
        public Boolean IsActive;

        public SpaPurchaseInfoScreen spapurchase;

        public StaminaResetButton()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -Game1.ReferenceScreenRes.X, -Game1.ReferenceScreenRes.X, 3f);
            IsActive = false;
        }

        public void ActivateButton(Boolean Deactivate, Player localplayer)
        {
            if (Deactivate == false)
            {
                IsActive = true;
                lerper.SetLerp(false, 0, 0, 3f);
                // An existing screen is reused by rerunning its activation instead of building a
                // new one.
                if (spapurchase != null)
                {
                    spapurchase.ActivatePurchaseInfoScreenFromConstructor(localplayer);
                }
                else
                {

                    spapurchase = new SpaPurchaseInfoScreen(localplayer);
                    
                }
            }
            else
            {
                // Deactivating hides the screen and sends the lerper back to
                // -ReferenceScreenRes.X.
                spapurchase.Deactivate();
                IsActive = false;
                lerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 3f);
            }
        }

        public void UpdateStaminaResetButton(float DeltaTime, Vector2[] MultiTouchTapArray, out ButtonResult btnr, Player localplayer)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // The result is None until a purchase screen exists, so callers see no result before
            // the first activation.
            btnr = ButtonResult.None;
            if (spapurchase != null)
            {
                spapurchase.UpdateSpaPurchase(DeltaTime, MultiTouchTapArray, out btnr, localplayer);
            }

        }

        public void DrawStaminaResetButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Player localplayer, int SelectedPlayerID, SpriteFont GameFont, Texture2D HUDSheet)
        {

            if (spapurchase != null)
            {
                // Nothing is drawn before the first activation. After that, the lerp value moves
                // the whole screen horizontally.
                spapurchase.DrawSpaPurchase(pointspritebatchtoplayer, GameFont, SpriteSheet, localplayer, HUDSheet, new Vector2(lerper.Value, 0));
            }
        }

    }
}
