/*
 * Names nine map zones, 0 to 8; length at 9 equals their number, so an array of length elements
 * has one slot per zone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    enum WorldMapZone
    {
        NearbyVillage,
        ValleyofTombs,
        CavesofHotFire,
        ForestofTrees,
        Lake,

        Arena,
        RiskyTower,
        DailyDungeon,

        MonsterIsland,


        length
    }
}
