/*
 * Hub icon kinds: DailyDungeons is 0, Evolution is 1, and Count at 2 gives their number.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.NewContentHUB.MainHUBMenu
{
    enum HUBIconType
    {
        DailyDungeons,
        Evolution,
        Count
    }
}
