/*
 * Draws a HUD button from a sprite-sheet rectangle, positioned relative to a HUD offset and
 * centred on its location, with localized text entry 1738 drawn over it in white.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ItemsCollectionHUDButton : GameObject 
    {
        public ItemsCollectionHUDButton()
        {
            DrawRect = new Rectangle(73, 710, 149, 38);
            // The horizontal position is fixed, while the vertical position sits 75 units above
            // the bottom of the reference resolution, so it follows the reference height.
            vLocation = new Vector2(586, Game1.ReferenceScreenRes.Y - 75);

            SetAllColours(0.8f, 0.8f, 1f);

            
            

            SetDrawOriginToCentre();

        }

        public void DrawItemsCollectionButton( SpriteBatch spritebacth, Vector2 HUDPosition, Texture2D HUDSheet, SpriteFont GameFont)
        {


            Draw(spritebacth, HUDSheet, vLocation + HUDPosition, new Vector2(2, 2), 0, true, DrawRect, fAlpha, GetColour());

            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1738), 3f, vLocation + HUDPosition + new Vector2(0,6), Color.White, 1f, GameFont, spritebacth, true, true);
        }
    }
}
