/*
 * Records a "treasure_chest" metrics event. KeenStart opens it and Common.SetCommon adds the
 * player's common fields. The map location, the rewards passed in, a 0/1 stamina flag and the
 * chest-destruction count from TreasureRoom_deal_no_deal are then added before KeenClose.
 */
namespace PixelDice.Metrics
{
    class treasure_chest
    {
        internal static void Set_Treasure_Chest(int Coins_ForMetrics, int UncutDice_ForMetrics, int DIceSHards_ForMetrics, int ItemCountForMetrics, bool SkippedDueToStamina, Player localplayer)
        {
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {
                //Production
                //fire the event
                string sollenex_event_descriptor = "treasure_chest";
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                // The "null" default is always overwritten, because one of the three branches
                // below always runs.
                string temp = "null";
                if (Game1.PVP_Active == true)
                {
                    temp = "PVP Battle";
                }
                else if (DailyDungeon.DailyDungeonActive == true)
                {
                    // A null DungeonName concatenates as empty, leaving "Daily Dungeon: ".
                    temp = "Daily Dungeon: " + DailyDungeonStringConverter.DungeonName;
                }
                else
                {
                    // Same format as purchase_upgrade: the level number prefixed to GetLevelName
                    // at level minus ActiveLevelAreaModifier, with no risky tower case.
                    temp = Game1.ActiveevelNow + Game1.GetLevelName( Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier);
                }
                SollenexApple.mInstance.KeenAddEvent("world_map_location", temp);

                int NumberToSet= 0;
                NumberToSet = Coins_ForMetrics;
                SollenexApple.mInstance.KeenAddEvent("soft_currency_1_reward", NumberToSet);
                NumberToSet = UncutDice_ForMetrics;
                // The uncut dice count is reported under hard_currency_reward.
                SollenexApple.mInstance.KeenAddEvent("hard_currency_reward", NumberToSet);
                NumberToSet = DIceSHards_ForMetrics;
                SollenexApple.mInstance.KeenAddEvent("dice_shards_rewarded", NumberToSet);
                NumberToSet = ItemCountForMetrics;
                SollenexApple.mInstance.KeenAddEvent("items_rewarded", NumberToSet);


                bool skipped = SkippedDueToStamina;
                // SkippedDueToStamina becomes 1 when true and 0 otherwise.
                NumberToSet = 0;
                if (skipped == true)
                {
                    NumberToSet = 1;
                }
                SollenexApple.mInstance.KeenAddEvent("chest_notopened_due_to_stamina", NumberToSet);

                // Read from a static counter rather than a parameter, so it holds that counter's
                // value at this call.
                NumberToSet = TreasureRoom_deal_no_deal.ChestsDetonated_ForMetrics;
                SollenexApple.mInstance.KeenAddEvent("number_of_chests_destroyed", NumberToSet);


                SollenexApple.mInstance.KeenClose();

            }//end of if is okay to fire metrics
        }//end of method
    }
}
