/*
 * A large question-mark sprite on the right side of the reveal screen, drawn centred at its
 * location plus an offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Pokemans_revealScreen
{
    class QuestionMark : GameObject
    {
        public QuestionMark()
        {
            // Takes a 17x26 region of the HUD sheet, centres its origin and uses scale 10.
            DrawRect = new Rectangle(75, 758, 17, 26);
            SetDrawOriginToCentre();
            vLocation = new Vector2(750, 384);
            scale = 10;

        }

        public void UpdateQuestionMark()
        {
        }

        public void DrawQuestionMark(SpriteBatch pointspritebatchtoplayer, Vector2 Offset, Texture2D HUDSheet)
        {

            Draw(pointspritebatchtoplayer, HUDSheet, vLocation + Offset, scale, 0, true);

        }

    }
}
