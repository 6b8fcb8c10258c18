/*
 * Draws a 5×5 particle as an untinted base with a GetColour-tinted 5×5 region over it, both
 * centred on one point.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class FireballParticle : SimpleSprite
    {
        public FireballParticle() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(841, 85, 5, 5);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, Color.White);

            // The tinted region sits six pixels above DrawRect on the sheet and is drawn second,
            // so it covers the base.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, new Rectangle(841, 79, 5, 5), alpha, GetColour());
        }



    }
}
