/*
 * Turns dice kinds into two things: an element-specific DiceType picked from a base kind plus an
 * element, and a display string built from localized texts. GetDiceTypeFromBasicTypeAndElement and
 * GetDiceDescription are separate switches over DiceType. Neither calls the other and no state is
 * kept between calls, so the order of calls does not matter. GetDiceTypeArray returns a fixed
 * catalogue of kinds, built fresh on every call. For attack, vampire and poison kinds a
 * description is a per-kind text, a literal "~~" and a second text; the multi-health and
 * multi-poison kinds fill a template with String.Format instead.
 */
using System;
using SEngine.Localization;

namespace PixelDice
{
	/// <summary>
	/// Has only static members and no fields, so it is used without an instance. With no access
	/// modifier at namespace level, the class itself is internal to its assembly.
	/// </summary>
	class DiceDescriptions
	{
		#region normal properties and methods


		/// <summary>
		/// Maps a base dice kind and an element to the element-specific kind. For example, Attack
		/// with Fire gives Fire_At, and VampireTimes3 with Water gives VampireWaterTimes3. Only
		/// Fire, Water and Forest change the result; any other element, Neutral included, returns
		/// the base kind untouched. Kinds with no case here come back unchanged, such as Health,
		/// the poison kinds, or a kind that is already element-specific. So calling it again on
		/// Fire_At with Water still returns Fire_At.
		/// </summary>
		internal static DiceType GetDiceTypeFromBasicTypeAndElement(DiceType dicetype, Element_Or_AttackType element)
		{
			// The parameter itself is overwritten inside the cases and returned at the end. That
			// is how every unmatched path falls back to the input without a default branch.
			switch (dicetype)
			{
				// The plain attack kind tests Fire, Water, Forest, while the other cases test
				// Forest, Fire, Water. The checks are mutually exclusive equality tests, so this
				// order has no effect on the result.
				case DiceType.Attack:
					{
						if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At;
						}
						else if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At;
						}
					}
					break;

