/*
 * A GameObject whose constructor sets its DrawRect to a 32-by-64 region at (0, 757), and which
 * also holds an Icon field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class GameHUD_AttackValueBars : GameObject
    {

        GameObject Icon;

        public GameHUD_AttackValueBars()
        {
            DrawRect = new Rectangle(0, 757, 32, 64);
        }
    }
}
