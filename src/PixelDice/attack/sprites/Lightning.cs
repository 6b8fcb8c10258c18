/*
 * Draws one animated lightning segment that switches at random among eight 16×16 frames every 0.03
 * to 0.147 seconds. The constructor and Update both use the two helpers to pick a frame and its
 * duration. Draw puts the chosen frame, tinted by GetColour, over a yellow region.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Lightning : SimpleSprite
    {
        float TimeTilNextAnimationFrame;
        float verticalscale;
        /// <summary>
        /// Static and shared by every instance; the first constructor takes it from
        /// GlobalInstances.RandomObject.
        /// </summary>
        static System.Random Rnd;

        public Lightning() : base()
        {
            if(Rnd == null)
            {
                Rnd = GlobalInstances.RandomObject;
            }
            DrawtoRectangle = true;
            SetRandomLightningRectangle();
            SetNewFrameTime();


            
            // Origin at the middle of the left edge, so the segment extends from its position
            // along the rotation; LightningAttackFx relies on this when placing segments one width
            // apart.
            DrawOrigin = new Vector2(0, DrawRect.Height * 0.5f );
        }


        void SetRandomLightningRectangle()
        {
            int x = Rnd.Next(0, 2);
            if (x == 0)
                verticalscale = 1;
            else
                verticalscale = -1;


            x = Rnd.Next(0, 8);

            // Frame k from 0 to 7 starts at X = 864 + 16k, e.g. k = 7 gives 976.
            DrawRect = new Rectangle(864 + (16 * x), 16, 16, 16);

        }
        void SetNewFrameTime()
        {
            // Next(10, 50) gives 10 to 49, scaled to 0.03 to 0.147 seconds.
            TimeTilNextAnimationFrame = Rnd.Next(10, 50);
            TimeTilNextAnimationFrame *= 0.003f;
        }

        public override void Update(float DeltaTime)
        {
            TimeTilNextAnimationFrame -= DeltaTime;
            // Only one new frame per call, however far the timer has fallen below zero.
            if (TimeTilNextAnimationFrame < 0)
            {
                SetRandomLightningRectangle();
                SetNewFrameTime();
            }
        }


        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            System.Console.WriteLine(relativescale);
            Rectangle r = DrawRect;



            // Read 16 pixels above the current frame and drawn first, under the tinted frame.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(DrawRect.Left, DrawRect.Top - 16, DrawRect.Width, DrawRect.Height), alpha, Color.Yellow);
            
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, GetColour());
        }



    }
}
