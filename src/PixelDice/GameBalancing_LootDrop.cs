/*
 * Decides whether a killed enemy drops loot mid-battle and what kind, using one random roll
 * checked against a ladder of thresholds. The hero's stamina multiplier narrows the roll range,
 * and a static count of consecutive misses forces the range to 1000 after enough empty kills. That
 * count is reset only by a drop, and it persists across battles. ResetLootList starts a fresh
 * per-battle list and resets the drop results kept by LootDropList.
 */
using System.Collections.Generic;

namespace PixelDice
{
    class GameBalancing_LootDrop
    {
        static int NumberOfLootDropsSkippedInA_Row = 0;
        static List<LootObject> LootObjectsCollectedThisBattle;





        internal static void ResetLootList()
        {
            LootObjectsCollectedThisBattle = new List<LootObject>();
            LootDropList.ResetLootDropResultsListForGame();
        }


        public static bool GenerateLootDrop(SmartObject KilledEnemy, Player localplayer, int SelectedLocalPlayerID, ref LootObject lootitem, Game1 Game1Instance)
        {
            bool IsLootDrop = false;

            int enemyxpworth = -KilledEnemy.battledata.Health;


            int opponentrarity = 0;

            if (KilledEnemy is Monster)
            {
                opponentrarity = MonsterData.monstersdataobjects[KilledEnemy.TemplateCharacterArrayIndexID].Rarity;
            }
            else
            {
                opponentrarity = 1;
            }





            // The multiplier is floored at 100 and then inverted, so extraRoll is at most 1. For
            // example, a multiplier of 200 gives 0.5 and halves MaxChanceRoll, while anything up
            // to 100 gives 1.
            float extraRoll = (localplayer.heroes[SelectedLocalPlayerID].StaminaMultiplerForTextDIsplayAndChanceMod);

            extraRoll = System.Math.Max(100, extraRoll);

            extraRoll = 100/extraRoll;


            int MaxChanceRoll = (int)(GameBalanceStats.ChanceOfMidBattleLootDrop * extraRoll);



            // Once the skip count goes past the forced-drop value, the range is set to 0–999,
            // whatever the stamina scaling produced.
            if (NumberOfLootDropsSkippedInA_Row > GameBalanceStats.LootDropForcedDropValue)
            {
                MaxChanceRoll = 1000;
            }

            int restormultichance = Game1.Rnd.Next(0, MaxChanceRoll);
            lootitem = new LootObject();

            int MultiChance_UncutDiceRange = 2;

            int LootDrop_ZeroRefundStamina_Chance = 10;

            int LootDrop_ZeroStamina_Chance = 400;



            // CheckDrop may change the two thresholds through ref. It has to run before the roll
            // is compared against them.
            PixelDice.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckDrop(localplayer, Game1Instance, ref LootDrop_ZeroRefundStamina_Chance, ref LootDrop_ZeroStamina_Chance);



            // Bands are checked in order. 0–2 gives several uncut dice, up to 10 gives one uncut
            // die, up to 400 gives a shard, and under 800 gives an item. 1000–1099 gives building
            // materials only when they can spawn. 800–999, 1100 and above, and a refused building
            // drop all count as a miss.
            if (restormultichance <= MultiChance_UncutDiceRange)
            {
               
                // Random.Next excludes its upper bound, so the shard count runs from Min to Max−1.
                lootitem.SetUpLootItem(LootType.UncutDice, -1, DiceShardType.Count, Game1.Rnd.Next(GameBalanceStats.MultiLootDropUncutDiceShardsMin, GameBalanceStats.MultiLootDropUncutDiceShardsMax));
                IsLootDrop = true;
            }
            else if (restormultichance <= LootDrop_ZeroRefundStamina_Chance)
            {
               

              lootitem.SetUpLootItem(LootType.UncutDice, -1, DiceShardType.Count, 1);
              IsLootDrop = true;
            }
            else if (restormultichance<= LootDrop_ZeroStamina_Chance)
            {
             
                lootitem.SetUpLootItem(LootType.DiceShard, -1, GameBalancing_DiceShardDrop.GetRandomDiceShard(true, localplayer.heroes[SelectedLocalPlayerID].StaminaMultiplerForTextDIsplayAndChanceMod), 1); 
                IsLootDrop = true;
            }
            else if (restormultichance < 800)
            {
              
                lootitem.SetUpLootItem(LootType.Item, GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_StaminaModified, localplayer.heroes[SelectedLocalPlayerID].StaminaMultiplerForTextDIsplayAndChanceMod, true),DiceShardType.Count, 1);
                IsLootDrop = true;
            }
            else if(restormultichance>=1000 && restormultichance<1100)
            {
                if (Architect_BuildingAvailable.CanSpawnBuildingMaterials())
                {
                    lootitem.SetUpLootItem(LootType.BuildingMaterials, -1, DiceShardType.Count, 1);
                    IsLootDrop = true;
                }
            }



            // Any drop clears the run of misses, and every miss extends it toward the forced-drop
            // limit.
            if (!IsLootDrop)
            {
                NumberOfLootDropsSkippedInA_Row++;
            }
            else
            {
                NumberOfLootDropsSkippedInA_Row = 0;
            }


            return IsLootDrop;

        }
    }
}
