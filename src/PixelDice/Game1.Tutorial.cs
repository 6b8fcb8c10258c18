/*
 * Runs the in-battle and menu tutorials. Set-up methods pick the text, arrows and input locks for
 * the current Game1.tutorialmode. ForceDice rigs dice results so each lesson shows the outcome it
 * explains. UpdateTutorial is called every frame and decides when a step ends. DeactivateTutorial
 * either moves to the next step, by setting the mode and calling SetUpTutorial again, or sets the
 * mode to None. Most of these methods share the static tutorialmode together with the box, arrows
 * and timer fields.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.Metrics;
using SEngine;
using SEngine.Localization;

namespace PixelDice {
	public partial class Game1 : Microsoft.Xna.Framework.Game {

		/// <summary>
		/// Builds the current battle tutorial step from Game1.tutorialmode. Set tutorialmode before
		/// calling, because every branch reads it and the reset at the start discards the previous
		/// box and arrows.
		/// </summary>
		private void SetUpTutorial() {
			// The reset must run first: it creates the new TutorialBox and arrow list that the
			// branches below fill, and sets TutorialTimer to 0.
			ResetTutorialVariables();
			// These two helpers run for every mode, before the branches here, so they see the same
			// fresh state.
			this.SetUpFirstTutorial_UntilEnemyFirstTurn();
			this.SetUpMonsterCatchingTutorial();

			if (Game1.tutorialmode == ActiveTutorialMode.PlayerRollsDouble) {
				tutorialbox.SetUpTutorial(Localization.GetText(1171), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);
				// Moves the world view to X 500, keeps the current Y and sets the scale to 1.2
				// times the screen-ratio multiplier, so the dice are shown closer.
				SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(500, Game1.WorldOriginandScale.Y, 1.2f * Sengine.ScreenRationReductionMultiplier.Y), 1.0f);
				this.DrawTutorialArrow = true;

				int i;
				// Adds one arrow above each of the first two dice, which means Gamedice needs at
				// least two entries. The arrow takes its die's X, which UpdateTutorial later uses
				// to match the arrow to its die.
				for (i = 0; i < 2; i++) {
					TutorialArrow tutorialarrow = new TutorialArrow(false);

					tutorialarrow.vLocation = this.Gamedice[i].vLocation;

					tutorialarrow.DrawOrigin.Y = 9;
					// Y is replaced by a fixed 75% of the reference screen height, so the arrows
					// line up regardless of the dice's own Y.
					tutorialarrow.vLocation.Y = ReferenceScreenRes.Y * 0.75f;
					tutorialarrows.Add(tutorialarrow);
				}
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.EarnHealth) {
				// Dice taps stay off while this text is shown. The EarnHealth branch of
				// DeactivateTutorial turns them back on.
				AllowDiceTaps = false;
				tutorialbox.SetUpTutorial(Localization.GetText(1172), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, true);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack) {
				AllowDiceTaps = false;
				tutorialbox.SetUpTutorial(Localization.GetText(1173), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_TakeDamage) {
				tutorialbox.SetUpTutorial(Localization.GetText(1181), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice) {
				tutorialbox.SetUpTutorial(Localization.GetText(1182), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);
				DrawTutorialArrow = true;
				// Adds three arrows, one per die, so Gamedice needs at least three entries here.
				// Each arrow sits 46.2 units above its die.
				for (int i = 0; i < 3; i++) {
					TutorialArrow tutorialarrow = new TutorialArrow(false);

					tutorialarrow.vLocation = this.Gamedice[i].vLocation;
					tutorialarrow.DrawOrigin.Y = 9;
					tutorialarrow.scale = Game1.PixelScale;
					tutorialarrow.vLocation.Y -= 46.2f;
					tutorialarrows.Add(tutorialarrow);
				}
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.healthForcePlayerToAttack) {
				// Enemy attacks stay blocked through this step and the health steps after it,
				// until HealthDice_SafeDice ends in DeactivateTutorial.
				AllowEnemiesToAttack = false;
				DrawTutorialArrow = false;
				tutorialbox.SetUpTutorial(Localization.GetText(1183), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);

				
				DrawTutorialArrow = true;
				int i;
				for (i = 0; i < 1; i++) {
					TutorialArrow tutorialarrow = new TutorialArrow(false);
					// There is a single arrow at a fixed point: 83% of the reference width and 75%
					// of the reference height.
					tutorialarrow.vLocation = new Vector2(ReferenceScreenRes.X * 0.83f, ReferenceScreenRes.Y * 0.75f);
					tutorialarrow.scale = Game1.PixelScale;
					tutorialarrow.DrawOrigin.Y = 9;
					tutorialarrows.Add(tutorialarrow);
				}
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_HealthGet) {
				AllowEnemiesToAttack = false;
				DrawTutorialArrow = false;

				tutorialbox.SetUpTutorial(Localization.GetText(1184), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_SafeDice) {
				AllowEnemiesToAttack = false;
				DrawTutorialArrow = false;
				tutorialbox.SetUpTutorial(Localization.GetText(1185), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, false);
			}

			else if (Game1.tutorialmode == ActiveTutorialMode.PoisonDice01) {
				tutorialbox.SetUpTutorial(Localization.GetText(1190), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, true);
				// A positive timer holds back the box update and the tap-to-close check. The box
				// waits until the timer reaches 0, and closing needs the timer below -0.05, so
				// 0.25 of accumulated DeltaTime must pass.
				this.TutorialTimer = 0.2f;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PoisonDice02) {
				tutorialbox.SetUpTutorial(Localization.GetText(1191), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, true);
				this.TutorialTimer = 0.2f;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PoisonDice03) {
				tutorialbox.SetUpTutorial(Localization.GetText(1192), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, true);
				this.TutorialTimer = 0.2f;

			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PoisonDice04) {
				tutorialbox.SetUpTutorial(Localization.GetText(1193), Game1.GameFont, Game1.tutorialmode, false, Vector2.Zero, "X", 4.0f, true);
				this.TutorialTimer = 0.2f;
			}
			
		}

		/// <summary>
		/// Overwrites the dice RollResult values (and the matching face rectangles) so a tutorial
		/// roll lands on a chosen result. Three blocks run in order: a first mode chain, a
		/// level-based block, then a second mode chain. A later block overwrites dice set by an
		/// earlier one.
		/// </summary>
		public void ForceDice() {
			Vector2 NotRef;
			
			// Rnd.Next(2, 7) returns 2 to 6, so neither die can show a 1.
			if (Game1.tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer || Game1.tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice) {
				if (this.Gamedice.Length < 2) {
					// With fewer than two dice the forced pair cannot be made, so the tutorial is
					// closed instead.
					this.DeactivateTutorial();
				}
				else {
					this.Gamedice[0].RollResult = Game1.Rnd.Next(2, 7);
					this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

					bool DiceOneDifferent = true;
					// Die 1 is re-rolled until it differs from die 0. For example, if die 0 shows
					// 4 and die 1 draws 4, then 6, the loop stops at 6.
					while (DiceOneDifferent) {
						this.Gamedice[1].RollResult = Game1.Rnd.Next(2, 7);
						if (this.Gamedice[1].RollResult != this.Gamedice[0].RollResult) {
							DiceOneDifferent = false;
						}
					}
					// DrawRect is regenerated for the final value so the face drawn on screen
					// matches RollResult.
					this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);
				}
			}

			else if (Game1.tutorialmode == ActiveTutorialMode.EnemyRollsAOne
				|| Game1.tutorialmode == ActiveTutorialMode.EnemyRollsAOneHold) {
				// While monster 1 is attacking and has more than one roll left, die 0 shows 2 to
				// 6. On its last roll, or when it is not attacking, the else branch switches to
				// the Hold mode and forces a 1.
				if (this.monsters[1].Attacking && monsters[1].monsterAIcontroller.NumberOfDiceRollsToMake > 1) {
					this.Gamedice[0].RollResult = Game1.Rnd.Next(2, 7);
					this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);
				}
				else {
					Game1.tutorialmode = ActiveTutorialMode.EnemyRollsAOneHold;
					this.Gamedice[0].RollResult = 1;
					this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);
				}
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.CaptureMonsters2) {
				this.Gamedice[0].RollResult = 4;
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

				this.Gamedice[1].RollResult = 6;
				this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);
			}

			// This block is keyed to level, area progress and room rather than to a tutorial mode.
			// It runs only when monster 0 can be caught, and uses dice 0 and 1.
			if (Game1.ActiveevelNow == 2 && Player.CompletedLevelsPerArea[0] == 1 && Game1.CurrentRoom == 2 && this.monsters[0].CanBeCaught	) {
				// Next(0, 4) returns 0 to 3. Values 0 and 1 both keep the default 6 and 5, so that
				// pair comes up half the time, while 6/6 and 5/6 each come up a quarter of the
				// time.
				int ForceAElegibleRoll = Game1.Rnd.Next(0, 4);
				int FirstDie = 6;
				int SecondDie = 5;

				if (ForceAElegibleRoll == 1) {
					FirstDie = 6;
					SecondDie = 5;
				}
				else if (ForceAElegibleRoll == 2) {
					FirstDie = 6;
					SecondDie = 6;
				}
				else if (ForceAElegibleRoll == 3) {
					FirstDie = 5;
					SecondDie = 6;
				}

				// Low health overrides the random pick. For example, health 7 forces 2 and 2,
				// while health 2 or less forces 6 and 5.
				if (this.monsters[0].battledata.Health < 10) {
					if (this.monsters[0].battledata.Health > 2) {
						FirstDie = 2;
						SecondDie = 2;
					}
					else {
						FirstDie = 6;
						SecondDie = 5;
					}
				}

				this.Gamedice[0].RollResult = FirstDie;
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

				this.Gamedice[1].RollResult = SecondDie;
				this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);
				
			}


			if (Game1.tutorialmode == ActiveTutorialMode.PlayerRollsDouble) {
				this.Gamedice[0].RollResult = 6;
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

				this.Gamedice[1].RollResult = 6;
				this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_ForceDice) {
				this.Gamedice[0].RollResult = 3;
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

				this.Gamedice[1].RollResult = 1;
				this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);
			
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_ForceAI) {
				// Monster 0 is limited to one roll, and die 0 is forced to 5.
				this.monsters[0].monsterAIcontroller.NumberOfDiceRollsToMake = 1;
				this.Gamedice[0].RollResult = 5;
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice) {
				this.Gamedice[0].RollResult = 4;
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

				this.Gamedice[1].RollResult = 2;
				this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);
			
				this.Gamedice[2].RollResult = 5;
				this.Gamedice[2].DrawRect = this.Gamedice[2].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[2].RollResult);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.ForceDiceSoPlayerKills) {
				// Next(0, 6) returns 0 to 5, and every value has a case, so both slots are always
				// filled before they are copied to the dice.
				int picker = Game1.Rnd.Next(0, 6);
				int[] ForceDieResults = new int[2];

				switch (picker) {
					case 0:
						ForceDieResults[0] = 5;
						ForceDieResults[1] = 6;
						break;
					case 1:
						ForceDieResults[0] = 5;
						ForceDieResults[1] = 5;
						break;
					case 2:
						ForceDieResults[0] = 1;
						ForceDieResults[1] = 6;
						break;
					case 3:
						ForceDieResults[0] = 5;
						ForceDieResults[1] = 1;
						break;
					case 4:
						ForceDieResults[0] = 6;
						ForceDieResults[1] = 6;
						break;
					case 5:
						ForceDieResults[0] = 1;
						ForceDieResults[1] = 1;
						break;
					default:
						break;
				}

				
				this.Gamedice[0].RollResult = ForceDieResults[0];
				this.Gamedice[0].DrawRect = this.Gamedice[0].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[0].RollResult);

				this.Gamedice[1].RollResult = ForceDieResults[1];
				this.Gamedice[1].DrawRect = this.Gamedice[1].GetRandomDrawRectangle(Game1.Rnd, new Vector2(-1, -1), out NotRef, new Vector2(-1, -1), this.Gamedice[1].RollResult);

				
			}

		}

		/// <summary>
		/// During EnemyRollAsManyDice, and only while not every monster has attacked, monster 0
		/// gets five rolls if it is currently attacking. Other attacking monsters keep their roll
		/// counts.
		/// </summary>
		void CheckMonstersForTutorial(bool AllMonstersAttacked) {
			if (Game1.tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice && !AllMonstersAttacked) {
				for (int i = 0; i < this.monsters.Length; i++) {
					if (this.monsters[i].Attacking) {
						if (i == 0) {
							this.monsters[i].monsterAIcontroller.NumberOfDiceRollsToMake = 5;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs every frame while a tutorial is active. Two flags start true and may be cleared by
		/// the sub-updaters and the mode branches. FullyCancelInput lets a tap on finished text
		/// close the step. EmptyInput clears the frame's input so that it does not reach the game.
		/// </summary>
		public void UpdateTutorial() {
			if (Game1.tutorialmode != ActiveTutorialMode.None) {
				bool EmptyInput = true;
				bool FullyCancelInput = true;
				// The timer keeps counting below zero. The close check further down needs it under
				// -0.05, and the box only updates once it is at or below 0.
				this.TutorialTimer -= this.DeltaTime;

				UpdateTutorialArrow_andParagraph();

				// The sub-updaters get the flags by ref, so each can keep input flowing for its
				// own steps. This runs before the mode branches below, which can override them.
				UpdateFirstTutorial(ref FullyCancelInput, ref EmptyInput);
				UpdateMonsterCaptureTutorial(ref FullyCancelInput, ref EmptyInput);
				UpdateCaptureDiceTutorial(ref EmptyInput, ref this.DrawTutorialBox);


				if (Game1.tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer) {
					this.tutorialbox.CheckForTapToSkipText(this.MultiTouchTapArray, true, this.localplayer);
				}
				else if (Game1.tutorialmode == ActiveTutorialMode.EnemyRollsAOne
					|| Game1.tutorialmode == ActiveTutorialMode.EnemyRollsAOneHold) {

					this.tutorialbox.CheckForTapToSkipText(this.MultiTouchTapArray, true, this.localplayer);
					if (Game1.tutorialmode == ActiveTutorialMode.EnemyRollsAOne) {
						// While the enemy is still rolling toward its 1, taps must not close the
						// text. The Hold mode leaves closing enabled.
						FullyCancelInput = false;
					}
				}
				else if (Game1.tutorialmode == ActiveTutorialMode.PlayerRollsDouble) {
					AllowAttackButton = false;
					AllowEnemySelection = false;

					// While any die is still rolling, the player's input is passed through so the
					// dice can be stopped.
					for (int i = 0; i < this.Gamedice.Length; i++) {
						if (this.Gamedice[i].rolling) {
							FullyCancelInput = false;
							EmptyInput = false;
						}
					}


					bool StillRolling = false;
					// An arrow fades out once its die stops. The arrow is found by equal X,
					// because SetUpTutorial gave each arrow its die's X. When no die is rolling
					// the step ends, and DeactivateTutorial moves on to EarnHealth.
					for (int i = 0; i < this.Gamedice.Length; i++) {
						if (!this.Gamedice[i].rolling) {
							foreach (TutorialArrow tutarrow in this.tutorialarrows) {
								if (tutarrow.vLocation.X == this.Gamedice[i].vLocation.X) {
									if (tutarrow.fTargetAlpha != 0.0f) {
										tutarrow.SetAlpha(true, 0.1f, 1.0f, 0.0f);
									}
								}
							}
						}
						else {
							StillRolling = true;
						}
					}
					if (!StillRolling) {
						this.DeactivateTutorial();
					}
					this.tutorialbox.CheckForTapToSkipText(this.MultiTouchTapArray, true, this.localplayer);
				}
				else if (Game1.tutorialmode == ActiveTutorialMode.EarnHealth) {
					// A pending attack confirmation is cleared and all input is swallowed, so only
					// closing the text is possible.
					this.localplayer.playerinput.ConfirmAttack = false;
					FullyCancelInput = true;
					EmptyInput = true;
					this.tutorialbox.CheckForTapToSkipText(this.MultiTouchTapArray, true, this.localplayer);
				}
				else if (Game1.tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack) {
					FullyCancelInput = false;
					EmptyInput = false;
					// The step ends as soon as the round reaches the attack set-up state. Input
					// stays live so the player can get there.
					if (Game1.gameroundstate == GameRoundState.PlayerAttackSetUp) {
						this.DeactivateTutorial();
					}

					this.tutorialbox.CheckForTapToSkipText(this.MultiTouchTapArray, true, this.localplayer);
				}
				else if (Game1.tutorialmode == ActiveTutorialMode.PoisonDice01
					|| Game1.tutorialmode == ActiveTutorialMode.PoisonDice02
					|| Game1.tutorialmode == ActiveTutorialMode.PoisonDice03
					|| Game1.tutorialmode == ActiveTutorialMode.PoisonDice04
					|| Game1.tutorialmode == ActiveTutorialMode.HealthDice_TakeDamage) {
					EmptyInput = true;
					this.tutorialbox.CheckForTapToSkipText(this.MultiTouchTapArray, true, this.localplayer);
					// A tap after the text has finished closes the step here. FullyCancelInput is
					// then cleared so the general close check below does not call
					// DeactivateTutorial a second time for the same tap.
					if (this.MultiTouchTapArray[0].X > 0) {
						if (this.tutorialbox.paragraph.ParagraphIsComplete) {
							DeactivateTutorial();
							FullyCancelInput = false;
						}
					}
				}
				else if (Game1.tutorialmode == ActiveTutorialMode.healthForcePlayerToAttack) {
					FullyCancelInput = false;
					EmptyInput = false;
					// This step ends once the round leaves the dice-rolling state. Input is left
					// live so the player can act.
					if (Game1.gameroundstate != GameRoundState.PlayerDiceRolling) {
						this.DeactivateTutorial();
					}
				}

				if (FullyCancelInput) {
					if (this.tutorialbox != null) {
						// A step closes on any tap with a positive X, but only after the text is
						// complete and the timer has gone below -0.05. This stops the tap that
						// opened a step from closing it at once.
						if (this.TutorialTimer < -0.05) {
							if (this.tutorialbox.paragraph.ParagraphIsComplete) {
								for (int i = 0; i < this.MultiTouchTapArray.Length; i++) {
									if (this.MultiTouchTapArray[i].X > 0) {
										this.DeactivateTutorial();
										break;
									}
								}
							}
						}
					}
				}


				if (EmptyInput) {
					this.EmptyInput_EachFrame();
				}
			}
		}
		/// <summary>
		/// Ends the current step. ShouldDisableTaps starts true, which sets the mode to None at the
		/// end. The capture and poison deactivators, and the branches that chain into a next step,
		/// clear it so the mode they set survives.
		/// </summary>
		void DeactivateTutorial() {
			bool ShouldDisableTaps = true;
			// The metrics call comes first, before any branch here changes tutorialmode.
			PixelDice.Metrics.tutorialstep.SetTutorial(localplayer);
			DeactivateMonsterCaptureTutorial(ref ShouldDisableTaps);
			DeactivatePoisonTutorial(ref ShouldDisableTaps);
			if (Game1.tutorialmode == ActiveTutorialMode.None) {
				Hero.DrawHudBarForHero = false;
				Monster.DrawHealthBarsForMonsters = false;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies) {
				Hero.DrawHudBarForHero = true;
				this.DiceHudTargetOffset = Vector2.Zero;
				Monster.DrawHealthBarsForMonsters = true;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.StopTheDice) {
				// Steps that chain set the next mode and call SetUpTutorial, which resets the box
				// and arrows. They then increase tutorialIndex.
				Game1.tutorialmode = ActiveTutorialMode.SelectTheEnemy;
				this.SetUpTutorial();
				this.tutorialIndex++;
				ShouldDisableTaps = false;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.SelectTheEnemy) {
				Game1.tutorialmode = ActiveTutorialMode.PerformTheFirstAttack;
				this.SetUpTutorial();
				this.tutorialIndex++;
				ShouldDisableTaps = false;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PerformTheFirstAttack) {
				Game1.tutorialmode = ActiveTutorialMode.None;
				Hero.DrawHudBarForHero = true;
				// Finishing the first attack shows the hero's health bar and every monster's
				// health bar at once.
				this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.characterhealthbar.SetAlpha(false, 1, 0.0f, 1.0f);
				Monster.DrawHealthBarsForMonsters = true;
				for (int i = 0; i < this.monsters.Length; i++) {
					this.monsters[i].battledata.characterhealthbar.SetAlpha(false, 1, 0.0f, 1.0f);
				}

			}
			else if (Game1.tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer) {
				ShouldDisableTaps = false;
				Game1.AllowEnemiesToAttack = true;
				// ShouldDisableTaps is cleared here, so the mode that follows is whatever
				// CheckTutorial(3) leaves behind.
				this.CheckTutorial(3);
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice) {
				this.tutorialIndex++;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.EnemyRollsAOneHold) {
				this.deathskull.scale = 165;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PlayerRollsDouble) {
				AllowAttackButton = true;
				AllowEnemySelection = false;
				ShouldDisableTaps = false;
				// This is a chain of steps: PlayerRollsDouble leads to EarnHealth, which leads to
				// PlayerCommitsToRollDoubleAttack. The step after that ends with dice taps turned
				// back on.
				Game1.tutorialmode = ActiveTutorialMode.EarnHealth;
				this.SetUpTutorial();
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.EarnHealth) {
				Game1.AllowDiceTaps = true;
				Game1.AllowEnemySelection = true;
				ShouldDisableTaps = false;
				Game1.tutorialmode = ActiveTutorialMode.PlayerCommitsToRollDoubleAttack;
				this.SetUpTutorial();
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack) {
				Game1.AllowDiceTaps = true;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice) {
				Game1.AllowDiceTaps = false;
				Game1.tutorialmode = ActiveTutorialMode.healthForcePlayerToAttack;
				this.SetUpTutorial();
				ShouldDisableTaps = false;
			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_HealthGet) {
				Game1.AllowDiceTaps = false;
				Game1.tutorialmode = ActiveTutorialMode.HealthDice_SafeDice;
				this.SetUpTutorial();
				ShouldDisableTaps = false;

			}
			else if (Game1.tutorialmode == ActiveTutorialMode.HealthDice_SafeDice) {
				// This is the last health step. Enemy attacks and dice taps come back, and the
				// mode goes to None.
				Game1.AllowEnemiesToAttack = true;
				Game1.AllowDiceTaps = true;
			}
			
			if (ShouldDisableTaps) {
				Game1.tutorialmode = ActiveTutorialMode.None;
			}
		}

		/// <summary>
		/// Draws the box and arrows for the active step, except in the CaptureDiceGameDemo01 mode.
		/// Arrows normally wait until the text is complete. ForeDrawArrow draws them even before
		/// that.
		/// </summary>
		public void DrawTutorial(bool ForeDrawArrow) {
			if (Game1.tutorialmode != ActiveTutorialMode.None && Game1.tutorialmode != ActiveTutorialMode.CaptureDiceGameDemo01) {
				bool AllowDrawArrow = false;
				if (this.tutorialbox != null) {
					if (DrawTutorialBox) {
						this.tutorialbox.DrawTutorialBox(Game1.GameFont, AssetContainer.pointspritebatchtoplayer, this.HUDSheet);
					}
				}
				if (this.DrawTutorialArrow) {
					if (this.DrawTutorialArrow) {
						if (this.tutorialbox.paragraph.ParagraphIsComplete) {
							AllowDrawArrow = true;
						}
					}
				}
			
				if (AllowDrawArrow || ForeDrawArrow) {
					foreach (TutorialArrow tutorialarrow in this.tutorialarrows) {
						tutorialarrow.DrawTutorialArrow(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);
					}
				}
			}

		}
		/// <summary>
		/// Starts menu tutorials while the player is on a menu other than the title, options or
		/// quit screens. MenuTutorialCounter works as a latch: each starter needs it at 0 and then
		/// increases it, so at most one tutorial starts per visit. The counter is also raised on a
		/// first visit with no levels played, which blocks every starter.
		/// </summary>
		public void CheckMenuTutorial() {
			if (Game1.menustate != MenuState.TitleScreen && Game1.menustate != MenuState.Options && Game1.menustate != MenuState.PlayerQuitGame
				&& !ForcedStateCameFromResultsShortCut) {
				bool NOTLOWER;

				if (Player.LevelsPlayed == 0) {
					if (Game1.gamestate == GameState.MenuSetUp && this.MenuTutorialCounter == 0) {
						if (this.framedbuttons != null) {
							// On the very first menu set-up, all framed buttons are disabled and
							// made fully transparent, text included.
							foreach (FramedButton newbutton in this.framedbuttons) {
								newbutton.SetDisabled();
								newbutton.SetAlpha(false, 0, 0.0f, 0.0f);
								newbutton.ButtonText.SetAlpha(false, 0, 0.0f, 0.0f);
							}
						}
						this.MenuTutorialCounter++;

					}
				}




				// The town-reveal check and the assign-monster check are exclusive, because of the
				// else-if. The later checks run on their own, but the counter still limits them.
				if (TutorialArrayConverter.isAboutToStartTownRevealTutorial(this) && !WorldMap.ViewingMapNotQuests && Game1.tutorialmode == ActiveTutorialMode.None && MenuTutorialCounter == 0 && Game1.forcemenustatetoThis == CustomizationMode.None) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null) {
							Game1.tutorialmode = ActiveTutorialMode.Menu_TownRevealGoBackToMap;
							this.SetUpMenuTutorial();
							this.MenuTutorialCounter++;
						}
					}

				}
				else if (TutorialArrayConverter.IsAboutToShowAssignMonsterTutorialInMenu()) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null) {
							if (Game1.tutorialmode != ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen) {
								bool HasAssignedMonster = false;
								// An index above -1 in any party slot counts as an assigned
								// monster. The assign tutorial starts only when every slot is -1
								// or below.
								for (int i = 0; i < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++) {
									if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1) {
										HasAssignedMonster = true;
									}
								}
								if (!HasAssignedMonster) {
									Game1.tutorialmode = ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap;
									this.MenuTutorialCounter++;
									this.SetUpMenuTutorial();
								}

								if (Game1.ForcedStateCameFromResultsShortCut) {
									this.menustatusbar.LerpStatusBarOffScreen(true);
								}
							}
						}
					}
				}

				if (TutorialArrayConverter.IsAboutToStartEcoTutorialInMenu()) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null && Game1.forcemenustatetoThis == CustomizationMode.None) {
							Game1.tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap;
							this.SetUpMenuTutorial();
							this.MenuTutorialCounter++;
						}
					}
				}
				if (TutorialArrayConverter.IsAboutToStartDiceBuilderMenuTutorial()) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null) {
							if (Game1.CutSceneWasJustActive) {
								Game1.WillZoonOutToMapAfterThisTutorialIsComplete = true;
							}
							Game1.tutorialmode = ActiveTutorialMode.MenuBuildDice01;
							this.MenuTutorialCounter++;
							this.SetUpMenuTutorial();
						}
					}
				}
				// This pending flag is handled without checking the counter or the game state. It
				// is cleared before the mode is set, so it fires only once.
				if (Game1.WaitingForBuildScreenToExitToActivateAssignDiceTutorial) {
					Game1.WaitingForBuildScreenToExitToActivateAssignDiceTutorial = false;
					Game1.tutorialmode = ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce;
					this.SetUpMenuTutorial();
				}
				if (TutorialArrayConverter.IsAboutToStartCaptureDiceMenuTutorial()) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null && !WorldMap.ViewingMapNotQuests) {
							Game1.tutorialmode = ActiveTutorialMode.Menu_CaptureDice01_TapHero;
							this.MenuTutorialCounter++;

							this.SetUpMenuTutorial();
						}
					}

				}

				if (TutorialArrayConverter.isAboutToStartDiceSmashingMenuTutorial()) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null) {
							Game1.tutorialmode = ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory;
							this.MenuTutorialCounter++;
							this.SetUpMenuTutorial();
						}
					}

				}
				// NOTLOWER only carries the result of the items-tutorial check into the block
				// below.
				NOTLOWER = false;
				if (TutorialArrayConverter.IsAboutToStartMenuItemsTutorial() ) {
					NOTLOWER = true;
				}

				if (NOTLOWER ) {
					if (Game1.gamestate == GameState.MenuSetUp || Game1.gamestate == GameState.Menu) {
						if (this.MenuTutorialCounter == 0 && this.submenubuttons != null) {
							Game1.tutorialmode = ActiveTutorialMode.Menu_Items01_TapANyCharacter;
							this.MenuTutorialCounter++;
							this.SetUpMenuTutorial();
						}
					}
				}
			}
		}

		/// <summary>
		/// Menu counterpart of SetUpTutorial. After the reset, it calls every menu tutorial set-up
		/// in a fixed order against the current tutorialmode.
		/// </summary>
		void SetUpMenuTutorial() {
			this.ResetTutorialVariables();
			this.SetUpMapRevealTutorial();
			this.SetUpMonsterAssignTutorialViaTownView();
			this.SetUpEcoHouseRevealTutorial();
			this.SetUpDiceBuildingTutorial();
			this.SetUpCaptureDiceTutorial();
			this.SetUpDiceSmasherTutorial();
			this.SetUpAssignItemsTutorial();
		}

		/// <summary>
		/// Reverses DisableAllTheShitOnTheMenu with a few differences. Only the first three submenu
		/// buttons are enabled again, and the character-select icons are unlocked from index 1 up,
		/// leaving index 0 as it was.
		/// </summary>
		public void ReenableAllThsSHitOnTheMenu(Player localplayer) {
			EnableAndDisableFeratures();

			if (this.submenubuttons != null) {
				int count = 0;
				foreach (FramedButton frame in this.submenubuttons) {
					if (count < 3) {
						frame.SetEnabled();
					}
					count++;
				}
			}
			if (this.framedbuttons != null) {
				foreach (FramedButton newbutton in this.framedbuttons) {
					newbutton.SetEnabled();
				}
			}
			Feature_MenuStatusBarFullyDisabled = false;
			this.ScreenFadeForceDrawAlphaForMenuTutorials = 0;
			for (int i = 1; i < this.character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++) {
				this.character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
			}

			if (WorldMap.BackToMapButton != null) {
				WorldMap.BackToMapButton.SetEnabled();
			}
			ScreenFadeForceDrawAlphaForMenuTutorials = 0;
			feature_SolleviaButtonDisabled = false;
		}


		/// <summary>
		/// Locks the menu for a tutorial. Every submenu button, framed button and the back-to-map
		/// button is disabled, and the status bar is marked disabled. The forced screen fade ends
		/// at 0.3, because the later assignment replaces the earlier 0.
		/// </summary>
		public void DisableAllTheShitOnTheMenu() {
			if (this.submenubuttons != null) {
				foreach (FramedButton frame in this.submenubuttons) {
					frame.SetDisabled();
				}
			}
			if (this.framedbuttons != null) {
				foreach (FramedButton newbutton in this.framedbuttons) {
					newbutton.SetDisabled();
				}
			}
			Feature_MenuStatusBarFullyDisabled = true;

			ScreenFadeForceDrawAlphaForMenuTutorials = 0f;
			CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

			if (WorldMap.BackToMapButton != null) {
				WorldMap.BackToMapButton.SetDisabled();
			}
			ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
			Game1.feature_SolleviaButtonDisabled = true;
		}

		/// <summary>
		/// Clears the shared tutorial state before a step is built. New box and arrow objects
		/// replace the old ones, so references to them taken earlier no longer affect what is
		/// drawn. A timer of 0 lets the box start updating at once unless the set-up sets a delay.
		/// </summary>
		public void ResetTutorialVariables() {
			DrawFingerSwipe = false;
			DrawTutorialBox = true;
			this.DrawTutorialCharacter = false;
			this.TutorialTimer = 0;
			this.DrawTutorialArrow = false;
			tutorialarrows = new List<TutorialArrow>();
			this.tutorialbox = new TutorialBox();
			this.ScreenFadeForceDrawAlphaForMenuTutorials = 0f;
		}

		/// <summary>
		/// Arrows only animate once the paragraph has finished. The box itself, which carries the
		/// paragraph, only advances once TutorialTimer is at or below 0. A step that sets the timer
		/// to 0.2 therefore shows its text after that delay.
		/// </summary>
		public void UpdateTutorialArrow_andParagraph() {
			if (this.DrawTutorialArrow) {
				if (this.tutorialbox.paragraph.ParagraphIsComplete) {
					foreach (TutorialArrow tutarrow in this.tutorialarrows) {
						tutarrow.UpdateTutorialArrow(this.DeltaTime);
					}
				}
			}
			if (this.TutorialTimer <= 0) {
				if (this.tutorialbox != null) {
					this.tutorialbox.UpdateTutorialBox(this.DeltaTime);
				}
			}
		}
	}
}
