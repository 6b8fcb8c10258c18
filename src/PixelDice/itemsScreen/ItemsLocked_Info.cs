using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.itemsScreen
{
    /// <summary>
    /// The message the items screen shows in place of the items while item customisation is not
    /// yet unlocked.
    /// </summary>
    class ItemsLocked_Info
    {
        TutorialBox tutorialbox;

        public ItemsLocked_Info(SpriteFont GameFont)
        {
            tutorialbox = new TutorialBox();
            tutorialbox.SetUpTutorial(Localization.GetText(917), GameFont, ActiveTutorialMode.None, true, new Vector2(Game1.ReferenceScreenRes.X * 0.2f, 300), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);
        }

        public void Updateitemslockedinfo(float DeltaTime)
        {
            tutorialbox.UpdateTutorialBox(DeltaTime);
        }

        /// <summary>
        /// Offset is the items screen's slide, so the message comes and goes with the screen.
        /// </summary>
        public void DrawItemsLocked_Info(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Vector3 Offset)
        {
            tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(Offset.X, Offset.Y));
        }
    }
}
