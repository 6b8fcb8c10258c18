/*
 * Records a "smash_dice" metrics event. KeenStart opens it, then Common.SetCommon adds the
 * player's common fields. The number of uncut dice smashed and the seven shard counts from
 * ShardsWon are then added as output_* fields, and KeenClose ends the event.
 */
namespace PixelDice.Metrics
{
    class SmashDice
    {
        internal static void SetSmashDice(int UncutDiceSmashed, DiceRecipe_InventoryCount ShardsWon, Player localplayer)
        {
            //dice_smash
            bool OKtoFireMetrics = true;
            // Set to true just above, so the event is always recorded.
            if (OKtoFireMetrics)
            {
                string sollenex_event_descriptor = "smash_dice";
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                //number_of_uncut_dice
                int intvaluetemp = UncutDiceSmashed;
                // The smashed count is the caller's argument, reported unchanged.
                SollenexApple.mInstance.KeenAddEvent("number_of_uncut_dice",intvaluetemp);

                //output_common
                //output_rare
                //output_fire
                //output_water
                //output_forest
                //output_health
                //output_ultra
                intvaluetemp = ShardsWon.NormalShardCount;
                // Each shard type maps to one output_* field, and VeryRareShardCount is reported
                // as output_ultra. ShardsWon is read without a null check, so it must be non-null.
                SollenexApple.mInstance.KeenAddEvent("output_common", intvaluetemp);

                intvaluetemp = ShardsWon.RareShardCount;
                SollenexApple.mInstance.KeenAddEvent("output_rare", intvaluetemp);

                intvaluetemp = ShardsWon.FireShardCount;
                SollenexApple.mInstance.KeenAddEvent("output_fire", intvaluetemp);

                intvaluetemp = ShardsWon.WaterShardCount;
                SollenexApple.mInstance.KeenAddEvent("output_water", intvaluetemp);

                intvaluetemp = ShardsWon.ForestShardCount;
                SollenexApple.mInstance.KeenAddEvent("output_forest", intvaluetemp);

                intvaluetemp = ShardsWon.HealthShardCount;
                SollenexApple.mInstance.KeenAddEvent("output_health", intvaluetemp);

                intvaluetemp = ShardsWon.VeryRareShardCount;
                SollenexApple.mInstance.KeenAddEvent("output_ultra", intvaluetemp);



                SollenexApple.mInstance.KeenClose();
            }//end of should fire
        }//end of method
    }
}
