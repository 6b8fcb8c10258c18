/*
 * Names eleven costume kinds as integers 0 to 10, with None last at 11 and Adventurer at 0 as the
 * default value.
 */
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Costumes
{
    enum CostumeType
    {
        Adventurer,
        Wizard,
        Ninja,
        Hunter,
        Tobe,
        Jour,
        AntSollevia,
        Elf,
        Tyrant,
        AndroidOrApple,
        PirateForMigratedPlayers,
        None
    }
}
