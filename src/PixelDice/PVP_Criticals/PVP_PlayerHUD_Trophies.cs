using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Lerp;

namespace PixelDice.PVP_Criticals
{
	/// <summary>
	/// Shows the local player's trophy dice tally and animates it, and the opponent's, toward the
	/// post-game result once the PVP game completes.
	/// </summary>
	class PVP_PlayerHUD_Trophies
	{
		// member vars

		private TrophyDice trophydice;

		/// <summary>
		/// Seeded from the stored tally so the lerp starts at the current count rather than zero.
		/// </summary>
		private NumberLerp PlayerTrophyDiceResultsLerper;  // for players trophy dice, written as an extra value so as to accomodate the case where the player has zero trophy dice to lerp to
		public NumberLerp OpponentResultsNumberLerper;
		// draw vars

		private bool ActivatedNumberLerprs;

		// constructor
		public PVP_PlayerHUD_Trophies()
		{
			ActivatedNumberLerprs = false;

			trophydice = new TrophyDice ();
			trophydice.vLocation = new Vector2 (50, 150);

			OpponentResultsNumberLerper = new NumberLerp ();
			OpponentResultsNumberLerper.SetBasicNumberAndTarget (PVP_GameManager.OpponentDataDice.TrophyDice, 0.5f);

			PlayerTrophyDiceResultsLerper = new NumberLerp ();
			PlayerTrophyDiceResultsLerper.SetBasicNumberAndTarget (SignInController.PlayerDiceData.TrophyDice, 0.5f);

			// Keeps the local player's count matched to the signed-in data, because the loss
			// branch in the update reads it to decide whether to deduct.
			Player.TrophyDiceCount = SignInController.PlayerDiceData.TrophyDice;		
		}

		// updates the PVP HUD (for After the PVP game has finished)
		public void PVP_PlayerHUD_Update(float DeltaTime)
		{
			// assuming the PVP crit computed the trophy balancing, this method is called on the frame post game, where it runs some lerps to swap round the trophies for the opponent and player (yusing for the numbers update effect)
			if(PVP_GameManager.PVPGameComplete == true)
			{			
				// run the lerps on the frame the pvp game completres
				// reset the activation boolean whqen that's done
				// so the LERPs run on the frame in which the game complets (IE., WE DONT WAST TIME WAITING FOR PEPPLE TO CLCIK NEXT IF THE RESULTS FOR TROPHY MOVEMENT ARE NEGLIGIABLE
				if (ActivatedNumberLerprs == false) {
					// if player lost to the fist the player then loses trophydice as the opponenents vulnerable dice are transferred to the oponent (with a further boost for009 revenge)
					if (Game1.LevelFailed) {
						// On a loss the opponent gains the player's vulnerable dice plus the
						// revenge bonus, even when the player has no trophy dice left to lose.
						OpponentResultsNumberLerper.AddOrRemoveValue (PVP_GameManager.PlayerVulnerableDice + PVP_GameManager.PlayerVulnerableBonusDiceForEnemy_ForRevenge);
						// With zero trophy dice the player loses nothing, so the tally is not
						// pushed below zero.
						if (Player.TrophyDiceCount > 0) {
							PlayerTrophyDiceResultsLerper.AddOrRemoveValue (-PVP_GameManager.PlayerVulnerableDice);
						}
					}

					// if player won, gains at least one TD as opponent losses trophydice that are equivalent to the opponets vulnerable dice + a possible bonus if the opponent had to low of a TD count to win (to incentivise opponents staking their trophies)
					else {
						// only if the other playing has enough trophay dice so as not to go below zero
						if (PVP_GameManager.OpponentDataDice.TrophyDice > 0) {
							// The opponent is only deducted while they hold trophy dice, so a win
							// against an empty opponent still pays the player below.
							OpponentResultsNumberLerper.AddOrRemoveValue (-PVP_GameManager.OponentVulnerableDice);
						}
						// The player gains the opponent's vulnerable dice plus the low-opponent
						// bonus; with both at zero the tally does not move.
						PlayerTrophyDiceResultsLerper.AddOrRemoveValue (PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
					}
				}			
				// Set outside the inner check, so the gains and losses are queued exactly once for
				// each completed game.
				ActivatedNumberLerprs = true;
			}





			// run the number inspection lerps (unles they were already run to ddrive teh HUD display aot the start of PVP mop fopr the first time (as tehue PVP crit is always calcualte when opponenrt is picked)
			if (ActivatedNumberLerprs == true) {
				// Both lerps only advance after the results are queued, so the tally shows the
				// starting counts until then.
				OpponentResultsNumberLerper.UpdateNumberLerp (DeltaTime);
				PlayerTrophyDiceResultsLerper.UpdateNumberLerp (DeltaTime);
			}
		}



		// Draws the PVP HUD (for After the PVP game has finished)
		public void PVP_PlayerHUD_Draw(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float ClampedScale)
		{
			trophydice.DrawTrophyDice (pointspritebatch, SpriteSheet);
			// Moved after the first draw, so the first frame draws at the constructor position and
			// later frames at this one.
			trophydice.vLocation = new Vector2 (45, 185);

			TextFunctions.DrawTextWithDropShadow (SignInController.mInstance.GetDisplayName().ToUpper(), ClampedScale, new Vector2 (30, 120), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

			Color DiceResultsDrawColour = Color.White;
			if (PVP_GameManager.PVPGameComplete == true) {
				// Red only for a loss that actually cost dice, green only for a win that gained
				// some; otherwise the tally stays white.
				if (Game1.LevelFailed == true && PVP_GameManager.PlayerVulnerableDice > 0) {
					DiceResultsDrawColour = new Color (0.9f, 0.2f, 0.2f);
				} else if (PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0) {
					DiceResultsDrawColour = new Color (0.2f, 0.9f, 0.2f);
				}
			}

			// Cast to int so the value shown steps through whole dice while the lerp passes
			// through fractional values.
			TextFunctions.DrawTextWithDropShadow (SEngine.Localization.Localization.GetText (1392) + (int)PlayerTrophyDiceResultsLerper.CurrentTransitioningValue, 3f, new Vector2 (70, 170), DiceResultsDrawColour, 1.0f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false, false, 1.0f, 1);


		}
	}
}
