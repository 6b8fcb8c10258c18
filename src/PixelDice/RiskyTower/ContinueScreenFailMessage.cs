/*
 * Shows a message box on the continue screen by wrapping a TutorialBox. The constructor picks the
 * text and sets up the box, and the update and draw methods forward each frame to it, so the
 * constructor must run before either of them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    class ContinueScreenFailMessage
    {
        TutorialBox tutbox;

        public ContinueScreenFailMessage(SpriteFont GameFont)
        {
            tutbox = new TutorialBox();
            string message = SEngine.Localization.Localization.GetText(1912);
            string maxtext = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // Once the current room has reached the level's room count, the second localized text
            // replaces the default one.
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                message = SEngine.Localization.Localization.GetText(1913);
            }
            tutbox.SetUpTutorial(message, GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), maxtext, 3, false);
        }

        public void updaeContinueScreenFailMessage(float DeltaTime)
        {
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawContinueScreenFailMessage(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
        }
    }
}
