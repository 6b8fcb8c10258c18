/*
 * Drives the turn flow and the heads-up display of a turn-based dice battle, as one part of the
 * Game1 class. UpdateAI lets each attacking monster's AI controller either stop a rolling die,
 * bring on new dice, or pick a target, and then moves gameroundstate to AIAttackingSetUp. A group
 * of turn-tracking methods reads and writes the HasTakenTurn and IsTakingTurnNow flags on the
 * selected hero and on the pet monsters assigned to its party. UpdatePlayerRoundOverSetUp uses
 * those flags to choose the next round state. initializeHUD builds the HUD objects and a pool of
 * dice point displays, and UpdateHUD, UpdateLerps and DrawHud then slide them between their
 * offsets and OffScreenOffset and draw them.
 */
#region Using Statements
using AnalyticsWrapper;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.PVP_Criticals;
using System;
using System.Collections.Generic;

#endregion

namespace PixelDice
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game1 : Game
	{
		/// <summary>
		/// Revives either the selected hero or one of its pet monsters, chosen by the phoenix
		/// pop-up's HeroNotMonster flag, with MonsterOrHeroID used as the index into PetMonsters.
		/// In both cases it then adds one to the usage metric and takes one Phoenix Up item from
		/// the player's stored count.
		/// </summary>
		public void RevivePlayerOrMonster()
		{
			if (PheonixUpPopUpButton.HeroNotMonster)
			{
				localplayer.heroes[SelectedLocalPlayerID].revive();
			}
			else
			{
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.revive();
			}

			AttackPowerCalculator.metrics_PhoenixUpUsed++;
			Player.ShopItems_PhoenixUpItemsStored--;
		}

		/// <summary>
		/// Each attacking monster's controller overwrites the two out flags, so when several
		/// monsters are attacking, the last one's answers decide what happens below. AttackerID
		/// likewise ends as the index of the last attacking monster, and stays 0 if none is
		/// attacking.
		/// </summary>
		public void UpdateAI()
		{
			bool RegenDiceWithFewerDice = false;
			bool TargetTheRightPlayer = false;

			int AttackerID = 0;
			for (int i = 0; i < monsters.Length; i++)
			{
				if (monsters[i].Attacking)
				{
					AttackerID = i;
					monsters[i].monsterAIcontroller.UpdateAIController(DeltaTime, Rnd, out RegenDiceWithFewerDice, out TargetTheRightPlayer, localplayer.heroes[SelectedLocalPlayerID], CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].TemplateCharacterArrayIndexID);
				}
			}
			// In re-roll mode, exactly one of the still-rolling dice is flagged for the AI to
			// stop. If none is still rolling, a new set of dice is brought on instead.
			if (RegenDiceWithFewerDice)//if the game is in re roll mode
			{
				int numberofrollingdice = 0;
				//count how many diceare rolling
				for (int i = 0; i < Gamedice.Length; i++)
				{
					if (Gamedice[i].rolling)
					{
						numberofrollingdice++;
					}
				}



				if (numberofrollingdice > 0)//if there are more than 0 dice left rolling 
				{
					// Rnd.Next excludes its upper bound, so the pick lies in 0 to count-1 and
					// always names an existing rolling die.
					int TargetRoll = Rnd.Next(0, numberofrollingdice);//pick a random dice to stop from rolling
					//stop it
					for (int i = 0; i < Gamedice.Length; i++)
					{
						if (Gamedice[i].rolling)
						{
							// This counts down only over rolling dice. For example, with dice 1, 3
							// and 4 rolling and a pick of 1, die 1 takes it to 0, die 3 is
							// flagged, and die 4 takes it to -1 and is left alone.
							if (TargetRoll == 0)
							{
								Gamedice[i].ReadyToBeStoppedByAI = true;
							}
							TargetRoll--;
						}
					}
				}
				else
				{
					// With no die left rolling, fresh dice come on, and every attacking monster's
					// controller is told it has one more roll to make.
					BringOnNewDIce();


					for (int i = 0; i < monsters.Length; i++)
					{
						if (monsters[i].Attacking)
						{
							monsters[i].monsterAIcontroller.NumberOfDiceRollsToMake++;
						}
					}
				}
			}//otherwise if it doesn't have to regen the dice then it must show the AI showing who it wants to attack
			else if (TargetTheRightPlayer)
			{
				// A target is chosen only if that monster is still flagged as attacking. The
				// camera and the state change happen either way.
				if (monsters[AttackerID].Attacking)
				{
					monsters[AttackerID].monsterAIcontroller.SelectTargetEnemy(Rnd, localplayer.heroes[SelectedLocalPlayerID]);
				}
				// Frames the camera on the attacking monster and the hero-side character it has
				// chosen as its target.
				CameraControllerForGame.SetCameraForTwoSmartObjects(monsters[AttackerID], CameraControllerForGame.GetCharacterSelectedForAttackTarget(localplayer.heroes[SelectedLocalPlayerID]));//the monster the AI is using and the current hero in the player's party
				gameroundstate = GameRoundState.AIAttackingSetUp;
			}
		}

		/// <summary>
		/// Starts from the values 1 and 6, and only in PVP lets the object's own GetDiceValues
		/// overwrite them. It then builds the dice from the monster's own dice list and element,
		/// or, for any object that is not a Monster, from the PVP opponent hero's.
		/// </summary>
		void SetUpMonsterDice(SmartObject thismonster)
		{
			int maxvaltochoosefrom = 1;

			int minvaltochoosefrom = 6;

			if (PVP_Active)
			{
				thismonster.GetDiceValues(out maxvaltochoosefrom, out minvaltochoosefrom, Rnd, 0, this, thismonster.battledata.Dying);
			}


			if (thismonster is Monster)
			{
				SetUpNewDice(maxvaltochoosefrom, minvaltochoosefrom, thismonster.battledata.ActiveDiceList, thismonster.battledata.ElementType);
			}
			else
			{
				SetUpNewDice(maxvaltochoosefrom, minvaltochoosefrom, PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList, PVP_GameManager.PVPOpponentHero.battledata.ElementType);
			}
		}

		/// <summary>
		/// Makes one chest per count returned by the room check, and gives each chest its own
		/// index.
		/// </summary>
		public void SetUpLootScreen()
		{
			bool inbattleroom;
			bool isBossRoom;
			int chestcount = TreasureChest.GetIfRoomIsTreasureRoom_AndChestCount(localplayer, out inbattleroom, out isBossRoom);

			treasurechests = new TreasureChest[chestcount];

			for (int i = 0; i < treasurechests.Length; i++)
			{
				treasurechests[i] = new TreasureChest(i);
			}

			// The target X works out to 0.2 of the reference width, so a width of 1000 puts the
			// hero at 200.
			localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPosition(new Vector2(ReferenceScreenRes.X * 0.3f - ReferenceScreenRes.X * 0.1f, 0));
		}

		public void UpdateLootScreen()
		{
		}
		public void DrawLootSCreen()
		{
		}

		/// <summary>
		/// Tapping during the player's turn can speed up the death skull. Nothing below runs until
		/// its EventTimer passes 1.
		/// </summary>
		public void UpdatePlayerRoundOverSetUp()
		{
			if (PlayerTakingTurn)
			{
				deathskull.CheckForSpeedUp(MultiTouchTapArray);
			}

			if (deathskull.EventTimer > 1)
			{
				if (deathskull.EventState == 0)
				{
					// The first pass after the timer (EventState 0) sends both HUD panels toward
					// off screen and starts the turn banner transition. Later passes fall through
					// to the branches below.
					deathskull.EventState = 1;
					foreach (DicePoints newpoint in dicepoints)
					{

						if (newpoint.AttackFailed)
						{
							if (newpoint.bActive)
							{

							}
						}
					}
					DiceHudTargetOffset = OffScreenOffset;
					AttackHudTargetOffset = OffScreenOffset;

					if (gameroundstate == GameRoundState.AIRoundOverSetUp)
					{
						turnbanner.SetTurnBannerTransition(PlayerTakingTurn, true);
					}
					else
					{
						turnbanner.SetTurnBannerTransition(PlayerTakingTurn, true);
					}
				}
				else if (gameroundstate == GameRoundState.PlayerRoundOverFromRollingOne)
				{
					// After a rolled one, the method waits until no dice point is still active
					// with a failed attack. It then slides the dice HUD away and picks the next
					// state.
					bool alldicepointfinished = true;
					for (int LoopiPointCheck = 0; LoopiPointCheck < dicepoints.Count; LoopiPointCheck++)
					{
						if (dicepoints[LoopiPointCheck].AttackFailed && dicepoints[LoopiPointCheck].bActive)
						{
							alldicepointfinished = false;
						}
					}
					if (alldicepointfinished)
					{
						DiceHudTargetOffset = OffScreenOffset;
						// The slide only approaches its target, so the state changes once the
						// panel is within 30 units of it. For example, 29 units away is close
						// enough.
						if ((DiceHudOffset - OffScreenOffset).Length() < 30)
						{
							DeathSkull.ResetSpeedUp();
							// When the hero and every party monster are done, apart from one still
							// mid-turn, play passes to the AI turn. Otherwise it goes back to
							// PlayerTurnSetUp for the next unit of the party.
							if (HasThisHeroAndAllTheirMonstersAttacked_ExcludeCurrentlyAttacking(localplayer.heroes[SelectedLocalPlayerID]))
							{
								gameroundstate = GameRoundState.AITurnSetUp;
								RolledAOneSpeedUpActivated = false;
								Dice.BeginLerp(false);
							}
							else
							{
								gameroundstate = GameRoundState.PlayerTurnSetUp;
								RolledAOneSpeedUpActivated = false;
							}


							// In PVP the chest manager is given the state just chosen and may
							// replace it with the chest view.
							if (PVP_Active)
							{
								if (pvp_trphyChestManager.CheckForShowingChest(gameroundstate))
								{
									gameroundstate = GameRoundState.PVP_ChestViewSetUp;
								}
							}
						}
					}
				}
				else
				{
					// For the other round-over states, once the dice points are finished, the
					// re-roll lerp toward off screen is started, but only if it is not already
					// aimed there.
					bool alldicepointfinished = true;
					for (int LoopiPointCheck = 0; LoopiPointCheck < dicepoints.Count; LoopiPointCheck++)
					{
						if (dicepoints[LoopiPointCheck].AttackFailed && dicepoints[LoopiPointCheck].bActive)
						{
							alldicepointfinished = false;
						}
					}
					if (alldicepointfinished)
					{
						if (Dice.TargetReRollOffset != Dice.RollOffsetOffscreenTarget)
						{
							Dice.BeginLerp(true);
						}
						// This is an exact equality test, so the AI dice round starts only once
						// the lerp has landed exactly on its target.
						if (Dice.ReRollOffset == Dice.RollOffsetOffscreenTarget)
						{
							gameroundstate = GameRoundState.AIDiceRollingSetUp;
							turnbanner.SetTurnBannerTransition(PlayerTakingTurn, false);
							DeathSkull.ResetSpeedUp();
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears both turn flags on the hero and on its pet monsters so that everyone can act in
		/// the new round. The first loop checks MonsterID or the petmonster reference, while the
		/// later loop clears the same flags on each entry without that check.
		/// </summary>
		internal void resetPlayerOrOponentForRound(Hero TheHeroToReset)
		{
			TheHeroToReset.battledata.HasTakenTurn = false;
			TheHeroToReset.battledata.IsTakingTurnNow = false;
			for (int i = 0; i < TheHeroToReset.PetMonsters.Length; i++)
			{
				if (TheHeroToReset.PetMonsters[i].MonsterID > -1 || TheHeroToReset.PetMonsters[i].petmonster != null)
				{
					TheHeroToReset.PetMonsters[i].petmonster.battledata.HasTakenTurn = false;
					TheHeroToReset.PetMonsters[i].petmonster.battledata.IsTakingTurnNow = false;
				}
			}


			for (int i = 0; i < TheHeroToReset.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
			}

			for (int i = 0; i < TheHeroToReset.PetMonsters.Length; i++)
			{
				TheHeroToReset.PetMonsters[i].petmonster.battledata.HasTakenTurn = false;
				TheHeroToReset.PetMonsters[i].petmonster.battledata.IsTakingTurnNow = false;
			}
		}

		/// <summary>
		/// Returns false as soon as some unit still has to act: either the hero has neither taken
		/// nor started its turn, or a living assigned pet monster has neither taken nor started its
		/// turn. A unit that is mid-turn counts as used, and monsters with Health 0 or below never
		/// hold the result back.
		/// </summary>
		internal bool HasThisHeroAndAllTheirMonstersAttacked_ExcludeCurrentlyAttacking(Hero thisHero)
		{
			bool AllHaveBeenUsedAndNoMonstersAttacking = true;

			if (!thisHero.battledata.HasTakenTurn)
			{
				if (!thisHero.battledata.IsTakingTurnNow)
				{
					AllHaveBeenUsedAndNoMonstersAttacking = false;
				}
			}

			for (int j = 0; j < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
			{
				// A party slot holding -1 is empty, and any other value is an index into
				// PetMonsters.
				if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1)
				{
					if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn)
					{
						if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow
							&& thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.Health > 0)
						{
							AllHaveBeenUsedAndNoMonstersAttacking = false;
						}
					}
				}
			}

			return AllHaveBeenUsedAndNoMonstersAttacking;
		}

		/// <summary>
		/// A stricter version of the check above that ignores IsTakingTurnNow, so a unit that is
		/// mid-turn counts as not yet used. Only living assigned monsters that have not taken their
		/// turn make it return false.
		/// </summary>
		internal bool HasThisHeroAndAllTheirMonstersAttacked(Hero thisHero)
		{
			bool AllHaveBeenUsed = true;
			if (!thisHero.battledata.HasTakenTurn)
			{
				AllHaveBeenUsed = false;
			}

			for (int j = 0; j < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
			{
				if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1)
				{
					if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.ReviveRejected_NowPermanentlyDead)
					{
						if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.fAlpha > -1)
						{

						}
					}

					if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn)
					{
						if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.Health > 0)
						{
							AllHaveBeenUsed = false;
						}
					}
				}
			}

			return AllHaveBeenUsed;
		}

		/// <summary>
		/// Marks the selected local hero as both taking and having taken its turn. It does the same
		/// for each of thisHero's assigned pet monsters that had not yet taken a turn, so the
		/// checks above then report the whole party as done.
		/// </summary>
		internal void ForceResetOnFirstRoundForTurnTaken(Hero thisHero)
		{
			localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow = true;
			localplayer.heroes[SelectedLocalPlayerID].battledata.HasTakenTurn = true;
			for (int j = 0; j < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
			{
				if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1 && !thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn)
				{
					thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow = true;
					thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn = true;

				}
			}
		}

		/// <summary>
		/// Ends the current unit's turn. If thisHero is mid-turn and has not taken its turn, the
		/// selected local hero is marked done. Otherwise only the first assigned pet monster in
		/// slot order that is mid-turn and not yet done is marked done, because BreakOutOfLoop
		/// stops the rest.
		/// </summary>
		internal void SetTurnTakenAfterTurActive(Hero thisHero)
		{
			if (!thisHero.battledata.HasTakenTurn && thisHero.battledata.IsTakingTurnNow)
			{
				localplayer.heroes[SelectedLocalPlayerID].battledata.HasTakenTurn = true;
				localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow = false;
			}
			else
			{
				bool BreakOutOfLoop = false;
				for (int j = 0; j < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
				{

					if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1 && !thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn)
					{
						if (!BreakOutOfLoop)
						{
							if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow)
							{
								BreakOutOfLoop = true;
								thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn = true;
								thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Starts the turn of the next unit. The hero goes first if it has not taken its turn, and
		/// otherwise the first assigned pet monster in slot order that has not taken its turn and
		/// has Health above 0. With SetTurnTakenAfterTurActive this steps through the party one
		/// unit at a time.
		/// </summary>
		internal void SetTurnActiveToTrueForCurrentlyActiveUnitOrHero(Hero thisHero)
		{
			if (!thisHero.battledata.HasTakenTurn)
			{
				localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow = true;
			}
			else
			{
				bool BreakOutOfLoop = false;
				for (int j = 0; j < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
				{

					if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1 && !thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.HasTakenTurn)
					{
						if (!BreakOutOfLoop)
						{
							if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.Health > 0)
							{
								BreakOutOfLoop = true;
								thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow = true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sword must already exist, because ConfirmAttackHighlight copies its location, so
		/// CreateAttackButton has to run before this method. It also decides whether item icons are
		/// drawn for each side, parks both panels off screen, and refills dicepoints.
		/// </summary>
		public void initializeHUD()
		{

			EnemyTurnOffSet = Vector2.Zero;
			DiceRolling = true;
			DiceRollingHUD = new DiceRolling_HUD();


			EnemyTakingTurnObject = new GameObject();
			EnemyTakingTurnObject.DrawRect = new Rectangle(376, 105, 88, 88);
			EnemyTakingTurnObject.SetAllColours(1f, .4f, .4f);


			AttackHUD = new GameObject();
			AttackHUD.DrawtoRectangle = true;
			AttackHUD.DrawRect = new Rectangle(0, 398, 1024, 184);
			// The origin is set to the rectangle's bottom-right corner and the location to
			// ReferenceScreenRes, so the 1024 by 184 panel sits flush in the reference screen's
			// bottom-right corner.
			AttackHUD.DrawOrigin = new Vector2(AttackHUD.DrawRect.Width, AttackHUD.DrawRect.Height);
			AttackHUD.vLocation = ReferenceScreenRes;
			AttackHUD.scale = 1;



			setupDiceRollingHUD(false);


			DrawItemsForPlayer = false;
			DrawSplitForPlayer = false;
			// DrawItemsForPlayer turns on if the hero or any assigned pet monster holds an item
			// with ItemID above 0. DrawSplitForPlayer looks only at the hero's items whose
			// ItemArray entry has Split above 0.
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
			{
				if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].ItemID > 0)
				{
					DrawItemsForPlayer = true;
					if (ItemArray.itemsArray[localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].ItemID].Split > 0)
					{
						DrawSplitForPlayer = true;
					}


				}
			}
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
				{

					for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.itemsheld.items.Length; j++)
					{
						if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.itemsheld.items[j].ItemID > 0)
						{
							DrawItemsForPlayer = true;
						}
					}
				}
			}



			DrawItemsForMoneters = false;
			// Monsters whose itemsheld is null are skipped. In PVP, monster-side items are always
			// drawn.
			for (int i = 0; i < monsters.Length; i++)
			{
				if (monsters[i].battledata.itemsheld != null)
				{
					for (int j = 0; j < monsters[i].battledata.itemsheld.items.Length; j++)
					{
						if (monsters[i].battledata.itemsheld.items[j].ItemID > 0)
						{
							DrawItemsForMoneters = true;
						}
					}
				}
			}

			if (PVP_Active)
			{
				DrawItemsForMoneters = true;
			}



			ConfirmAttackHighlight = new GameObject();
			ConfirmAttackHighlight.DrawRect = new Rectangle(513, 129, 64, 64);
			ConfirmAttackHighlight.SetDrawOriginToCentre();
			ConfirmAttackHighlight.vLocation = Sword.vLocation;
			ConfirmAttackHighlight.scale = 2.2f;
			ConfirmAttackHighlight.SetColours(false, 0, 0, 0.5f, 0, 0, 0.5f, 0);
			ConfirmAttackHighlight.SetAlpha(false, 0, 0.4f, 0.4f);




			ReRollButton = new GameObject();
			ReRollButton.DrawtoRectangle = true;
			ReRollButton.DrawRect = new Rectangle(4, 689, 80, 80);
			ReRollButton.DrawOrigin = new Vector2(850, 170);
			ReRollButton.vLocation = ReferenceScreenRes;
			ReRollButton.scale = .7f;

			GreenFlashing = new GameObject();


			// Both the offsets and their targets start at OffScreenOffset, so UpdateLerps leaves
			// the panels still until some target changes.
			AttackHudOffset = OffScreenOffset;
			AttackHudTargetOffset = AttackHudOffset;
			DiceHudOffset = OffScreenOffset;
			DiceHudTargetOffset = OffScreenOffset;

			turnbanner = new TurnBanners( GameFont, GameFlags.InNetherRealmLegendOfEvil);

			dicepoints = new List<DicePoints>();
			// A fixed pool of 20 DicePoints is created, and DrawDicePoints draws every one of
			// them.
			for (int i = 0; i < 20; i++)
			{
				DicePoints NewPoint = new DicePoints();
				dicepoints.Add(NewPoint);
			}

		}

		/// <summary>
		/// Draws three layers with ObjectiveBar: a white frame, a black inset 2 units inside it,
		/// and a goldenrod fill whose width is the inset width times PercentComplete. The bar is
		/// centred on Location. For example, Width 200 at scale 1 gives 175 wide and 35 high, and
		/// 50% gives a fill 85.5 wide.
		/// </summary>
		internal static void DrawObjectiveProgressBar(Vector2 Location, int Width, float scale, float PercentComplete, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			float TotalWidth = Width * scale;
			TotalWidth = TotalWidth - 25;
			float TotalHeigh = 35;

			Vector2 ActualLocation = new Vector2(Location.X - (TotalWidth * 0.5f), Location.Y - (TotalHeigh * 0.5f));

			ObjectiveBar.Draw(pointspritebatch, SpriteSheet, ActualLocation
				, new Vector2(TotalWidth, TotalHeigh), 0, true, ObjectiveBar.DrawRect, .5f, Color.White);

			ObjectiveBar.Draw(pointspritebatch, SpriteSheet, ActualLocation + new Vector2(2, 2)
										, new Vector2(TotalWidth - 4, TotalHeigh - 4), 0, true, ObjectiveBar.DrawRect, .3f, Color.Black);

			ObjectiveBar.Draw(pointspritebatch, SpriteSheet, ActualLocation + new Vector2(2, 2)
										, new Vector2((TotalWidth - 4) * PercentComplete, TotalHeigh - 4), 0, true, ObjectiveBar.DrawRect, 1, Color.Goldenrod);

		}

		/// <summary>
		/// Places the sword at about 83% across and 88% down the reference screen, plus small fixed
		/// nudges. Its highlight sits 16 units above it. CreateRollAllButton and initializeHUD both
		/// read these objects, so this method has to run first.
		/// </summary>
		public void CreateAttackButton()
		{
			Sword = new GameObject();
			Sword.DrawtoRectangle = true;
			Sword.DrawRect = new Rectangle(227, 118, 15, 15);
			Sword.SetDrawOriginToCentre();
			Sword.vLocation = new Vector2(1 + ReferenceScreenRes.X * .83f, 8 + ReferenceScreenRes.Y * .88f);
			Sword.scale = 4.1f;

			SwordOverLay = new GameObject();



			AttackButtonHighLight = new GameObject();
			AttackButtonHighLight.DrawRect = new Rectangle(0, 688, 68, 68);
			AttackButtonHighLight.SetDrawOriginToCentre();
			AttackButtonHighLight.vLocation = Sword.vLocation;
			AttackButtonHighLight.vLocation.Y -= 16;
			AttackButtonHighLight.scale = 2f;
			AttackButtonHighLight.SetColours(false, 0, 0, 0.5f, 0, 0, 0.5f, 0);
			AttackButtonHighLight.SetAlpha(false, 0, 1, 1f);

		}


		public void CreateRollAllButton()
		{
			RollAllButton = new GameObject();
			RollAllButton.DrawRect = new Rectangle(0, 688, 68, 68);
			RollAllButton.SetDrawOriginToCentre();
			// Sits 122 units right of the attack highlight and 34 above it, which is 50 above the
			// sword in total.
			RollAllButton.vLocation = AttackButtonHighLight.vLocation + new Vector2(122, -34);
			RollAllButton.SetColours(false, 0, 0, 0.5f, 0, 0, 0.5f, 0);
			RollAllButton.SetAlpha(false, 0, 1, 1f);
		}

		/// <summary>
		/// The colours are always set with true and false first. Menu mode then moves the HUD up by
		/// HeroCustomizationDiceHudOffset on each call and sets the colours again with true and
		/// true.
		/// </summary>
		public void setupDiceRollingHUD(bool SetUpForMenu)
		{
			DiceRollingHUD.SetDiceRollingHUDClr(true, false);
			if (SetUpForMenu)
			{
				DiceRollingHUD.vLocation.Y -= HeroCustomizationDiceHudOffset;
				DiceRollingHUD.SetDiceRollingHUDClr(true, true);
			}
		}

		/// <summary>
		/// The double sound plays only for DicePointsType.Double, and every other type does nothing
		/// here.
		/// </summary>
		public void SetBonusHUDString(DicePointsType dicebonustype)
		{
			bool WasBonusPoints = false;
			if (dicebonustype == DicePointsType.Double)
			{
				WasBonusPoints = true;

			}
			else if (dicebonustype == DicePointsType.Double)
			{
				WasBonusPoints = true;

			}
			else if (dicebonustype == DicePointsType.Double)
			{
				WasBonusPoints = true;

			}

			if (WasBonusPoints)
			{
				PlaySpecificSoundEffect(SoundEffectType.InGameDouble);
			}
		}

		public void UpdateHUD(SpriteFont GameFont)
		{
			UpdateHUDButtonColours();

			// A panel counts as on screen once it is more than 15 units above the off-screen Y.
			// The attack panel is checked second, so when both panels are up, DiceRolling ends
			// false.
			if (DiceHudOffset.Y < OffScreenOffset.Y - 15)
			{
				DiceRolling = true;
			}
			if (AttackHudOffset.Y < OffScreenOffset.Y - 15)
			{
				DiceRolling = false;
			}


			if (PlayerTakingTurn)
			{
				UpdateHUDButtonTaps(true, true);
			}
			if (!TreasureRoomActiveNow)
			{
				SetIsEnemySelected();

			}


			Sword.UpdateColours(DeltaTime);
			SwordOverLay.ColourCycle(.2f, 1, 1, 1, 0, 0, 0);
			SwordOverLay.UpdateColours(DeltaTime);


			UpdateLerps();

			bool TurnBannerWasTapped = turnbanner.UpdateTurnBanners(DeltaTime, MultiTouchTapArray, GameFont);


			// A banner tap offers the monster catcher purchase only in an ordinary battle room and
			// when no premium pop-up is already showing.
			if (TurnBannerWasTapped)
			{
				if (!InGamePremiumPurchase.PremiumPopUpActive)
				{
					if (!BossActiveNow && !TreasureRoomActiveNow && !StoryRoomActiveNow && !FreedomRoomActive)
					{
						bool AddYellowHeart = false;
						int NumberofMonstersFightingNow = 0;

						for (int i = 0; i < monsters.Length; i++)
						{
							if (!monsters[i].Dead)
							{
								NumberofMonstersFightingNow++;
							}
						}


						// With one living monster or none left, the offer is withheld during
						// PlayerAttack and PlayerRoundOverUpdateUntilReady. Otherwise it is made
						// unless the monster catcher is already active.
						if (NumberofMonstersFightingNow <= 1)
						{
							if (gameroundstate == GameRoundState.PlayerAttack
											 || gameroundstate == GameRoundState.PlayerRoundOverUpdateUntilReady)
							{
								AddYellowHeart = false;
							}
							else
							{
								if (!Player.ShopItems_MonsterCatcherActive)
								{
									AddYellowHeart = true;
								}
							}
						}
						else
						{
							if (!Player.ShopItems_MonsterCatcherActive)
							{
								AddYellowHeart = true;
							}
						}

						if (IAP_OverLayController.IAPViewerActive || MonsterCatcherRoundHasBeenActivated)
						{
							AddYellowHeart = false;
						}



						if (AddYellowHeart)
						{
							// The current state is saved so that the purchase flow can return to
							// it.
							InGamePremiumPurchase.previousgamestate = gameroundstate;
							gameroundstate = GameRoundState.ActivateInGamePremiumPurchaseSetUp;
							InGamePremiumPurchase.EnableBuyMonsterCatcher();
						}
					}
				}
			}



			HUDFrame.UpdateHudFrame(DeltaTime);
		}

		/// <summary>
		/// Each panel moves toward its target through MathStuff.LerpVector, with its own timer.
		/// Once a panel equals its target it is skipped, so its timer only advances while that
		/// panel moves.
		/// </summary>
		public void UpdateLerps()
		{
			if (DiceHudTargetOffset != DiceHudOffset)
			{
				MathStuff.LerpVector(DeltaTime, .3f, .3f, ref DiceHUDLerpTimer, DiceHudTargetOffset, ref DiceHudOffset);
			}


			if (AttackHudOffset != AttackHudTargetOffset)
			{
				MathStuff.LerpVector(DeltaTime, .3f, .3f, ref AttackHuDLerpTimer, AttackHudTargetOffset, ref AttackHudOffset);
			}
		}

		public void DrawDicePoints()
		{
			foreach (DicePoints newpoint in dicepoints)
			{
				newpoint.DrawDicePoints(AssetContainer.pointspritebatchtoplayer, GameFont, AssetContainer.SpriteSheet);
			}
		}

		//draw all of the things in the HUD
		public void DrawHud()
		{
			// The turn banner is hidden in treasure or story rooms, while the phoenix or premium
			// pop-up shows, and in both poison death states. The frame, page one and dice points
			// are drawn in every case.
			if (!TreasureRoomActiveNow)
			{
				if (!PheonixUpPopUpButton.PhoenixPopUpActive)
				{
					if (!StoryRoomActiveNow)
					{
						if (gameroundstate != GameRoundState.PlayerDeadFromPoisonSetUp
									&& gameroundstate != GameRoundState.PlayerDeadFromPoison)
						{
							if (!InGamePremiumPurchase.PremiumPopUpActive)
							{
								if (!InGamePremiumPurchase.PremiumPopUpActive)
								{
									turnbanner.DrawTurnBanners(AssetContainer.pointspritebatchtoplayer, HUDSheet, GameFont, AssetContainer.SpriteSheet, TreasureRoomActiveNow);
								}
							}
						}
					}
				}
			}



			HUDFrame.Draw(AssetContainer.pointspritebatch, HUDSheet, HUDFrame.vLocation, new Vector2(HUDFrame.scale, HUDFrame.scale), 0, true, HUDFrame.DrawRect, HUDFrame.fAlpha, HUDFrame.GetColour());

			DrawHUD_Page1();
			DrawDicePoints();
		}

		/// <summary>
		/// On the player's turn, this draws the items of whichever unit is mid-turn, either the
		/// hero or one assigned pet monster. On the AI turn it draws the items of each attacking
		/// monster whose itemsheld is not null. The flags set in initializeHUD gate both cases, and
		/// the offset makes the icons move with the dice panel.
		/// </summary>
		private void DrawItemsForGameHUD(Vector2 EnemyTurnOffSet)
		{
			if (PlayerTakingTurn)
			{
				if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
				{
					if (DrawItemsForPlayer)
					{
						localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.DrawItems(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, EnemyTurnOffSet + DiceHudOffset);
					}
				}
				else
				{
					if (DrawItemsForPlayer)
					{
						for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
						{
							if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
							{
								localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.itemsheld.DrawItems(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, EnemyTurnOffSet + DiceHudOffset);
							}
						}
					}
				}
			}
			else
			{
				if (DrawItemsForMoneters)
				{
					for (int i = 0; i < monsters.Length; i++)
					{
						if (monsters[i].Attacking && monsters[i].battledata.itemsheld != null)
						{
							monsters[i].battledata.itemsheld.DrawItems(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, EnemyTurnOffSet + DiceHudOffset);
						}
					}
				}
			}

		}

		private void DrawHUD_Page1_DiceArea(Vector2 EnemyTurnOffSet)
		{

			// Vertical position of the values as a fraction of the reference height. The colour is
			// red on the AI turn and white on the player's.
			float Value7offset = .76f;
			Color hudcolour = Color.Red;

			if (PlayerTakingTurn)
			{
				hudcolour = Color.White;
			}


			if (!PlayerTakingTurn)
			{
				if (CurrentAttackValue < 1 && CurrentPoisonAttackValue < 1 && CurrentHealthBonusValue < 1)
				{
					DrawCurrentAttackPoints(Value7offset, true);
				}
				else
				{
					DrawCurrentAttackPoints(Value7offset, true);

				}
			}
			else if (tutorialmode != ActiveTutorialMode.StopTheDice
				&& tutorialmode != ActiveTutorialMode.CaptureTheMonsters03
				&& tutorialmode != ActiveTutorialMode.CaptureTheMonsters04
				&& tutorialmode != ActiveTutorialMode.CaptureMonsters2)
			{
				// Before the roll is done and outside the AI states, the method shows localized
				// text 1512 when all three values are below 1, at alpha 1 if the attack is exactly
				// 0 and 0.5 otherwise, and the values themselves in every other case.
				if (!RollComplete)
				{
					if (gameroundstate != GameRoundState.AIAttacking
									&& gameroundstate != GameRoundState.AIAttackingSetUp
									&& gameroundstate != GameRoundState.AIDiceRolling
									&& gameroundstate != GameRoundState.AITurnSetUp)
					{
						bool drawhudstuff = true;


						if (CurrentAttackValue < 1 && CurrentHealthBonusValue < 1 && CurrentPoisonAttackValue < 1)
						{
							float ValueToUse = .5f;
							if (CurrentAttackValue == 0)
							{
								ValueToUse = 1;
							}
							TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1512), 4 * ScreenRationReductionMultiplier.Y, EnemyTurnOffSet + DiceHudOffset + new Vector2(ReferenceScreenRes.X * 0.04f, ReferenceScreenRes.Y * Value7offset), hudcolour, ValueToUse, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, drawhudstuff, false);

						}
						else
						{
							DrawCurrentAttackPoints(Value7offset, false);
						}
					}
				}
				else
				{
					// After the roll, the values are drawn only if at least one of the four is
					// positive.
					if (CurrentAttackValue > 0 || CurrentHealthBonusValue > 0 || CurrentPoisonAttackValue > 0 || CurrentVampireAttackValue > 0)
					{
						DrawCurrentAttackPoints(Value7offset, false);
					}
				}

			}
		}
	}
}
