/*
 * Checks every locked hero for an unlock that should happen now, and records their indexes in a
 * static list for the reveal screen to walk through.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace PixelDice.Pokemans_revealScreen
{
    class NewHeroRevealed
    {
       /// <summary>
       /// Only ever set to true here, never reset.
       /// </summary>
       internal static bool ReadyToDisplayScreen;
       internal static List<int> heroIndexesToBeUnlocked;

        internal static bool CheckForNewHeroUnlocked(Player localplayer)
        {
            bool NewHerorUnlocked = false;

            // Replaced on each call, so it holds only the result of the latest check.
            heroIndexesToBeUnlocked = new List<int>();

            bool CheckResult = false;

            // Covers heroes 0 to TotalNumberOfHeroes - 1 and skips any already unlocked.
            for (int x = 0; x < Game1.TotalNumberOfHeroes; x++)
            {
                if (!localplayer.heroes[x].IsUnlocked)
                {
                    float Progress;
                    bool UnlockNOW;
                    CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(x, localplayer, out CheckResult, out Progress, false, out UnlockNOW);

                     // Only the checker's UnlockNOW output decides whether a hero is added to the
                     // list.
                     if (UnlockNOW)
                     {
                        ReadyToDisplayScreen = true;
                        NewHerorUnlocked = true;

                        heroIndexesToBeUnlocked.Add(x);
                     }
                }
                
            }

            return NewHerorUnlocked;
        }
    }
}
