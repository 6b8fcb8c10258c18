/*
 * Works out each hero's unlock goal text and progress, and can also mark heroes unlocked.
 * CreatePercentArray fills two static arrays indexed by hero slot. It does this by calling
 * GetStringAndCheckThisHeroForUnlock with unlocking turned on, so building the arrays also unlocks
 * any hero whose goal is already met. CheckUplockedCharacters runs the same per-hero check for
 * locked heroes with unlocking turned off. Each hero index from 1 to 7 has its own rule: a player
 * stat is compared with a fixed threshold, and progress is that stat measured against the
 * threshold through MathStuff.GetPercent. Code that reads the arrays needs CreatePercentArray to
 * have run first, since both stay null until then.
 */
using System;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using SEngine.Particles;

namespace PixelDice
{
    /// <summary>
    /// Builds each hero's unlock goal text and progress, and can unlock heroes. Hero index 0 has no
    /// rule, so it gets an empty string and 0.
    /// </summary>
    static class CharactersUnlockedCalculator
    {
        /// <summary>
        /// Indexed by hero slot and filled only by CreatePercentArray. A later call replaces both
        /// arrays rather than updating them.
        /// </summary>
        internal static float[] HeroUnlocksPercentComplete;
        internal static string[] HeroObjectiveStrings;

        internal static void CreatePercentArray(Player localplayer)
        {
            // The slots past TotalNumberOfHeroes are coming-soon heroes. localplayer.heroes must
            // be at least this long.
            HeroUnlocksPercentComplete = new float[Game1.TotalNumberOfHeroes + CharacterSelect.NumberOfComingSoonHeroes];
            HeroObjectiveStrings = new string[Game1.TotalNumberOfHeroes + CharacterSelect.NumberOfComingSoonHeroes];

            for (int i = 0; i < HeroObjectiveStrings.Length; i++)
            {
                // These defaults are overwritten by the out parameters for real heroes. For
                // coming-soon slots they go unused.
                float Percent = 0;
                bool WasJustUnlocked = false;

                if (i >= Game1.TotalNumberOfHeroes)
                {
                    HeroObjectiveStrings[i] = SEngine.Localization.Localization.GetText(950);
                    HeroUnlocksPercentComplete[i] = 0;

                    // Coming-soon heroes are forced to stay locked every time this runs.
                    localplayer.heroes[i].IsUnlocked = false;
                    continue;
                }

                bool RedyToUnlock;
                // Passing true means building the display text can unlock heroes as a side effect.
                // This loop discards WasJustUnlocked and ReadyToUnlock, so the caller gets no
                // signal that a hero was unlocked here.
                HeroObjectiveStrings[i] = GetStringAndCheckThisHeroForUnlock(i, localplayer, out WasJustUnlocked, out Percent, true, out RedyToUnlock);
                HeroUnlocksPercentComplete[i] = Percent;
            }
        }

