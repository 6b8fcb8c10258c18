/*
 * Wraps one TutorialBox that is filled once, when the object is built, with the PVP random hero
 * select text and placed at (100, 80). Update and draw just pass through to it with the caller's
 * delta time, font, batch, HUD sheet and offset.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.PVP_RandomHeroSelect
{
    class TextBoManager
    {
        TutorialBox tutbox;

        public TextBoManager(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            tutbox = new TutorialBox();

            string actualstring = "";

            
            // The empty string above is always replaced here, so the box never starts without this
            // text.
            actualstring = TransitionalText.PVPRandomHeroSelect01;

            // Every argument but the text and font is a literal, so every instance shows an
            // identical box at the same place.
            tutbox.SetUpTutorial(actualstring, GameFont, ActiveTutorialMode.None, true, new Microsoft.Xna.Framework.Vector2(100, 80), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
        }

        public void UpdateTextBoxManager(float DeltaTime)
        {
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawTextBoxManager(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Vector2 Offset)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }
}
