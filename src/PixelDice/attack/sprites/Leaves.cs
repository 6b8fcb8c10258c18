/*
 * Picks one of five leaf regions at construction and draws it tinted by GetColour at the passed
 * scale and rotation.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Leaves : SimpleSprite
    {
        public Leaves() : base()
        {
            DrawtoRectangle = true;
            // Indices 0 to 4 each select a differently sized region; the choice holds for the
            // instance's life, so leaves made together can differ in shape.
            int rndindex = Game1.Rnd.Next(0, 5);
            if (rndindex == 0)
            {
                DrawRect = new Rectangle(872 - 2, 62, 5, 7);
            }
            else if (rndindex == 1)
            {
                DrawRect = new Rectangle(871, 70, 3, 5);
            }
            else if (rndindex == 2)
            {
                DrawRect = new Rectangle(870, 76, 6, 6);
            }
            else if (rndindex == 3)
            {
                DrawRect = new Rectangle(870, 83, 8, 4);
            }
            else if (rndindex == 4)
            {
                DrawRect = new Rectangle(870, 88, 7, 8);
            }
            else
            {
                DrawRect = new Rectangle(872 - 2, 62, 5, 7);
            }
            // Centring uses the chosen rectangle, so it has to come after the selection.
            SetDrawOriginToCentre();
        }
        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;

            // Only the tint colours the leaf; there is no untinted layer.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, GetColour());
        }



    }
}
