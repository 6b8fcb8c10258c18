/*
 * Runs full-screen overlays chosen by the static gameloopOverLayMode: the monster capture game and
 * the stolen trophy dice sequence. UpdateGameOverlay steps the active overlay, returns true on the
 * frame it finishes, resets the mode to None and calls EmptyInput_EachFrame on every frame an
 * overlay is active. For capture, the SetUp mode either completes at once when a living monster
 * has zero capture dice, or builds a MonsterCaptureGame and switches to CaptureMonsterGame.
 * Completion records metrics and, in PVP, may grant a critical and grow one party pet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	public class GameOverlayController
	{
		public bool UpdateGameOverlay(Vector2[] MultiTouchTapArray, Game1 Game1Instance, float DeltaTime, SmartObject[] monsters, Hero hero, Player localplayer, ref ContentManager MusicMngr)
		{
			bool result = false;
			bool emptyInputAfterUpdate = true;
			if (GameOverlayController.gameloopOverLayMode != GameLoopOverLayMode.None)
			{
				if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGameSetUp || GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame)
				{
					// Cleared on every frame of the capture overlay and set again only in the
					// zero-dice skip below.
					this.MonsterWasCapturedInMiniGame_orMiniGameWasSkippedDueToNoDefenceDice = false;
					this.ScreenTimer += DeltaTime;
					bool captureGameComplete = false;
					int capturedMonsterIndex = 0;
					if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGameSetUp)
					{
						this.SkipGameDueToZeroCapDice = false;
						// capturedMonsterIndex ends on the last monster still alive; that monster is the one
						// recorded in metrics and used for growth.
						for (int i = 0; i < monsters.Length; i++)
						{
							if (!monsters[i].Dead)
							{
								capturedMonsterIndex = i;
								if (monsters[i].battledata.CaptureDice == 0)
								{
									this.SkipGameDueToZeroCapDice = true;
									this.MonsterWasCapturedInMiniGame_orMiniGameWasSkippedDueToNoDefenceDice = true;
								}
							}
						}
						// When skipped, the game is not built and completion is handled in this
						// same frame.
						if (this.SkipGameDueToZeroCapDice)
						{
							captureGameComplete = true;
						}
						else
						{
							this.ScreenTimer = 0f;
							this.monstercapturegame = new MonsterCaptureGame();
							this.monstercapturegame.SetUpMonsterCaptuerGame(hero, monsters, localplayer, ref MusicMngr);
							// The new game's first update still runs in this frame, because
							// captureGameComplete is false.
							GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.CaptureMonsterGame;
						}
					}
					if (!captureGameComplete)
					{
						// Completion comes back through the out parameter.
						this.monstercapturegame.UpdateMonsterCaptureGame(DeltaTime, MultiTouchTapArray, localplayer, out captureGameComplete, ref MusicMngr);
					}
					if (captureGameComplete)
					{
						// When no capture game has been built on this controller, SetDiceCount
						// fills DiceCountForMetrics from the hero and party before it is reported;
						// otherwise the count already stored there is sent.
						if (this.monstercapturegame == null)
						{
							CaptureDiceManager.SetDiceCount(hero);
							Metrics.capture_monster.SetCapture_Monster(localplayer, monsters[capturedMonsterIndex], !CaptureDiceManager.PlayerLostCaptureGameGame, CaptureDiceManager.DiceCountForMetrics, this.SkipGameDueToZeroCapDice);
						}
						else
						{
							Metrics.capture_monster.SetCapture_Monster(localplayer, monsters[capturedMonsterIndex], !CaptureDiceManager.PlayerLostCaptureGameGame, CaptureDiceManager.DiceCountForMetrics, this.SkipGameDueToZeroCapDice);
						}
						result = true;
						GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.None;
						// A critical is granted only while earned plus pending stays below
						// CriticalTarget. Example: with a target of 3, 1 earned and 1 pending
						// gives 2 < 3, so pending becomes 2.
						if (Game1.PVP_Active && PVP_Criticals.PVP_Critical_Manager.CritcalsEarned + PVP_Criticals.PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown < PVP_Criticals.PVP_Critical_Manager.CriticalTarget)
						{
							PVP_Criticals.PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown++;
							PVP_Criticals.PVP_Critical_Manager.MonsterCaptuedForCritical = true;
						}
						if (Game1.PVP_Active)
						{
							bool petGrown = false;
							for (int j = 0; j < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
							{
								// Only the first party pet taking its turn whose growth succeeds
								// is grown; petGrown stops any later ones.
								if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow && !petGrown)
								{
									petGrown = GameBalancing_MonsterGrowth.GrowMonster(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster, monsters[capturedMonsterIndex]);
								}
							}
						}
						ScreenFade.ForceColorToBlack = true;
					}
				}
				// The SetUp and running trophy modes are updated the same way here, but only
				// TrophyDiceStolen is drawn.
				if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.TrophyDiceStolenSetUp || GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.TrophyDiceStolen)
				{
					this.ScreenTimer += DeltaTime;
					if (this.TrophyDiceStolenManager.UpdateStolenTrophyDice(DeltaTime, monsters, Game1Instance))
					{
						GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.None;
						result = true;
					}
					// After one unit of overlay time, a tap asks the trophy sequence to lerp off;
					// it reports its own completion through UpdateStolenTrophyDice.
					if (this.ScreenTimer > 1f && MultiTouchTapArray[0].X > 0f)
					{
						this.TrophyDiceStolenManager.LerpOff();
					}
				}
				if (emptyInputAfterUpdate)
				{
					Game1Instance.EmptyInput_EachFrame();
				}
			}
			return result;
		}

		public void DrawGameOverlay(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch BlendBatch, SpriteBatch PointSpriteBatchTopLayer, Game1 Game1Instance)
		{
			if (GameOverlayController.gameloopOverLayMode != GameLoopOverLayMode.None)
			{
				// Only the running capture mode draws; the SetUp frame draws nothing.
				if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame)
				{
					this.monstercapturegame.DrawMonsterCaptureGame(BlendBatch, SpriteSheet, PointSpriteBatchTopLayer, GameFont, Game1Instance);
				}
				if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.TrophyDiceStolen)
				{
					this.TrophyDiceStolenManager.DrawStolenTrophyDice(pointspritebatch, GameFont, SpriteSheet);
				}
			}
		}

		/// <summary>
		/// Static and shared; None turns off both update and draw.
		/// </summary>
		internal static GameLoopOverLayMode gameloopOverLayMode = GameLoopOverLayMode.None;

		private float ScreenTimer;

		public MonsterCaptureGame monstercapturegame;

		private StolenDiceController TrophyDiceStolenManager;

		/// <summary>
		/// Set only when the mini-game is skipped because a living monster has zero capture dice.
		/// </summary>
		public bool MonsterWasCapturedInMiniGame_orMiniGameWasSkippedDueToNoDefenceDice = false;

		private bool SkipGameDueToZeroCapDice;
	}
}
