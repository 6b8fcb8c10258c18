/*
 * Holds the reward screen's single confirm button, which returns GoBack and sits at 80% of the
 * reference width and 90% of its height. The button starts inactive. UpdateBackButton activates it
 * on the first tap, and the owner may also set ButtonActive directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceBuiltConfirmButton
    {
        public FramedButton BackButton;

        public bool ButtonActive;
        public void SetUpConfirmButton(Player localplayer)
        {
            ButtonActive = false;
            float pointsscalemult = MonsterPedia.ButtonSacleForConstrictor;
            float LinkButtonScaleMult = MonsterPedia.Buttonscale;
            // The button scale ends at 4.3 × 1.3 = 5.59; the MonsterPedia reads are replaced.
            LinkButtonScaleMult = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            pointsscalemult = 1.0f;

            Vector2 BOX_Locaiton = new Vector2(0, 700);
            BOX_Locaiton.Y = Game1.ReferenceScreenRes.Y * 0.9f;

           
             BackButton = new FramedButton(ButtonResult.GoBack, new Vector2(Game1.ReferenceScreenRes.X * 0.8f, BOX_Locaiton.Y), false, 0, pointsscalemult, true, 0, false, true, false, false, localplayer);
           BackButton.GoldenFlashingText = true;
            BackButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), "");
            BackButton.scale = LinkButtonScaleMult;
            BackButton.DrawRect.Width = 30;
        }

        public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool backPressed = false;
            if (ButtonActive == false)
            {
                // Only the first tap slot is checked. It is overwritten with (-1000, -1000), which
                // fails this X >= 0 test. That tap therefore only activates the button and cannot
                // also press it or reach later handlers.
                if (MultiTouchTapArray[0].X >= 0)
                {
                    ButtonActive = true;
                    MultiTouchTapArray[0] = new Vector2(-1000, -1000);
                }
            }
            else
            {
                // Only an active button can report a press.
                backPressed = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            }

            return backPressed;
         
        }

        public void LerpOffScreen()
        {
            BackButton.LerpOffScreen();
        }
        public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
        }

    }
}
