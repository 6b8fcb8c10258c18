/*
 * Runs one of the four bonus-objective cards in a PvP match: it draws a random objective, tests
 * attacks and dice rolls against it, and slides itself off screen and back with a fresh objective
 * once the objective is achieved or shuffled. PVP_Critical_Manager creates the cards, feeds each
 * one every event and counts the hits. The static AllObjectivesComplete and OffSCreenLoc are
 * shared by every card and by the shuffle button. A card cycles through SetObjective, the Check
 * methods, then recycle or Shuffle; UpdateCritical notices when the card has reached OffSCreenLoc
 * and calls SetObjective again. Progress on multi-die objectives is held in
 * DuplicatesToRevertIfRollingOne until an attack check, so ResetOnRollAOne can take it back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Criticals
{
	internal class Critical : GameObject
	{
		/// <summary>
		/// Places the card and picks its first objective; criticals may still be only partly filled
		/// here, which SetObjective allows for by skipping null entries.
		/// </summary>
		public Critical (int _CriticalIndex, Critical[] criticals)
		{
			WasShuffled = false;
			ObjectiveAchieved = false;
			ObjectiveString = "";
			int CritsOnScreen = 4;
			index = _CriticalIndex;	

			// Splits the width left after two 45-unit borders into five equal slots and puts card
			// i at the end of slot i+1, so with four cards the last slot stays empty; for a
			// reference width W, card 0 sits at X = 45 + (W - 90) / 5.
			float BorderSpace = 45f;
			float WidthAVailable = Game1.ReferenceScreenRes.X - (BorderSpace * 2);
			WidthAVailable = WidthAVailable/(CritsOnScreen+1);

			vLocation = new Vector2 (BorderSpace + (WidthAVailable * (_CriticalIndex+1)), 515);

			// The frame is its own GameObject, sharing the card's X and drawn 54 units below the
			// card's text (569 - 515); its origin sits on the bottom edge of its sprite rectangle.
			Frame = new GameObject ();
			Frame.DrawRect = new Rectangle (0, 790, 88, 40);
			Frame.scale = 2.0f;
			Frame.SetDrawOriginToCentre ();
			Frame.DrawOrigin.Y = Frame.DrawRect.Height;
			Frame.vLocation = vLocation;
			Frame.vLocation.Y = 569;

			// Runs before lerper is created, so SetObjective skips its lerp reset on this first
			// call.
			SetObjective (criticals);

			//offscreenlocation holds the value of what target value we need to lerp off screen. At this point it should be crits as they hit timer
			lerper = new LerpHandler_Float ();
			// The second argument is the target value, as the shuffle button's TargetValue check
			// shows, so the card starts at OffSCreenLoc and slides toward 0 over 2 seconds; the
			// slide only advances once the manager sets bActive.
			lerper.SetLerp (true, 0, OffSCreenLoc, 2f);

			NoMoreObjectives_DisplayNummMessage = false;
			bActive = false;
		}

		/// <summary>
		/// Seconds the objective text flashes after a partial multi-die hit.
		/// </summary>
		private static float DuplicateObjectiveTimeDefault = 0.5f;
		/// <summary>
		/// Set by Shuffle so that UpdateCritical replaces the objective even though it was not
		/// achieved.
		/// </summary>
		private bool WasShuffled;

		/// <summary>
		/// Dice counted toward Gen_RollThisManyOfThisValue since the last attack check;
		/// ResetOnRollAOne adds them back, while an attack check or recycle makes them permanent by
		/// clearing this.
		/// </summary>
		private int DuplicatesToRevertIfRollingOne = 0;

		/// <summary>
		/// Keeps recycle and KillCriticalBecauseCOmpleteObjectives from restarting a slide already
		/// under way; SetObjective clears it.
		/// </summary>
		private bool LerpingOffScreen = false;
		/// <summary>
		/// Shared by every card; once set, the attack, doubles and dice checks stop granting
		/// objectives, and SetObjective shows the no-objective message instead of drawing a new
		/// objective.
		/// </summary>
		internal static bool AllObjectivesComplete = false;
		/// <summary>
		/// Vertical draw offset at which a card counts as fully off screen.
		/// </summary>
		internal static float OffSCreenLoc = 100f;

		public int index;
		public CriticalType criticaltype;
		public int ObjectiveValue;
		public bool ObjectiveAchieved;
		private LerpHandler_Float lerper;

		/// <summary>
		/// Tests the three attack objectives against one attack and returns true only on the call
		/// that first achieves the objective, so the manager counts it once. Example: with
		/// Gen_AttackWithMoreThanThis and ObjectiveValue 30, an attack of 31 succeeds and one of 30
		/// does not.
		/// </summary>
		public bool CheckObjectiveMetOnATtack (int CurrentAttackValue, int CurrentPoisonAttackValue, int CurrentHealthBonusValue)
		{
			bool ObjectiveHealthAchieved = false;
			if (!AllObjectivesComplete) {
				// Dice progress made before this attack is kept from here on, so a later one can
				// no longer undo it.
				if (DuplicatesToRevertIfRollingOne > 0)
					DuplicatesToRevertIfRollingOne = 0;
						
				//this is to check if we ve got a objective that has been found. all objectives found == null objective
				if (!ObjectiveAchieved) {
					//check here if objective has been found. if so, set to true.

					if (criticaltype == CriticalType.Gen_AttackWithExactlyThisDamage) {

						if (CurrentAttackValue == ObjectiveValue)
							ObjectiveHealthAchieved = true;
					} else if (criticaltype == CriticalType.Gen_AttackWithLessThanThis) {
						// Less-than objectives also require that the attack dealt no poison
						// damage.
						if (CurrentAttackValue < ObjectiveValue && CurrentPoisonAttackValue == 0)
							ObjectiveHealthAchieved = true;	

					} else if (criticaltype == CriticalType.Gen_AttackWithMoreThanThis) {
						if (CurrentAttackValue > ObjectiveValue)
							ObjectiveHealthAchieved = true;	

					}
					if (ObjectiveHealthAchieved)
						ObjectiveAchieved = true;
				}
			}
			return ObjectiveHealthAchieved;
		}


		/// <summary>
		/// Sends an unachieved card off screen; WasShuffled makes UpdateCritical give it a new
		/// objective when it gets there.
		/// </summary>
		public void Shuffle (int Index)
		{
			lerper.SetLerp (false, OffSCreenLoc, 0, 3f);
			LerpingOffScreen = true;
			WasShuffled = true;
		}

		/// <summary>
		/// Sends an achieved card off screen and returns true only if this call started the slide,
		/// which lets RecycleCriticals stop after one card.
		/// </summary>
		public bool recycle ()
		{
			bool CriticalRecycled = false;
			DuplicatesToRevertIfRollingOne = 0;
			if (ObjectiveAchieved && !LerpingOffScreen) {
				lerper.SetLerp (false, OffSCreenLoc, 0, 3f);
				LerpingOffScreen = true;

				CriticalRecycled = true;
			}
			return CriticalRecycled;
		}


		/// <summary>
		/// Sets the shared flag and sends only unfinished cards off; achieved cards stay where they
		/// are until recycle moves them.
		/// </summary>
		public void KillCriticalBecauseCOmpleteObjectives ()
		{
			AllObjectivesComplete = true;
			if (!ObjectiveAchieved && !LerpingOffScreen) {
				lerper.SetLerp (false, OffSCreenLoc, 0, 2f);
				LerpingOffScreen = true;
			}
		}

		/// <summary>
		/// Maps a roll's dice bonus onto the double, triple and quad objectives; a Double bonus
		/// meets only Gen_RollDouble, never the rarer two.
		/// </summary>
		public bool CheckDoubles (DicePointsType dicebonustype)
		{
			bool FoundObjective = false;
			if (!AllObjectivesComplete && !ObjectiveAchieved) {
				if (criticaltype == CriticalType.Gen_RollDouble && dicebonustype == DicePointsType.Double) {
					ObjectiveAchieved = true;
					FoundObjective = true;
				}
				if (criticaltype == CriticalType.Rare_RollTriple && dicebonustype == DicePointsType.Triple) {
					ObjectiveAchieved = true;
					FoundObjective = true;
				}
				if (criticaltype == CriticalType.Rare_RollQuad && dicebonustype == DicePointsType.Quadruple) {
					ObjectiveAchieved = true;
					FoundObjective = true;
				}
			}

			return FoundObjective;
		}

		/// <summary>
		/// Called once per die value; a single-value objective is achieved by one match, while
		/// Gen_RollThisManyOfThisValue counts down NumberOfObjectiveDuplicates and reports success
		/// only on the die that brings it to zero.
		/// </summary>
		public  bool CheckSpecificDiceRolls (int rollvalue)
		{
			bool ValidDice = false;
			//this is to check if we ve got a objective that has been found. all objectives found == null objective
			if (!AllObjectivesComplete && !ObjectiveAchieved) {
				//check here if objective has been found. if so, set to true.
				if (criticaltype == CriticalType.Gen_RollAnyDIceWithThisValue || criticaltype == CriticalType.Gen_RollThisManyOfThisValue) {
					if (rollvalue == ObjectiveValue) {
						ValidDice = true;
						ObjectiveAchieved = true;

						// Example: needing three 4s, a rolled 4 leaves two to go and one to
						// revert, returns false, starts the flash and rewrites the text with the
						// new count; the third 4 returns true.
						if (criticaltype == CriticalType.Gen_RollThisManyOfThisValue) {
							NumberOfObjectiveDuplicates--;
							DuplicatesToRevertIfRollingOne++;
							//reset if more rolls needed for this to work
							if (NumberOfObjectiveDuplicates > 0) {
								ValidDice = false;
								DuplicateObjectiveTimer = DuplicateObjectiveTimeDefault;
								ObjectiveAchieved = false;//will not trigger full achvieement until condition is met.
								SetMultiString ();
							}
						}
					}
				}
			}
			return ValidDice;
		}

		/// <summary>
		/// Achieves Gen_RollOneAndMissTurn; unlike the other checks it does not look at
		/// AllObjectivesComplete.
		/// </summary>
		public bool CheckObjectiveMetOnRollAOne ()
		{
			bool ObjectiveMet = false;
			if (!ObjectiveAchieved && !ObjectiveMet) {
				if (criticaltype == CriticalType.Gen_RollOneAndMissTurn) {
					ObjectiveAchieved = true;
					ObjectiveMet = true;
				}
			}
			return ObjectiveMet;
		}

		/// <summary>
		/// Undoes dice progress after a one is rolled: dice counted since the last attack check are
		/// put back, and Gen_RollAnyDIceWithThisValue and the double, triple and quad objectives
		/// lose any achievement they still hold. Gen_RollOneAndMissTurn is not reset, so the
		/// achievement CheckObjectiveMetOnRollAOne has just granted survives the manager calling
		/// this afterwards.
		/// </summary>
		public void ResetOnRollAOne ()
		{
			bool ResetTheObjective = false;
			if (DuplicatesToRevertIfRollingOne > 0) {
				NumberOfObjectiveDuplicates += DuplicatesToRevertIfRollingOne;
				DuplicatesToRevertIfRollingOne = 0;
				ResetTheObjective = true;

				SetMultiString ();
			}

			if (criticaltype == CriticalType.Gen_RollAnyDIceWithThisValue)
				ResetTheObjective = true;
	
			if (criticaltype == CriticalType.Gen_RollDouble) {
				if (ObjectiveAchieved)
					ResetTheObjective = true;
			} else if (criticaltype == CriticalType.Rare_RollTriple) {
				if (ObjectiveAchieved)
					ResetTheObjective = true;
			} else if (criticaltype == CriticalType.Rare_RollQuad) {
				if (ObjectiveAchieved)
					ResetTheObjective = true;
			}

			// Each revoked achievement was counted through the manager's ObjectiveHit, so the
			// pending count is lowered by one to balance it.
			if (ResetTheObjective) {
				if (ObjectiveAchieved == true) {
					ObjectiveAchieved = false;
					PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown--;
				}
			}
		}

		/// <summary>
		/// Draws an objective that no other unfinished card already shows; once lerper exists it
		/// also clears the achieved state and slides the card back on from OffSCreenLoc.
		/// </summary>
		private void SetObjective (Critical[] criticals)
		{
			WasShuffled = false;
			DuplicatesToRevertIfRollingOne = 0;
			if (AllObjectivesComplete) {
				NoMoreObjectives_DisplayNummMessage = true;
			} else {
				
				bool _ObjectiveNOtSuitable = true;
				while (_ObjectiveNOtSuitable) {
					// The slot picks the class number passed on: slot 0 always 0, slot 1 0 or 1 at
					// even odds, slot 3 always 2, and slot 2 gets 0 on a draw of 0 (1 in 10), 1 on
					// 1 or 2 (2 in 10) and 2 otherwise (7 in 10).
					if (index == 0) {
						SetObjectiveByClass (0);
					} else if (index == 1) {
						SetObjectiveByClass (Game1.Rnd.Next (0, 2));
					} else if (index == 2) {
						int RndOptimised = Game1.Rnd.Next (0, 10);
						if (RndOptimised != 0) {
							if (RndOptimised <= 2)
								RndOptimised = 1;
							else
								RndOptimised = 2;
						}
						SetObjectiveByClass (RndOptimised);
					} else {
						SetObjectiveByClass (2);
					}
					// Redraws while any other unachieved card has the same type and value;
					// achieved cards, this card's own slot and null entries of a half-filled array
					// are ignored.
					bool _ObjectiveMatchExists = false;
					for (int i = 0; i < criticals.Length; i++) {
						if (criticals [i] != null) {
							if (criticals [i].index != index) {
								if (!criticals [i].ObjectiveAchieved) {
									if (criticals [i].criticaltype == criticaltype && criticals [i].ObjectiveValue == ObjectiveValue) {
										_ObjectiveMatchExists = true;
									}
								}
							}
						}
					}
					if (!_ObjectiveMatchExists)
						_ObjectiveNOtSuitable = false;	
				}
			}
			



			// Null only during construction.
			if (lerper != null) {
				LerpingOffScreen = false;
				ObjectiveAchieved = false;
				lerper.SetLerp (true, 0, OffSCreenLoc, 2f);
			}
		}

		/// <summary>
		/// Only AllObjectivesComplete changes the outcome; otherwise every call draws through
		/// SetBasicObjective whatever ObjectiveType holds.
		/// </summary>
		public void SetObjectiveByClass (int ObjectiveType)
		{
			if (AllObjectivesComplete) {
				ObjectiveString = SEngine.Localization.Localization.GetText (1750);//abcd	Bonus Obsession Complete!",
				return;
			}
			SetBasicObjective ();
		}

		/// <summary>
		/// Counts down in UpdateCritical; while above zero DrawCritical flashes both text lines.
		/// </summary>
		private float DuplicateObjectiveTimer = 0f;
		/// <summary>
		/// Dice still needed for Gen_RollThisManyOfThisValue; SetBasicObjective sets it to 1 before
		/// choosing any type.
		/// </summary>
		private int NumberOfObjectiveDuplicates;

		private string ObjectiveString;

		/// <summary>
		/// Builds the text from three localized pieces around the remaining count and the die
		/// value, so it has to be rebuilt whenever the count changes.
		/// </summary>
		private void SetMultiString ()
		{
			if (criticaltype == CriticalType.Gen_RollThisManyOfThisValue) {
				ObjectiveString = SEngine.Localization.Localization.GetText (1831)+ NumberOfObjectiveDuplicates + SEngine.Localization.Localization.GetText (1832)+ObjectiveValue+ SEngine.Localization.Localization.GetText (1833);//abcd Roll {" + NumberOfObjectiveDuplicates +"}s of another number",
			}
		}

		/// <summary>
		/// Picks one of seven objective types with uneven weights, then its target value.
		/// </summary>
		private void SetBasicObjective ()
		{
			int NumberOfRAndomisationStates = 7;
			NumberOfObjectiveDuplicates = 1;

			int RandomState = Game1.Rnd.Next (0, NumberOfRAndomisationStates);

			// A first draw of 1 to 5 keeps its type with a fixed chance (1 in 2, 1 in 10, 1 in 4,
			// 1 in 3, 1 in 2 in order) and otherwise redraws among the higher types only; a first
			// 0 is kept 1 in 3 and otherwise redrawn from all seven with no further weighting.
			// Example: Gen_RollOneAndMissTurn survives a first draw of 2 only 1 time in 10.
			if (RandomState == 0) {
				RandomState = Game1.Rnd.Next (0, 3);
				if (RandomState != 0)
					RandomState = Game1.Rnd.Next (0, NumberOfRAndomisationStates);
			} else if (RandomState == 1) {
				RandomState = Game1.Rnd.Next (0, 2);
				if (RandomState == 0) {
					RandomState = 1;
				} else {
					RandomState = Game1.Rnd.Next (2, NumberOfRAndomisationStates);
				}
			} else if (RandomState == 2) {
				RandomState = Game1.Rnd.Next (0, 10);
				if (RandomState == 0) {
					RandomState = 2;
				} else {
					RandomState = Game1.Rnd.Next (3, NumberOfRAndomisationStates);
				}
			} else if (RandomState == 3) {
				RandomState = Game1.Rnd.Next (0, 4);
				if (RandomState == 0) {
					RandomState = 3;
				} else {
					RandomState = Game1.Rnd.Next (4, NumberOfRAndomisationStates);
				}
			} else if (RandomState == 4) {
				RandomState = Game1.Rnd.Next (0, 3);
				if (RandomState == 0) {
					RandomState = 4;
				} else {
					RandomState = Game1.Rnd.Next (5, NumberOfRAndomisationStates);
				}
			} else if (RandomState == 5) {
				RandomState = Game1.Rnd.Next (0, 2);
				if (RandomState == 0) {
					RandomState = 5;
				} else {
					RandomState = Game1.Rnd.Next (6, NumberOfRAndomisationStates);
				}
			}

			// Upper bounds of Rnd.Next are exclusive: die values are 2 to 6, over-targets 20 to
			// 69, die counts 2 to 7, under-targets 3 to 10 and exact targets 10 to 49.
			if (RandomState == 0) {
				criticaltype = CriticalType.Gen_RollAnyDIceWithThisValue;
				ObjectiveValue = Game1.Rnd.Next (2, 7);
				ObjectiveString = SEngine.Localization.Localization.GetText (1834)+ ObjectiveValue;//abcd "Roll ",
			} else if (RandomState == 1) {
				criticaltype = CriticalType.Gen_AttackWithMoreThanThis;
				ObjectiveValue = Game1.Rnd.Next (20, 70);
				ObjectiveString = SEngine.Localization.Localization.GetText (1835)+ ObjectiveValue;//abcd "Attack for over ",
			} else if (RandomState == 2) {
				criticaltype = CriticalType.Gen_RollOneAndMissTurn;
				ObjectiveValue = 1;
				ObjectiveString = SEngine.Localization.Localization.GetText (1836);//abcd "Roll a one and miss turn",
			} else if (RandomState == 3) {
				criticaltype = CriticalType.Gen_RollThisManyOfThisValue;
				ObjectiveValue = Game1.Rnd.Next (2, 7);
				NumberOfObjectiveDuplicates = Game1.Rnd.Next (2, 8);
				SetMultiString ();
			} else if (RandomState == 4) {
				criticaltype = CriticalType.Gen_AttackWithLessThanThis;
				ObjectiveValue = Game1.Rnd.Next (3, 11);
				ObjectiveString = SEngine.Localization.Localization.GetText (1837)+ ObjectiveValue;//abcd "Attack for less than ",
			} else if (RandomState == 5) {
				criticaltype = CriticalType.Gen_RollDouble;
				// CheckDoubles never reads ObjectiveValue, so this fixed value only takes part in
				// the duplicate check in SetObjective.
				ObjectiveValue = 4;
				ObjectiveString = SEngine.Localization.Localization.GetText (1838);//abcd "Roll a double on a turn",
			} else {
				criticaltype = CriticalType.Gen_AttackWithExactlyThisDamage;
				ObjectiveValue = Game1.Rnd.Next (10, 50);
				ObjectiveString = SEngine.Localization.Localization.GetText (1839)+ ObjectiveValue;//abcd "Attack for exactly ",
			}
		}

		/// <summary>
		/// Returns true when any tap lands on the card; also counts down the flash timer, replaces
		/// the objective once the card has reached OffSCreenLoc, and advances the slide only while
		/// bActive.
		/// </summary>
		public bool UpdateCritical (Vector2[] MultiTouchTapArray, float DeltaTime, Critical[] criticals)
		{
			bool CriticalActive = false;
			if (DuplicateObjectiveTimer > 0)
				DuplicateObjectiveTimer -= DeltaTime;

			for (int i = 0; i < MultiTouchTapArray.Length && !CriticalActive; i++) {
				// Entries with X of 0 or less are treated as empty tap slots; the loop stops at
				// the first hit.
				if (MultiTouchTapArray [i].X > 0) {
					CriticalActive = MathStuff.CheckPointCollision (true, vLocation + new Vector2 (0, 30), 1f, 250f, 100f, MultiTouchTapArray [i]);
				}
			}



			//reset objective after offlerp -- within will be a check to see if it s ready to be on screen (progress altred and offscreen.
			if (lerper.Value == OffSCreenLoc && (ObjectiveAchieved || WasShuffled)) {
				// Reached only on a frame where the lerp value equals OffSCreenLoc exactly, that
				// is once the card has fully left the screen.
				SetObjective (criticals);
			} else if (lerper.Value == OffSCreenLoc && !ObjectiveAchieved && AllObjectivesComplete) {
				// After all objectives are complete, an unfinished card that has gone off comes
				// back showing the no-objective message SetObjective flags.
				SetObjective (criticals);
			}
			if (bActive == true) {
				lerper.UpdateLerpHandler (DeltaTime);
			}

			return CriticalActive;
		}

		private bool NoMoreObjectives_DisplayNummMessage;

		private GameObject Frame;

		/// <summary>
		/// Draws the frame and two text lines shifted down by the lerp value; inactive cards draw
		/// nothing.
		/// </summary>
		public void DrawCritical (SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
		{
			if (bActive == true) {
				Vector2 LerpShift = new Vector2 (0, lerper.Value);
				Frame.Draw (pointspritebatch, HUDSheet, Frame.vLocation + LerpShift, new Vector2 (Frame.scale, Frame.scale), 0, true, Frame.DrawRect, Frame.fAlpha, Frame.GetColour ());

				string HeaderMessage = SEngine.Localization.Localization.GetText (1840);//abcd"Bonus Objective",
				Color HeaderColour = Color.White;
				float TopmessageAlpha = 1;
				float LowerMessageAlpha = 1;
				// Precedence: the partial-hit flash first, then "Achieved!" with a flashing
				// header, and the finished-objectives message overrides both with a steady header.
				if (DuplicateObjectiveTimer > 0) {
					TopmessageAlpha = CharacterSelect.FastFlashingForSelect.fRed;
					LowerMessageAlpha = TopmessageAlpha;
				}
				if (ObjectiveAchieved) {
					HeaderColour = new Color (2, 5, 0.2f);
					TopmessageAlpha = CharacterSelect.FastFlashingForSelect.fRed;
					HeaderMessage =SEngine.Localization.Localization.GetText (1841);//abcd "Achieved!";//"Achieved
				}
				Color ObjectiveStringColour = Color.White;
				if (NoMoreObjectives_DisplayNummMessage) {
					HeaderMessage = SEngine.Localization.Localization.GetText (1774);//"No Bonus Objective";
					// Overwrites ObjectiveString itself, so the replaced text persists beyond this
					// draw.
					ObjectiveString = SEngine.Localization.Localization.GetText (1750);//"Bonus Objective Complete!";
					ObjectiveStringColour = new Color (0.1f, 0.5f, 0.1f);
					HeaderColour = ObjectiveStringColour;
					TopmessageAlpha = 1;
				}


				TextFunctions.DrawJustifiedText (HeaderMessage, 3.0f, vLocation + LerpShift,
					HeaderColour, fAlpha * TopmessageAlpha, GameFont, pointspritebatch, true, true);

				TextFunctions.DrawJustifiedText (ObjectiveString, 2.5f, vLocation + new Vector2 (0, 30) + LerpShift,
					ObjectiveStringColour, fAlpha * LowerMessageAlpha, GameFont, pointspritebatch, true, true);
			}
		}
	}
}
