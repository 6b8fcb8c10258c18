/*
 * Builds and shows the end-of-match PvP results. SetUpResultsView settles win or loss, uploads the
 * battle record and picks up to three lines of text; UpdateGameOver_DiceRewards slides them in and
 * returns to statetorevertto on a tap; DrawTrophyDiceRewardScreen draws them. SetUpResultsView
 * must run first, since it creates lerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_Mode;

namespace PixelDice.PVP_Criticals
{
	internal class PVP_EarnTrophyDiceRewardDisplay
	{
		private bool WonTrophyDice;
		private bool WonGame;

		private string ResultsString1;
		private string ResukltsString2;
		private string ResultsScreen3;

		private float screentimer;
		private LerpHandler_Float lerper;
		/// <summary>
		/// Round state restored when the screen is dismissed; assigned outside this class.
		/// </summary>
		internal static GameRoundState statetorevertto;
		internal static bool ShownEnding;
		internal static bool ScreenACtive;

		public void SetUpResultsView (PVP_Trophychest TrophyChest, Hero hero, Player localplayer, int SelectedLocalPlayerID)
		{	
			// A loss is judged only by the hero's health being zero or less.
			if (hero.battledata.Health <= 0)
				Game1.LevelFailed = true;
			else
				Game1.LevelFailed = false;

			PixelDice.PVP_Mode.PVP_ELOSystem.CalculateGameResult_AndUploadBattleRecord (localplayer, hero, SelectedLocalPlayerID);

			ScreenACtive = true;
			ShownEnding = true;

			lerper = new LerpHandler_Float ();
			// Text starts 500 units above its place and slides down to it over 2 seconds.
			lerper.SetLerp (true, 0, -500, 2f);

			WonTrophyDice = false;

			ResultsString1 = "";
			ResukltsString2 = "";
			WonGame = true;
			// Default second line for a win; the branches below may replace it.
			ResukltsString2 = PVP_GameManager.OponentVulnerableDice + Text_PVPResultsStrings.GetStringForStealingDice ();
			ResultsScreen3 = "";



			if (!Game1.LevelFailed && PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0) {
				ResultsScreen3 = "Bonus Trophy Dice: " + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;
			}


			if (PVP_GameManager.TrophyDIceEarnedRatherThanTaken == true) {
				ResukltsString2 = SEngine.Localization.Localization.GetText (1849);//"Earned Very Special Dice";
			}




			// Reaching CriticalTarget pays out only when alive; an active opponent shield outside
			// a revenge battle shows the shield message instead of opening the chest, and a
			// paid-out revenge battle raises RevengeCounter, which raises the next revenge target
			// in SetUpCriticals.
			if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget && Game1.LevelFailed == false) {
				if (PVP_GameManager.OppoenentShieldActive == true && !PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle) {
					WonTrophyDice = true;
					ResultsString1 = SEngine.Localization.Localization.GetText (1850);//"Shield Broken. Try again.";
				} else {
					WonTrophyDice = true;
					ResultsString1 = SEngine.Localization.Localization.GetText (1851);//"Reward Available";
					TrophyChest.ExplodeTheLid ();

					if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle == true)
						PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter++;
				}
			} else {
				ResultsString1 = SEngine.Localization.Localization.GetText (1852);//"Not Strong Enough";
			}

			// A loss overrides every message chosen above.
			if (hero.battledata.Health <= 0) {
				WonTrophyDice = false;
				WonGame = false;
				ResultsString1 = SEngine.Localization.Localization.GetText (1853);//"You Lose!";
				ResukltsString2 = PVP_GameManager.PlayerVulnerableDice + SEngine.Localization.Localization.GetText (1854);//" dice at risk.";
			}


			// Only on a win does the camera move to the chest's X position.
			if (WonGame)
				Game1.SetWorldOriginAndScale (Game1.WorldOriginandScale, new Vector3 (TrophyChest.vLocation.X, Game1.WorldOriginandScale.Y, 0.5f), 1f);


			PVP_GameManager.PVPGameComplete = true;

			ServerDateTime.GetServerDateTime ();
		}



		//do nothing but show results. nothing to do. once tapped first time return to last screen before going to pvp mode.
		public void UpdateGameOver_DiceRewards (PVP_Trophychest TrophyChest, float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			lerper.UpdateLerpHandler (DeltaTime);
			screentimer += DeltaTime;

			// Taps are ignored for the first 2 seconds of updates.
			if (screentimer > 2 && MultiTouchTapArray [0].X >= 0) {
				Game1.gameroundstate = statetorevertto;
				ScreenACtive = false;


			}
		}

		public void DrawTrophyDiceRewardScreen (SpriteBatch pointspritebatch, SpriteFont GameFont)
		{
			float OffsetForRevengeScreen = 0;
			// In revenge battles all three lines sit 50 units lower.
			if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle == true) {
				OffsetForRevengeScreen = 50;
			}
			TextFunctions.DrawJustifiedText (ResultsString1, 5f, new Vector2 (512, 80 + lerper.Value + OffsetForRevengeScreen),
				Color.White, 1f, GameFont, pointspritebatch, true, true);

			Color ResultsOneColour = Color.White;
			float ResultsOneScale = 3f;
			// On a loss the second and third lines turn red and larger.
			if (WonGame == false) {
				ResultsOneColour = new Color (0.8f, 0.2f, 0.2f);
				ResultsOneScale = 4f;
			}
			TextFunctions.DrawJustifiedText (ResukltsString2, ResultsOneScale, new Vector2 (512, 120 + lerper.Value + OffsetForRevengeScreen),
				ResultsOneColour, 1f, GameFont, pointspritebatch, true, true);
			TextFunctions.DrawJustifiedText (ResultsScreen3, ResultsOneScale, new Vector2 (512, 160 + lerper.Value + OffsetForRevengeScreen),
				ResultsOneColour, 1f, GameFont, pointspritebatch, true, true);
		}
	}
}
