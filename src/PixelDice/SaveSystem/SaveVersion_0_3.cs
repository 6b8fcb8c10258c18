/*
 * Loads the "highscore" save file from the isolated user store in the layout labelled 0.3, one
 * value per line. The file begins with the daily dungeon text and then an uncut dice count. The
 * rest follows the same sequence of player, hero and pet blocks, and every item flag keeps its
 * saved value. The single static method leaves the player untouched when the file is absent and
 * otherwise writes straight into the given Player and into statics on DailyDungeon, Player and
 * Game1. Line position alone identifies each field, so readers and writers must agree on the order
 * and on the array lengths the loops use.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;

namespace PixelDice.SaveSystem
{
    /// <summary>
    /// Has no fields; the loader's effects land only on the player argument and the static members
    /// it assigns.
    /// </summary>
    class SaveVersion_0_3
    {
        /// <summary>
        /// Updates localplayer field by field in place. If a line fails to parse, Convert throws
        /// and fields read before that point have already been replaced. If the file ends early,
        /// null lines convert to 0 for every numeric type used here.
        /// </summary>
        public static void LoadVersion_0_3(Player localplayer)
        {

            string fileName = "highscore";
            // Get the isolated storage for the current user
            using (IsolatedStorageFile userStore = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())

            // Check if the save file for this user already exists and load it if it does
            if (userStore.FileExists(fileName))
            {
                // The StreamReader owns and closes the file stream. The store, whose using spans
                // the if statement, is released after the read finishes.
                using (StreamReader reader = new StreamReader(new IsolatedStorageFileStream(fileName, FileMode.Open, userStore)))
                {
                    // Stored verbatim as the first line.
                    DailyDungeon.DailyDungeonString = reader.ReadLine();

                    // Second line of the file; every later line depends on it being present.
                    localplayer.UncutDiceCount = Convert.ToInt32(reader.ReadLine());

                    string LoadString;
                    // Line count equals the array's current length.
                    for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
                    {
                        localplayer.MonstersSeenOrCaptured[i] = Convert.ToInt32(reader.ReadLine());
                    }

                    // Shard counts in fixed order: normal, rare, health, fire, forest, water, very
                    // rare.
                    localplayer.DiceShardInventory.NormalShardCount = Convert.ToInt32(reader.ReadLine());
                    localplayer.DiceShardInventory.RareShardCount = Convert.ToInt32(reader.ReadLine());
                    localplayer.DiceShardInventory.HealthShardCount = Convert.ToInt32(reader.ReadLine());
                    localplayer.DiceShardInventory.FireShardCount = Convert.ToInt32(reader.ReadLine());
                    localplayer.DiceShardInventory.ForestShardCount = Convert.ToInt32(reader.ReadLine());
                    localplayer.DiceShardInventory.WaterShardCount = Convert.ToInt32(reader.ReadLine());
                    localplayer.DiceShardInventory.VeryRareShardCount = Convert.ToInt32(reader.ReadLine());

                    for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
                    {
                        string rs = reader.ReadLine();
                        // Each flag is parsed as a signed byte, so a value outside -128 to 127
                        // throws OverflowException.
                        localplayer.ItemsCollected_Unassigned[i] = Convert.ToSByte(rs);
                    }

                    localplayer.Stat_TotalEnemiesKilled = Convert.ToInt32(reader.ReadLine());
                    localplayer.Stat_TotalDiceRolled = Convert.ToInt32(reader.ReadLine());
                    localplayer.Stat_TimesDied = Convert.ToInt32(reader.ReadLine());

                    // One block per hero, in array order; each block ends with that hero's pet
                    // slots.
                    for (int i = 0; i < localplayer.heroes.Length; i++)
                    {
                        // The vector is zeroed, then each component is set separately. Values are
                        // parsed as doubles using the current culture's decimal separator, then
                        // cast to float.
                        localplayer.heroes[i].battledata.SecondaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
                        localplayer.heroes[i].battledata.SecondaryColour.X = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                        localplayer.heroes[i].battledata.SecondaryColour.Y = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                        localplayer.heroes[i].battledata.SecondaryColour.Z = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                        localplayer.heroes[i].TertiaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
                        localplayer.heroes[i].TertiaryColour.X = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                        localplayer.heroes[i].TertiaryColour.Y = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                        localplayer.heroes[i].TertiaryColour.Z = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));

                        //Set dice
                        for (int j = 0; j < 4; j++) { LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.ActiveDiceList[j] = (DiceType)(Convert.ToInt32(LoadString)); }
                        // Status and assigned slot alternate, two lines per entry.
                        for (int j = 0; j < localplayer.heroes[i].battledata.sDiceStatus.Length; j++)
                        {
                            LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.sDiceStatus[j].dicestatus = (DiceStatus)(Convert.ToInt32(LoadString));
                            LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.sDiceStatus[j].SlotAssignedTo = Convert.ToInt32(LoadString);
                        }

                        //Set ItemsHeld
                        for (int j = 0; j < 4; j++) { LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.itemsheld.items[j].ItemID = (Convert.ToInt32(LoadString)); localplayer.heroes[i].battledata.itemsheld.items[j].SetUpItem(); }

                        // XP level, then progress into that level.
                        localplayer.heroes[i].battledata.CurrentXPLevel = Convert.ToInt32(reader.ReadLine());
                        localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel = Convert.ToInt32(reader.ReadLine());

                        LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.NumberOfUnlockedDice = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.MaxHealth = Convert.ToInt32(LoadString);
                        // Rebuilt from the freshly loaded MaxHealth; moving it above the MaxHealth
                        // read would size the bar from the old value.
                        localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[i].battledata.MaxHealth);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_DiceRolled = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_EnemiesKilled = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_EnemiesCaptured = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_MultiplayerBattles = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_RollingRoundsCompleted = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_TotalATtackPointsRolled = Convert.ToInt32(LoadString);

                        // Needs all of the hero's fields above to be loaded, so it sits after the
                        // stats and before the pet slots.
                        localplayer.heroes[i].CalculateStats();

                        // Each entry indexes into this hero's PetMonsters array.
                        for (int j = 0; j < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                        {
                            LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j] = Convert.ToInt32(LoadString);
                        }
                        for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
                        {
                            // The pet block is like the hero's but shorter: one colour, no per-pet
                            // stats, and the ID read after XP.
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.X = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Y = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Z = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));

                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPLevel = Convert.ToInt32(reader.ReadLine());
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPProgressInToThisLevel = Convert.ToInt32(reader.ReadLine());

                            // An ID of -1 marks an unused slot, yet its full block is still
                            // present in the file.
                            LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].MonsterID = Convert.ToInt32(LoadString);
                            localplayer.heroes[i].PetMonsters[j].MaxHealth = Convert.ToInt32(reader.ReadLine());
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.NumberOfUnlockedDice = Convert.ToInt32(reader.ReadLine());

                            // The dice list is replaced with a new array of four before it is
                            // filled.
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList = new DiceType[4];
                            for (int k = 0; k < 4; k++) { localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList[k] = (DiceType)(Convert.ToInt32(reader.ReadLine())); }
                            for (int k = 0; k < localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus.Length; k++)
                            {
                                LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].dicestatus = (DiceStatus)(Convert.ToInt32(LoadString));
                                LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].SlotAssignedTo = Convert.ToInt32(LoadString);
                            }

                            //Set ItemsHeld
                            for (int k = 0; k < 4; k++) { LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[k].ItemID = (Convert.ToInt32(LoadString)); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[k].SetUpItem(); }

                            // Empty slots skip post-load setup, which runs only once all of the
                            // pet's data is in place.
                            if (localplayer.heroes[i].PetMonsters[j].MonsterID != -1)
                            {
                                localplayer.heroes[i].PetMonsters[j].SetMonstersUpAfterDataLoad();
                            }

                        }
                    }

                    // Static counters shared by every Player instance.
                    LoadString = reader.ReadLine(); Player.LevelsPlayed = Convert.ToInt32(LoadString);
                    for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++) { Player.CompletedLevelsPerArea[i] = Convert.ToByte(reader.ReadLine()); }
                    LoadString = reader.ReadLine(); localplayer.HighestLevelReachedInRiskyTower = Convert.ToInt32(LoadString);
                    // Exactly 15 lines are read, independent of the array size, so the array must
                    // hold at least 15 entries.
                    for (int i = 0; i < 15; i++)
                    {
                        LoadString = reader.ReadLine(); localplayer.CurentlyAvailableLevels[i] = Convert.ToInt32(LoadString);
                    }
                    LoadString = reader.ReadLine(); localplayer.Coins = Convert.ToInt32(LoadString);
                    // Integer tenths become float volume: 5 gives 0.5f, and the SFX line below
                    // works the same way.
                    LoadString = reader.ReadLine(); Game1.MusicVolume = Convert.ToInt32(LoadString) * 0.1f;
                    LoadString = reader.ReadLine(); Game1.SFXVolume = Convert.ToInt32(LoadString) * 0.1f;
                }
            }
        }
    }
}
