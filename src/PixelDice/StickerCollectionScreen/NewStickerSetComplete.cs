/*
 * Shows a localized banner that slides in on a float lerp. After 2.5 seconds of accumulated update
 * time, the lerp is re-set between 1024 and 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
    class NewStickerSetComplete
    {
        LerpHandler_Float lerper;
        float Timer;
        bool LerpingOff;

        public NewStickerSetComplete()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 4f);
            LerpingOff = false;
        }

        public void UpdateNewStickerSetComplete(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Timer += DeltaTime;
            if (Timer > 2.5f && LerpingOff == false)
            {
                lerper.SetLerp(false, 1024, 0, 4f);
            }
        }

        public void DrawNewStickerSetComplete(SpriteFont GameFont, SpriteBatch pointspritebatch)
        {
            // The text's X is 1000 plus the lerp value. Drawing is skipped once the lerp value
            // reaches 1000 or more, which would put the text at X 2000 or beyond.
            if (lerper.Value < 1000)
            {
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(2017), 5f, new Vector2(1000 + lerper.Value, 150), Color.Goldenrod, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
            }
        }
    }
}
