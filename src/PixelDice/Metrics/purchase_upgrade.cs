/*
 * Records a "purchase_upgrade" metrics event. KeenStart opens it and Common.SetCommon adds the
 * player's fields. The map location, a shop-visit id, the item's name and type, and its
 * soft-currency cost follow before KeenClose. ShopStartSetUID and Set_purchase_upgrade share the
 * static UIDFOrThiShop, and whatever it holds is sent as battle_id, so purchases recorded between
 * two ShopStartSetUID calls share one value.
 */
namespace PixelDice.Metrics
{
    class purchase_upgrade
    {

        /// <summary>
        /// Null until ShopStartSetUID first runs, so purchases recorded before that pass null as
        /// battle_id.
        /// </summary>
        internal static string UIDFOrThiShop;
        internal static void ShopStartSetUID()
        {
            UIDFOrThiShop = UniqueIdentifier.GenerateUniqueIdentifier();
        }
        internal static void Set_purchase_upgrade( ShopButtonType shopitempurchased, int cost, Player localplayer)
        {
            // Set to true just above, so the event is always recorded.
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {



                //fire the event
                string sollenex_event_descriptor = "purchase_upgrade";
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                string WorldMapLocationString = "";
                // Only PVP and daily dungeon are told apart here; a risky tower run falls to the
                // level-name branch.
                if (Game1.PVP_Active == true)
                {
                    WorldMapLocationString = "PVP Battle";
                }
                else if (DailyDungeon.DailyDungeonActive == true)
                {
                    // String concatenation turns a null DungeonName into an empty string, giving
                    // just "Daily Dungeon: ".
                    WorldMapLocationString = "Daily Dungeon: " + DailyDungeonStringConverter.DungeonName;
                }
                else
                {
                    // The level number is prefixed to the name looked up at level minus
                    // ActiveLevelAreaModifier. Example: level 5 with modifier 2 gives "5" followed
                    // by GetLevelName(3), or just "5" if that returns null.
                    WorldMapLocationString = Game1.ActiveevelNow + Game1.GetLevelName(Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier);
                }

                SollenexApple.mInstance.KeenAddEvent("world_map_location", WorldMapLocationString);
                SollenexApple.mInstance.KeenAddEvent("battle_id", UIDFOrThiShop);

                
                string ItemName = "";
                // Any ShopButtonType not listed falls to default and leaves ItemName as "", the
                // same value MonsterCatcherLocked sets explicitly.
                switch (shopitempurchased)
                {
                    case ShopButtonType.MonsterCatcher:
                        ItemName = "monster_catcher";
                        break;

                    case ShopButtonType.BuildingMaterials:
                        ItemName = "building_materials";
                        break;

                    case ShopButtonType.MonsterCatcherUpgrade:
                        ItemName = "permanent_monster_catcher_upgrade";
                        break;

                    case ShopButtonType.PheonixUp:
                        ItemName = "phoenix_up";
                        break;
                    case ShopButtonType.PheonixUp_Upgrade:
                        ItemName = "permanent_phoenix_up_upgrade";
                        break;

                    case ShopButtonType.XPBoostLarge:
                        ItemName = "xp_booster_large";
                        break;
                    case ShopButtonType.XPBoostMedium:
                        ItemName = "xp_booster_minimum";
                        break;
                    case ShopButtonType.XPBoostSmall:
                        ItemName = "sp_boost_small";
                        break;

                    case ShopButtonType.XPFocus:
                        ItemName = "xp_focus";
                        break;
                    case ShopButtonType.XPShield:
                        ItemName = "xp_shield";
                        break;
                    case ShopButtonType.MonsterCatcherLocked:
                        ItemName = "";
                        break;

                    //PVP upgrade Tree
                    case ShopButtonType.PVPUpgradeTree_T1_BetterRolls:
                        // The PVP upgrade tree names are spaced and capitalized, unlike the
                        // snake_case names above.
                        ItemName = "PVP Upgrade Tree T1 Better Rolls";
                        break;

                    case ShopButtonType.PVPUpgradeTree_T2_Discounts:
                        ItemName = "PVP Upgrade Tree T2 Discounts";
                        break;
                    case ShopButtonType.PVPUpgradeTree_T3_MonsterSlots:
                        ItemName = "PVP Upgrade Tree T3 Monster Slots";
                        break;

                    default:
                        break;

                }

               

                SollenexApple.mInstance.KeenAddEvent("item_name", ItemName);

                string PermOrTemp = "temp";
                // The two permanent upgrades and the three PVP upgrade tree tiers count as
                // "permanent". Every other value, including ones the switch left unnamed, is
                // "temp".
                if (shopitempurchased == ShopButtonType.MonsterCatcherUpgrade || shopitempurchased == ShopButtonType.PheonixUp_Upgrade||
                    shopitempurchased == ShopButtonType.PVPUpgradeTree_T1_BetterRolls||
                    shopitempurchased == ShopButtonType.PVPUpgradeTree_T2_Discounts||
                    shopitempurchased == ShopButtonType.PVPUpgradeTree_T3_MonsterSlots)
                {
                    PermOrTemp = "permanent";
                }
                SollenexApple.mInstance.KeenAddEvent("type", PermOrTemp);

                // The cost is the caller's value, reported unchanged.
                SollenexApple.mInstance.KeenAddEvent("soft_currency_cost", cost);


                SollenexApple.mInstance.KeenClose();

            }//end of if is okay to fire metrics
        }//end of method
    }
}
