/*
 * Draws a fireball from three 16×16 sprite-sheet regions at one position, scale and rotation: a
 * GetColour-tinted region, DrawRect in untinted white, then a second tinted region.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class BigFireBall : SimpleSprite
    {
        public BigFireBall() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(835, 91, 16, 16);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // Drawn in this order, so the untinted layer sits between the two tinted ones.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(993, 16, 16, 16), alpha, GetColour());
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, Color.White);
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(827, 57, 16, 16), alpha, GetColour());

        }



    }
}
