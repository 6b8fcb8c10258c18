/*
 * Holds three fixed 32-by-32 rectangles as shared static fields on a GameObject subclass, all
 * lying in the row that starts at y 992.
 */
using Microsoft.Xna.Framework;
using PixelDice.PVP_UpgradeTree;
using PixelDice.PVP_Mode;

namespace PixelDice
{
    class GameCentreIcon : GameObject
    {
        internal static Rectangle SolleviaRectangle = new Rectangle(987, 992, 32, 32);
        internal static Rectangle GameCenterIconClassic = new Rectangle(954, 992, 32, 32);
        internal static Rectangle GameCentarIconNew = new Rectangle(855, 992, 32, 32);
    }
}
