/*
 * Maps a numeric purchase-location code to a string name and stores it in the shared static
 * LocationName. The name stays set until the next SetLocation call changes it, so code that reads
 * it gets the location from the most recent recognized code.
 */
namespace PixelDice.Metrics
{
    partial class iap_Transactions
    {

        /// <summary>
        /// Null until SetLocation receives a code from 0 to 10.
        /// </summary>
        internal static string LocationName;
        /// <summary>
        /// SetLocation's codes for the callers that name them.
        /// </summary>
        internal enum Location
        {
            /// <summary>
            /// The only member, equal to 3, which SetLocation maps to "pvp_stamina". It must be
            /// cast to int to be passed, because the parameter is an int.
            /// </summary>
            SpaStamina = 3
        }
        /// <summary>
        /// Codes 0 through 10 each set one name through an if/else chain. Any other value, negative
        /// or above 10, returns without touching LocationName, so the previous name, or null before
        /// any match, remains. Example: SetLocation(9) leaves "townmap_monsterhunter".
        /// </summary>
        internal static void SetLocation(int MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze)
        {
            // Code 0 is the menu status bar, which the parameter name lists before its numbered
            // entries.
            if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 0)
            {
                Metrics.iap_Transactions.LocationName = "menu_status_bar";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 1)
            {
                Metrics.iap_Transactions.LocationName = "phoenix_up";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 2)
            {
                Metrics.iap_Transactions.LocationName = "pvp_lock_shuffle";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 3)
            {
                Metrics.iap_Transactions.LocationName = "pvp_stamina";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 4)
            {
                Metrics.iap_Transactions.LocationName = "pve_stamina";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 5)
            {
                Metrics.iap_Transactions.LocationName = "dice_smasherr";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 6)
            {
                Metrics.iap_Transactions.LocationName = "shop";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 7)
            {
                // Code 7 names the phoenix-up button in the inventory menu.
                Metrics.iap_Transactions.LocationName = "menu_inventory_phoenixup_button";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 8)
            {
                Metrics.iap_Transactions.LocationName = "townmap_itemsshop";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 9)
            {
                Metrics.iap_Transactions.LocationName = "townmap_monsterhunter";
            }
            else if (MenuStatusBar_1PhoenixUp_2PVPLocks_3Stamina_4PVEStamina_5DiceSmasher_6Shop_7InvetoryShop_8FromTownShop_9MonsterHunter_10PVPDiceFreeze == 10)
            {
                // 10 is the highest code handled.
                Metrics.iap_Transactions.LocationName = "townmap_pvpdicefreezing";
            }


        }//end of method

    }
}