				// Each threshold keeps its word when moved to an element. Attack_GreaterThanTwo
				// with Forest becomes Forest_At_GreaterThanTwo, never a different threshold.
				case DiceType.Attack_GreaterThanOne:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_GreaterThanOne;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_GreaterThanOne;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_GreaterThanOne;
						}

					}
					break;

				// Attack_GreaterThanTwo with Neutral falls through all three tests and stays
				// Attack_GreaterThanTwo.
				case DiceType.Attack_GreaterThanTwo:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_GreaterThanTwo;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_GreaterThanTwo;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_GreaterThanTwo;
						}

					}
					break;

				case DiceType.Attack_GreaterThanThree:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_GreaterThanThree;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_GreaterThanThree;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_GreaterThanThree;
						}

					}
					break;

				// The five fixed multiplier kinds, 1_2 through 1_6, each map one-to-one onto an
				// element member with the same suffix. Adding a multiplier kind means adding its
				// case here and the three element members it maps to.
				case DiceType.Attack_Multiplier1_2:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier1_2;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier1_2;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier1_2;
						}

					}
					break;

				case DiceType.Attack_Multiplier1_3:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier1_3;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier1_3;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier1_3;
						}

					}
					break;

				case DiceType.Attack_Multiplier1_4:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier1_4;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier1_4;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier1_4;
						}

					}
					break;

				case DiceType.Attack_Multiplier1_5:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier1_5;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier1_5;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier1_5;
						}

					}
					break;

				// Attack_Multiplier1_6 with Water gives Water_At_Multiplier1_6; this is the
				// largest fixed multiplier the switch maps.
				case DiceType.Attack_Multiplier1_6:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier1_6;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier1_6;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier1_6;
						}

					}
					break;

				// Multiplier kinds with a threshold are separate from both the plain thresholds
				// and the fixed multipliers. Attack_Multiplier_GreaterThanOne with Fire gives
				// Fire_At_Multiplier_GreaterThanOne, not Fire_At_GreaterThanOne.
				case DiceType.Attack_Multiplier_GreaterThanOne:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier_GreaterThanOne;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier_GreaterThanOne;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier_GreaterThanOne;
						}

					}
					break;

				case DiceType.Attack_Multiplier_GreaterThanTwo:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier_GreaterThanTwo;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier_GreaterThanTwo;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier_GreaterThanTwo;
						}

					}
					break;

				// Three is the highest multiplier threshold handled.
				// Attack_Multiplier_GreaterThanThree with Forest gives
				// Forest_At_Multiplier_GreaterThanThree.
				case DiceType.Attack_Multiplier_GreaterThanThree:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_At_Multiplier_GreaterThanThree;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_At_Multiplier_GreaterThanThree;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_At_Multiplier_GreaterThanThree;
						}

					}
					break;


				// The times kinds follow a different naming pattern: the element prefix and _At
				// sit directly before DiceTimes. The lowercase "two" of AttackDiceTimestwo carries
				// over into Forest_AtDiceTimestwo and its Fire and Water siblings, so a case must
				// use that exact spelling.
				case DiceType.AttackDiceTimestwo:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_AtDiceTimestwo;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_AtDiceTimestwo;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_AtDiceTimestwo;
						}

					}
					break;

				case DiceType.AttackDiceTimesThree:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_AtDiceTimesThree;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_AtDiceTimesThree;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_AtDiceTimesThree;
						}

					}
					break;

				case DiceType.AttackDiceTimesFour:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_AtDiceTimesFour;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_AtDiceTimesFour;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_AtDiceTimesFour;
						}

					}
					break;

				case DiceType.AttackDiceTimesFive:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_AtDiceTimesFive;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_AtDiceTimesFive;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_AtDiceTimesFive;
						}

					}
					break;

				// AttackDiceTimesSix with Fire gives Fire_AtDiceTimesSix, the last of the attack
				// times kinds handled.
				case DiceType.AttackDiceTimesSix:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.Forest_AtDiceTimesSix;
						}

						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.Fire_AtDiceTimesSix;
						}

						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.Water_AtDiceTimesSix;
						}

					}
					break;



				// Multi-attack kinds put the element in the middle of the name, as in
				// MultiForest_Attack, rather than in front as the plain attack kinds do.
				// MultiAttackTimes4 with Water becomes MultiWater_AttackTimes4.
				case DiceType.MultiAttack:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_Attack;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_Attack;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_Attack;
						}
					}
					break;

				// Thresholds here use numerals (GreaterThan1), where the attack kinds spell them
				// out (GreaterThanOne). The two forms are different members, so each case must
				// name the exact spelling.
				case DiceType.MultiAttackGreaterThan1:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackGreaterThan1;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackGreaterThan1;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackGreaterThan1;
						}
					}
					break;

				case DiceType.MultiAttackGreaterThan2:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackGreaterThan2;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackGreaterThan2;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackGreaterThan2;
						}
					}
					break;

				case DiceType.MultiAttackGreaterThan3:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackGreaterThan3;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackGreaterThan3;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackGreaterThan3;
						}
					}
					break;

				case DiceType.MultiAttackTimes2:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackTimes2;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackTimes2;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackTimes2;
						}
					}
					break;

				case DiceType.MultiAttackTimes3:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackTimes3;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackTimes3;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackTimes3;
						}
					}
					break;

				case DiceType.MultiAttackTimes4:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackTimes4;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackTimes4;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackTimes4;
						}
					}
					break;

				case DiceType.MultiAttackTimes5:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackTimes5;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackTimes5;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackTimes5;
						}
					}
					break;

				// MultiAttackTimes6 with Fire gives MultiFire_AttackTimes6. The multi family here
				// has only plain, threshold and times cases, with no fixed 1_n multipliers.
				case DiceType.MultiAttackTimes6:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.MultiForest_AttackTimes6;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.MultiFire_AttackTimes6;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.MultiWater_AttackTimes6;
						}
					}
					break;



				// Vampire kinds put the element straight after the word Vampire. Vampire with
				// Forest gives VampireForest, and Vampire_Multiplier1_4 with Fire gives
				// VampireFire_Multiplier1_4. This switch covers only the plain, threshold,
				// fixed-multiplier and times vampire kinds.
				case DiceType.Vampire:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater;
						}
					}
					break;

				case DiceType.Vampire_GreaterThanOne:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_GreaterThanOne;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_GreaterThanOne;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_GreaterThanOne;
						}
					}
					break;

				case DiceType.Vampire_GreaterThanTwo:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_GreaterThanTwo;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_GreaterThanTwo;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_GreaterThanTwo;
						}
					}
					break;

				// Vampire thresholds keep the spelled-out word and the underscore.
				// Vampire_GreaterThanThree with Water gives VampireWater_GreaterThanThree.
				case DiceType.Vampire_GreaterThanThree:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_GreaterThanThree;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_GreaterThanThree;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_GreaterThanThree;
						}
					}
					break;

				case DiceType.Vampire_Multiplier1_2:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_Multiplier1_2;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_Multiplier1_2;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_Multiplier1_2;
						}
					}
					break;

				case DiceType.Vampire_Multiplier1_3:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_Multiplier1_3;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_Multiplier1_3;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_Multiplier1_3;
						}
					}
					break;

				case DiceType.Vampire_Multiplier1_4:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_Multiplier1_4;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_Multiplier1_4;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_Multiplier1_4;
						}
					}
					break;

				case DiceType.Vampire_Multiplier1_5:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_Multiplier1_5;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_Multiplier1_5;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_Multiplier1_5;
						}
					}
					break;

				case DiceType.Vampire_Multiplier1_6:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForest_Multiplier1_6;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFire_Multiplier1_6;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWater_Multiplier1_6;
						}
					}
					break;

				// Vampire times kinds use no underscore at all, so VampireTimes2 with Fire becomes
				// VampireFireTimes2.
				case DiceType.VampireTimes2:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForestTimes2;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFireTimes2;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWaterTimes2;
						}
					}
					break;

				case DiceType.VampireTimes3:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForestTimes3;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFireTimes3;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWaterTimes3;
						}
					}
					break;

				case DiceType.VampireTimes4:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForestTimes4;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFireTimes4;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWaterTimes4;
						}
					}
					break;

				case DiceType.VampireTimes5:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForestTimes5;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFireTimes5;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWaterTimes5;
						}
					}
					break;

				case DiceType.VampireTimes6:
					{
						if (element == Element_Or_AttackType.Forest)
						{
							dicetype = DiceType.VampireForestTimes6;
						}
						else if (element == Element_Or_AttackType.Fire)
						{
							dicetype = DiceType.VampireFireTimes6;
						}
						else if (element == Element_Or_AttackType.Water)
						{
							dicetype = DiceType.VampireWaterTimes6;
						}
					}
					break;
			}

			// Returns either the mapped kind or, when no case or element matched, the original
			// argument. A caller can tell these outcomes apart only by comparing the result with
			// what it passed in.
			return dicetype;
		}


		/// <summary>
		/// Lists dice kinds in a fixed catalogue order. The neutral attack, health, poison and
		/// attack-times kinds come first, then the Fire, Water and Forest attack families, then the
		/// neutral vampire kinds, then the Fire, Water and Forest vampire families. It leaves out
		/// the placeholder kinds (Locked, the plan states, EmptySlot, None, the DigitDice kinds)
		/// and the MultiAttack, MultiHealth and MultiPoison families.
		/// </summary>
		internal static DiceType[] GetDiceTypeArray()
		{
			// A new array is allocated on every call, so a caller may sort or overwrite its copy
			// without changing what the next caller gets. The cost is one allocation per call.
			DiceType[] dicearray = new DiceType[]
			{
				DiceType.Attack,
				DiceType.Attack_GreaterThanOne,
				DiceType.Attack_GreaterThanTwo,
				DiceType.Attack_GreaterThanThree,

				DiceType.Attack_Multiplier1_2,
				DiceType.Attack_Multiplier1_3,
				DiceType.Attack_Multiplier1_4,
				DiceType.Attack_Multiplier1_5,
				DiceType.Attack_Multiplier1_6,

				DiceType.Attack_Multiplier_GreaterThanOne,
				DiceType.Attack_Multiplier_GreaterThanTwo,
				DiceType.Attack_Multiplier_GreaterThanThree,

				DiceType.Health,
				DiceType.Health_GreaterThanOne,
				DiceType.Health_GreaterThanTwo,
				DiceType.Health_GreaterThanThree,

				DiceType.HealthMult1_2,
				DiceType.HealthMult1_3,
				DiceType.HealthMult1_4,
				DiceType.HealthMult1_5,
				DiceType.HealthMult1_6,

				DiceType.HealthMult_GreaterThanOne,
				DiceType.HealthMult_GreaterThanTwo,
				DiceType.HealthMult_GreaterThanThree,

				DiceType.PoisonDice,
				DiceType.PoisonDiceTimesTwo,
				DiceType.PoisonDiceTimesThree,
				DiceType.PoisonDiceTimesFour,
				DiceType.PoisonDiceTimesFive,
				DiceType.PoisonDieceTimesSix,

				DiceType.AttackDiceTimestwo,
				DiceType.AttackDiceTimesThree,
				DiceType.AttackDiceTimesFour,
				DiceType.AttackDiceTimesFive,
				DiceType.AttackDiceTimesSix,


				DiceType.Fire_At,
				DiceType.Fire_At_GreaterThanOne,
				DiceType.Fire_At_GreaterThanTwo,
				DiceType.Fire_At_GreaterThanThree,

				DiceType.Fire_At_Multiplier1_2,
				DiceType.Fire_At_Multiplier1_3,
				DiceType.Fire_At_Multiplier1_4,
				DiceType.Fire_At_Multiplier1_5,
				DiceType.Fire_At_Multiplier1_6,

				DiceType.Fire_At_Multiplier_GreaterThanOne,
				DiceType.Fire_At_Multiplier_GreaterThanTwo,
				DiceType.Fire_At_Multiplier_GreaterThanThree,


				DiceType.Fire_AtDiceTimestwo,
				DiceType.Fire_AtDiceTimesThree,
				DiceType.Fire_AtDiceTimesFour,
				DiceType.Fire_AtDiceTimesFive,
				DiceType.Fire_AtDiceTimesSix,


				DiceType.Water_At,
				DiceType.Water_At_GreaterThanOne,
				DiceType.Water_At_GreaterThanTwo,
				DiceType.Water_At_GreaterThanThree,

				DiceType.Water_At_Multiplier1_2,
				DiceType.Water_At_Multiplier1_3,
				DiceType.Water_At_Multiplier1_4,
				DiceType.Water_At_Multiplier1_5,
				DiceType.Water_At_Multiplier1_6,

				DiceType.Water_At_Multiplier_GreaterThanOne,
				DiceType.Water_At_Multiplier_GreaterThanTwo,
				DiceType.Water_At_Multiplier_GreaterThanThree,


				DiceType.Water_AtDiceTimestwo,
				DiceType.Water_AtDiceTimesThree,
				DiceType.Water_AtDiceTimesFour,
				DiceType.Water_AtDiceTimesFive,
				DiceType.Water_AtDiceTimesSix,


				DiceType.Forest_At,
				DiceType.Forest_At_GreaterThanOne,
				DiceType.Forest_At_GreaterThanTwo,
				DiceType.Forest_At_GreaterThanThree,

				DiceType.Forest_At_Multiplier1_2,
				DiceType.Forest_At_Multiplier1_3,
				DiceType.Forest_At_Multiplier1_4,
				DiceType.Forest_At_Multiplier1_5,
				DiceType.Forest_At_Multiplier1_6,

				DiceType.Forest_At_Multiplier_GreaterThanOne,
				DiceType.Forest_At_Multiplier_GreaterThanTwo,
				DiceType.Forest_At_Multiplier_GreaterThanThree,


				DiceType.Forest_AtDiceTimestwo,
				DiceType.Forest_AtDiceTimesThree,
				DiceType.Forest_AtDiceTimesFour,
				DiceType.Forest_AtDiceTimesFive,
				DiceType.Forest_AtDiceTimesSix,


				DiceType.Vampire,
				DiceType.Vampire_GreaterThanOne,
				DiceType.Vampire_GreaterThanTwo,
				DiceType.Vampire_GreaterThanThree,

				DiceType.Vampire_Multiplier1_2,
				DiceType.Vampire_Multiplier1_3,
				DiceType.Vampire_Multiplier1_4,
				DiceType.Vampire_Multiplier1_5,
				DiceType.Vampire_Multiplier1_6,

				DiceType.VampireTimes2,
				DiceType.VampireTimes3,
				DiceType.VampireTimes4,
				DiceType.VampireTimes5,
				DiceType.VampireTimes6,


				DiceType.VampireFire,
				DiceType.VampireFire_GreaterThanOne,
				DiceType.VampireFire_GreaterThanTwo,
				DiceType.VampireFire_GreaterThanThree,

				DiceType.VampireFire_Multiplier1_2,
				DiceType.VampireFire_Multiplier1_3,
				DiceType.VampireFire_Multiplier1_4,
				DiceType.VampireFire_Multiplier1_5,
				DiceType.VampireFire_Multiplier1_6,

				DiceType.VampireFireTimes2,
				DiceType.VampireFireTimes3,
				DiceType.VampireFireTimes4,
				DiceType.VampireFireTimes5,
				DiceType.VampireFireTimes6,


				DiceType.VampireWater,
				DiceType.VampireWater_GreaterThanOne,
				DiceType.VampireWater_GreaterThanTwo,
				DiceType.VampireWater_GreaterThanThree,

				DiceType.VampireWater_Multiplier1_2,
				DiceType.VampireWater_Multiplier1_3,
				DiceType.VampireWater_Multiplier1_4,
				DiceType.VampireWater_Multiplier1_5,
				DiceType.VampireWater_Multiplier1_6,

				DiceType.VampireWaterTimes2,
				DiceType.VampireWaterTimes3,
				DiceType.VampireWaterTimes4,
				DiceType.VampireWaterTimes5,
				DiceType.VampireWaterTimes6,


				DiceType.VampireForest,
				DiceType.VampireForest_GreaterThanOne,
				DiceType.VampireForest_GreaterThanTwo,
				DiceType.VampireForest_GreaterThanThree,

				DiceType.VampireForest_Multiplier1_2,
				DiceType.VampireForest_Multiplier1_3,
				DiceType.VampireForest_Multiplier1_4,
				DiceType.VampireForest_Multiplier1_5,
				DiceType.VampireForest_Multiplier1_6,

				DiceType.VampireForestTimes2,
				DiceType.VampireForestTimes3,
				DiceType.VampireForestTimes4,
				DiceType.VampireForestTimes5,
				DiceType.VampireForestTimes6,
			};

			// The array keeps the literal's written order, so anything that walks or indexes it
			// sees neutral kinds before element kinds. The blank lines only group entries for
			// reading.
			return dicearray;
		}

		/// <summary>
		/// If the dice is locked, unavailable (has to be bought), or it's an empty dice, we return these messages instead of the usual text in GetDiceDescription
		/// </summary>
		internal static string GetDiceDescription(DiceType dicetypeforviewing, Element_Or_AttackType elementfordice)
		{
			// Starts as a single space, not an empty string. Any kind without an assigning branch,
			// or with an element its branch does not test, returns that single space.
			string s = " ";
			// Only base kinds have cases here; the element comes in separately through
			// elementfordice. So an element-specific member such as Fire_At or VampireWater falls
			// through to the single-space default. Only the attack and vampire branches read the
			// element.
			switch (dicetypeforviewing)
			{

				// Unlike every other branch, this text is a fixed literal assigned directly, not
				// fetched with Localization.GetText. It therefore stays the same whatever the
				// localization lookup would return.
				case DiceType.Locked:
					{
						s = "?????????????  ???? ????? ? ??? ???? ? ??? ?????? ??.";
					}
					break;

				// The plan states and the empty slot each map to one localized text and ignore
				// elementfordice.
				case DiceType.PlansReady:
					{
						s = Localization.GetText(1433);
					}
					break;

				case DiceType.PlansPurchased:
					{
						s = Localization.GetText(1434);
					}
					break;

				case DiceType.EmptySlot:
					{
						s = Localization.GetText(1435);
					}
					break;



				// An attack description is two localized texts joined by a literal "~~". The first
				// depends on the kind and the second on the element: Neutral 759, Forest 756, Fire
				// 757, Water 758. For example, Attack with Fire yields text 635, then "~~", then
				// text 757. Neutral is handled here even though the mapping method leaves Neutral
				// kinds unchanged.
				case DiceType.Attack:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(635) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(635) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(635) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(635) + "~~" + Localization.GetText(758);
						}

					}
					break;

				// The threshold kinds reuse the same element suffixes. Only the first text
				// changes, stepping by two: 653 for GreaterThanOne, 655 for GreaterThanTwo, 657
				// for GreaterThanThree.
				case DiceType.Attack_GreaterThanOne:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(653) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(653) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(653) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(653) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.Attack_GreaterThanTwo:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(655) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(655) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(655) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(655) + "~~" + Localization.GetText(758);
						}

					}
					break;


				// Attack_GreaterThanThree with Water joins text 657, "~~" and text 758.
				case DiceType.Attack_GreaterThanThree:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(657) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(657) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(657) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(657) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// The fixed multiplier kinds use 637, 639, 641, 643 and 645 for 1_2 through 1_6,
				// again two apart, each followed by the same element suffix.
				case DiceType.Attack_Multiplier1_2:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(637) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(637) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(637) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(637) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.Attack_Multiplier1_3:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(639) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(639) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(639) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(639) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.Attack_Multiplier1_4:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(641) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(641) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(641) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(641) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.Attack_Multiplier1_5:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(643) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(643) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(643) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(643) + "~~" + Localization.GetText(758);
						}

					}
					break;


				// Attack_Multiplier1_6 ends the fixed-multiplier run at 645. With Neutral it
				// produces text 645, "~~", text 759.
				case DiceType.Attack_Multiplier1_6:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(645) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(645) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(645) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(645) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// Multiplier kinds with a threshold take 647, 649 and 651. These ids are separate
				// from the plain thresholds' 653 to 657, though the element suffix is shared.
				case DiceType.Attack_Multiplier_GreaterThanOne:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(647) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(647) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(647) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(647) + "~~" + Localization.GetText(758);
						}

					}
					break;

				case DiceType.Attack_Multiplier_GreaterThanTwo:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(649) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(649) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(649) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(649) + "~~" + Localization.GetText(758);
						}

					}
					break;

				case DiceType.Attack_Multiplier_GreaterThanThree:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(651) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(651) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(651) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(651) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// Health kinds return one localized text, with no "~~" part and no element branch.
				// So Health with Fire and Health with Neutral give the same string.
				case DiceType.Health:
					{
						s = Localization.GetText(659);
					}
					break;


				case DiceType.Health_GreaterThanOne:
					{
						s = Localization.GetText(661);
					}
					break;
				case DiceType.Health_GreaterThanTwo:
					{
						s = Localization.GetText(663);
					}
					break;
				case DiceType.Health_GreaterThanThree:
					{
						s = Localization.GetText(665);
					}
					break;



				// Health multipliers 1_2 to 1_6 use ids 667 to 675 in steps of two, after the
				// health thresholds at 661, 663 and 665.
				case DiceType.HealthMult1_2:
					{
						s = Localization.GetText(667);
					}
					break;
				case DiceType.HealthMult1_3:
					{
						s = Localization.GetText(669);
					}
					break;
				case DiceType.HealthMult1_4:
					{
						s = Localization.GetText(671);
					}
					break;
				case DiceType.HealthMult1_5:
					{
						s = Localization.GetText(673);
					}
					break;
				case DiceType.HealthMult1_6:
					{
						s = Localization.GetText(675);
					}
					break;



				// Health multipliers with a threshold continue the same run at 677, 679 and 681.
				case DiceType.HealthMult_GreaterThanOne:
					{
						s = Localization.GetText(677);
					}
					break;

				case DiceType.HealthMult_GreaterThanTwo:
					{
						s = Localization.GetText(679);
					}
					break;

				case DiceType.HealthMult_GreaterThanThree:
					{
						s = Localization.GetText(681);
					}
					break;



				// Poison kinds always append text 760 after "~~", whatever elementfordice is. The
				// first text steps by two, from 684 for PoisonDice to 694 for the six-times kind.
				case DiceType.PoisonDice:
					{
						s = Localization.GetText(684) + "~~" + Localization.GetText(760);
					}
					break;


				case DiceType.PoisonDiceTimesTwo:
					{
						s = Localization.GetText(686) + "~~" + Localization.GetText(760);
					}
					break;


				case DiceType.PoisonDiceTimesThree:
					{
						s = Localization.GetText(688) + "~~" + Localization.GetText(760);
					}
					break;


				// PoisonDiceTimesFour gives text 690, "~~", text 760 for every element value.
				case DiceType.PoisonDiceTimesFour:
					{
						s = Localization.GetText(690) + "~~" + Localization.GetText(760);
					}

					break;


				case DiceType.PoisonDiceTimesFive:
					{
						s = Localization.GetText(692) + "~~" + Localization.GetText(760);
					}

					break;


				// This case and the entry in GetDiceTypeArray both name the member
				// PoisonDieceTimesSix, so renaming that member touches both places.
				case DiceType.PoisonDieceTimesSix:
					{
						s = Localization.GetText(694) + "~~" + Localization.GetText(760);
					}
					break;



				// Attack times kinds use ids 696 to 704, two apart, for Timestwo through TimesSix,
				// with the usual element suffix. AttackDiceTimesFour with Forest gives text 700,
				// "~~", text 756.
				case DiceType.AttackDiceTimestwo:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(696) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(696) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(696) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(696) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.AttackDiceTimesThree:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(698) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(698) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(698) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(698) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.AttackDiceTimesFour:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(700) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(700) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(700) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(700) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.AttackDiceTimesFive:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(702) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(702) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(702) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(702) + "~~" + Localization.GetText(758);
						}

					}
					break;


				// AttackDiceTimesSix uses 704, the last id in the 696 to 704 run.
				case DiceType.AttackDiceTimesSix:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(704) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(704) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(704) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(704) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// Multi-health texts are format templates: text 2159 gets one argument, here 1,
				// which String.Format puts in place of {0}. String.Format throws FormatException
				// if the template refers to a placeholder index with no matching argument.
				case DiceType.MultiHealth:
					{
						s = String.Format(Localization.GetText(2159), 1);
					}
					break;
				// The times variants use template 2160 with two arguments, a fixed 1 and the
				// multiplier; MultiHealthTimes_4 formats 2160 with 1 and 4. String.Format ignores
				// arguments the template never refers to, so a template without a {1} placeholder
				// would not show the multiplier.
				case DiceType.MultiHealthTimes_2:
					{
						s = String.Format(Localization.GetText(2160), 1, 2);
					}
					break;
				case DiceType.MultiHealthTimes_3:
					{
						s = String.Format(Localization.GetText(2160), 1, 3);
					}
					break;
				case DiceType.MultiHealthTimes_4:
					{
						s = String.Format(Localization.GetText(2160), 1, 4);
					}
					break;
				case DiceType.MultiHealthTimes_5:
					{
						s = String.Format(Localization.GetText(2160), 1, 5);
					}
					break;
				case DiceType.MultiHealthTimes_6:
					{
						s = String.Format(Localization.GetText(2160), 1, 6);
					}
					break;


				// MultiHealthResult3_6 and MultiHealthResult4_6 reuse template 2159, passing 3 and
				// 4 where MultiHealth passes 1. The 6 in these names is not passed to the
				// template.
				case DiceType.MultiHealthResult3_6:
					{
						s = String.Format(Localization.GetText(2159), 3);
					}
					break;
				case DiceType.MultiHealthResult4_6:
					{
						s = String.Format(Localization.GetText(2159), 4);
					}
					break;


				// Multi-poison follows the same pattern with its own templates. The plain and
				// threshold kinds use 2166 with one argument, and the times kinds use 2167 with a
				// fixed 1 and the multiplier.
				case DiceType.MultiPoison:
					{
						s = String.Format(Localization.GetText(2166), 1);
					}
					break;
				case DiceType.MultiPoisonTimes2:
					{
						s = String.Format(Localization.GetText(2167), 1, 2);
					}
					break;
				case DiceType.MultiPoisonTimes3:
					{
						s = String.Format(Localization.GetText(2167), 1, 3);
					}
					break;
				case DiceType.MultiPoisonTimes4:
					{
						s = String.Format(Localization.GetText(2167), 1, 4);
					}
					break;
				case DiceType.MultiPoisonTimes5:
					{
						s = String.Format(Localization.GetText(2167), 1, 5);
					}
					break;
				// MultiPoisonTimes6 formats template 2167 with 1 and 6.
				case DiceType.MultiPoisonTimes6:
					{
						s = String.Format(Localization.GetText(2167), 1, 6);
					}
					break;


				// Threshold kinds pass the threshold plus one: GreaterThan1 formats 2166 with 2,
				// GreaterThan2 with 3 and GreaterThan3 with 4. The plain MultiPoison passes 1.
				case DiceType.MultiPoisonGreaterThan1:
					{
						s = String.Format(Localization.GetText(2166), 2);
					}
					break;
				case DiceType.MultiPoisonGreaterThan2:
					{
						s = String.Format(Localization.GetText(2166), 3);
					}
					break;
				case DiceType.MultiPoisonGreaterThan3:
					{
						s = String.Format(Localization.GetText(2166), 4);
					}
					break;



				// Vampire kinds use the same "~~" and element-suffix scheme as attack kinds, with
				// their own first texts, starting at 2432 for the plain kind. The MultiAttack
				// kinds, which the mapping method handles, have no branch in this switch and
				// return the single-space default.
				case DiceType.Vampire:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2432) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2432) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2432) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2432) + "~~" + Localization.GetText(758);
						}

					}
					break;

				// Vampire thresholds take 2444, 2446 and 2448. These sit after the multiplier ids
				// 2434 to 2442, so the order of the ids differs from the order of the cases.
				case DiceType.Vampire_GreaterThanOne:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2444) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2444) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2444) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2444) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.Vampire_GreaterThanTwo:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2446) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2446) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2446) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2446) + "~~" + Localization.GetText(758);
						}

					}
					break;



				case DiceType.Vampire_GreaterThanThree:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2448) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2448) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2448) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2448) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// Vampire multipliers 1_2 to 1_6 use 2434 to 2442 in steps of two.
				// Vampire_Multiplier1_2 with Water gives text 2434, "~~", text 758.
				case DiceType.Vampire_Multiplier1_2:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2434) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2434) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2434) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2434) + "~~" + Localization.GetText(758);
						}

					}
					break;

				case DiceType.Vampire_Multiplier1_3:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2436) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2436) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2436) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2436) + "~~" + Localization.GetText(758);
						}

					}
					break;

				case DiceType.Vampire_Multiplier1_4:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2438) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2438) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2438) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2438) + "~~" + Localization.GetText(758);
						}

					}
					break;

				case DiceType.Vampire_Multiplier1_5:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2440) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2440) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2440) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2440) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.Vampire_Multiplier1_6:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2442) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2442) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2442) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2442) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// Vampire times kinds 2 to 6 use 2450 to 2458, two apart, with the same element
				// handling. Any element value other than the four tested leaves s as the single
				// space.
				case DiceType.VampireTimes2:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2450) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2450) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2450) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2450) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.VampireTimes3:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2452) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2452) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2452) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2452) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.VampireTimes4:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2454) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2454) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2454) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2454) + "~~" + Localization.GetText(758);
						}

					}
					break;


				case DiceType.VampireTimes5:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2456) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2456) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2456) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2456) + "~~" + Localization.GetText(758);
						}

					}
					break;


				// VampireTimes6 with Fire gives text 2458, "~~", text 757.
				case DiceType.VampireTimes6:
					{
						if (elementfordice == Element_Or_AttackType.Neutral)
						{
							s = Localization.GetText(2458) + "~~" + Localization.GetText(759);
						}
						else if (elementfordice == Element_Or_AttackType.Forest)
						{
							s = Localization.GetText(2458) + "~~" + Localization.GetText(756);
						}
						else if (elementfordice == Element_Or_AttackType.Fire)
						{
							s = Localization.GetText(2458) + "~~" + Localization.GetText(757);
						}
						else if (elementfordice == Element_Or_AttackType.Water)
						{
							s = Localization.GetText(2458) + "~~" + Localization.GetText(758);
						}

					}
					break;



				// The digit kinds have empty branches, so they return the single-space default;
				// the result would be the same without these cases.
				case DiceType.DigitDiceA:
					{
					}
					break;

				case DiceType.DigitDiceB:
					{
					}
					break;


				// None also has an empty branch and yields the single space.
				case DiceType.None:
					{
					}
					break;

			}

			// Returns s whichever branch ran. A caller can spot "no description" by comparing the
			// result with the single space.
			return s;
		}


		#endregion

	}
}
