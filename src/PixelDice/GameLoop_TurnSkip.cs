/*
 * Runs a turn-skip banner whose text slides in, waits for a tap or three seconds, then slides out;
 * UpdateTurnSkip returns true once the text has left. The constructor records and switches off
 * Game1.SpeedUpAvctive, and the final update restores it, so speed-up is off only while the banner
 * is showing.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    class GameLoop_TurnSkip
    {


        private float ScreenTime;
        private LerpHandler_Float lerper;
        private bool Exiting;
        private bool WasSpeedUp;

        public GameLoop_TurnSkip()
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -1024, 3);
            WasSpeedUp = Game1.SpeedUpAvctive;
            Game1.SpeedUpAvctive = false;
        }

        public bool UpdateTurnSkip(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool exit = false;
            ScreenTime += DeltaTime;
            lerper.UpdateLerpHandler(DeltaTime);

            // Leaving is allowed only once the text is within 10 units of its centred x (512 plus
            // Value). After that, a tap in the first slot (x at or above 0) or more than three
            // seconds on screen starts the slide-out.
            if (lerper.Value > -10 && !Exiting)
            {
                if (ScreenTime > 3 || MultiTouchTapArray[0].X >= 0)
                {
                    Exiting = true;
                    lerper.SetLerp(false, 1024, 0, 3);
                }
            }

            // Exit is reported once the slide-out passes 1000, which puts the text beyond x 1512;
            // every later call also returns true.
            if (Exiting && lerper.Value > 1000)
            {
                exit = true;
                Game1.SpeedUpAvctive = WasSpeedUp;
            }


            return exit;
        }


        public void DrawTurnSkip(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            TextFunctions.DrawJustifiedText(Localization.GetText(1561),
                6, new Vector2(512 + lerper.Value, 200), Color.YellowGreen,
                CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
        }
    }
}
