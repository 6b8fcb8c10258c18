/*
 * Holds a single static upgrade-level integer shared program-wide.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;

namespace PixelDice
{
    class MonsterCatcher
    {
        internal static int MonsterCatcherUpgadeLevelLevel;
    }
}
