/*
 * Picks one of two regions at construction and draws it untinted and upright.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Numbers : SimpleSprite
    {
        public Numbers() : base()
        {
            DrawtoRectangle = true;
            // The choice is fixed per instance; both regions are 9 pixels high, 8 and 7 wide.
            int rndindex = Game1.Rnd.Next(0, 2);
            if (rndindex == 0)
            {
                DrawRect = new Rectangle(878, 91, 8, 9);
            }
            else if (rndindex == 1)
            {
                DrawRect = new Rectangle(887, 91, 7, 9);
            }
            else
            {
                DrawRect = new Rectangle(878, 91, 8, 9);
            }
            SetDrawOriginToCentre();
        }
        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // Passes 0 for rotation, so the rotation argument has no effect.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), 0, true, DrawRect, alpha, Color.White);
        }



    }
}
