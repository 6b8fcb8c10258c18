/*
 * Draws a sticker's collected count as text at the given screen location, raised by vLocation (0,
 * 5) times the zoom. Both the gap and the text size grow with zoom, and the colour animation
 * advances only while the count is above 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
    class rev_StickerCounter : GameObject
    {
        public rev_StickerCounter()
        {
            vLocation = new Vector2(0, 5);
            SetAlpha(false, 0.1f, 0, 1f);
        }

        public void UpdateStickerCounter(float DeltaTime, int CollectedNumber)
        {
            if(CollectedNumber > 0)
            {
                UpdateColours(DeltaTime);
            }
        }

        public void DrawStickerCounter(SpriteBatch pointspritebatch, SpriteFont GameFont,Vector2 BaseLocationTranslatedToScreenSpace, int CollectedNumber)
        {
            TextFunctions.DrawJustifiedText("" + CollectedNumber, 1 * Game1.WorldOriginandScale.Z * Game1.ScreenRationReductionMultiplier.Y, BaseLocationTranslatedToScreenSpace - vLocation * Game1.WorldOriginandScale.Z, GetColour(), fAlpha, GameFont, pointspritebatch, true, true);
        }
    }
}
