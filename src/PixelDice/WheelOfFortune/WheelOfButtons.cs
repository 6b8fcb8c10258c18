/*
 * Wraps the wheel screen's single green framed button, placed at x 512 and y 650, and reports
 * whether it was pressed on each update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.WheelOfFortune
{
    class WheelOfButtons
    {
        PixelDice.FramedButton Button;

        public WheelOfButtons(Player localplayer, bool StartingGame)
        {
            // The button carries the GoBack result, but the press is passed on to the caller only
            // as a plain bool.
            Button = new PixelDice.FramedButton(PixelDice.ButtonResult.GoBack, new Vector2(1024* 0.5f, 650), false, 0, PixelDice.DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            Button.SetToAlternateButtonSize(2);
            Button.scale = PixelDice.DiceBuilder_FramedButtons.Buttonscales;

            // The text is set first from entry 932, then replaced with entry 933 when StartingGame
            // is false.
            Button.SetButtonText(false, SEngine.Localization.Localization.GetText(932), "");
            Button.SetButtonType(false);
            Button.SetToGreen();
            Button.GoldenFlashingText = true;

            Button.DrawRect.Width = 50;

            if (StartingGame == false)
            {
                Button.SetButtonText(false, SEngine.Localization.Localization.GetText(933), "");
            }
        }//End of  public WheelOfButtons(Player localplayer, bool StartingGame)

        public bool UpdateWheelOfButtons(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool buttonpressed = false;

            // Update returns false, and draw does nothing, when the button is null.
            if (Button != null)
            {
                buttonpressed = Button.UpdateButton(MultiTouchTapArray, DeltaTime);
            }

            return buttonpressed;
            
        }//End of updateWheelOfButtons(Vector2[] taparray)

        public void DrawWheelOfButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont,Vector2 Offset)
        {
            if (Button != null)
            {
                Button.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }//End of public void drawWheelOfButtons(SpriteBatch pointspritebatchtoplayer)
    }//End of class WheelOfButtons
}//End of namespace PixelDice.WheelOfFortune
