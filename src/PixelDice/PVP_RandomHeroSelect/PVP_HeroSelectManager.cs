/*
 * Builds a tutorial-style text box and the random-hero die, then forwards every update and draw
 * call to both. The text box is always handled before the die, in the same order for update and
 * draw, and both share the caller's sprite batch and font. The text box is built once with
 * GameFont in the constructor, and draw takes the font again because the box's draw call needs it.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.PVP_RandomHeroSelect
{
    class PVP_HeroSelectManager
    {
        TextBoManager textboxmanager;
        PVPRandomHeroDiceController dicecontroller;

        public PVP_HeroSelectManager(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            // The font passed here is only used to lay out the box text once; later font changes
            // need a new manager.
            textboxmanager = new TextBoManager(GameFont);
            dicecontroller = new PVPRandomHeroDiceController();
        }

        public void UpdatePVPHeroSelectManager(Microsoft.Xna.Framework.Vector2[] MultiTpuchTapArray, float DeltaTime)
        {
            textboxmanager.UpdateTextBoxManager(DeltaTime);
            dicecontroller.UpdateRandomDiceController(DeltaTime);
        }

        public void DrawHeroSelectManager(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Game1 Game1Instance)
        {
            // A zero offset keeps the text box at the position its own setup chose, independent of
            // any screen scroll.
            textboxmanager.DrawTextBoxManager(GameFont,pointspritebatch, HUDSheet, Vector2.Zero);
            dicecontroller.DrawRandomDiceController(SpriteSheet, pointspritebatch, GameFont, Game1Instance);
        }
    }
}
