/*
 * Three states: SETUP at 0 is the default, then ISDROP at 1 and ISAPPEAR at 2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    enum TrophyDiceState
    {
        SETUP,
        ISDROP,
        ISAPPEAR,
    }
}
