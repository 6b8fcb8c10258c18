using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// Owns the shop table. SetUpPurchaseTable must run before table is used, since table stays
    /// null until then.
    /// </summary>
    class TableOfPurchasesConstructor
    {
        public TableDisplay table;

        // this creates the lookup table and sets it's basic properties
        // it calls AddEntriesForIAP, which sets the entries in things.
        public void SetUpPurchaseTable(Player localplayer, SpriteFont GameFont)
        {
            table = new TableDisplay(localplayer);

            // This will create the first type of table.

            table.AddEntriesForIAP(localplayer, Game1.retrieveObserver, GameFont);
        }
        /// <summary>
        /// Draws nothing; drawing is done through table.DrawTable.
        /// </summary>
        public void DrawTable(SpriteBatch pointspritebatch) { }

    }
}
