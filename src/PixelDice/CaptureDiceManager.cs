/*
 * Runs the dice capture mini-game: it builds a grid of capture dice, lets the player stop or
 * reroll them with a button, and checks the stopped dice against a shared health bar total until
 * that total reaches zero or no die is left alive. SetUpCaptureManager starts a round,
 * UpdateCaptureManager runs each frame and returns true once the grid has slid off screen, and
 * DrawCaptureManager renders the current state. One Timer and the ActiveFadeOut array are reused
 * by the opponent intro, the stopping phase and the stopped phase to step through the dice one at
 * a time.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
	public class CaptureDiceManager
	{
		/// <summary>
		/// Resets every phase flag and builds captureDice through the grid manager.
		/// EntireGridLerper has to be constructed before LerpEntireGridOnToSCreen is called,
		/// because that call uses it straight away.
		/// </summary>
		public void SetUpCaptureManager(SmartObject Character, Player localplayer, int DiceCount, ref ContentManager MusicMngr)
		{
			CaptureDiceManager.DiceCountForMetrics = DiceCount;
			MusicManager.playsong(SongTitle.CaptureDice, ref MusicMngr, true);
			Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Meteor_Boulder);
			CaptureDiceManager.PlayerLostCaptureGameGame = false;
			this.lerpforlevelfailed = new LerpHandler_Float();
			// Start and end are both the negative screen height, so the end-of-game text stays
			// parked above the screen until SetDiceForComplete moves it.
			this.lerpforlevelfailed.SetLerp(true, -Game1.ReferenceScreenRes.Y, -Game1.ReferenceScreenRes.Y, 1f);
			this.GameComplete = false;
			this.LerpingDiceOff = false;
			this.DiceHaveStopped = false;
			this.DiceAreStopping = false;
			this.AllFadesComplete = false;
			this.CreatingOpponentDiceIntro = false;
			// Fills gridconstruct and captureDice by reference; the array length fixes how many
			// steps every later phase walks through.
			CaptureDice_GridManager.SetUpGridForCaptureDice(DiceCount, ref this.gridconstruct, ref this.captureDice);
			this.EntireGridLerper = new LerpHandler_Float();
			this.LiveDiceLerper = new LerpHandler_Float();
			this.GridBG = new GameObject();
			this.GridBG.DrawOrigin = new Vector2(0.5f, 0.5f);
			this.TopLeftOffset = new Vector2(Game1.ReferenceScreenRes.X * 0.275f, 192f);
			this.LerpEntireGridOnToSCreen();
			this.capturebutton = new MonsterCapture_ButtonManager();
			this.capturebutton.SetUpCaptureGameButton(localplayer, true);
		}

		/// <summary>
		/// Sums the hero's CaptureDice with that of each pet assigned to the party, where a slot
		/// index of -1 means an empty slot. Example: hero 3 and slots {0, -1} with pet 0 holding 2
		/// gives 5.
		/// </summary>
		internal static void SetDiceCount(Hero _hero)
		{
			CaptureDiceManager.DiceCountForMetrics = _hero.battledata.CaptureDice;
			for (int i = 0; i < _hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				if (_hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
				{
					CaptureDiceManager.DiceCountForMetrics += _hero.PetMonsters[_hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CaptureDice;
				}
			}
		}

		/// <summary>
		/// Switches to the opponent intro, in which dice fade in one by one. Timer starts at 1, so
		/// the first die appears once a full unit of DeltaTime has passed, and rolling is cleared
		/// on every die.
		/// </summary>
		public void SetForEnemyIntroDuction()
		{
			this.CreatingOpponentDiceIntro = true;
			this.OpponentIntroText = new GameObject();
			this.ActiveFadeOut = new bool[this.captureDice.Length];
			this.Timer = 1f;
			this.OpponentIntroText.SetAlpha(false, 0f, 0f, 0f);
			this.OpponentIntroText.SetAlpha(true, 1f, 0f, 1f);
			for (int i = 0; i < this.captureDice.Length; i++)
			{
				this.captureDice[i].dice.rolling = false;
			}
		}

		public void LerpEntireGridOnToSCreen()
		{
			this.EntireGridLerper.SetLerp(true, 0f, Game1.ReferenceScreenRes.Y, 2f);
		}

		/// <summary>
		/// Also starts moving the end-of-game text, and sets LerpingOffScreen, which
		/// UpdateCaptureManager uses to report the end of the round once EntireGridLerper reaches
		/// its target.
		/// </summary>
		public void LerpEntireGrideOffScreen()
		{
			this.EntireGridLerper.SetLerp(false, Game1.ReferenceScreenRes.Y, 0f, 2f);
			this.lerpforlevelfailed.SetLerp(false, -Game1.ReferenceScreenRes.Y, 0f, 2.5f);
			this.LerpingOffScreen = true;
		}

		/// <summary>
		/// Lerpers and dice update on every frame. While the game runs, input, the intro, the
		/// stopping or stopped phase and the reroll slide are handled in that order; after
		/// completion the method waits for a tap. It returns true only once the grid has finished
		/// lerping off screen, and in the capture demo tutorial only when the tutorial allows it.
		/// </summary>
		public bool UpdateCaptureManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, CaptureDiceHealthBars capturehealthbars, ref ContentManager MusicMngr)
		{
			bool result = false;
			this.EntireGridLerper.UpdateLerpHandler(DeltaTime);
			this.lerpforlevelfailed.UpdateLerpHandler(DeltaTime);
			for (int i = 0; i < this.captureDice.Length; i++)
			{
				this.captureDice[i].UpdateCaptureDice(DeltaTime);
			}
			if (!this.GameComplete)
			{
				// Because of the short-circuit, the button is not even polled during the intro or
				// while the story scene blocks it.
				if (!this.CreatingOpponentDiceIntro && !StorySceneManager.BlockCaptureDiceRollButton && this.capturebutton.UpdateCaptureGameButton(MultiTouchTapArray, DeltaTime))
				{
					if (this.capturebutton.ButtonMode_Stop_dice)
					{
						this.StopDice();
					}
					else
					{
						this.CycleDice();
					}
					// Each press sends the current button away; a new one is created when the dice
					// are rerolled or come to rest with a die still alive.
					this.capturebutton.LerpOffScreen();
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
				}
				if (this.CreatingOpponentDiceIntro)
				{
					this.UpdateOpponentDiceCreationIntro(DeltaTime, MultiTouchTapArray, capturehealthbars);
				}
				// Stopping and stopped never both run in one frame: UpdateStoppingDice ends by
				// clearing DiceAreStopping and setting DiceHaveStopped, so the checks begin on the
				// next frame.
				if (this.DiceAreStopping)
				{
					this.UpdateStoppingDice(DeltaTime);
				}
				else if (this.DiceHaveStopped)
				{
					this.UpdateStoppedDice(DeltaTime, localplayer, capturehealthbars);
				}
				// The reroll slide has two legs. The first lerp ends at a non-zero offset,
				// reaching it starts a second lerp to 0, and reaching 0 rerolls every die and
				// brings back a new button.
				if (this.LerpingDiceOff)
				{
					this.LiveDiceLerper.UpdateLerpHandler(DeltaTime);
					if (this.LiveDiceLerper.Value == this.LiveDiceLerper.TargetValue)
					{
						if (this.LiveDiceLerper.Value != 0f)
						{
							this.LiveDiceLerper.SetLerp(false, 0f, 0f, 2.5f);
						}
						else
						{
							this.SetNewDiceRolling();
							this.capturebutton = new MonsterCapture_ButtonManager();
							this.capturebutton.SetUpCaptureGameButton(localplayer, true);
							this.LerpingDiceOff = false;
						}
					}
				}
			}
			else
			{
				// Timer was set to 0 on completion, so a tap only counts once it has dropped below
				// -1. MultiTouchTapArray[0].X > 0 is the tap test, and LerpingOffScreen keeps
				// later taps from restarting the slide.
				this.Timer -= DeltaTime;
				if (this.Timer < -1f && MultiTouchTapArray[0].X > 0f && !this.LerpingOffScreen)
				{
					this.LerpEntireGrideOffScreen();
					CaptureDiceHealthBars.ForceLerpOffScreen = true;
				}
			}
			if (this.LerpingOffScreen && this.EntireGridLerper.Value == this.EntireGridLerper.TargetValue)
			{
				// In the capture demo tutorial outside the intro, the finished slide only sets a
				// tutorial flag. True is returned once the tutorial reports completion, and both
				// tutorial flags are cleared for the next run.
				if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01 && !this.CreatingOpponentDiceIntro)
				{
					StorySceneManager.TutorialCaptureGame_VsIsOffScreen = true;
					if (StorySceneManager.TutorialCaptureGame_IsComplete)
					{
						result = true;
						StorySceneManager.TutorialCaptureGame_IsComplete = false;
						StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
					}
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds 1/n to Timer for n dice and then caps it at 0.1. Example: with 4 dice, -0.02
		/// becomes 0.23 and is capped to 0.1; with 20 dice, -0.01 becomes 0.04.
		/// </summary>
		private void SetTimer()
		{
			this.Timer += 1f / this.ActiveFadeOut.Length;
			this.Timer = Math.Min(0.1f, this.Timer);
		}

		private void SetNewDiceRolling()
		{
			for (int i = 0; i < this.captureDice.Length; i++)
			{
				this.captureDice[i].SetNewDiceForReRoll();
			}
		}

		/// <summary>
		/// Stops the rolling dice one per step, in array order. A die that is already still is
		/// marked and passed over in the same scan, so only rolling dice take up a step.
		/// </summary>
		private void UpdateStoppingDice(float DeltaTime)
		{
			this.Timer -= DeltaTime;
			this.SoundEffectCoolDown -= DeltaTime;
			if (this.Timer < 0f)
			{
				// The while loop catches up after a long frame. Example with 10 dice: at Timer
				// -0.3 one die stops and Timer rises to -0.2, then two more stop before it reaches
				// 0, so three dice stop in that frame.
				while (this.Timer < 0f)
				{
					bool diceStopped = false;
					for (int i = 0; i < this.ActiveFadeOut.Length; i++)
					{
						if (!diceStopped && !this.ActiveFadeOut[i])
						{
							this.ActiveFadeOut[i] = true;
							if (this.captureDice[i].dice.rolling)
							{
								this.captureDice[i].dice.rolling = false;
								// A 6 always plays its own sound. Other results share one sound,
								// held back by the 0.2 cooldown so a burst of stops does not stack
								// it.
								if (this.captureDice[i].dice.RollResult == 6)
								{
									Game1.PlaySpecificSoundEffect(SoundEffectType.InGameDouble);
								}
								else if (this.SoundEffectCoolDown < 0f)
								{
									Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
									this.SoundEffectCoolDown = 0.2f;
								}
								diceStopped = true;
								this.SetTimer();
							}
						}
					}
					// No rolling die was left, so the phase switches to stopped and the markers
					// are cleared for UpdateStoppedDice to reuse. Setting Timer to 0 ends the
					// while loop.
					if (!diceStopped)
					{
						this.Timer = 0f;
						this.DiceHaveStopped = true;
						this.DiceAreStopping = false;
						for (int j = 0; j < this.ActiveFadeOut.Length; j++)
						{
							this.ActiveFadeOut[j] = false;
						}
					}
				}
			}
			// Every die gets this update on every frame of the stopping phase, whether or not it
			// stopped in this frame.
			for (int k = 0; k < this.captureDice.Length; k++)
			{
				this.captureDice[k].dice.UpdateCaptureDiceRollStopped(DeltaTime);
			}
		}

		/// <summary>
		/// Checks the stopped dice one step at a time through CheckDeath. The round ends as a win
		/// once the health bar target is at or below 0. When every die has been checked, the button
		/// returns if any die is alive; otherwise, with health left, the round ends as a loss.
		/// </summary>
		private void UpdateStoppedDice(float DeltaTime, Player localplayer, CaptureDiceHealthBars capturehealthbars)
		{
			this.Timer -= DeltaTime;
			bool diceDied = false;
			if (this.Timer < 0f)
			{
				while (this.Timer < 0f)
				{
					diceDied = false;
					for (int i = 0; i < this.ActiveFadeOut.Length; i++)
					{
						// A die whose CheckDeath returns false is marked and passed over in the
						// same scan; only a true result ends the scan and takes up a timer step.
						if (!diceDied && !this.ActiveFadeOut[i])
						{
							this.ActiveFadeOut[i] = true;
							diceDied = this.captureDice[i].CheckDeath(capturehealthbars);
							// This is tested after each die's CheckDeath, so a win is detected in
							// the same step as the check.
							if (CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw <= 0)
							{
								this.GameComplete = true;
								this.SetDiceForComplete();
								CaptureDiceManager.PlayerLostCaptureGameGame = false;
								this.Timer = 0f;
							}
						}
					}
					// No die returned true, so every die has now been marked. Timer 0 followed by
					// SetTimer leaves Timer positive, which ends the loop.
					if (!diceDied)
					{
						this.Timer = 0f;
					}
					this.SetTimer();
				}
				// Runs only after a scan that marked every remaining die and found none returning
				// true.
				if (!diceDied && !this.LerpingDiceOff)
				{
					bool anyDiceAlive = false;
					for (int j = 0; j < this.captureDice.Length; j++)
					{
						if (this.captureDice[j].DiceIsAlive)
						{
							anyDiceAlive = true;
						}
					}
					if (anyDiceAlive)
					{
						this.capturebutton = new MonsterCapture_ButtonManager();
						this.capturebutton.SetUpCaptureGameButton(localplayer, false);
						this.DiceHaveStopped = false;
						return;
					}
					// The > 0 test keeps a win already recorded in the loop from being turned into
					// a loss when no die is alive.
					if (CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw > 0)
					{
						this.GameComplete = true;
						CaptureDiceManager.PlayerLostCaptureGameGame = true;
						this.Timer = 0f;
						this.SetDiceForComplete();
					}
				}
			}
		}

		/// <summary>
		/// Puts every die into its game-over state and starts the lerp that brings in the
		/// end-of-game text.
		/// </summary>
		private void SetDiceForComplete()
		{
			for (int i = 0; i < this.captureDice.Length; i++)
			{
				this.captureDice[i].SetGameOver();
			}
			this.lerpforlevelfailed.SetLerp(true, 0f, -Game1.ReferenceScreenRes.Y, 2.5f);
		}

		/// <summary>
		/// Timer 0 makes the first die stop on the next update, and a fresh ActiveFadeOut array
		/// leaves every die unmarked.
		/// </summary>
		private void StopDice()
		{
			this.DiceAreStopping = true;
			this.Timer = 0f;
			this.ActiveFadeOut = new bool[this.captureDice.Length];
			this.AllFadesComplete = false;
		}

		/// <summary>
		/// Starts the first leg of the reroll slide, which UpdateCaptureManager finishes.
		/// </summary>
		private void CycleDice()
		{
			this.LiveDiceLerper.SetLerp(false, 600f, 0f, 2.5f);
			this.LerpingDiceOff = true;
		}

		/// <summary>
		/// Fades the dice in one per step and adds DefenceDice_ValuePerCaptureDice to the health
		/// bar total for each one, so the total grows by the dice count times that value. Once
		/// every die is shown, the grid slides off when Timer falls below -1.5 or on a tap.
		/// </summary>
		private void UpdateOpponentDiceCreationIntro(float DeltaTime, Vector2[] MultiTouchTapArray, CaptureDiceHealthBars capturehealthbars)
		{
			this.Timer -= DeltaTime;
			if (this.Timer < 0f && !this.AllFadesComplete)
			{
				while (this.Timer < 0f)
				{
					bool diceFadedIn = false;
					for (int i = 0; i < this.ActiveFadeOut.Length; i++)
					{
						if (!this.ActiveFadeOut[i] && !diceFadedIn)
						{
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
							diceFadedIn = true;
							this.ActiveFadeOut[i] = true;
							this.captureDice[i].dice.SetAlpha(false, 0.05f, 1f, 0f);
							CaptureDiceHealthBars.numberlerp.AddOrRemoveValue(GameBalanceStats.DefenceDice_ValuePerCaptureDice);
						}
					}
					// Every die has faded in; SetTimer then makes Timer positive, which ends the
					// loop, and the countdown toward -1.5 starts from that value.
					if (!diceFadedIn)
					{
						this.AllFadesComplete = true;
						this.Timer = 0f;
					}
					this.SetTimer();
				}
			}
			else if (this.Timer < -1.5f || MultiTouchTapArray[0].X > 0f)
			{
				// This branch runs once Timer is not negative or the fades are done, and a tap
				// does nothing until AllFadesComplete is set.
				if (this.AllFadesComplete)
				{
					this.LerpEntireGrideOffScreen();
				}
			}
			this.OpponentIntroText.UpdateColours(DeltaTime);
		}

		/// <summary>
		/// Grid, dice and intro texts all use EntireGridLerper's value as a vertical offset, so
		/// they slide together. The end-of-game text uses lerpforlevelfailed instead and moves on
		/// its own.
		/// </summary>
		public void DrawCaptureManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance)
		{
			Vector2 gridOffset = new Vector2(0f, this.EntireGridLerper.Value);
			float pixelScale = Game1.PixelScale;
			// With the centred origin, the dark blue square is 2 * PixelScale larger than the
			// black square drawn over it, which leaves a border PixelScale wide on each side. Both
			// squares are sized from 0.45 of the screen width.
			this.GridBG.Draw(pointspritebatch, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + gridOffset, new Vector2(Game1.ReferenceScreenRes.X * 0.45f + pixelScale * 2f, Game1.ReferenceScreenRes.X * 0.45f + pixelScale * 2f), 0f, true, Game1.WhitePixelRect, 0.6f, Color.DarkBlue);
			this.GridBG.Draw(pointspritebatch, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + gridOffset, new Vector2(Game1.ReferenceScreenRes.X * 0.45f, Game1.ReferenceScreenRes.X * 0.45f), 0f, true, Game1.WhitePixelRect, 0.6f, Color.Black);
			for (int i = 0; i < this.captureDice.Length; i++)
			{
				// LiveDiceLerper's value is passed as an extra offset; this is how the reroll
				// slide moves the dice without moving the grid.
				this.captureDice[i].DrawCaptireDice(pointspritebatch, SpriteSheet, this.TopLeftOffset + gridOffset, new Vector2(0f, this.LiveDiceLerper.Value), GameFont, Game1Instance);
			}
			if (this.CreatingOpponentDiceIntro)
			{
				// The intro texts share OpponentIntroText's alpha, and the button is drawn only
				// outside the intro.
				TextFunctions.DrawJustifiedText(Localization.GetText(1771), 8f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + gridOffset + new Vector2(0f, -60f), Color.Goldenrod, this.OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);
				TextFunctions.DrawJustifiedText(Localization.GetText(1772), 8f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + gridOffset + new Vector2(0f, 0f), Color.Goldenrod, this.OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);
				TextFunctions.DrawJustifiedText(Localization.GetText(1773) + GameBalanceStats.DefenceDice_ValuePerCaptureDice, 4f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + gridOffset + new Vector2(0f, 50f), Color.Goldenrod, this.OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);
				TextFunctions.DrawJustifiedText(Localization.GetText(1773) + GameBalanceStats.DefenceDice_ValuePerCaptureDice, 4f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f) + gridOffset + new Vector2(0f, 50f), Color.Goldenrod, this.OpponentIntroText.fAlpha, GameFont, pointspritebatch, true, true);
			}
			else
			{
				this.capturebutton.DrawCaptureGameButton(pointspritebatch, SpriteSheet, GameFont);
			}
			if (this.GameComplete)
			{
				// A health target at or below 0 shows one pair of messages, and
				// PlayerLostCaptureGameGame shows the other pair.
				if (CaptureDiceHealthBars.numberlerp.CurrentTargetValue_DoNotDraw <= 0)
				{
					TextFunctions.DrawJustifiedText(Localization.GetText(1774), 8f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + this.lerpforlevelfailed.Value) + new Vector2(0f, -60f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
					TextFunctions.DrawJustifiedText(Localization.GetText(1750), 8f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + this.lerpforlevelfailed.Value) + new Vector2(0f, 0f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
				}
				if (CaptureDiceManager.PlayerLostCaptureGameGame)
				{
					TextFunctions.DrawJustifiedText(Localization.GetText(1775), 8f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + this.lerpforlevelfailed.Value) + new Vector2(0f, -60f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
					TextFunctions.DrawJustifiedText(Localization.GetText(1776), 8f * Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + this.lerpforlevelfailed.Value) + new Vector2(0f, 0f), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
				}
			}
		}

		public CaptureDiceManager()
		{
		}

		private GridConstructor gridconstruct;

		private CaptureDice[] captureDice;

		/// <summary>
		/// Set at each round's setup and by SetDiceCount, and read by GameOverlayController when it
		/// records metrics.
		/// </summary>
		internal static int DiceCountForMetrics = 0;

		private LerpHandler_Float EntireGridLerper;

		private float SoundEffectCoolDown;

		private LerpHandler_Float LiveDiceLerper;

		/// <summary>
		/// Static, so it can still be read after the round; it is reset to false at setup and on a
		/// win.
		/// </summary>
		internal static bool PlayerLostCaptureGameGame = false;

		private GameObject GridBG;

		private bool CreatingOpponentDiceIntro;

		private Vector2 TopLeftOffset;

		private GameObject OpponentIntroText;

		public bool GameComplete;

		public bool LerpingOffScreen;

		private LerpHandler_Float lerpforlevelfailed;

		private MonsterCapture_ButtonManager capturebutton;

		private bool DiceAreStopping;

		private bool DiceHaveStopped;

		/// <summary>
		/// Shared countdown for the intro, stopping, stopped and completion phases; each phase sets
		/// it when it starts.
		/// </summary>
		private float Timer;

		/// <summary>
		/// One flag per die, marking which dice the current stepping pass has handled; its length
		/// has to match captureDice.
		/// </summary>
		private bool[] ActiveFadeOut;

		private bool AllFadesComplete;

		private bool LerpingDiceOff;
	}
}
