/*
 * Wraps one FramedButton for the capture game. Set-up builds it at a fixed reference position with
 * text 1777, adding the 1778/1779 text pair when not in stop-dice mode. The update, off-screen and
 * draw calls forward to that button, so set-up must run first while Button is still null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace PixelDice
{
    class MonsterCapture_ButtonManager
    {
        public FramedButton Button;

        public bool ButtonMode_Stop_dice;
        public void SetUpCaptureGameButton(Player localplayer, bool StopDice)
        {
            float Buttonscale = MonsterPedia.ButtonSacleForConstrictor;
            float ButtonTextScale = MonsterPedia.Buttonscale;
            ButtonMode_Stop_dice = StopDice;
          


            // The text scale ends as 1.3 times the dice-builder button scale and is applied to
            // Button.scale after construction. The frame scale passed to the constructor is 1.
            ButtonTextScale = DiceBuilder_FramedButtons.Buttonscales*1.3f;
            Buttonscale = 1f;

            Vector2 ButtonPos = new Vector2(800, 700);
            ButtonPos.Y = 0.9f * Game1.ReferenceScreenRes.Y;

            Vector2 ButtonPos2 = new Vector2(884f, 610f);
           

            Button = new FramedButton(ButtonResult.OK, ButtonPos2,
                false, 0, Buttonscale, true, 0, false, true, false, false, localplayer);
            Button.scale = ButtonTextScale;
            Button.DrawRect.Width = 40;
            Button.SetButtonText(false, SEngine.Localization.Localization.GetText(1777), "");
            // Only non-stop mode sets a second text pair, selected by the true first argument.
            if (StopDice == false)
            {
                Button.SetButtonText(true, SEngine.Localization.Localization.GetText(1778), SEngine.Localization.Localization.GetText(1779));
            }
      
        }

        public bool UpdateCaptureGameButton(Vector2[] MultiTouchTapArray,float DeltaTime)
        {
            bool Pressed = Button.UpdateButton(MultiTouchTapArray, DeltaTime);
            return Pressed;
        }
        public void LerpOffScreen()
        {
            Button.LerpOffScreen();
        }
        public void DrawCaptureGameButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            
            // Draws with no offset, scaled by the ultra-wide downward multiplier.
            Button.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, Sengine.UltraWideSreenDownardsMultiplier);
        }
    }
}
