using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// The special offer sticker on the dice tab of the store, beside the largest uncut dice pack,
    /// pulsing in size.
    /// </summary>
    class BargainStrickerManager
    {
        Table_Entry StickeredEntry;
        SinOscillator pulse;

        /// <summary>
        /// The entries must be the dice tab's rows, smallest pack first.
        /// </summary>
        public BargainStrickerManager(Table_Entry[] UncutDiceEntries)
        {
            StickeredEntry = UncutDiceEntries[UncutDiceEntries.Length - 1];
            pulse = new SinOscillator(false, true, 0, 1.5f);
        }

        public void UpdateBargainSticker(float DeltaTime)
        {
            pulse.UpdateSinOscilation(DeltaTime);
        }

        /// <summary>
        /// Offset is the dice tab's origin, the one its rows are drawn at.
        /// </summary>
        public void DrawBargainStrickerManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            // At the right end of the pack's text column, on the row's centre line.
            Vector2 StickerLocation = Offset + new Vector2(650, StickeredEntry.VerticalLocation * SEngine.Sengine.UltraWideSreenDownardsMultiplier);

            TextFunctions.DrawJustifiedText(Localization.GetText(458), 3f + pulse.SinOffset.Y * 0.3f, StickerLocation, Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
