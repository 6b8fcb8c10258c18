/*
 * Draws a banner that starts with localized text 1463 sliding left from 0 to -1024 over 3 seconds.
 * Once it has nearly reached that point, the text switches to 1464 and the offset is held at 0.
 * SetComplete slides the banner back from -1024 to 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.RiskyTower
{
    class RiskyTowerStore_String
    {
        private String StringToDraw;

        private LerpHandler_Float lerper;
        private bool ShowingStartMessage;
        public RiskyTowerStore_String()
        {
            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0, -1024, 3.0f);

            ShowingStartMessage = true;
            StringToDraw = SEngine.Localization.Localization.GetText(1463);
        }

        public void SetComplete()
        {
            lerper.SetLerp(false, -1024, 0, 3.0f);
        }

        public void UpdateRiskyTowerString(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // The -1023 threshold accepts a value just short of the target, and
            // ShowingStartMessage makes the switch run once.
            if (lerper.TargetValue == -1024 && lerper.Value <= -1023f && ShowingStartMessage)
            {
                ShowingStartMessage = false;

                lerper.SetLerp(false, 0, 0, 3.0f);
                StringToDraw = SEngine.Localization.Localization.GetText(1464);
            }
        }

        public void DrawRiskyTowerString(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            Color PrizeColor = Color.Goldenrod;
            float fFlash = CharacterSelect.FastFlashingLessExtreme.fRed;

            if (!ShowingStartMessage)
            {
                fFlash = 1.0f;
                PrizeColor = Color.White;
            }
            // The lerp value is added to x 20, so an offset of -512 draws the text at x -492,
            // partly off-screen.
            TextFunctions.DrawTextWithDropShadow(StringToDraw, 4.0f, new Vector2(20 + lerper.Value, 20), PrizeColor, fFlash, GameFont, pointspritebatch, Game1.ScreenResolution, true, false);
        }
    }
}
