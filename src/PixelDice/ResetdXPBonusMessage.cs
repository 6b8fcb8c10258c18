/*
 * Shows a message that slides down onto the screen and can slide back off. Setup activates it only
 * while the single-player stamina life count is above zero; the update moves its slide, and the
 * draw shows it flashing unless the stamina feature flag is set. While inactive or before setup,
 * every method does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ResetdXPBonusMessage
    {
        /// <summary>
        /// Slide offset for the hidden position; it is added to a base of 30 when drawn, so the
        /// hidden text sits at y = -70.
        /// </summary>
        private static float OffscreenPosition = -100;

        LerpHandler_Float lerper;
        bool IsActive;

        public ResetdXPBonusMessage()
        {
            IsActive = false;
        }

        public void SetUpAndLerpOnMessage(Hero hero ,Player localplayer)
        {
            IsActive = false;
            // A fresh lerper is made each setup, sliding from -100 to 0 over the duration argument
            // 2.
            if (Player.StaminaLifeCount_SinglePlayer > 0)
            {
                IsActive = true;
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 0, OffscreenPosition, 2);
            }
        }

        public void LerpOffScreen()
        {
            if (lerper != null)
            {
                if (IsActive)
                {
                    // Reverses the slide, from 0 back to the offscreen offset; it has no effect if
                    // setup never activated the message.
                    lerper.SetLerp(false, OffscreenPosition, 0, 2);
                }
            }
        }

        public void UpdateXPBonusMessage(float DeltaTime)
        {
            if (lerper != null)
            {
                if (IsActive)
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                }
            }
        }

        public void DrawLerperBonusMessage(SpriteBatch pointspritebatch,  SpriteFont GameFont)
        {
            if (!Game1.Feature_PVP_Stamina_Dasabled)
            {
                if (lerper != null)
                {
                    if (IsActive)
                    {
                        // Alpha is 1 - fRed * 0.5, so as the shared flash colour's red goes from 0
                        // to 1 the text pulses between full and half opacity.
                        SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(37), 4, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 30 + lerper.Value), Color.White, 1 - (CharacterSelect.FastFlashingForSelect.fRed * 0.5f), GameFont, pointspritebatch);
                    }
                }
            }
        }
    }
}
