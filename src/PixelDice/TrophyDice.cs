/*
 * Draws one trophy dice icon from a fixed region of a sprite sheet, centred on its location. Faded
 * dice are tinted dark grey at 0.2 per channel rather than hidden, and SetToBonusTrophy switches
 * to the bonus icon's region. The draw overloads add an optional offset and colour to the stored
 * location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class TrophyDice : GameObject
    {

        public TrophyDice()
        {
            DrawRect = new Rectangle(836, 123, 27, 32);
            // Both constructors set the same 27 by 32 source rectangle and centre the origin
            // before applying the tint.
            SetDrawOriginToCentre();
            SetTrophyDiceType(false);

        }


        public TrophyDice(bool FadedOut,Vector2 Position, float _Scale)
        {
            DrawRect = new Rectangle(836, 123, 27, 32);
            SetDrawOriginToCentre();
            SetTrophyDiceType(FadedOut);
            vLocation = Position;
            scale = _Scale;

        }

        public void SetToBonusTrophy()
        {
            DrawRect = new Rectangle(989, 353, 27, 32);
        }

        public void SetTrophyDiceType( bool FadedOut)
        {


            if (FadedOut)
            {
 
                SetAllColours(0.2f,0.2f,0.2f);
            }
            else
            {
                SetAllColours(1.0f, 1.0f, 1.0f);

            }

        }
        public void UpdateTrophyDice()
        {

        }



        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            DrawTrophyDice(pointspritebatch, SpriteSheet, Vector2.Zero);
        }

        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet,  Vector2 Offset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true);
        }

        public void DrawTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset  , Color color)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true,DrawRect,1,color);
        }

        /// <summary>
        /// Overwrites the stored location and alpha before drawing, so later DrawTrophyDice calls
        /// use them too.
        /// </summary>
        public void WorldDrawAsLoot(Vector2 _vLocation, SpriteBatch pointspritebatch, Texture2D HUDSheet, float scale, float _fAlpha)
        {
            vLocation = _vLocation;
            fAlpha = _fAlpha;
            WorldOffsetDraw(pointspritebatch, HUDSheet);

        }

    }
}
