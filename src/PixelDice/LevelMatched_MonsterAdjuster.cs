/*
 * Scales enemies to the strength of the player's party. GetPartyStrength averages item count, item
 * rarity, assigned dice, highest built dice slot and max HP over the hero and each assigned pet,
 * calling GetSTrenthOfSMartObject once per unit. GetEnemyCountModifier uses party size to raise
 * the lower bound of a random enemy count. SetAIHyperMonsterForLevel may turn a monster into one
 * of four stronger tiers, and ModifyBoss may raise the first monster's health toward a share of
 * the hero's. Both methods change objects in place and apply only once the current level of the
 * area has been completed, with exceptions for the event realm.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class LevelMatched_MonsterAdjuster
    {
        /// <summary>
        /// Capture-dice multipliers by tier: tier 1 uses Super, tier 2 Mega, tier 3 Hyper and tier
        /// 4 Ultra. All four are set to 2, so each promoted monster doubles its capture dice.
        /// </summary>
        private static int monsterCapDiceMultiplierIfSuper = 2;
        private static int monsterCapDiceMultiplierIfUltra = 2;
        private static int monsterCapDiceMultiplierIfHyper = 2;
        private static int monsterCapDiceMultiplierIfMega = 2;

        
        
        /// <summary>
        /// Returns a random enemy count whose lower bound grows with party size. Random.Next
        /// excludes its upper bound, so when HighPartyLimit is above the final lower bound the
        /// result never reaches HighPartyLimit.
        /// </summary>
        internal static int GetEnemyCountModifier(Hero hero, int LowPartyLimit, int HighPartyLimit)
        {

                int NumberOfEnemyunitAdd = Game1.Rnd.Next(LowPartyLimit, HighPartyLimit);

                int NumberOfUnitsInParty = 0;
                int ItemsHeldByPlayerParty = 0;
                int AverageItemRarity = 0;
                int TotalDice = 0;
                int AverageHighestDiceUnlocked = 0;
                int AverageHP = 0;
                GetPartyStrength(hero, out NumberOfUnitsInParty, out ItemsHeldByPlayerParty, out
                    AverageItemRarity, out TotalDice, out AverageHP, out AverageHighestDiceUnlocked);

                // Example: low 1, high 4, party of 3. The low bound becomes Next(1, 5), say 3, and
                // the count is then Next(3, 4), which is 3. With a party no larger than the low
                // bound, the bound stays as given.
                if (NumberOfUnitsInParty > LowPartyLimit)
                {
                    LowPartyLimit = Game1.Rnd.Next(LowPartyLimit, NumberOfUnitsInParty + (NumberOfUnitsInParty - LowPartyLimit));
                }

                // When the raised low bound is at or above the high bound, Next would throw (low
                // above high) or return low anyway, so low is used directly. The count can
                // therefore exceed HighPartyLimit.
                if (HighPartyLimit > LowPartyLimit)
                {

                    NumberOfEnemyunitAdd = Game1.Rnd.Next(LowPartyLimit,
                        HighPartyLimit);
                }
                else
                {
                    NumberOfEnemyunitAdd = LowPartyLimit;
                }


            return NumberOfEnemyunitAdd;


        }

        /// <summary>
        /// Changes only Monster instances, and only in the hell realm or when the active area's
        /// completed-level count has reached the current level minus the area modifier. The
        /// monster's name, scale, health, health bar, colour, capture dice and dice list are all
        /// rewritten in place.
        /// </summary>
        internal static void SetAIHyperMonsterForLevel(SmartObject monsterToSet, Hero hero, Player player)
        {

            // The hell realm means the event flag is set and the last event difficulty is 1. It
            // skips the completion check, forces tier 2 and turns off the level-based veto below.
            bool IsPartOfHellRealm = false;
            if (GameFlags.InNetherRealmLegendOfEvil &&
                player.stats.LastDifficultyForEvent == 1)
            {
                IsPartOfHellRealm = true;
            }

            if (IsPartOfHellRealm ||
                Player.CompletedLevelsPerArea[LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap)] >= (Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier))
            {

                

                if (monsterToSet is Monster)
                {

                    int NumberOfUnitsInParty = 0;
                    int ItemsHeldByPlayerParty = 0;
                    int AverageItemRarity = 0;
                    int TotalDice = 0;
                    int AverageHighestDiceUnlocked = 0;
                    int AverageHP = 0;
                    GetPartyStrength(hero, out NumberOfUnitsInParty, out ItemsHeldByPlayerParty, out
                        AverageItemRarity, out TotalDice, out AverageHP, out AverageHighestDiceUnlocked);

                    string debug = "Normal Character";
                    int hyperMonsterBasePossibility = 0;
                    // The tier ceiling grows with how many times the party's average max HP
                    // exceeds the monster's: under 4x gives 1, under 8x gives 2, under 16x gives
                    // 3, under 32x gives 4, and under 64x gives 6. At or below 1x, or at 64x and
                    // above, it stays 0. Example: party 300 HP against a 50 HP monster is 6x, so
                    // the ceiling is 2.
                    if (AverageHP > monsterToSet.battledata.MaxHealth)
                    {
                        if (AverageHP < (monsterToSet.battledata.MaxHealth * 4))
                        {
                            hyperMonsterBasePossibility = 1;
                        }
                        else if (AverageHP < (monsterToSet.battledata.MaxHealth * 8))
                        {
                            hyperMonsterBasePossibility = 2;
                        }
                        else if (AverageHP < (monsterToSet.battledata.MaxHealth * 16))
                        {
                            hyperMonsterBasePossibility = 3;
                        }
                        else if (AverageHP < (monsterToSet.battledata.MaxHealth * 32))
                        {
                            hyperMonsterBasePossibility = 4;
                        }
                        else if (AverageHP < (monsterToSet.battledata.MaxHealth * 64))
                        {
                            hyperMonsterBasePossibility = 6;
                        }
                    }
                    if (IsPartOfHellRealm)
                    {
                        hyperMonsterBasePossibility = 3;
                    }

                    // Next(0, ceiling + 1) picks a tier from 0 up to the ceiling inclusive, and 0
                    // leaves the monster normal.
                    int MonsterMultiplierInt = Game1.Rnd.Next(0, hyperMonsterBasePossibility + 1);
                    // Any nonzero value here acts as a veto that forces tier 0. Lower hero levels
                    // draw from wider ranges, so a promotion survives 1 time in 20 below level 5,
                    // 1 in 15 below 10, 1 in 10 below 15, 1 in 7 below 20 and 1 in 4 below 25.
                    // From level 25 up there is no veto.
                    int level0possibility = 0;
                    if (hero.battledata.CurrentXPLevel < 5)
                    {
                        level0possibility = Game1.Rnd.Next(0, 20);
                    }
                    else if (hero.battledata.CurrentXPLevel < 10)
                    {
                        level0possibility = Game1.Rnd.Next(0, 15);
                    }
                    else if (hero.battledata.CurrentXPLevel < 15)
                    {
                        level0possibility = Game1.Rnd.Next(0, 10);
                    }
                    else if (hero.battledata.CurrentXPLevel < 20)
                    {
                        level0possibility = Game1.Rnd.Next(0, 7);
                    }
                    else if (hero.battledata.CurrentXPLevel < 25)
                    {
                        level0possibility = Game1.Rnd.Next(0, 4);
                    }

                    // In the hell realm the drawn tier is replaced by 2 and the veto is cleared,
                    // so every Monster passed in there becomes the second tier.
                    if (IsPartOfHellRealm)
                    {
                        hyperMonsterBasePossibility = 2;
                        level0possibility = 0;
                        MonsterMultiplierInt = 2;
                    }

                    if (level0possibility != 0)
                    {
                        MonsterMultiplierInt = 0;
                    }



                    if (MonsterMultiplierInt != 0)
                    {
                        // temp Max of 4
                        if (MonsterMultiplierInt > 4)
                        {
                            // A ceiling of 6 can draw 5 or 6, and both become tier 4 here.
                            MonsterMultiplierInt = 4;
                        }

                        float newScale = 1;
                        float newDamageModifier = 1;
                        // make damage and scale of monster bigger here
                        float healthConverted = AverageHP / (float)monsterToSet.battledata.MaxHealth;
                        healthConverted *= 100;
                        // The health factor is drawn around the HP ratio expressed as a
                        // percentage: from 80% of it up to, but not including, 150% of it. It is
                        // then turned back into a multiplier with a floor of 1.3. Example: party
                        // 300 against monster 50 gives a ratio of 600 and a draw in [480, 900); a
                        // draw of 600 gives 6.0, so max health 50 becomes 300.
                        float boostRange = healthConverted * 0.2f;
                        newDamageModifier = Game1.Rnd.Next((int)(healthConverted - boostRange),
                            (int)(healthConverted + (healthConverted * 0.5f)));
                        newDamageModifier *= 0.01f;

                        if (newDamageModifier < 1.3f)
                        {
                            newDamageModifier = 1.3f;
                        }


                        // Each tier puts a localized word before the name, picks a scale
                        // percentage (tier 1: 120–149, tier 2: 150–189, tier 3: 190–239, tier 4:
                        // 240–299) and multiplies the capture dice. The percentage is applied
                        // below as a factor on the existing scale, so 150 makes the monster 1.5
                        // times its size.
                        if (MonsterMultiplierInt == 1)
                        {
                            
                            debug = SEngine.Localization.Localization.GetText(1555);
                            
                            monsterToSet.CharacterName = SEngine.Localization.Localization.GetText(1555) + monsterToSet.CharacterName;
                            newScale = Game1.Rnd.Next(120, 150);
                            monsterToSet.battledata.CaptureDice *= monsterCapDiceMultiplierIfSuper;
                        }
                        else if (MonsterMultiplierInt == 2)
                        {
                            debug = SEngine.Localization.Localization.GetText(1556);
                            monsterToSet.CharacterName = SEngine.Localization.Localization.GetText(1556) + monsterToSet.CharacterName;
                            newScale = Game1.Rnd.Next(150, 190);
                            monsterToSet.battledata.CaptureDice *= monsterCapDiceMultiplierIfMega;
                        }
                        else if (MonsterMultiplierInt == 3)
                        {
                            debug = SEngine.Localization.Localization.GetText(1557);
                            monsterToSet.CharacterName = SEngine.Localization.Localization.GetText(1557) + monsterToSet.CharacterName;
                            newScale = Game1.Rnd.Next(190, 240);
                            monsterToSet.battledata.CaptureDice *= monsterCapDiceMultiplierIfHyper;
                        }
                        else
                        {
                            debug = SEngine.Localization.Localization.GetText(1558);
                            monsterToSet.CharacterName = SEngine.Localization.Localization.GetText(1558)+ 
                                monsterToSet.CharacterName;
                            newScale = Game1.Rnd.Next(240, 300);
                            monsterToSet.battledata.CaptureDice *= monsterCapDiceMultiplierIfUltra;
                        }

                        // Stores the final tier, 1 to 4, on the monster's battle data.
                        monsterToSet.battledata.SpecialMonsterLevel = MonsterMultiplierInt;


                        Console.WriteLine(debug + SEngine.Localization.Localization.GetText(1559));

                        monsterToSet.scale *= newScale * 0.01f;
                        // Health is set to the new maximum and the health bar's full value is
                        // synced to it, so the monster starts the fight at full boosted health.
                        monsterToSet.battledata.MaxHealth = (int)(monsterToSet.battledata.MaxHealth * newDamageModifier);
                        monsterToSet.battledata.Health = monsterToSet.battledata.MaxHealth;
                        monsterToSet.battledata.characterhealthbar.FullHealthValue = monsterToSet.battledata.Health;
                        monsterToSet.battledata.characterhealthbar.SetHealthBarToFull();
                        // Writes a random bright colour into the three components of the secondary
                        // colour, using Game1.Rnd.
                        Game1.GetRandomBrightColour(ref monsterToSet.battledata.SecondaryColour.X,
                                            ref monsterToSet.battledata.SecondaryColour.Y,
                                            ref monsterToSet.battledata.SecondaryColour.Z,
                                            Game1.Rnd);// this is secondary colour


                        // Dice are only ever added. The new count is drawn from the current count
                        // up to the party's average assigned dice, inclusive, and a count below 4
                        // gets a 1-in-5 chance to jump to 4.
                        if (monsterToSet.battledata.ActiveDiceList.Length < TotalDice)
                        {
                            int AddDice = Game1.Rnd.Next(
                                monsterToSet.battledata.ActiveDiceList.Length, TotalDice + 1);

                            if (AddDice < 4)
                            {
                                
                                int salidate = Game1.Rnd.Next(0, 5);
                                if (salidate == 0)
                                {
                                    AddDice = 4;
                                }
                            }

                            if (AddDice != monsterToSet.battledata.ActiveDiceList.Length)
                            {


                                DiceType[] OldDiceList = new DiceType[
                                    monsterToSet.battledata.ActiveDiceList.Length];
                                OldDiceList = monsterToSet.battledata.ActiveDiceList;
                                // OldDiceList holds the previous array when the field is replaced,
                                // so the leading slots keep the monster's current dice and only
                                // the new trailing slots are filled.
                                monsterToSet.battledata.ActiveDiceList = new DiceType[AddDice];
                                for (int i = 0; i < monsterToSet.battledata.ActiveDiceList.Length; i++)
                                {
                                    if (i < OldDiceList.Length)
                                    {
                                        monsterToSet.battledata.ActiveDiceList[i] = OldDiceList[i];
                                    }
                                    else // generic dice create
                                    {


                                        int attemptCount = 0;
                                        bool TheDiceCOuldBeAssignedBestWay = false;
                                        while (TheDiceCOuldBeAssignedBestWay == false)
                                        {
                                            int DiceID = 0;
                                            // A random index below the party's average highest
                                            // built dice slot (at least 2) is tried against the
                                            // template's unlockable dice list. Out-of-range or
                                            // None entries cause a retry. There are at most 11
                                            // passes, and the 11th always stores an Attack die.
                                            DiceID = Game1.Rnd.Next(0, Math.Max(2, AverageHighestDiceUnlocked));


                                            if (DiceID < MonsterData.monstersdataobjects[monsterToSet.TemplateCharacterArrayIndexID].UnlockableDiceList.Length
                                                && MonsterData.monstersdataobjects[monsterToSet.TemplateCharacterArrayIndexID].UnlockableDiceList[DiceID] != DiceType.None)
                                            {
                                                monsterToSet.battledata.ActiveDiceList[i] =
                                                    MonsterData.monstersdataobjects[monsterToSet.TemplateCharacterArrayIndexID].UnlockableDiceList[DiceID];
                                                TheDiceCOuldBeAssignedBestWay = true;



                                            }



                                            attemptCount += 1;
                                            if (attemptCount > 10)
                                            {

                                                monsterToSet.battledata.ActiveDiceList[i] = DiceType.Attack;
                                                TheDiceCOuldBeAssignedBestWay = true;
                                            }

                                        } // for each dice to assign to monster loop



                                    } // create extra dice 


                                } // for each dice loopg


                            } // if AddDice not equal to activediceList




                        } // AddDice if statement

                    }

                } // if monster is monster
            } // completed levels = currentworld


        } // SetAIHyperMonsterForLevel



        /// <summary>
        /// Sums per-unit stats over each party slot that holds a pet index (above -1), plus the
        /// hero, then divides by the unit count. The hero makes the count at least 1, so the
        /// divisions are always by one or more. Rarity is averaged per unit, not per item. Example:
        /// a hero with 120 HP and one pet with 60 HP give a total of 180 and an AverageHP of 90.
        /// </summary>
        private static void GetPartyStrength(Hero hero, out int NumberOfUnitsInParty,
            out int ItemsHeldByPlayerParty, out int AverageItemRarity, out int TotalDice,
            out int AverageHP, out int AverageHighestDiceUnlocked)
        {

            NumberOfUnitsInParty = 0;
            ItemsHeldByPlayerParty = 0;
            AverageItemRarity = 0;
            TotalDice = 0;
            AverageHP = 0;
            AverageHighestDiceUnlocked = 0;

            int diceAssignedCount = 0;
            int highestDiceUnlocked = 0;
            int partyHP = 0;

            #region {
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {

                    int itemCount = 0;
                    int rarityTotal = 0;
                    // partyHP is passed by ref so that each unit's max health adds to one running
                    // total across all the calls.
                    GetSTrenthOfSMartObject(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, out itemCount, out rarityTotal, ref partyHP, out diceAssignedCount, out highestDiceUnlocked);

                    NumberOfUnitsInParty += 1;
                    ItemsHeldByPlayerParty += itemCount;
                    AverageItemRarity += rarityTotal;
                    TotalDice += diceAssignedCount;
                    AverageHighestDiceUnlocked += highestDiceUnlocked;
                }
            }

            int heroItemCount = 0;
            int heroRarityTotal = 0;

            GetSTrenthOfSMartObject(hero, out heroItemCount, out heroRarityTotal, ref partyHP, out diceAssignedCount, out highestDiceUnlocked);
            NumberOfUnitsInParty += 1;
            ItemsHeldByPlayerParty += heroItemCount;
            AverageItemRarity += heroRarityTotal;
            TotalDice += diceAssignedCount;
            AverageHighestDiceUnlocked += highestDiceUnlocked;



            // Items per unit are rounded up, while the other averages use integer division that
            // rounds down. For example, 3 items over 2 units gives 2.
            ItemsHeldByPlayerParty = (int)Math.Ceiling(ItemsHeldByPlayerParty / (double)NumberOfUnitsInParty);
            AverageItemRarity /= NumberOfUnitsInParty;
            TotalDice /= NumberOfUnitsInParty;
            AverageHighestDiceUnlocked /= NumberOfUnitsInParty;
            partyHP /= NumberOfUnitsInParty;
            AverageHP = partyHP;
        }
        #endregion

        /// <summary>
        /// Changes only monsters[0]. It returns at once in the event realm at difficulty 0;
        /// otherwise it requires the active area's current level to be completed. In the event
        /// realm, draws come from the event random source instead of Game1.Rnd.
        /// </summary>
        internal static void ModifyBoss(SmartObject[] monsters, Hero hero, Player localplayer)
        {
            if (GameFlags.InNetherRealmLegendOfEvil &&
                localplayer.stats.LastDifficultyForEvent == 0)
            {
                return;
            }

            if (Player.CompletedLevelsPerArea[LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap)] >= (Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier))
            {
                Random bossRandom = Game1.Rnd;

                if (GameFlags.InNetherRealmLegendOfEvil)
                    bossRandom = EventDungeonData.GETEventRandom();

                // A value of 0 is the case that boosts the boss, and each later check below
                // overrides the ones before it. The chance of 0 is 1 in 5 by default, 1 in 3 after
                // 20 levels with the hero above level 4, and 1 in 2 after 60 levels above level
                // 10. After 80 levels above level 20 it is 4 in 5, and after 120 levels above
                // level 35 it is 19 in 20, because every value other than 4 is turned into 0.
                int boss_Dice_Hp_Mod = bossRandom.Next(0, 5);

                if (Player.LevelsPlayed > 20 &&
                    hero.battledata.CurrentXPLevel > 4)
                {
                    boss_Dice_Hp_Mod = bossRandom.Next(0, 3);
                }
                if (Player.LevelsPlayed > 60 &&
                    hero.battledata.CurrentXPLevel > 10)
                {
                    boss_Dice_Hp_Mod = bossRandom.Next(0, 2);
                }

                if (Player.LevelsPlayed > 80 &&
                    (hero.battledata.CurrentXPLevel > 20))
                {
                    boss_Dice_Hp_Mod = bossRandom.Next(0, 5);
                    if (boss_Dice_Hp_Mod != 4)
                    {
                        boss_Dice_Hp_Mod = 0;
                    }
                }
                if (Player.LevelsPlayed > 120 &&
                    (hero.battledata.CurrentXPLevel > 35))
                {
                    boss_Dice_Hp_Mod = bossRandom.Next(0, 20);
                    if (boss_Dice_Hp_Mod != 4)
                    {
                        boss_Dice_Hp_Mod = 0;
                    }
                }


                if (boss_Dice_Hp_Mod == 0)
                {
                    int newBossHP = hero.battledata.MaxHealth;
                    int percentage = 100;


                    // The target HP is a percentage of the hero's max health: 90–119 up to level
                    // 10, 100–129 for levels 11–20, 120–149 for 21–30, and 140–179 above 30.
                    // Example: a level 25 hero with 200 HP and a draw of 130 gives 260.
                    if (hero.battledata.CurrentXPLevel <= 10)
                    {
                        percentage = bossRandom.Next(90, 120);
                    }

                    if (hero.battledata.CurrentXPLevel > 30)
                    {
                        percentage = bossRandom.Next(140, 180);
                    }
                    else if (hero.battledata.CurrentXPLevel > 20)
                    {
                        percentage = bossRandom.Next(120, 150);
                    }
                    else if (hero.battledata.CurrentXPLevel > 10)
                    {
                        percentage = bossRandom.Next(100, 130);
                    }
                    newBossHP = (int)(newBossHP * (float)percentage * 0.01f);

                    // Health is only ever raised: a boss that already has at least the target
                    // health keeps its stats.
                    if (monsters[0].battledata.Health < newBossHP)
                    {
                        // Scale grows only for bosses with a scale below 50. The factor is drawn
                        // from the percentage ±20, with the upper bound excluded, and clamped to
                        // 100–170, so the boss never shrinks and grows at most 1.7 times.
                        if (monsters[0].scale < 50)
                        {
                            float sizeModifier = bossRandom.Next(percentage - 20, percentage + 20);
                            sizeModifier = Math.Max(sizeModifier, 100);
                            sizeModifier = MathHelper.Clamp(sizeModifier, 100, 170);
                            monsters[0].scale *= sizeModifier * 0.01f;
                        }

                        monsters[0].battledata.MaxHealth = newBossHP;
                        monsters[0].battledata.Health = monsters[0].battledata.MaxHealth;
                        monsters[0].battledata.characterhealthbar.FullHealthValue = monsters[0].battledata.Health;
                        monsters[0].battledata.characterhealthbar.SetHealthBarToFull();
                        Game1.GetRandomBrightColour(ref monsters[0].battledata.SecondaryColour.X,
                                            ref monsters[0].battledata.SecondaryColour.Y,
                                            ref monsters[0].battledata.SecondaryColour.Z,
                                            bossRandom);
                        // secondary colour
                        

                    }

                }




            } // if completed levels test

        } // ModifyBoss


        /// <summary>
        /// Counts held items with an ItemID above 0 and sums their rarity from ItemArray. It adds
        /// max health to the caller's running HPValue and counts dice entries assigned to a slot
        /// (SlotAssignedTo above -1). It also reports the index of the last entry that is
        /// Unlocked_And_Built, or 0 if there is none.
        /// </summary>
        private static void GetSTrenthOfSMartObject(SmartObject CharacterToGrade, out int ItemCount,
            out int RarityTotal, ref int HPValue, out int DiceAssignedCount,
            out int HighestDiceUnlockedAndBuilt)
        {

            ItemCount = 0;
            RarityTotal = 0;
            DiceAssignedCount = 0;
            HighestDiceUnlockedAndBuilt = 0;

            #region {
            for (int i = 0; i < CharacterToGrade.battledata.itemsheld.items.Length; i++)
            {

                if (CharacterToGrade.battledata.itemsheld.items[i].ItemID > 0)
                {
                    ItemCount += 1;
                    RarityTotal += ItemArray.itemsArray[CharacterToGrade.battledata.itemsheld.items[i].ItemID].Rarity;
                }
            }

            HPValue += CharacterToGrade.battledata.MaxHealth;

            int activeDiceSearcher = 0;
            for (int i = 0; i < CharacterToGrade.battledata.sDiceStatus.Length; i++)
            {
                if (CharacterToGrade.battledata.sDiceStatus[i].SlotAssignedTo > -1)
                {

                    DiceAssignedCount += 1;
                }
                if (CharacterToGrade.battledata.sDiceStatus[i].dicestatus == DiceStatus.Unlocked_And_Built)
                {
                    activeDiceSearcher = i;
                }

            }

            // An index is reported rather than a count, so a unit whose last built die sits at
            // index 3 contributes 3.
            HighestDiceUnlockedAndBuilt += activeDiceSearcher;

        }
        #endregion
    }
}
