/*
 * Restores saved progress from a text file named "highscore" in the isolated user store, holding
 * one value per line, in the layout labelled 0.2. The single static method gets the store from
 * SaveLoad and returns without changes if the file is missing. Otherwise it reads lines in a fixed
 * order into the Player, its heroes and their pet monsters, and into static fields on
 * DailyDungeon, Player and Game1. No field names are stored, so the sequence of ReadLine calls is
 * the format, and the array lengths on the Player at call time decide how many lines each loop
 * consumes.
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
    /// Stateless holder for this layout's loader; it writes only into the Player passed in and the
    /// shared statics it touches.
    /// </summary>
    class SaveVersion_0_2
    {
        public static void LoadVersion_0_2(Player localplayer)
        {


            // Fixed name, so each user store holds exactly one save under this layout.
            string fileName = "highscore";
            // Get the isolated storage for the current user
            using (IsolatedStorageFile userStore = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())

            // Check if the save file for this user already exists and load it if it does
            if (userStore.FileExists(fileName))
            {
                // Disposing the reader also closes the underlying stream. The store's using
                // statement wraps the whole if statement, so the store stays open until reading
                // ends.
                using (StreamReader reader = new StreamReader(new IsolatedStorageFileStream(fileName, FileMode.Open, userStore)))
                {
                    // First line is kept as raw text with no parsing.
                    DailyDungeon.DailyDungeonString = reader.ReadLine();

                    string LoadString;
                    // One line per entry. Because the count comes from the array's length,
                    // resizing this array shifts every field read after it.
                    for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
                    {
                        localplayer.MonstersSeenOrCaptured[i] = Convert.ToInt32(reader.ReadLine());
                    }

                    // Seven shard counts follow, in this exact order.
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
                        localplayer.ItemsCollected_Unassigned[i] = Convert.ToSByte(rs);
                        // For indices below 60 the value just read is replaced: index 0 becomes 0
                        // and indices 1 to 59 become 1. Only indices 60 and up keep the saved
                        // value. The line is still consumed, so later fields stay aligned.
                        if (i < 60) { localplayer.ItemsCollected_Unassigned[i] = 1; if (i == 0) { localplayer.ItemsCollected_Unassigned[i] = 0; } }
                    }

                    // Three global stats: kills, dice rolled, deaths.
                    localplayer.Stat_TotalEnemiesKilled = Convert.ToInt32(reader.ReadLine());
                    localplayer.Stat_TotalDiceRolled = Convert.ToInt32(reader.ReadLine());
                    localplayer.Stat_TimesDied = Convert.ToInt32(reader.ReadLine());

                    // Each hero's block is read in this order: colours, dice, item IDs, XP,
                    // unlocked dice, health, stats, party indices, then every pet slot.
                    for (int i = 0; i < localplayer.heroes.Length; i++)
                    {
                        // Vector3 is a struct, so the field is reset to zero and its components
                        // are then written in place. Each component is parsed as a double in the
                        // current culture and narrowed to float.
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
                        // Two lines per status slot: the status enum value, then the slot it is
                        // assigned to.
                        for (int j = 0; j < localplayer.heroes[i].battledata.sDiceStatus.Length; j++)
                        {
                            LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.sDiceStatus[j].dicestatus = (DiceStatus)(Convert.ToInt32(LoadString));
                            LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.sDiceStatus[j].SlotAssignedTo = Convert.ToInt32(LoadString);
                        }

                        //Set ItemsHeld
                        for (int j = 0; j < 4; j++) { LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.itemsheld.items[j].ItemID = (Convert.ToInt32(LoadString)); localplayer.heroes[i].battledata.itemsheld.items[j].SetUpItem(); }

                        // Level comes before progress within the level.
                        localplayer.heroes[i].battledata.CurrentXPLevel = Convert.ToInt32(reader.ReadLine());
                        localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel = Convert.ToInt32(reader.ReadLine());

                        LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.NumberOfUnlockedDice = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].battledata.MaxHealth = Convert.ToInt32(LoadString);
                        // The health bar is built from the MaxHealth loaded just above, so it must
                        // follow that line.
                        localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[i].battledata.MaxHealth);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_DiceRolled = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_EnemiesKilled = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_EnemiesCaptured = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_MultiplayerBattles = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_RollingRoundsCompleted = Convert.ToInt32(LoadString);
                        LoadString = reader.ReadLine(); localplayer.heroes[i].Stat_TotalATtackPointsRolled = Convert.ToInt32(LoadString);

                        // Runs after every hero field above is loaded and before the pets are
                        // read.
                        localplayer.heroes[i].CalculateStats();

                        // Party slots hold indices into this hero's PetMonsters array, one line
                        // each.
                        for (int j = 0; j < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                        {
                            LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j] = Convert.ToInt32(LoadString);
                        }
                        for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
                        {
                            // Each pet block has colour, XP, ID, health, unlocked dice, four dice,
                            // statuses and four items. It does not include a tertiary colour.
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.X = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Y = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Z = Convert.ToSingle(Convert.ToDouble(reader.ReadLine()));

                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPLevel = Convert.ToInt32(reader.ReadLine());
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPProgressInToThisLevel = Convert.ToInt32(reader.ReadLine());

                            // MonsterID is read mid-block. A value of -1 marks an empty slot, but
                            // the slot's remaining lines are still read.
                            LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].MonsterID = Convert.ToInt32(LoadString);
                            localplayer.heroes[i].PetMonsters[j].MaxHealth = Convert.ToInt32(reader.ReadLine());
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.NumberOfUnlockedDice = Convert.ToInt32(reader.ReadLine());

                            // A new four-element dice array is allocated for each pet before
                            // filling it. The hero's dice list is instead filled in place.
                            localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList = new DiceType[4];
                            for (int k = 0; k < 4; k++) { localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList[k] = (DiceType)(Convert.ToInt32(reader.ReadLine())); }
                            for (int k = 0; k < localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus.Length; k++)
                            {
                                LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].dicestatus = (DiceStatus)(Convert.ToInt32(LoadString));
                                LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].SlotAssignedTo = Convert.ToInt32(LoadString);
                            }

                            //Set ItemsHeld
                            for (int k = 0; k < 4; k++) { LoadString = reader.ReadLine(); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[k].ItemID = (Convert.ToInt32(LoadString)); localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[k].SetUpItem(); }

                            // Only occupied slots get post-load setup. It runs after all of the
                            // pet's fields are set, because it may depend on them.
                            if (localplayer.heroes[i].PetMonsters[j].MonsterID != -1)
                            {
                                localplayer.heroes[i].PetMonsters[j].SetMonstersUpAfterDataLoad();
                            }

                        }
                    }

                    // These are static Player fields, so loading changes them for every Player
                    // instance.
                    LoadString = reader.ReadLine(); Player.LevelsPlayed = Convert.ToInt32(LoadString);
                    for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++) { Player.CompletedLevelsPerArea[i] = Convert.ToByte(reader.ReadLine()); }
                    LoadString = reader.ReadLine(); localplayer.HighestLevelReachedInRiskyTower = Convert.ToInt32(LoadString);
                    // Reads a fixed 15 entries, regardless of the array's length.
                    // CurentlyAvailableLevels needs at least 15 elements or this throws.
                    for (int i = 0; i < 15; i++)
                    {
                        LoadString = reader.ReadLine(); localplayer.CurentlyAvailableLevels[i] = Convert.ToInt32(LoadString);
                    }
                    LoadString = reader.ReadLine(); localplayer.Coins = Convert.ToInt32(LoadString);
                    // Volumes are stored as whole tenths: a line of 7 gives 0.7f and a line of 10
                    // gives 1.0f.
                    LoadString = reader.ReadLine(); Game1.MusicVolume = Convert.ToInt32(LoadString) * 0.1f;
                    LoadString = reader.ReadLine(); Game1.SFXVolume = Convert.ToInt32(LoadString) * 0.1f;
                }
            }
        }
    }
}
