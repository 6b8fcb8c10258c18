/*
 * Records a "pvp_results" metrics event. KeenStart opens it and Common.SetCommon adds the player's
 * fields. Lock, dice-stake, shuffle, revenge and opponent fields are then read from static PVP
 * state and added before KeenClose.
 */
using System;
using System.Linq;

namespace PixelDice.Metrics
{
    class pvp_results
    {
        /// <summary>
        /// Written by fight.SetFight. Inside SetPVPResults a local of the same name hides it, so
        /// battle_id here comes from this event's own SetCommon call.
        /// </summary>
        internal static string UniqueEventID = "";
        internal static void SetPVPResults(Player localplayer)
        {

            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {



                //fire the event
                string sollenex_event_descriptor = "pvp_results";
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                //game event stuff
                SollenexApple.mInstance.KeenAddEvent("battle_id", UniqueEventID);


                SollenexApple.mInstance.KeenAddEvent("pvp_locksdestroyed", PixelDice.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned);
                // Locks left is the target minus those earned, clamped at zero. For example, a
                // target of 5 with 7 earned gives -2, reported as 0.
                int remaining = PixelDice.PVP_Criticals.PVP_Critical_Manager.CriticalTarget - PixelDice.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned;
                remaining = Math.Max(0, remaining);

                SollenexApple.mInstance.KeenAddEvent("pvp_locks_remaining", remaining);
                // The opponent's vulnerable dice plus the bonus stake added when the opponent is
                // too low.
                int vulnerabledice = PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;
                SollenexApple.mInstance.KeenAddEvent("pvp_player_dice_lost_or_gained", vulnerabledice);
                SollenexApple.mInstance.KeenAddEvent("pvp_opponent_dice_at_match_start", PVP_GameManager.OpponentTrophyDice);

                SollenexApple.mInstance.KeenAddEvent("pvp_shuffles_used", AttackPowerCalculator.metrics_shufflesused);

                // 0 for a normal battle and 1 for a revenge battle. A positive RevengeCounter
                // overrides both with RevengeCounter + 1, so a counter of 2 reports 3 even when
                // ThisIsARevengeBattle is false.
                int revenge_count = 0;
                if (PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle == true)
                {
                    revenge_count = 1;
                }

                if (PVP_Mode.PVPBattleRecord_Manager.RevengeCounter > 0)
                {
                    revenge_count = PVP_Mode.PVPBattleRecord_Manager.RevengeCounter + 1;
                }

                SollenexApple.mInstance.KeenAddEvent("pvp_revengecount", revenge_count);

               string  PVPUID = PVP_GameManager.OpponentID;
                SollenexApple.mInstance.KeenAddEvent("opponent_uid", PVPUID);

               string  PVPName = PVP_GameManager.OpponentDisplayName;
                SollenexApple.mInstance.KeenAddEvent("defender_name", PVPName);


                SollenexApple.mInstance.KeenClose();

            }//end of if is okay to fire metrics
        }//end of method

    }
}
