/*
 * Draws a fireball as two centred layers: a tinted region 15 pixels left of and 16 below DrawRect,
 * then DrawRect itself untinted.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class BossFireBall : SimpleSprite
    {
        public BossFireBall() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(1008, 0, 16, 16);
            
            SetDrawOriginToCentre();

        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // The offset follows DrawRect, so (1008, 0) gives a 16×16 region at (993, 16).
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(DrawRect.Left - 15, DrawRect.Top + 16, DrawRect.Width, DrawRect.Height), alpha, GetColour());
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, Color.White);
        }



    }
}
