/*
 * Picks one of two boulder regions when constructed and draws it tinted by GetColour, so a colour
 * set with SetAllColours shows here.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Boulders : SimpleSprite
    {
        public Boulders() : base()
        {
            DrawtoRectangle = true;
            // The index chooses the region once per instance; later draws keep it.
            int rndindex = Game1.Rnd.Next(0, 2);
            if (rndindex == 0)
            {
                DrawRect = new Rectangle(845 - 1, 61, 11, 9);
            }
            else if (rndindex == 1)
            {
                DrawRect = new Rectangle(856, 61, 12, 9);
            }
            else
            {
                DrawRect = new Rectangle(845 - 1, 61, 11, 9);
            }
            SetDrawOriginToCentre();
        }
        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;

            // The tint is the only colour applied; there is no untinted layer.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, GetColour());
        }



    }
}
