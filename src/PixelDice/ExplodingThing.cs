using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ExplodingThing:GameObject
    {
        public Vector2 Direction;
        private float Speed;
        private float Mass;

        private Vector2 Gravity; //Larger mass overcomes the weak gravity pull
        public float PauseBeforeColoursUpdate;
        public bool SpawnExplodingShit(Vector2 SpawnLocation, Vector2 GravityDirection, Random Rnd, float ScaleMin, float ScaleMax, float MinSpeed, float MaxSpeed, float mass, bool ExplodeUpwardsOnly=false)
        {
            //Activate me
            bool Exploded = false;
            // Only an inactive particle is reused; the return value tells the caller whether this
            // one was taken.
            if (!bActive)
            {
                PauseBeforeColoursUpdate = 0f;
                bActive = true;
                Exploded = true;
                Mass = mass;
                // A zero direction keeps whatever Gravity the particle had from an earlier spawn,
                // because Normalize on a zero vector would give NaN.
                if (GravityDirection != Vector2.Zero)
                {
                    GravityDirection.Normalize();
                    Gravity = GravityDirection;
                }

                // Random.Next excludes its upper bound, so scale lands in [ScaleMin, ScaleMax) in
                // steps of 0.01. Example: 0.5 to 1.5 gives 50..149, so 0.50 to 1.49. ScaleMax must
                // not be below ScaleMin or Next throws.
                scale = Rnd.Next((int)(ScaleMin * 100f), (int)(ScaleMax * 100f)) / 100f; //working out the scale of the pixel

                Speed = Rnd.Next((int)(MinSpeed * 100f), (int)(MaxSpeed * 100f)) / 100f;//working out its speed

                // Each axis is picked from -100..99 and scaled to -1..0.99 below. Direction is
                // never normalised, so diagonal launches move faster than straight ones.
                Direction = new Vector2(Rnd.Next(-100, 100), Rnd.Next(-100, 100)); //arbitery direction to go off
                if(ExplodeUpwardsOnly==true)
                {
                    // Only Y is replaced, with -100..-6, so the particle always rises while X
                    // keeps its random sideways drift.
                    Direction.Y = Rnd.Next(-100, -5);//make sure it goes up and not on the horizonatal axis forcing x to stay statis
                }
                Direction *= 0.01f;
                vLocation = SpawnLocation;
                DrawtoRectangle = true;
                DrawRect = new Rectangle(256, 768, 256, 256); //use a pixel
                DrawOrigin = new Vector2(128f, 128f);
                SetColours(false, 1f, 1f, 1f, 1f, 0f, 0f, 0f);
                SetAlpha(false, 2f, 1f, 0f);

            }
            return Exploded;
        }
        public void updateExplodingStuff(float DeltaTime)
        {
            if (bActive == true)
            {
                if (PauseBeforeColoursUpdate > 0f)
                {
                    PauseBeforeColoursUpdate -= DeltaTime;
                }
                else
                {
                    UpdateColours(DeltaTime);
                }
                //=================================================================
                //===========================update speed with the gravity pull
                if (Gravity != Vector2.Zero)
                {
                    // Gravity compounds every frame: after about one second at 60fps it has grown
                    // to roughly 2.7 times its starting length.
                    Gravity = Gravity + Gravity * DeltaTime; //increase its gravity pull
                }

                vLocation = vLocation + Direction * Speed * DeltaTime + Gravity * Mass * DeltaTime; //update the pixels current location in world space
                //=================================================================

                if (fAlpha == 0f)
                {
                    //you only need to check for completely transparent anythingn, 
                    //and not vlocation.y>wavelocation.y etc for particles for this one, because that is the functionality of the particles.. they wokr already in harmony
                    bActive = false;
                }
            }
        }

        public void DrawExplodingThing(SpriteBatch pointspritebatch, Texture2D Sprite, Game1 Game1Instance, Rectangle DrawRect)
        {
            if (bActive == true)
            {
                WorldOffsetDrawCustomWorldScale(vLocation, 1f, scale, pointspritebatch, Sprite);
            }
        }

    }
}
