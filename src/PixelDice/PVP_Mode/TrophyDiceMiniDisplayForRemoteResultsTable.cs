/*
 * Pulls the lost and gained trophy dice counts that PVPBattleRecord_Manager publishes for each
 * download into running totals held here, and draws a small panel with the trophy dice icon, the
 * player's current total and a line each for dice lost and gained. The update method is the only
 * place the totals grow, so it has to run for the lost and gained lines to appear; drawing only
 * reads them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.PVP_Mode;
using SEngine.Lerp;

namespace PixelDice.PVP_Mode
{
    /// <summary>
    /// Shows the player's trophy dice total together with the running amounts lost and gained that
    /// the battle records report.
    /// </summary>
    internal class TrophyDiceMiniDisplayForRemoteResultsTable
    {
        /// <summary>
        /// Used here only to draw the icon beside the total.
        /// </summary>
        TrophyDice trophydice;
        NumberLerp numberlerper;
        bool NewAdded;
        bool Lost;

        /// <summary>
        /// Running totals that only grow, summing every download seen since construction: downloads
        /// reporting 2 and then 3 gained dice give 5.
        /// </summary>
        int DiceGained;
        int DiceLost;
        /// <summary>
        /// Raised when a download adds lost or gained dice.
        /// </summary>
        bool WaitingToShowDiceUp;
        bool WaitingToShowDiceDown;
        public TrophyDiceMiniDisplayForRemoteResultsTable()
        {
            trophydice = new TrophyDice();
            numberlerper = new NumberLerp();
            DiceLost = 0;
            DiceGained = 0;
            WaitingToShowDiceUp = false;
            WaitingToShowDiceDown = false;
        }

        /// <summary>
        /// Only positive manager counts are taken, so a zero or negative count stays in the manager
        /// untouched.
        /// </summary>
        public void UpdateTrophyDiceMiniDisplayForRemoteResultsTable(float DeltaTime)
        {
            
            // The shared count is added in and then reset to zero, so each download is counted
            // once.
            if (PVPBattleRecord_Manager.TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer >0)
            {
                DiceLost += PVPBattleRecord_Manager.TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer;
                PVPBattleRecord_Manager.TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer = 0;
                WaitingToShowDiceDown = true;
            }
            if (PVPBattleRecord_Manager.TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles > 0)
            {
                DiceGained += PVPBattleRecord_Manager.TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles;
                PVPBattleRecord_Manager.TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles = 0;
                WaitingToShowDiceUp = true;
            }
           
          




        }

        public void DrawTrophyDiceMiniDisplayForRemoteResultsTable(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            // The icon position is set on every draw, just before the icon is drawn.
            trophydice.vLocation = new Vector2(25, 50);
            trophydice.DrawTrophyDice(pointspritebatch, SpriteSheet);
            // The total is read live from Player.TrophyDiceCount each frame.
            TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1856)+ Player.TrophyDiceCount, 3, new Vector2(50, 35), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true);
            // Lost and gained lines stack downwards in 30-pixel steps from y 65.
            float ypos = 65;
            // The lost line comes first when present; with none lost, the gained line moves up to
            // y 65, while lost 4 and gained 2 put them at 65 and 95.
            if (DiceLost > 0)
            {

                // Unlike the total line's constant 1, this argument is scaled by the shared
                // CharacterSelect.FastFlashingLessExtreme.fRed value.
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1857)+ DiceLost, 3, new Vector2(50, ypos), new Color(0.8f, 0.2f, 0.2f), 1 * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true);
                ypos += 30;

            }

            if (DiceGained>0)
            {
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1858)+ DiceGained, 3, new Vector2(50, ypos), new Color(0.2f, 0.8f, 0.2f), 1 * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true);
                ypos += 30;

            }







        }
    }
}
