/*
 * A pooled free-flying sprite particle. Spawning works only while the particle is inactive; it
 * sets the mass, a normalized gravity direction, and a random scale, speed and direction. Each
 * update moves the particle by its direction times its speed, plus a gravity term that grows every
 * frame. The particle deactivates once its alpha reaches exactly 0, which frees it for the next
 * spawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using PixelDice;

namespace SEngine.Particles
{
    public class ExplodingThing : AnimatedGameObject
    {
        public Vector2 Direction;
        private float Speed;
        private float Mass;
        private Vector2 Gravity;
        private bool Animating;

        public ExplodingThing() { }

        public ExplodingThing(Rectangle BaseRecatngle,Random rnd,bool IsAnimating = false,float FrameRate = 0,int FrameCount = 0)
        {
            DrawRect = BaseRecatngle;
            SetDrawOriginToCentre();
            Animating = IsAnimating;
            if (Animating)
            {
                SetUpAnimation(BaseRecatngle,FrameCount,true, FrameRate, FrameRate, rnd);
            }
        }

        public bool SpawnExplodingShit(Vector2 SpawnLocation, Vector2 GravityDirection, Random Rnd, float ScaleMin, float ScaleMax, float MinSpeed, float MaxSpeed,
            float mass, int DownDirectionMax = -100, int UpDirectionMax = 100, int LeftDirectionMin = -100, int LeftDirectionMax = 100)
        {
            bool ret = false;
            if(!bActive)
            {
                bActive = true;
                ret = true;
                Mass = mass;
                // A zero direction keeps the Gravity already held, which is zero on a fresh
                // object.
                if(GravityDirection != Vector2.Zero)
                {
                    GravityDirection.Normalize();
                    Gravity = GravityDirection;
                }
                // Values are drawn in whole hundredths with an exclusive upper bound: 0.5 to 1.0
                // gives 0.50 to 0.99.
                scale = (float)Rnd.Next((int)(ScaleMin * 100),(int)(ScaleMax * 100)) / 100;
                Speed = (float)Rnd.Next((int)(MinSpeed * 100), (int)(MaxSpeed * 100)) / 100;
                // Each component falls between its bounds divided by 100, -1 to 0.99 by default.
                // The vector is not normalized, so the real speed also depends on its length.
                Direction = new Vector2(Rnd.Next(LeftDirectionMin, LeftDirectionMax)/100f, Rnd.Next(DownDirectionMax,UpDirectionMax)/ 100f);
                vLocation = SpawnLocation;
            }
            return ret;
        }

        public void updateExplodingShit(float DeltaTime)
        {
            if(bActive)
            {
                UpdateColours(DeltaTime);
                if (Gravity != Vector2.Zero)
                {
                    // Gravity is multiplied by (1 + DeltaTime) each frame, so it compounds: ten
                    // frames at 0.1 make it about 2.59 times its starting length.
                    Gravity += Gravity * DeltaTime;
                }
                // Example: Direction (1, 0), Speed 100, Gravity (0, 1), Mass 50 and DeltaTime 0.1
                // move the particle by (10, 5).
                vLocation += (Direction * Speed * DeltaTime) + (Gravity * Mass * DeltaTime);
                // Deactivation needs an alpha fade set up through the colour methods; without one
                // the particle keeps flying.
                if(fAlpha == 0)
                {
                    bActive = false;
                }
            }
        }

        public void DrawExplodingThing(SpriteBatch pointspritebatch,Texture2D Sprite,Vector2 Offset)
        {
            if(bActive)
            {
                Draw(pointspritebatch,Sprite, Offset);
            }
        }

        public void WorldOffsetDrawExplodingThing(SpriteBatch pointspritebatch, Texture2D Sprite)
        {
            if (bActive)
            {
                WorldOffsetDraw(pointspritebatch, Sprite);
            }
        }
    }
}
