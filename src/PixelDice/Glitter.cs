/*
 * Pooled sparkle sprite. SetUpNewGlitter claims an inactive instance and randomizes its spin and
 * size. UpdateGlitter plays a three-frame ping-pong once and deactivates the sprite soon after it
 * returns to its first frame. DrawGlitter renders it either at its own location or as an offset
 * from a parent. bActive marks an instance in use: setup sets it and the update clears it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class Glitter : AnimatedGameObject
    {
        private float RotationSpeed;

        private bool AnimationInProgress;

        /// <summary>
        /// When true, vLocation is relative to a parent, and DrawGlitter scales it and shifts it by
        /// its arguments.
        /// </summary>
        private bool LocationIsOffset;

        private bool ReadyToDie;

        private float KillTimer;

        public Glitter(bool _loc_is_Offset)
        {
            this.LocationIsOffset = _loc_is_Offset;
        }

        /// <summary>
        /// Returns false and changes nothing if this instance is still active, so a caller scanning
        /// a pool can move on to the next one.
        /// </summary>
        public bool SetUpNewGlitter(Vector2 Location)
        {
            bool result = false;

            if (!this.bActive)
            {
                this.PlayOnlyOnce = true;
                this.vLocation = Location;
                this.ReadyToDie = false;
                this.AnimationInProgress = false;
                bActive = true;
                base.SetUpAnimation(new Rectangle(332, 0, 1, 1), 2, false, 0.05f, 0.15f, Game1.Rnd);
                base.SetPingPong();
                Rectangle[] sparkleFrames = new Rectangle[3];
                sparkleFrames[0] = new Rectangle(332, 0, 1, 1);
                sparkleFrames[1] = new Rectangle(330, 2, 5, 5);
                sparkleFrames[2] = new Rectangle(329, 8, 7, 7);
                base.SetToUseCustomRectangles(sparkleFrames);
                this.Rotation = Game1.Rnd.Next(0, 1000);
                // Next(50, 120) yields 50..119, so after the 0.05 factor the spin is 2.5 to 5.95
                // per unit of DeltaTime. A coin flip then picks its direction.
                this.RotationSpeed = Game1.Rnd.Next(50, 120);
                this.RotationSpeed *= 0.05f;
                if (Game1.Rnd.Next(0, 2) == 0)
                {
                    this.RotationSpeed = -this.RotationSpeed;
                }
                // Next(4, 24) yields 4..23, so scale ends between 1.0 and 5.75 in steps of 0.25.
                this.scale = Game1.Rnd.Next(4, 24);
                this.scale *= 0.25f;
                result = true;
            }
            return result;
        }

        public void UpdateGlitter(float DeltaTime)
        {
            if (bActive)
            {
                UpdateAnimation(DeltaTime);

                Rotation += RotationSpeed * DeltaTime;
                // Frame 0 is both the start and the end of the ping-pong. AnimationInProgress
                // tells the first frame 0 apart from the return to it.
                if (Frame != 0)
                {
                    AnimationInProgress = true;
                }
                else
                {
                    if (AnimationInProgress && Frame == 0 && !ReadyToDie)
                    {
                        ReadyToDie = true;
                        // Waiting one frame duration lets the final frame 0 show before the
                        // glitter disappears.
                        KillTimer = AnimationFrameRate;
                    }
                }
                if (ReadyToDie)
                {
                    KillTimer -= DeltaTime;
                    if (KillTimer < 0f)
                    {
                        bActive = false;
                    }
                }
            }
        }

        public void DrawGlitter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, float ParentScale_forOffset, Vector2 Origin, float DiceRotation)
        {
            if (this.bActive)
            {
                if (this.LocationIsOffset)
                {
                    // Example: an offset of (2, -3) with parent scale 4 and origin (100, 100) is
                    // drawn at (108, 88).
                    Draw(pointspritebatch, SpriteSheet, vLocation * ParentScale_forOffset + Origin, scale, Rotation, true);
                }
                else
                {
                    this.Draw(pointspritebatch, SpriteSheet);
                }
            }
        }
    }
}
