/*
 * Drives one pooled decorative heart sprite that rises from below the screen to above it while
 * swaying sideways. SetUpNewScrollingObject claims an inactive instance and randomises its sprite,
 * size, position, speed and sway. UpdateScrollingObjects moves it each frame and frees it once it
 * has left the top, and DrawScrollingObjects applies the sway only when drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class ScrollingObjects : GameObject
    {
        Vector2 ScrollDirection;
        float Speed;

        float SinMultiplier;
        float SinTimer;
        float SinSpeed;
        float SinValue;

        public ScrollingObjects()
        {
            bActive = false;
        }

        /// <summary>
        /// Returns false without changing anything when the object is already active, so a caller
        /// can walk a pool and use the first instance that returns true.
        /// </summary>
        public bool SetUpNewScrollingObject(Random Rnd, GameState gamestate)
        {
            bool SetUpComplete = false;

            if (bActive == false)
            {
                DrawtoRectangle = true;
                bActive = true; SetUpComplete = true;

                if(gamestate == GameState.Game)
                {
                    SetToHearts(false, Rnd);
                }
                else
                {
                    SetToHearts(true, Rnd);
                }
                
                // Next(1, 4) yields 1 to 3, so scale becomes 10, 20 or 30.
                scale = Rnd.Next(1, 4);
                scale *= 10;

                SetAlpha(false, 0, 0.3f, 0.3f);
                vLocation = new Vector2(0, 0);
                // X ranges from one scaled origin width off the left edge to one past the right
                // edge. Y starts that far below the bottom, so the sprite enters from off screen.
                vLocation.X = Rnd.Next((int)(-DrawOrigin.X*scale), (int)(Game1.ReferenceScreenRes.X + DrawOrigin.X * scale));
                vLocation.Y = Game1.ReferenceScreenRes.Y + DrawOrigin.Y * scale;

                // Next(60, 100) times 0.005 gives 0.3 to 0.495 units moved per update call, not
                // per second.
                Speed = Rnd.Next(60, 100);
                Speed *= 0.005f;
                ScrollDirection = new Vector2(0, -1);

                SinTimer = 0;
                // Sway speed ends up between 0.25 and 0.495, and sway width between 5 and 14
                // units.
                SinSpeed = Rnd.Next(50, 100);
                SinSpeed *= 0.005f;
                SinMultiplier = Rnd.Next(5, 15);
            }

            return SetUpComplete;
        }

        public void SetToHearts(bool SetToHeartsNotBrokenHearts, Random Rnd)
        {
            // Next(0, 3) returns 0, 1 or 2, so the first rectangle is picked one time in three and
            // the second two times in three.
            int randVar = Rnd.Next(0, 3);

            if (randVar == 0)
            {
                if (!SetToHeartsNotBrokenHearts)
                {
                    DrawRect = new Rectangle(37, 9, 9, 7);
                }
                else
                {
                    DrawRect = new Rectangle(37, 1, 9, 7);
                }
            }
            else
            {
                if (!SetToHeartsNotBrokenHearts)
                {
                    DrawRect = new Rectangle(48, 9, 7, 6);
                }
                else
                {
                    DrawRect = new Rectangle(48, 2, 7, 6);
                }
            }

            SetDrawOriginToCentre();
        }

        public void UpdateScrollingObjects(float DeltaTime, GameState gamestate)
        {
            if (bActive == true)
            {
                SinTimer += DeltaTime;
                SinValue = MathStuff.OscillateWithSin(SinTimer, SinSpeed);

                UpdateColours(DeltaTime);

                vLocation += ScrollDirection * Speed;

                if(gamestate == GameState.Game)
                {
                    // Adds twice the base step on top of the one above, so in GameState.Game the
                    // object climbs three times as fast.
                    vLocation += ScrollDirection * Speed * 2;
                }

                // Deactivates once location plus the scaled origin height has passed above y = 0,
                // which frees the object for reuse.
                if (vLocation.Y + DrawOrigin.Y * scale < 0)
                {
                    bActive = false;
                }
            }
        }

        public void DrawScrollingObjects(Microsoft.Xna.Framework.Graphics.SpriteBatch pointsritebatch,
                  Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet)
        {
            if (bActive == true)
            {
                // Sway is added only to the drawn X, so vLocation itself moves straight up.
                Draw(pointsritebatch, SpriteSheet, new Vector2(vLocation.X + SinValue * SinMultiplier, vLocation.Y), scale, 0f, true);
            }
        }


    }


}
