/*
 * Static helpers that settle a finished PVP battle. They work out trophy dice for a win or a loss,
 * count unlocked heroes, and run the end-of-battle call that updates PVP_GameManager, tracks the
 * win streak and may send a push notification.
 */
using PixelDice.PVP_Mode.PVPReults;

namespace PixelDice.PVP_Mode
{
    class PVP_ELOSystem
    {
        #region Variables
        internal static float MaximumAmountCanBeTaken = 0.2f;
        #endregion










        internal static void GetDiceFromLocalWin()
        {
            PVP_Calculator.SetValuesForAfterLocalWinWithoutBreakingLocks();
        }

        internal static int GetHeroesUnlocked(Player localplayer)
        {
            int HeroCount = 0;
            for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
            {
                if (localplayer.heroes[i].IsUnlocked == true && i < Game1.TotalNumberOfHeroes)
                {
                    HeroCount += 1;
                }
            }
            return HeroCount;
        }

        /// <summary>
        /// Clears the opponent's stake and bonus stake, then returns the local player's vulnerable
        /// dice as the number lost.
        /// </summary>
        internal static int GetTrophyDiceFromLocalLoss()
        {
            int DiceLost = 0;

            PVP_GameManager.OponentVulnerableDice = 0;
            PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 0;
            {
                DiceLost = PVP_GameManager.PlayerVulnerableDice;
            }
            return DiceLost;
        }

        internal static void CalculateGameResult_AndUploadBattleRecord(Player localplayer, Hero hero, int SelectedLocalPlayerID)
        {
            if (Game1.PVP_Active)
            {
                PVP_GameManager.GetDiceTrophyDiceFromEnemy(localplayer, SelectedLocalPlayerID);

                PVP_GameManager.LocalPlayerRoundCompleted(Game1.LevelFailed, hero, localplayer);

                // The streak is raised first and reset to zero on a failed level, so only a win
                // leaves it higher.
                Player.ConsecutivePVPWins++;

                if (Game1.LevelFailed == true)
                {
                    Player.ConsecutivePVPWins = 0;
                }
            }
            // This check runs even when PVP is not active; more than 10 opponent vulnerable dice
            // triggers the notification.
            if (PVP_GameManager.OponentVulnerableDice > 10)
                Results_SendPushNotification.ActivatePushNotification(PVPBattleRecord_Manager.RevengeCounter);
        }
    }
}
