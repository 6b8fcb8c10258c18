/*
 * Declares a Wins counter alongside parameterless add, lose, update and draw methods with empty
 * bodies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class WinStreak
    {
        int Wins;

        public void AddWin()
        {
        }

        public void LoseStreak()
        {
        }


        public void UpdateStreak()
        {

        }

        public void DrawStreak()
        {

        }
    }
}