        /// <summary>
        /// Runs the checks with UnlockNewCharacters false, so no hero is unlocked here. The
        /// returned value is always false.
        /// </summary>
        internal static bool CheckUplockedCharacters(Player localplayer)
        {
            bool SomeChestUnlockedNewCharacter = false;

            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].IsUnlocked == false)
                {
                    bool PointlessBool = false;
                    float PointlessPercent = 0;
                    bool PointlessBool2;

                    GetStringAndCheckThisHeroForUnlock(i, localplayer, out PointlessBool, out PointlessPercent, false, out PointlessBool2);
                }
            }


            return SomeChestUnlockedNewCharacter;
        }

        /// <summary>
        /// With UnlockNewCharacters true, a hero that meets its goal is unlocked and
        /// WasJustUnlocked is set. With it false, the hero stays locked and only ReadyToUnlock is
        /// set.
        /// </summary>
        internal static string GetStringAndCheckThisHeroForUnlock(int HeroIndex, Player localplayer,
            out bool WasJustUnlocked, out float PercentComplete, bool UnlockNewCharacters, out bool ReadyToUnlock)
        {
            // Indices with no rule, such as 0 or anything above 7, match none of the blocks below.
            // They return an empty string and 0 progress with both flags false.
            string StringToUse = "";
            PercentComplete = 0;
            WasJustUnlocked = false;
            ReadyToUnlock = false;

            // Every rule follows the same order. The unlock step runs before the ready check, so a
            // hero unlocked in this call ends with WasJustUnlocked true and ReadyToUnlock false. A
            // hero that was already unlocked gets neither flag.
            if (HeroIndex == 1)
            {
                // LevelsPlayed is read from Player itself, not from localplayer, so this goal uses
                // a value shared across players rather than this player's own count.
                if (Player.LevelsPlayed >= GameBalanceStats.Wizardunlockedafterbeatingthismanylevels)
                {
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }

                    if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                    {
                        ReadyToUnlock = true;
                    }
                }
                // The text is a localized prefix, then the threshold number, then a localized
                // suffix.
                StringToUse = SEngine.Localization.Localization.GetText(1326)
                    + GameBalanceStats.Wizardunlockedafterbeatingthismanylevels.ToString()
                        + SEngine.Localization.Localization.GetText(1327);

                // The goal text uses the balance value, but the progress uses a fixed 150.
                PercentComplete = MathStuff.GetPercent(Player.LevelsPlayed, 150);

            }

            if (HeroIndex == 2)
            {
                // The goal uses the player-wide kill total across all heroes. For example, 2000 or
                // more kills meets it and 1999 does not.
                if (localplayer.Stat_TotalEnemiesKilled >= 2000)
                {
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }

                    if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                    {
                        ReadyToUnlock = true;
                    }
                }
                StringToUse = SEngine.Localization.Localization.GetText(1328);
                PercentComplete = MathStuff.GetPercent(localplayer.Stat_TotalEnemiesKilled, 2000);

            }


            if (HeroIndex == 3)
            {
                // Scans every monster slot of every hero, locked heroes included, and skips slots
                // with no petmonster. Only the single highest MaxHealth counts. For example,
                // monsters at 120 and 260 meet the 250 goal through the 260 one alone.
                int HighestMaxHealth = 0;
                for (int i = 0; i < localplayer.heroes.Length; i++)
                {
                    for (int x = 0; x < localplayer.heroes[i].PetMonsters.Length; x++)
                    {
                        if (localplayer.heroes[i].PetMonsters[x].petmonster != null)
                        {
                            HighestMaxHealth = Math.Max(localplayer.heroes[i].PetMonsters[x].petmonster.battledata.MaxHealth, HighestMaxHealth);
                        }
                    }
                }

                if (HighestMaxHealth >= 250)
                {
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                    {
                        ReadyToUnlock = true;
                    }
                }

                StringToUse = SEngine.Localization.Localization.GetText(1329);
                PercentComplete = MathStuff.GetPercent(HighestMaxHealth, 250);
            }


            if (HeroIndex == 4)
            {
                // HeroKills stays 0 when heroes[1] is null, which gives 0 progress.
                int HeroKills = 0;

                // Hero 4's progress counts kills made by hero 1 only. The text changes once hero 1
                // is unlocked.
                if (localplayer.heroes[1] != null)
                {
                    HeroKills = localplayer.heroes[1].Stat_EnemiesKilled;

                    // The goal checks hero 1's own kill count, not the player total used by hero
                    // 2.
                    if (localplayer.heroes[1].Stat_EnemiesKilled >= 1000)
                    {
                        if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                        {
                            WasJustUnlocked = true;
                            localplayer.heroes[HeroIndex].IsUnlocked = true;
                        }

                        if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                        {
                            ReadyToUnlock = true;
                        }
                    }

                }

                if (localplayer.heroes[1].IsUnlocked == true)
                {
                    StringToUse = SEngine.Localization.Localization.GetText(1331);
                }
                else
                {
                    StringToUse = SEngine.Localization.Localization.GetText(1330);
                }
                PercentComplete = MathStuff.GetPercent(HeroKills, 1000);
            }


            if (HeroIndex == 5)
            {
                if (localplayer.Stat_TotalDiceRolled >= 10000)
                {
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                    {
                        ReadyToUnlock = true;
                    }
                }

                StringToUse = SEngine.Localization.Localization.GetText(1332);
                PercentComplete = MathStuff.GetPercent(localplayer.Stat_TotalDiceRolled, 10000);
            }


            if (HeroIndex == 6)
            {
                // Uses each hero's current Health, not a maximum, and skips heroes without
                // battledata. The highest value across heroes is compared with 400. Progress can
                // therefore drop when that hero's health falls.
                int Health = 0;
                for (int i = 0; i < localplayer.heroes.Length; i++)
                {
                    if (localplayer.heroes[i].battledata != null)
                    {
                        Health = Math.Max(Health, localplayer.heroes[i].battledata.Health);
                    }
                }

                // For heroes 6 and 7, text and progress are set whether or not the goal is met.
                if (Health >= 400)
                {
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                    {
                        ReadyToUnlock = true;
                    }
                }
                StringToUse = SEngine.Localization.Localization.GetText(1333);
                PercentComplete = MathStuff.GetPercent(Health, 400);


            }
            if (HeroIndex == 7)
            {
                // Compares the current coin balance, so spending coins before the goal is reached
                // lowers the progress shown.
                if (localplayer.Coins >= 10000)
                {
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false && UnlockNewCharacters)
                    {
                        WasJustUnlocked = true;
                        localplayer.heroes[HeroIndex].IsUnlocked = true;
                    }
                    if (localplayer.heroes[HeroIndex].IsUnlocked == false)
                    {
                        ReadyToUnlock = true;
                    }
                }
                StringToUse = SEngine.Localization.Localization.GetText(1334);
                PercentComplete = MathStuff.GetPercent(localplayer.Coins, 10000);

            }

            // The string from the last matching block is returned. Since the index matches at most
            // one block, this is that hero's text, or empty when no rule applies.
            return StringToUse;

        }
       

    }
}
