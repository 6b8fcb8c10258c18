/*
 * Wraps a TutorialBox so a shop screen can show one block of speech text. The constructor
 * configures the box once, the update method advances it and handles tap-to-skip, and the draw
 * method renders it at a caller-supplied offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors
{
    class ShopTextBox
    {
        public TutorialBox tutbox;

        public ShopTextBox(SpriteFont GameFont, string s, bool UseCursor = false)
        {
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(
                s,
                GameFont, ActiveTutorialMode.None, true, new Vector2(50, 50), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, UseCursor);


            // Puts the paragraph frame in its speech style after SetUpTutorial has built the
            // paragraph.
            tutbox.paragraph.ff_frame.SetForSpeech();
        }

        public void UpdateShopTextBox(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            tutbox.UpdateTutorialBox(DeltaTime);

            // Runs after the box update, so a tap skips text the same frame it is advanced.
            tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
        }

        public void DrawShopTextBox(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);

        }

    }
}
