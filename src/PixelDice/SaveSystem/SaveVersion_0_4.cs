/*
 * Restores a player's progress from a line-based text save, where each value sits on its own line
 * and is parsed with the Convert class in a fixed order. The stream overload reads a version
 * number first and records it with CloudSave, then stops if the file is newer than the game.
 * Otherwise it fills sign-in data, Player statics, the local player's fields, each hero with each
 * of that hero's pet monsters, then level progress, coins and volumes. The parameterless overload
 * opens a file named "highscore" from the user store and passes its stream to the first overload.
 * Nothing marks where a field starts, so the read order here must match the order the file was
 * written, line for line.
 */
using System;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using System.IO;
using PixelDice.Quests;

namespace PixelDice.SaveSystem
{
    /// <summary>
    /// Has only static loaders and keeps no state of its own; results go into the passed Player,
    /// Player statics and other game singletons.
    /// </summary>
    class SaveVersion_0_4
    {
        /// <summary>
        /// The StreamReader is disposed on exit, which also closes the stream passed in. Each
        /// ReadLine consumes exactly one field, so a missing or extra read shifts every later field
        /// onto the wrong member. If the stream runs out, ReadLine returns null, and Convert turns
        /// a null string into 0 or DateTime.MinValue instead of throwing. A line that is not a
        /// number throws a FormatException partway through, and fields assigned before it keep
        /// their new values.
        /// </summary>
        public static void LoadVersion_0_4(Player localplayer, Stream stream)
        {
            using (var reader = new System.IO.StreamReader(stream))
            {
                // The first line is the file's version number, parsed as a double and narrowed to
                // float, and passed to CloudSave before the newer-than-game check runs.
                float loadedVersionNumber = (float)Convert.ToDouble(reader.ReadLine());
                CloudSave.SetSavedFileVersionNumber(loadedVersionNumber);

                Console.WriteLine("saved number: "+loadedVersionNumber);


                // When the check is true, the method returns after reading only the version line,
                // so the player and every static keep the values they had before the call.
                if (CloudSave.IsSavedFileVersionNewerThanGameVersion())
                    return;
               

                // Sign-in type and player ID are each one raw line, passed straight to the
                // SignInController singleton without parsing.
                SignInController.mInstance.LoadSignInType(reader.ReadLine());
                SignInController.mInstance.LoadPlayerID(reader.ReadLine());

                DailyDungeon.DailyDungeonString = reader.ReadLine();

                localplayer.UncutDiceCount = Convert.ToInt32(reader.ReadLine());



                // The array's current length, not anything in the file, decides how many lines are
                // read, so arrays read this way must be sized as they were when the file was
                // written.
                for (int d = 0; d < localplayer.MonstersSeenOrCaptured.Length; d++)
                {
                    localplayer.MonstersSeenOrCaptured[d] = Convert.ToInt32(reader.ReadLine());
                }
                localplayer.DiceShardInventory.NormalShardCount = Convert.ToInt32(reader.ReadLine());
                localplayer.DiceShardInventory.RareShardCount = Convert.ToInt32(reader.ReadLine());
                localplayer.DiceShardInventory.HealthShardCount = Convert.ToInt32(reader.ReadLine());
                localplayer.DiceShardInventory.FireShardCount = Convert.ToInt32(reader.ReadLine());
                localplayer.DiceShardInventory.ForestShardCount = Convert.ToInt32(reader.ReadLine());
                localplayer.DiceShardInventory.WaterShardCount = Convert.ToInt32(reader.ReadLine());
                localplayer.DiceShardInventory.VeryRareShardCount = Convert.ToInt32(reader.ReadLine());
                // From here a run of values goes into static members of Player rather than the
                // passed instance, so every Player object shares them.
                Player.ShopItems_PheonixUp_UpgradeLevelLevel = Convert.ToInt32(reader.ReadLine());
                Player.ShopItems_PhoenixUpItemsStored = Convert.ToInt32(reader.ReadLine());
                Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = Convert.ToInt32(reader.ReadLine());
                Player.TrophyDiceCount = Convert.ToInt32(reader.ReadLine());
                Player.ConsecutivePVPWins = Convert.ToInt32(reader.ReadLine());
                Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = Convert.ToInt32(reader.ReadLine());
                Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = Convert.ToInt32(reader.ReadLine());
                Player.MonstersCaught_AllTimeCount = Convert.ToInt32(reader.ReadLine());
                Player.Stat_AllTime_MultiplayerGamesWon = Convert.ToInt32(reader.ReadLine());
                Player.Stat_AllTime_MultiplayerGamesLost = Convert.ToInt32(reader.ReadLine());
                Player.Stat_UniqueDaysLoggedIn = Convert.ToInt32(reader.ReadLine());
                Player.LastUniqueDay = Convert.ToDateTime(reader.ReadLine());
                Player.Stat_HighestAttackValue = Convert.ToInt32(reader.ReadLine());

                for (int x = 0; x < localplayer.ItemsCollected_Unassigned.Length; x++)
                {
                    string collect = reader.ReadLine();
                    // Each item slot is a signed byte, so a line outside -128 to 127 throws an
                    // OverflowException.
                    localplayer.ItemsCollected_Unassigned[x] = Convert.ToSByte(collect);
                }

                localplayer.Stat_TotalEnemiesKilled = Convert.ToInt32(reader.ReadLine());
                localplayer.Stat_TotalDiceRolled = Convert.ToInt32(reader.ReadLine());
                localplayer.Stat_TimesDied = Convert.ToInt32(reader.ReadLine());

                // Stamina is read even when the value is overwritten just below, so the next line
                // still lines up.
                Player.StaminaLifeCount_SinglePlayer = Convert.ToByte(reader.ReadLine());

                //if stamina has been disabled, then always load player with max stamina
                if (!Game1.g_isStaminaEnabled)
                    Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;

                localplayer.TimeLastBattleEnded = Convert.ToDateTime(reader.ReadLine());
                localplayer.TimeSinceLastPVPBattle = Convert.ToDateTime(reader.ReadLine());

                string Dst;
                // Each hero has a block of fixed shape: appearance, capture dice, two colours,
                // four active dice, the dice status pairs, four held items, XP, unlock count,
                // health, six stats and party indices, then one block per pet slot.
                for (int x = 0; x < localplayer.heroes.Length; x++)
                {
                    localplayer.heroes[x].skin_Appearance = Convert.ToByte(reader.ReadLine());
                    localplayer.heroes[x].battledata.CaptureDice = Convert.ToInt32(reader.ReadLine());
                    localplayer.heroes[x].battledata.SecondaryColour = new Vector3(0, 0, 0);
                    localplayer.heroes[x].battledata.SecondaryColour.X = (float)Convert.ToDouble(reader.ReadLine());
                    localplayer.heroes[x].battledata.SecondaryColour.Y = (float)Convert.ToDouble(reader.ReadLine());
                    localplayer.heroes[x].battledata.SecondaryColour.Z = (float)Convert.ToDouble(reader.ReadLine());
                    localplayer.heroes[x].TertiaryColour = new Vector3(0, 0, 0);
                    localplayer.heroes[x].TertiaryColour.X = (float)Convert.ToDouble(reader.ReadLine());
                    localplayer.heroes[x].TertiaryColour.Y = (float)Convert.ToDouble(reader.ReadLine());
                    localplayer.heroes[x].TertiaryColour.Z = (float)Convert.ToDouble(reader.ReadLine());
                    // The hero's active dice list is filled in place, so it must already hold at
                    // least four entries; the pet block below allocates a new array instead.
                    for (int a = 0; a < 4; a++)
                    {
                        string DataString;
                        DataString = reader.ReadLine();
                        localplayer.heroes[x].battledata.ActiveDiceList[a] = (DiceType)Convert.ToInt32(DataString);
                    }
                    // Each dice status entry spans two lines: the status enum value, then the slot
                    // it is assigned to.
                    for (int d = 0; d < localplayer.heroes[x].battledata.sDiceStatus.Length; d++)
                    {
                        string DataString;
                        DataString = reader.ReadLine();
                        localplayer.heroes[x].battledata.sDiceStatus[d].dicestatus = (DiceStatus)Convert.ToInt32(DataString);
                        DataString = reader.ReadLine();
                        localplayer.heroes[x].battledata.sDiceStatus[d].SlotAssignedTo = Convert.ToInt32(DataString);
                    }
                    for (int d = 0; d < 4; d++)
                    {
                        string DataString;
                        DataString = reader.ReadLine();
                        localplayer.heroes[x].battledata.itemsheld.items[d].ItemID = Convert.ToInt32(DataString);
                        // SetUpItem runs only after the ID is set, so each item is prepared from
                        // the ID just loaded.
                        localplayer.heroes[x].battledata.itemsheld.items[d].SetUpItem();
                    }
                    localplayer.heroes[x].battledata.CurrentXPLevel = Convert.ToInt32(reader.ReadLine());
                    localplayer.heroes[x].battledata.CurrentXPProgressInToThisLevel = Convert.ToInt32(reader.ReadLine());
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].battledata.NumberOfUnlockedDice = Convert.ToInt32(Dst);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].battledata.MaxHealth = Convert.ToInt32(Dst);
                    // The health bar is rebuilt from the MaxHealth just read, so it must follow
                    // that assignment; a stored 40 gives a bar built for 40.
                    localplayer.heroes[x].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[x].battledata.MaxHealth);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].Stat_DiceRolled = Convert.ToInt32(Dst);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].Stat_EnemiesKilled = Convert.ToInt32(Dst);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].Stat_EnemiesCaptured = Convert.ToInt32(Dst);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].Stat_MultiplayerBattles = Convert.ToInt32(Dst);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].Stat_RollingRoundsCompleted = Convert.ToInt32(Dst);
                    Dst = reader.ReadLine();
                    localplayer.heroes[x].Stat_TotalATtackPointsRolled = Convert.ToInt32(Dst);

                    // Stats are recalculated once the hero's level, dice, items and health are in
                    // place, and before any party or pet data is read.
                    localplayer.heroes[x].CalculateStats();

                    // Party slots hold indices into this hero's PetMonsters array, one line per
                    // slot.
                    for (int f = 0; f < localplayer.heroes[x].PetMonstersAssignToParty_IndexFromPetMonsters.Length; f++)
                    {
                        Dst = reader.ReadLine();
                        localplayer.heroes[x].PetMonstersAssignToParty_IndexFromPetMonsters[f] = Convert.ToInt32(Dst);
                    }

                    // Every pet slot is read, so the file holds a full block for each slot whether
                    // or not a monster is in it.
                    for (int c = 0; c < localplayer.heroes[x].PetMonsters.Length; c++)
                    {

                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.MonsterGrowthScale = (float)Convert.ToDouble(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.CaptureDice = Convert.ToInt32(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour = new Vector3(0, 0, 0);
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour.X = (float)Convert.ToDouble(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour.Y = (float)Convert.ToDouble(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour.Z = (float)Convert.ToDouble(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.CurrentXPLevel  = Convert.ToInt32(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.CurrentXPProgressInToThisLevel = Convert.ToInt32(reader.ReadLine());

                        Dst = reader.ReadLine();
                        localplayer.heroes[x].PetMonsters[c].MonsterID = Convert.ToInt32(Dst);

                        localplayer.heroes[x].PetMonsters[c].MaxHealth = Convert.ToInt32(reader.ReadLine());
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.NumberOfUnlockedDice = Convert.ToInt32(reader.ReadLine());
                        // A fresh four-entry array replaces the pet's active dice list before it
                        // is filled.
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.ActiveDiceList = new DiceType[4];
                        for (int d = 0; d < 4; d++)
                        {
                            localplayer.heroes[x].PetMonsters[c].petmonster.battledata.ActiveDiceList[d] = (DiceType)Convert.ToInt32(reader.ReadLine());
                        }
                        for (int d = 0; d < localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus.Length; d++)
                        {
                            Dst = reader.ReadLine();
                            localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus[d].dicestatus = (DiceStatus)Convert.ToInt32(Dst);
                            Dst = reader.ReadLine();
                            localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus[d].SlotAssignedTo = Convert.ToInt32(Dst);
                        }
                        for (int d = 0; d < 4; d++)
                        {
                            Dst = reader.ReadLine();
                            localplayer.heroes[x].PetMonsters[c].petmonster.battledata.itemsheld.items[d].ItemID = Convert.ToInt32(Dst);
                            localplayer.heroes[x].PetMonsters[c].petmonster.battledata.itemsheld.items[d].SetUpItem();
                        }
                        localplayer.heroes[x].PetMonsters[c].petmonster.Rank_WorstZero_S5 = Convert.ToInt32(reader.ReadLine());

                        // A MonsterID of -1 marks an empty slot; its block is still consumed
                        // above, but post-load setup runs only for slots that hold a monster.
                        if (localplayer.heroes[x].PetMonsters[c].MonsterID != -1)
                            localplayer.heroes[x].PetMonsters[c].SetMonstersUpAfterDataLoad();
                    }
                    // Unlock setup runs once per hero, after all of that hero's pets are loaded.
                    localplayer.heroes[x].SetUpUnlocksAfterLoad();
                }
                Dst = reader.ReadLine();
                Player.LevelsPlayed = Convert.ToInt32(Dst);
                for (int xx = 0; xx < Player.CompletedLevelsPerArea.Length; xx++)
                {
                    Player.CompletedLevelsPerArea[xx] = Convert.ToByte(reader.ReadLine());
                }

                for (int xx = 0; xx < Player.UnlockedLevelsPerArea.Length; xx++)
                {
                    Player.UnlockedLevelsPerArea[xx] = Convert.ToByte(reader.ReadLine());
                }
                Dst = reader.ReadLine();
                localplayer.HighestLevelReachedInRiskyTower = Convert.ToInt32(Dst);

                // Exactly 15 lines are read here, whatever the array length, so
                // CurentlyAvailableLevels must have at least 15 entries.
                for (int xx = 0; xx < 15; xx++)
                {
                    Dst = reader.ReadLine();
                    localplayer.CurentlyAvailableLevels[xx] = Convert.ToInt32(Dst);
                }
                Dst = reader.ReadLine();
                localplayer.Coins = Convert.ToInt32(Dst);

                Dst = reader.ReadLine();
                // Volumes are stored as whole steps and scaled by 0.1, so a stored 7 becomes 0.7f
                // and 10 becomes 1.0f.
                Game1.MusicVolume = (Convert.ToInt32(Dst)) * 0.1f;

                Dst = reader.ReadLine();
                Game1.SFXVolume = (Convert.ToInt32(Dst)) * 0.1f;

                // Runs after all reads: the single-player stamina flag is cleared only when
                // stamina is enabled, while the PVP flag is cleared on every load that gets this
                // far.
                if (Game1.g_isStaminaEnabled)
                    Game1.Feature_SP_Stamina_Disabled = false;
                Game1.Feature_PVP_Stamina_Dasabled = false;
            }
        }

        /// <summary>
        /// Loads from the local save file; if no file named highscore exists, it returns without
        /// touching the player.
        /// </summary>
        public static void LoadVersion_0_4(Player localplayer)
        {
            string filename = "highscore";
            // SaveLoad picks the store for the platform; both the store and the file stream are
            // disposed when loading finishes or throws.
            using (IsolatedStorageFile isv = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
            {
                if (isv.FileExists(filename))
                {
                    using (IsolatedStorageFileStream isstr = new IsolatedStorageFileStream(filename, FileMode.Open, isv))
                    {
                        LoadVersion_0_4(localplayer, isstr);
                    }
                }
            }
        }
    }
}
