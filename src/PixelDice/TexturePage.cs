/*
 * Three texture pages numbered 0 to 2, with HUDSheet as the default.
 */
using Microsoft.Xna.Framework;

namespace PixelDice
{
    public enum TexturePage
    {
        HUDSheet,
        SpriteSHeet,
        DungeonTiles
    }
}
