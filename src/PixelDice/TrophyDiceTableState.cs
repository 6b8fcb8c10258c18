/*
 * Four table states, with NOT_FULL at 0 as the default, then FADE_OUT, SHIFT_UP and FADE_IN at 1
 * to 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    enum TrophyDiceTableState
    {
        NOT_FULL,
        FADE_OUT,
        SHIFT_UP,
        FADE_IN
    }
}
