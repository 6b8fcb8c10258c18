/*
 * Restores a player's progress from the oldest plain-text save, where each value sits on its own
 * line and its meaning comes only from its position. The store comes from SaveLoad, and the
 * fixed-name file is read in one pass: the daily dungeon string, the monster and item tables, the
 * global stats, one block per hero with nested pet blocks, then level progress, coins and volumes.
 * Several targets are static (DailyDungeon, Player.LevelsPlayed, Player.CompletedLevelsPerArea,
 * the Game1 volumes), so a load changes game-wide state as well as the player passed in. Most loop
 * counts come from the player's own array lengths, so those arrays must already have the sizes the
 * file was written with.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;

namespace PixelDice.SaveSystem
{
    /// <summary>
    /// Loads the oldest text save, one value per line, in a fixed order.
    /// </summary>
    class SaveVersion_0_1
    {
        /// <summary>
        /// If the file is absent, nothing is loaded and the player keeps its current values. A
        /// missing line yields null, which Convert turns into 0, so a short file leaves the later
        /// fields at 0 instead of failing.
        /// </summary>
        public static void LoadVersion_0_1(Player localplayer)
        {
            // The file name is fixed and is what this format is found by.
            string filename = "highscore";
            // The store is chosen per platform by SaveLoad, so the same file name can map to a
            // different store on each platform.
            using (IsolatedStorageFile UserStore = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
            {
                // Streams and the store are disposed in nested using blocks, even when a parse
                // throws.
                if (UserStore.FileExists(filename))
                {
                    // FileMode.Open needs the file to exist, which the FileExists check above
                    // guarantees.
                    using (IsolatedStorageFileStream file = new IsolatedStorageFileStream(filename, FileMode.Open, UserStore))
                    {
                        using (StreamReader reader = new StreamReader(file))
                        {

                            // The line order must match how the file was written, because each
                            // ReadLine consumes exactly one value.
                            DailyDungeon.DailyDungeonString = reader.ReadLine();

                            // One scratch variable is reused for every line read through it; it
                            // never holds a value past the next ReadLine.
                            string Storethis;
                            // The array length decides how many lines are read here, so a
                            // different length shifts every later field onto the wrong line.
                            for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
                            {
                                // A non-numeric line throws FormatException, which leaves the
                                // fields assigned before it in place and skips the rest.
                                localplayer.MonstersSeenOrCaptured[i] = System.Convert.ToInt32(reader.ReadLine());
                            }

                            // Values are parsed as signed bytes, so a line outside -128 to 127
                            // throws OverflowException.
                            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
                            {
                                // The line is always read, even where its value is replaced, so
                                // the reader stays in step with the file.
                                string observe = reader.ReadLine();
                                // The parsed value is kept only for indices 60 and up. The first
                                // 60 are overwritten below, so index 0 becomes 0 and indices 1 to
                                // 59 become 1.
                                localplayer.ItemsCollected_Unassigned[i] = System.Convert.ToSByte(observe);
                                // For example, i = 0 ends at 0, i = 30 ends at 1, and i = 75 keeps
                                // the parsed value.
                                if (i < 60)
                                {
                                    localplayer.ItemsCollected_Unassigned[i] = 1;
                                    if (i == 0)
                                    {
                                        localplayer.ItemsCollected_Unassigned[i] = 0;
                                    }
                                }
                            }

                            // The three global stats follow straight after the item table.
                            localplayer.Stat_TotalEnemiesKilled = System.Convert.ToInt32(reader.ReadLine());
                            localplayer.Stat_TotalDiceRolled = System.Convert.ToInt32(reader.ReadLine());
                            localplayer.Stat_TimesDied = System.Convert.ToInt32(reader.ReadLine());
                            // Each hero block takes 24 + 2n lines, where n is the hero's
                            // sDiceStatus length; with n = 6 that is 36 lines, plus the pet blocks
                            // that follow.
                            for (int i = 0; i < localplayer.heroes.Length; i++)
                            {

                                localplayer.heroes[i].battledata.SecondaryColour = new Vector3(0, 0, 0);
                                localplayer.heroes[i].battledata.SecondaryColour.X = (float)System.Convert.ToDouble(reader.ReadLine());
                                localplayer.heroes[i].battledata.SecondaryColour.Y = (float)System.Convert.ToDouble(reader.ReadLine());
                                localplayer.heroes[i].battledata.SecondaryColour.Z = (float)System.Convert.ToDouble(reader.ReadLine());

                                // The tertiary colour is set on the hero itself, not on its
                                // battledata.
                                localplayer.heroes[i].TertiaryColour = new Vector3(0, 0, 0);
                                localplayer.heroes[i].TertiaryColour.X = (float)System.Convert.ToDouble(reader.ReadLine());
                                localplayer.heroes[i].TertiaryColour.Y = (float)System.Convert.ToDouble(reader.ReadLine());
                                localplayer.heroes[i].TertiaryColour.Z = (float)System.Convert.ToDouble(reader.ReadLine());

                                // The count is fixed at 4 rather than taken from the list, so
                                // ActiveDiceList must hold at least 4 entries. Entries are written
                                // into the existing list.
                                for (int a = 0; a < 4; a++)
                                {

                                    Storethis = reader.ReadLine();

                                    // The stored integer is cast straight to the enum.
                                    localplayer.heroes[i].battledata.ActiveDiceList[a] = (DiceType)System.Convert.ToInt32(Storethis);

                                }

                                // This format stores only the status and the slot per die, with no
                                // level or XP.
                                for (int b = 0; b < localplayer.heroes[i].battledata.sDiceStatus.Length; b++)
                                {

                                    // Each die takes two lines: the status first, then the slot.
                                    Storethis = reader.ReadLine();

                                    localplayer.heroes[i].battledata.sDiceStatus[b].dicestatus = (DiceStatus)System.Convert.ToInt32(Storethis);

                                    Storethis = reader.ReadLine();

                                    localplayer.heroes[i].battledata.sDiceStatus[b].SlotAssignedTo = System.Convert.ToInt32(Storethis);

                                }

                                // Four held items are read, and each is set up as soon as its ID
                                // is known.
                                for (int c = 0; c < 4; c++)
                                {

                                    Storethis = reader.ReadLine();

                                    localplayer.heroes[i].battledata.itemsheld.items[c].ItemID = System.Convert.ToInt32(Storethis);
                                    // SetUpItem runs after ItemID is assigned, so it works from
                                    // the ID just loaded.
                                    localplayer.heroes[i].battledata.itemsheld.items[c].SetUpItem();

                                }

                                // The level comes before the progress into that level.
                                localplayer.heroes[i].battledata.CurrentXPLevel = System.Convert.ToInt32(reader.ReadLine());
                                localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel = System.Convert.ToInt32(reader.ReadLine());

                                Storethis = reader.ReadLine();

                                localplayer.heroes[i].battledata.NumberOfUnlockedDice = System.Convert.ToInt32(Storethis);

                                Storethis = reader.ReadLine();

                                // MaxHealth must be read before the health bar below is built from
                                // it.
                                localplayer.heroes[i].battledata.MaxHealth = System.Convert.ToInt32(Storethis);
                                // The health bar is rebuilt after MaxHealth is read, and before
                                // the stats are calculated.
                                localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[i].battledata.MaxHealth);
                                Storethis = reader.ReadLine();

                                localplayer.heroes[i].Stat_DiceRolled = System.Convert.ToInt32(Storethis);
                                Storethis = reader.ReadLine();

                                localplayer.heroes[i].Stat_EnemiesKilled = System.Convert.ToInt32(Storethis);
                                Storethis = reader.ReadLine();

                                localplayer.heroes[i].Stat_EnemiesCaptured = System.Convert.ToInt32(Storethis);
                                Storethis = reader.ReadLine();
                                localplayer.heroes[i].Stat_MultiplayerBattles = System.Convert.ToInt32(Storethis);
                                Storethis = reader.ReadLine();
                                localplayer.heroes[i].Stat_RollingRoundsCompleted = System.Convert.ToInt32(Storethis);
                                Storethis = reader.ReadLine();
                                localplayer.heroes[i].Stat_TotalATtackPointsRolled = System.Convert.ToInt32(Storethis);

                                // CalculateStats runs once the hero's level, dice, items and
                                // health are loaded, but before this hero's pet blocks are read.
                                localplayer.heroes[i].CalculateStats();


                                // Party slots hold indices into PetMonsters, and the array length
                                // sets how many lines are read.
                                for (int d = 0; d < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; d++)
                                {

                                    Storethis = reader.ReadLine();
                                    localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[d] = System.Convert.ToInt32(Storethis);

                                }


                                // Unlike the binary format, this one has no growth scale, capture
                                // dice or rank per pet.
                                for (int e = 0; e < localplayer.heroes[i].PetMonsters.Length; e++)
                                {

                                    // Each pet block takes 16 + 2m lines, where m is that pet's
                                    // sDiceStatus length; with m = 6 that is 28 lines, and empty
                                    // slots still use their full block.
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour = new Vector3(0, 0, 0);
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour.X = (float)System.Convert.ToDouble(reader.ReadLine());
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour.Y = (float)System.Convert.ToDouble(reader.ReadLine());
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour.Z = (float)System.Convert.ToDouble(reader.ReadLine());

                                    // For pets, XP level and progress come before MonsterID,
                                    // unlike the hero block's order.
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.CurrentXPLevel = System.Convert.ToInt32(reader.ReadLine());
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.CurrentXPProgressInToThisLevel = System.Convert.ToInt32(reader.ReadLine());

                                    Storethis = reader.ReadLine();

                                    localplayer.heroes[i].PetMonsters[e].MonsterID = System.Convert.ToInt32(Storethis);
                                    // MaxHealth sits on the pet entry itself, not on its
                                    // battledata.
                                    localplayer.heroes[i].PetMonsters[e].MaxHealth = System.Convert.ToInt32(reader.ReadLine());
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.NumberOfUnlockedDice = System.Convert.ToInt32(reader.ReadLine());

                                    // Unlike the hero's list, the pet's dice list is replaced by a
                                    // new array of 4 before it is filled.
                                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.ActiveDiceList = new DiceType[4];

                                    for (int f = 0; f < 4; f++)
                                    {
                                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.ActiveDiceList[f] = (DiceType)System.Convert.ToInt32(reader.ReadLine());
                                    }


                                    // The pet's own sDiceStatus length sets the count, and each
                                    // die takes two lines, status then slot.
                                    for (int g = 0; g < localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus.Length; g++)
                                    {

                                        Storethis = reader.ReadLine();
                                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus[g].dicestatus = (DiceStatus)System.Convert.ToInt32(Storethis);
                                        Storethis = reader.ReadLine();
                                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus[g].SlotAssignedTo = System.Convert.ToInt32(Storethis);

                                    }

                                    // Held items are set up whether or not the slot holds a
                                    // monster.
                                    for (int h = 0; h < 4; h++)
                                    {

                                        Storethis = reader.ReadLine();

                                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.itemsheld.items[h].ItemID = System.Convert.ToInt32(Storethis);
                                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.itemsheld.items[h].SetUpItem();
                                    }
                                    // A MonsterID of -1 marks an empty slot, which is skipped for
                                    // setup after its lines are consumed.
                                    if (localplayer.heroes[i].PetMonsters[e].MonsterID != -1)
                                    {

                                        // Setup runs only after every field of this pet, including
                                        // dice and items, has been assigned.
                                        localplayer.heroes[i].PetMonsters[e].SetMonstersUpAfterDataLoad();
                                    }
                                }

                            }

                            // Once all heroes are read, the remaining values are game-wide
                            // progress and settings.
                            Storethis = reader.ReadLine();

                            // LevelsPlayed is static, so it is shared by every Player rather than
                            // stored on localplayer.
                            Player.LevelsPlayed = System.Convert.ToInt32(Storethis);
                            // This format has no unlocked-levels-per-area block, so those values
                            // are left unchanged.
                            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++)
                            {
                                // Each area's count is parsed as a byte, so a value outside 0 to
                                // 255 throws OverflowException.
                                Player.CompletedLevelsPerArea[i] = System.Convert.ToByte(reader.ReadLine());
                            }

                            Storethis = reader.ReadLine();

                            // The highest risky tower level is a single line.
                            localplayer.HighestLevelReachedInRiskyTower = System.Convert.ToInt32(Storethis);

                            // Exactly 15 lines are read for the available levels.
                            for (int j = 0; j < 15; j++)
                            {
                                Storethis = reader.ReadLine();

                                // Indices 0 to 14 are written, so CurentlyAvailableLevels must
                                // hold at least 15 entries.
                                localplayer.CurentlyAvailableLevels[j] = System.Convert.ToInt32(Storethis);
                            }
                            Storethis = reader.ReadLine();

                            // Coins are read as a plain integer line.
                            localplayer.Coins = System.Convert.ToInt32(Storethis);
                            Storethis = reader.ReadLine();

                            // Volume is stored in tenths, so a stored 5 becomes 0.5.
                            Game1.MusicVolume = System.Convert.ToInt32(Storethis) * 0.1f;
                            // Lines must be whole numbers; a stored 10 gives full volume, 1.0.
                            Storethis = reader.ReadLine();

                            // The sound effect volume uses the same tenths scale as the music
                            // volume. It is the last value read, so anything after it in the file
                            // is ignored.
                            Game1.SFXVolume = System.Convert.ToInt32(Storethis) * 0.1f;




                        }
                    }

                }
            }
        }
    }
}
