/*
 * Holds per-game loot results in static lists, split into collected and missed, and pays them out
 * to a player. ResetLootDropResultsListForGame must run first, since every list starts null and
 * the foreach loops in GivePlayerItemsFromList would throw on a null list. GivePlayerItemsFromList
 * first folds most missed lists into their collected counterparts, then turns each collected list
 * into player inventory counts or static stored totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Spring;
using Spring.UI;

namespace PixelDice
{
    class LootDropList
    {
        /// <summary>
        /// Collected and Missed lists pair up by loot kind; each entry that is paid out counts as
        /// one unit, whatever its contents.
        /// </summary>
        internal static List<Item> CollectedItems;
        internal static List<DiceShard> CollectedDiceShards;
        internal static List<UncutDice> CollectedUncutDice;
        internal static List<SmartObject> CollectedCreatures;
        internal static List<TrophyDice> CollectedTrophyDice;
        internal static List<PhoenixUp_LootItem> CollectedPhoenixUps;
        internal static List<BuildingMaterial> CollectedBuildingMaterials;

        internal static List<Item> MissedItems;
        internal static List<DiceShard> MissedDiceShards;
        internal static List<UncutDice> MissedUncutDice;
        internal static List<SmartObject> MissedCreatures;
        internal static List<TrophyDice> MissedTrophyDice;
        internal static List<PhoenixUp_LootItem> MissedPhoenixUps;
        internal static List<BuildingMaterial> MissedBuildingMaterials;
        
        /// <summary>
        /// Replaces the lists rather than clearing them, so a reference taken to an old list keeps
        /// its old contents.
        /// </summary>
        internal static void ResetLootDropResultsListForGame()
        {
            CollectedItems = new List<Item>();
            CollectedDiceShards = new List<DiceShard>();
            CollectedUncutDice = new List<UncutDice>();
            CollectedCreatures = new List<SmartObject>();
            CollectedTrophyDice = new List<TrophyDice>();
            CollectedPhoenixUps = new List<PhoenixUp_LootItem>();
            CollectedBuildingMaterials = new List<BuildingMaterial>();

            MissedItems = new List<Item>();
            MissedDiceShards = new List<DiceShard>();
            MissedUncutDice = new List<UncutDice>();
            MissedCreatures = new List<SmartObject>();
            MissedTrophyDice = new List<TrophyDice>();
            MissedPhoenixUps = new List<PhoenixUp_LootItem>();
            MissedBuildingMaterials = new List<BuildingMaterial>();
        }

        internal static void GivePlayerItemsFromList(Player localplayer)
        {
            //move Missed items into collected items
            foreach (Item item in MissedItems)
            {
                CollectedItems.Add(item);
            }
            // Reassigning after the loop, not inside it, avoids changing a list while it is being
            // enumerated, which would throw.
            MissedItems = new List<Item>();
            foreach (DiceShard diceshard in MissedDiceShards)
            {
                CollectedDiceShards.Add(diceshard);
            }
            MissedDiceShards = new List<DiceShard>();
            foreach (UncutDice diceshard in MissedUncutDice)
            {
                CollectedUncutDice.Add(diceshard);
            }
            MissedUncutDice = new List<UncutDice>();
            foreach (PhoenixUp_LootItem Phoenixups in MissedPhoenixUps)
            {
                CollectedPhoenixUps.Add(Phoenixups);
            }
            MissedPhoenixUps = new List<PhoenixUp_LootItem>();
            foreach (BuildingMaterial building in MissedBuildingMaterials)
            {
                CollectedBuildingMaterials.Add(building);
            }
            // Missed creatures and trophy dice are not moved, and no step below pays out either of
            // their collected lists.
            MissedBuildingMaterials = new List<BuildingMaterial>();

            //add in the collected items to the player
            foreach (Item item in CollectedItems)
            {
                // -1 marks an item never held; it is raised to 0 before the increment so the first
                // copy gives 1, not 0. For example -1 becomes 0 then 1, while 3 becomes 4.
                if (localplayer.ItemsCollected_Unassigned[item.ItemID] == -1)
                {
                    localplayer.ItemsCollected_Unassigned[item.ItemID] = 0;
                }
                localplayer.ItemsCollected_Unassigned[item.ItemID]++;
            }

            // Uncut dice are added as one total, so three entries add 3 in a single call.
            UncutDice.AddUncutDice(CollectedUncutDice.Count, localplayer);
            foreach (DiceShard diceshard in CollectedDiceShards)
            {
                localplayer.DiceShardInventory.AddByDiceShardType(diceshard.ShardType, 1);
            }
            
            StoryCheck.ForceShards(localplayer);

            foreach (PhoenixUp_LootItem Phoenixups in CollectedPhoenixUps)
            {
                // Phoenix-ups and building materials go to static Player totals, shared rather
                // than held by localplayer, one per entry.
                Player.ShopItems_PhoenixUpItemsStored++;
            }
            foreach (BuildingMaterial building in CollectedBuildingMaterials)
            {
                Player.NumberOfBuildingPiecesStored++;
            }
        }
    }
}
