/*
 * Holds the PvP rules for frozen trophy dice. These cover the defrost rate per cycle, how many
 * dice thawed since a timestamp, a baseline frozen count, and how much more can be frozen. After a
 * battle, SetUpPlayerDiceDataForUploadAfterBattle writes the player's frozen, private and trophy
 * counts and a server timestamp into SignInController.PlayerDiceData. SetUpOpponentDataAfterBattle
 * removes the opponent's vulnerable dice and may push the opponent forward in time. Both methods
 * read and write static state on PVP_GameManager and Player.TrophyDiceCount.
 */
using System;

namespace PixelDice
{
    class GameBalancing_PVPDiceVallidator
    {
        internal static int HoursPerDefrostCycle = 6;
       
        internal static int OpponentHasZeroDice_PushThemThisFarInToTheFuture = 160;

      

        internal static int CostForFreezningADice = 1;


        /// <summary>
        /// The rate depends only on TotalDice: under 20 gives 1, 20–99 gives 2, and 100 or more
        /// gives 3.
        /// </summary>
        internal static int GetDefrostRate(int TotalDice, int FrozenDice)
        {

            if (TotalDice < 20)
            { return 1; }

            else if (TotalDice < 100)
            { return 2; }
            else 
            { return 3; }

        }

        internal static int GetNumberOfExtraTrophyDiceThatCanBeFrozen()
        {
            // This is 90% of trophy dice minus the dice already frozen, truncated. 50 trophy dice
            // with 30 frozen gives 15, and the result goes negative when more than 90% are already
            // frozen.
            int MaxDiceFrozenAllowed = (int)(Player.TrophyDiceCount * 0.9f - PixelDice.PVP_GameManager.PlayerNewFrozenDice);

            return MaxDiceFrozenAllowed; 

        }



        /// <summary>
        /// Returns the hours elapsed, capped at 999, and the dice thawed over whole defrost cycles.
        /// A default OriginalTime sets InvalidData, but the outputs are still computed.
        /// </summary>
        internal static void GetDefrostedDice(int OriginalFrozenDice, int CurrentTrophyDice, System.DateTime OriginalTime, System.DateTime DateTimeNow, out float Hours, out int TotalDiceDefrostedSInceLastTimeStamp, out bool InvalidData)
        {
            InvalidData = false;

            if (OriginalTime == default(System.DateTime))
            {
                InvalidData = true;
            }


            TotalDiceDefrostedSInceLastTimeStamp = 0;

            TimeSpan Diff = DateTimeNow.Subtract(OriginalTime);

            Hours = (float)Diff.TotalHours;

            // Whole hours are taken before Hours is capped, so the cycle count uses the uncapped
            // span.
            int HoursRoundedComplete = (int)Hours;

            if (Hours > 999)
            {
                Hours = 999;
            }


            // The comparison is strict. 12 hours counts one cycle (12→6, and 6 is not above 6), 13
            // hours counts two, and a negative span counts none.
            while (HoursRoundedComplete > GameBalancing_PVPDiceVallidator. HoursPerDefrostCycle)
            {
                TotalDiceDefrostedSInceLastTimeStamp += GameBalancing_PVPDiceVallidator.GetDefrostRate(CurrentTrophyDice, OriginalFrozenDice);
                HoursRoundedComplete -= GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle;
            }


        }



        /// <summary>
        /// The baseline is 70% of trophy dice, truncated. 10 gives 7, while 1–4 are set explicitly
        /// to 1, 2, 3 and 3, so 4 gives 3 instead of 2. 0 gives 0.
        /// </summary>
        internal static int GetFrozenDiceBaseLineValue(int TrophyDice)
        {
            int frozenVal = (int)(TrophyDice * 0.7f);

            if (TrophyDice == 1)
            {
                frozenVal = 1;
            }
            else if (TrophyDice == 2)
            {
                frozenVal = 2;
            }
            else if (TrophyDice == 3)
            {
                frozenVal = 3;
            }
            else if(TrophyDice == 4)
            {
                frozenVal = 3;
            }

            return frozenVal;
        }




        static internal void SetUpPlayerDiceDataForUploadAfterBattle(Player localplayer)
        {

           

            // The previous frozen count is saved for the freezing screen before
            // PlayerNewFrozenDice is overwritten.
            PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen = PVP_GameManager.PlayerNewFrozenDice;


            int DiceFrozenBaseLine = PixelDice.GameBalancing_PVPDiceVallidator.GetFrozenDiceBaseLineValue(Player.TrophyDiceCount);

            // The frozen count is clamped between the baseline and the trophy count, with the
            // trophy count applied last. With 20 trophy dice the baseline is 14: a new frozen
            // count of 5 becomes 14, and 25 becomes 20.
            SignInController.PlayerDiceData.FrozenDice = System.Math.Max(DiceFrozenBaseLine, PVP_GameManager.PlayerNewFrozenDice);
            SignInController.PlayerDiceData.FrozenDice = System.Math.Min(Player.TrophyDiceCount, SignInController.PlayerDiceData.FrozenDice);



            DateTime TimeToUse = new DateTime();

            bool myTimeValid;
            DateTime myTime = localplayer.stats.GetServerCorrectDateTime(out myTimeValid, false);

            // If the server time is not valid, the upload keeps whatever timestamp PlayerDiceData
            // already held.
            if (myTimeValid)
            {
                SignInController.PlayerDiceData.TimeStamp = myTime;
            }


            // The manager's frozen count is synced to the clamped value that will be uploaded.
            PVP_GameManager.PlayerNewFrozenDice = SignInController.PlayerDiceData.FrozenDice;
            PVP_GameManager.ShowUpdatedFreezingMode = true;



            SignInController.PlayerDiceData.PrivateDice = Player.TrophyDiceCount;



            SignInController.PlayerDiceData.TrophyDice = Player.TrophyDiceCount;
        }



        static internal void SetUpOpponentDataAfterBattle(Player localplayer)
        {
            // The opponent's stored trophy dice are reduced by the dice that were vulnerable in
            // this battle.
            PVP_GameManager.OpponentDataDice.TrophyDice = PVP_GameManager.OpponentDataDice.TrophyDice - PVP_GameManager.OponentVulnerableDice;




            // An opponent with no trophy dice is pushed 160 hours ahead and the method stops.
            // Otherwise, if frozen dice cover all remaining trophy dice, the push is one defrost
            // cycle.
            if (PVP_GameManager.OpponentNewTrophyDice == 0)
            {
                PVP_Mode.PVP_NetworkEvents.PushOpponentToNewTime(OpponentHasZeroDice_PushThemThisFarInToTheFuture, localplayer);
                return;
            }
            else if (PVP_GameManager.OponentNewFrozenDice >= PVP_GameManager.OpponentDataDice.TrophyDice)
            {
                PVP_Mode.PVP_NetworkEvents.PushOpponentToNewTime(GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle, localplayer);
            }



        }
    }
}
