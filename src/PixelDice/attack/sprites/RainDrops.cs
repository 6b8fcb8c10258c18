/*
 * Picks one of three drop regions at construction and draws it untinted at the passed scale and
 * rotation.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class RainDrops : SimpleSprite
    {
        public RainDrops() : base()
        {
            DrawtoRectangle = true;
            // The regions range from 5×6 to 9×18, so drops made together vary in size.
            int rndindex = Game1.Rnd.Next(0, 3);
            if (rndindex == 0)
            {
                DrawRect = new Rectangle(852, 90, 7, 12);
            }
            else if (rndindex == 1)
            {
                DrawRect = new Rectangle(854, 103, 5, 6);
            }
            else if (rndindex == 2)
            {
                DrawRect = new Rectangle(860, 91, 9, 18);
            }
            else
            {
                DrawRect = new Rectangle(852, 90, 7, 12);
            }
            SetDrawOriginToCentre();
        }
        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // Drawn in plain white; tinting does not reach this sprite.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, Color.White);
        }



    }
}
