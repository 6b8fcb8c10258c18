/*
 * Draws a fireball in three centred layers: a tinted region 15 pixels left of and 16 below
 * DrawRect, DrawRect untinted, then a tinted 16×16 region on top.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class FireBall : SimpleSprite
    {
        public FireBall() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(1008, 0, 16, 16);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // The offset is taken from DrawRect, so moving DrawRect moves this layer too: (1008,
            // 0) gives (993, 16).
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(DrawRect.Left - 15, DrawRect.Top + 16, DrawRect.Width, DrawRect.Height), alpha, GetColour());
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, Color.White);
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(876, 48, 16, 16), alpha, GetColour());

        }



    }
}
