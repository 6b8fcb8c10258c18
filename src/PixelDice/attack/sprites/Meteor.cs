/*
 * Picks one of three rock regions at construction and draws it untinted in white at the passed
 * scale and rotation.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Meteor : SimpleSprite
    {
        public Meteor() : base()
        {
            DrawtoRectangle = true;
            // The index chooses among three regions of different sizes, fixed for the instance.
            int rndindex = Game1.Rnd.Next(0, 3);
            if (rndindex == 0)
            {
                DrawRect = new Rectangle(749, 71, 18, 9);
            }
            else if (rndindex == 1)
            {
                // The size expressions evaluate to 12 by 7.
                DrawRect = new Rectangle(748, 81, 27 - 15, 13 - 6);
            }
            else if (rndindex == 2)
            {
                DrawRect = new Rectangle(761, 81, 6, 5);
            }
            else
            {
                DrawRect = new Rectangle(749, 71, 18, 9);
            }

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;

            // GetColour is not used, so a colour set on this sprite does not change how it looks.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, Color.White);
        }



    }
}
