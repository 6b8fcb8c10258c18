/*
 * Wraps a TutorialBox as a tappable text button. SetUpNewBoxButton builds the box, and
 * UpdateNewBoxButton advances it and reports a tap inside its frame.
 */
using Microsoft.Xna.Framework.Graphics;
using Color = Microsoft.Xna.Framework.Color;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input; //visual studios only

namespace PixelDice
{
    class ff_TutorialBoxButton
    {
        TutorialBox tutButton;
        public void SetUpNewBoxButton(Vector2 Position, string Text, bool Active, SpriteFont GameFont)
        {
            tutButton = new TutorialBox();
            tutButton.SetUpTutorial(Text, GameFont, ActiveTutorialMode.None, true, Position, "HHHHHHHHHHHHHHHHHH", 4f,false);
        }

        /// <summary>
        /// SetUpNewBoxButton has to run first, or tutButton is still null. Only taps with X above
        /// zero are tested against the paragraph frame's location and size, and the first hit stops
        /// further checks.
        /// </summary>
        public bool UpdateNewBoxButton(float DeltaTime, Vector2[] MultiToucTapArray)
        {
            bool YouPressedButton = false;
            tutButton.UpdateTutorialBox(DeltaTime);

            for (int i = 0; i < MultiToucTapArray.Length; i++) { 

                if (MultiToucTapArray[i].X > 0 && YouPressedButton ==false)
                {
                    YouPressedButton = MathStuff.CheckPointCollision(false ,tutButton.paragraph.ff_frame.vLocation, 1, tutButton.paragraph.ff_frame.WidthAndHeight.X, tutButton.paragraph.ff_frame.WidthAndHeight.Y, MultiToucTapArray[i]);
                }
            }

            return YouPressedButton;
        }

        public void DrawNewButton()
        {

        }


    }
}
