/*
 * Declares an empty internal results manager class with no members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.PVP_Mode;

namespace PixelDice.PVP_Mode
{
    internal class PVP_ResultsManager
    {
    }
}
