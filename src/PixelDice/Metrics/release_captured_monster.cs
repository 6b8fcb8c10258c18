/*
 * Records a "release_captured_monster" metrics event. KeenStart opens it and Common.SetCommon adds
 * the player's common fields. The monster's name and level and the soft currency, hard currency,
 * dice shard and phoenix-up rewards passed in are then added unchanged before KeenClose.
 */
namespace PixelDice.Metrics
{
    class release_captured_monster
    {
        internal static void Set_release_captured_monster( Player localplayer, string MonsterName, int softCurrency, int HardCurrency, int DiceShards, int PhoenixUps, int MonsterLevel)
        {


            // Set to true just above, so the event is always recorded.
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {
                //Production
                //fire the event
                string sollenex_event_descriptor = "release_captured_monster";
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                //monster_name:
                //soft_currency_1_reward:
                //hard_currency_reward:
                //dice_shards_reward:
                //phoenixups_reward:
                //monster_level:
                int intvaluetemp = 0;
                string stringvaluetemp = "";

                stringvaluetemp = MonsterName;
                SollenexApple.mInstance.KeenAddEvent("monster_name", stringvaluetemp);

                intvaluetemp = softCurrency;
                // This soft-currency key is the same one treasure_chest uses for its coin reward.
                SollenexApple.mInstance.KeenAddEvent("soft_currency_1_reward",intvaluetemp);

                intvaluetemp = HardCurrency;
                SollenexApple.mInstance.KeenAddEvent("hard_currency_reward", intvaluetemp);

                intvaluetemp = DiceShards;
                SollenexApple.mInstance.KeenAddEvent("dice_shards_reward", intvaluetemp);

                intvaluetemp = PhoenixUps;
                SollenexApple.mInstance.KeenAddEvent("phoenixups_reward", intvaluetemp);
                intvaluetemp = MonsterLevel;
                SollenexApple.mInstance.KeenAddEvent("monster_level", intvaluetemp);





                // Closes the event after all six fields have been added.
                SollenexApple.mInstance.KeenClose();

            }//end of if is okay to fire metrics
        }//end of method
    }
}
