/*
 * Turns the items worn by an attacker and a defender into percentage modifiers for a battle, kept
 * in static fields shared by all callers. SetAttackerElement and SetDefenderEnemyElement must run
 * first: they record each side's element and the four item IDs that every later loop reads.
 * GetTotalPercentModifier then sums the defender's defence modifiers and, through SetMultipliers,
 * the attacker's attack modifiers. It folds these with the element-versus-element factor into
 * OverAllPercentBonus, which ConvertAttackPointsToValueWithItems applies to an attack value.
 * GetValuesFromItems scales extra attack, poison and health points from the same item data.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;

namespace PixelDice
{
	/// <summary>
	/// Calculates all values from the items worn
	/// </summary>
	static class ItemEffectsCalculator
	{
		/// <summary>
		/// Each array holds four item IDs copied from the held items, and 0 marks an empty slot
		/// that every summing loop skips. The arrays are null until the matching Set call runs, so
		/// the loops would throw before then.
		/// </summary>
		static int[] ItemsArrayofIDsForEnemy;
		static int[] ItemsArrayIDsForAttacker;

        /// <summary>
        /// Sums of the attacker's attack modifiers, rebuilt from zero by SetMultipliers on every
        /// call, so they only reflect the latest attacker.
        /// </summary>
        internal static float NeutralAttackMultiplier = 0, PoisonAttackMultiplier = 0, HealthAttackMultiplier = 0;
        /// <summary>
        /// Sums of the defender's defence modifiers, rebuilt from zero by GetDefenceMultipliers.
        /// </summary>
        internal static float NeutralDefenceMultiplier = 0, PoisonDefenceMultiplier = 0, HealthDefenceMultiplier = 0, ForestDefenceMultiplier = 0, FireDefenceMultiplier = 0, WaterDefenceMultiplier = 0;

		internal static float FireAttackMultiplier;
		internal static float WaterAttackMultiplier;
		internal static float ForestAttackMultiplier;
	
		/// <summary>
		/// Item bonus percent before the element-versus-element factor and the defender's defence
		/// are added. GetValuesFromItems scales attack points by this value, so it carries whatever
		/// the last GetTotalPercentModifier call left.
		/// </summary>
		internal static float OverAllMultiplier_WithoutReductionAndElementVElemnt;

		/// <summary>
		/// Final percent used by ConvertAttackPointsToValueWithItems: 100 leaves an attack
		/// unchanged, 200 doubles it, and anything at or below 0 yields 0.
		/// </summary>
		internal static float OverAllPercentBonus;

		internal static Element_Or_AttackType ElementOfAttacker;
		internal static Element_Or_AttackType ElementOfDefender;

        internal static bool DisplayMultiplier;

        /// <summary>
        /// Tells display code whether the defender's items give any defence at all; set by
        /// GetDefenceMultipliers.
        /// </summary>
        internal static bool DefenceHasValue = false;
        internal static string S_StandardAttackDefenceMultiplier = "";
        internal static string S_PoisonDefenceMultiplier = "";
        internal static string S_HealthDefenceMultiplier = "";
        internal static string S_ForestDefenceMultiplier = "";
        internal static string S_FireDefenceMultiplier = "";
        internal static string S_WaterDefenceMultiplier = "";

		/// <summary>
		/// Must run before any summing method, because it fills the attacker ID array that they
		/// loop over.
		/// </summary>
		public static void SetAttackerElement(SmartObject PlayerHeroOrMonster)
		{

			ElementOfAttacker = PlayerHeroOrMonster.battledata.ElementType;

			ItemsArrayIDsForAttacker = GetArrayOfIndexesFromSmartObject(PlayerHeroOrMonster);
		}

		public static void SetDefenderEnemyElement(SmartObject DefendingEnemy)
		{
			ElementOfDefender = DefendingEnemy.battledata.ElementType;

			ItemsArrayofIDsForEnemy = GetArrayOfIndexesFromSmartObject(DefendingEnemy);
		
		}

		

		/// <summary>
		/// Gets the ATtacker of the player, or monster, translates into an interger.
		/// </summary>
		internal static int ConvertAttackPointsToValueWithItems(int CurrentAttackValue)
		{


			// Treats OverAllPercentBonus as a percent, clamps the result at 0 and truncates it: 40
			// points at 215 give 86, and at -20 give 0. GetTotalPercentModifier must have set the
			// bonus first.
			float pete = CurrentAttackValue * (0.01f * OverAllPercentBonus);

			pete = Math.Max(pete, 0);

			int attackwithItems = (int)pete;

			return attackwithItems;
		}


		/// <summary>
		/// Order matters: GetDefenceMultipliers runs first because it also calls SetMultipliers, so
		/// both attack and defence sums are fresh before they are read. Example, Fire attacker
		/// against Forest defender with FireAttackMultiplier 10 and FireDefenceMultiplier 5: the
		/// factor gives 200, the bonus gets 10 from the advantage branch and 10 more from the
		/// attacker-element branch, and defence takes 5. The result is 20 + 200 - 5 = 215.
		/// </summary>
		internal static void GetTotalPercentModifier()
		{


			//First Calculate how the Element v Element Effect Works out
			GetDefenceMultipliers();

			OverAllPercentBonus = 0;
			float IntervalAjustment = GetElementVElementMultiplier(ElementOfAttacker, ElementOfDefender);

			// Converts the factor to percent points: 2 becomes 200, 0.5 becomes 50 and 1 becomes
			// 100.
			IntervalAjustment = IntervalAjustment *100f;

			// Checks the three winning pairings first. A match adds the attacker's own element
			// multiplier and skips the defender-element additions that follow.
			bool hasfound = false;
			if (ElementOfAttacker == Element_Or_AttackType.Fire && ElementOfDefender == Element_Or_AttackType.Forest)
			{
				OverAllPercentBonus = OverAllPercentBonus + FireAttackMultiplier;
				hasfound = true;
			}
			else if (ElementOfAttacker == Element_Or_AttackType.Forest && ElementOfDefender == Element_Or_AttackType.Water)
			{
				OverAllPercentBonus = OverAllPercentBonus + ForestAttackMultiplier;
				hasfound = true;
			}
			else if (ElementOfAttacker == Element_Or_AttackType.Water && ElementOfDefender == Element_Or_AttackType.Fire)
			{
				OverAllPercentBonus = OverAllPercentBonus + WaterAttackMultiplier;
				hasfound = true;
			}


			//Elemental Multipliers
			if (ElementOfDefender == Element_Or_AttackType.Forest && hasfound == false)
			{
				// Without an advantage, the multiplier for the defender's element is added
				// instead; a Neutral defender adds only half of NeutralAttackMultiplier.
				OverAllPercentBonus = OverAllPercentBonus + ForestAttackMultiplier;
			}
			if (ElementOfDefender == Element_Or_AttackType.Water && hasfound == false)
			{
				OverAllPercentBonus = OverAllPercentBonus + WaterAttackMultiplier;
			}
			if (ElementOfDefender == Element_Or_AttackType.Fire && hasfound == false)
			{
				OverAllPercentBonus = OverAllPercentBonus + FireAttackMultiplier;
			}

			if (ElementOfDefender == Element_Or_AttackType.Neutral && hasfound == false)
			{
				OverAllPercentBonus = OverAllPercentBonus + (NeutralAttackMultiplier*0.5f);
			}

			float multitplierVelement = 1;
			if (ElementOfDefender == Element_Or_AttackType.Neutral)
			{
				multitplierVelement = 1f;
			}


            // Adds the attacker-element multiplier in every case, so after an advantage that
            // multiplier has been counted twice. A Neutral attacker against a Neutral defender
            // ends with 1.5 times NeutralAttackMultiplier.
            if (ElementOfAttacker == Element_Or_AttackType.Fire)
            {
                OverAllPercentBonus = OverAllPercentBonus + (FireAttackMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Water)
            {
                OverAllPercentBonus = OverAllPercentBonus + (WaterAttackMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Forest)
            {
                OverAllPercentBonus = OverAllPercentBonus + (ForestAttackMultiplier);
            }
            if (ElementOfAttacker == Element_Or_AttackType.Neutral)
            {
                OverAllPercentBonus = OverAllPercentBonus + (NeutralAttackMultiplier);
            }       


				// Starts at 100 and subtracts the defender's defence for the attacker's element;
				// when the attacker is at a disadvantage, that defence is subtracted twice. The
				// later 100-minus step turns this back into the total defence taken: a defence of
				// 5 gives 5 once or 10 twice.
				float multiplecance = 100;

				hasfound = false;
				if (ElementOfAttacker == Element_Or_AttackType.Fire && ElementOfDefender == Element_Or_AttackType.Water)
				{
					multiplecance = multiplecance - FireDefenceMultiplier;
					hasfound = true;
				}
				else if (ElementOfAttacker == Element_Or_AttackType.Forest && ElementOfDefender == Element_Or_AttackType.Fire)
				{
					multiplecance = multiplecance - ForestDefenceMultiplier;
					hasfound = true;
				}
				else if (ElementOfAttacker == Element_Or_AttackType.Water && ElementOfDefender == Element_Or_AttackType.Forest)
				{
					multiplecance = multiplecance - WaterDefenceMultiplier;
					hasfound = true;
				}

				if (ElementOfAttacker == Element_Or_AttackType.Fire)
				{
					multiplecance = multiplecance - FireDefenceMultiplier;
				}
				if (ElementOfAttacker == Element_Or_AttackType.Water)
				{
					multiplecance = multiplecance - WaterDefenceMultiplier;
				}
				if (ElementOfAttacker == Element_Or_AttackType.Forest)
				{
					multiplecance = multiplecance - ForestDefenceMultiplier;
				}
				if (ElementOfAttacker == Element_Or_AttackType.Neutral)
				{
					multiplecance = multiplecance - NeutralDefenceMultiplier;
				}


				multiplecance = 100 - multiplecance;

                
				// Saved before the factor and defence are applied, so GetValuesFromItems scales by
				// the raw item bonus.
				OverAllMultiplier_WithoutReductionAndElementVElemnt = OverAllPercentBonus;

				//Factor the chance for defence and element to plus minus! 
				OverAllPercentBonus = OverAllPercentBonus + IntervalAjustment;
				OverAllPercentBonus = OverAllPercentBonus - multiplecance;

		}

		/// <summary>
		/// Returns 2 when the attacker beats the defender (Water over Fire, Fire over Forest,
		/// Forest over Water) and 0.5 for the reverse pairings. Any other pair, including the same
		/// element or Neutral, returns 1.
		/// </summary>
		internal static float GetElementVElementMultiplier(Element_Or_AttackType Attacker, Element_Or_AttackType Defender)
		{
			float multiplicationFactro = 1;

			if (Attacker == Element_Or_AttackType.Water && Defender == Element_Or_AttackType.Fire)
			{
				multiplicationFactro = 2;
			}
			else if (Attacker == Element_Or_AttackType.Fire && Defender == Element_Or_AttackType.Forest)
			{
				multiplicationFactro = 2;
			}
			else if (Attacker == Element_Or_AttackType.Forest && Defender == Element_Or_AttackType.Water)
			{
				multiplicationFactro = 2;
			}

			else if (Attacker == Element_Or_AttackType.Water && Defender == Element_Or_AttackType.Forest)
			{
				multiplicationFactro = 0.5f;
			}
			else if (Attacker == Element_Or_AttackType.Forest && Defender == Element_Or_AttackType.Fire)
			{
				multiplicationFactro = 0.5f;
			}
			else if (Attacker == Element_Or_AttackType.Fire && Defender == Element_Or_AttackType.Water)
			{
				multiplicationFactro = 0.5f;
			}

			return multiplicationFactro;
		}



		public static void GetValuesFromItems(Player player, SmartObject[] Monsters, int AttackPointsToAdd,int PoisonPointsToAdd,int HealthPointsToAdd,out int ItemsAttackPointsToBeAdded,out int Items_PoisonPointsToBeAdded,out int Items_HealthPointsToBeAdded,  Game1 Game1Instance)
		{

			ItemsAttackPointsToBeAdded = 0;
			Items_PoisonPointsToBeAdded = 0;
			Items_HealthPointsToBeAdded = 0;

				SetMultipliers();

				// SetMultipliers refreshes the attack sums but not the saved overall bonus, so
				// attack points are scaled by the value from the last GetTotalPercentModifier
				// call.
				ItemsAttackPointsToBeAdded = ItemsAttackPointsToBeAdded + GetRoudedUpOrDown(AttackPointsToAdd, OverAllMultiplier_WithoutReductionAndElementVElemnt);
				
				for (int ItemLoop = 0; ItemLoop < ItemsArrayIDsForAttacker.Length; ItemLoop++)
				{

					if (ItemsArrayIDsForAttacker[ItemLoop] > 0)
					{
						// Poison and health are scaled per item and rounded away from zero before
						// summing. With 5 poison points and two items at 10 each, the result is 1
						// + 1 = 2, whereas 20 percent of 5 in one step would give 1.
						Items_PoisonPointsToBeAdded = Items_PoisonPointsToBeAdded + GetRoudedUpOrDown(PoisonPointsToAdd, ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].PosionMod);
						Items_HealthPointsToBeAdded = Items_HealthPointsToBeAdded + GetRoudedUpOrDown(HealthPointsToAdd, ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].HealthMod);
					}


				}
		}




		/// <summary>
		/// Needs SetAttackerElement or SetAttackerItemIDArray to have run. It resets the six attack
		/// sums, then adds each worn item's modifiers.
		/// </summary>
		internal static void SetMultipliers()
		{
			ForestAttackMultiplier = 0;
			FireAttackMultiplier = 0;
			WaterAttackMultiplier = 0;
			NeutralAttackMultiplier = 0;
			PoisonAttackMultiplier = 0;
			HealthAttackMultiplier = 0;

			
			
			for (int ItemLoop = 0; ItemLoop < ItemsArrayIDsForAttacker.Length; ItemLoop++)
			{

                if (ItemsArrayIDsForAttacker[ItemLoop] > 0)
                {
                    // Holds the item's modifier for the attacker's own element, with AttackMod
                    // standing for Neutral. It stays 0 if the element is none of the four types
                    // checked, and then every positive modifier is added in full.
                    float ammounttotakeoff = 0;

                    if (ElementOfAttacker == Element_Or_AttackType.Neutral)
                    {
                        ammounttotakeoff = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].AttackMod;
                    }
                    else if (ElementOfAttacker == Element_Or_AttackType.Fire)
                    {
                        ammounttotakeoff = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].FireAttackMod;
                    }
                    else if (ElementOfAttacker == Element_Or_AttackType.Forest)
                    {

                        ammounttotakeoff = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].ForestAttackMod;
                    }
                    else if (ElementOfAttacker == Element_Or_AttackType.Water)
                    {
                        ammounttotakeoff = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].WaterAttackMod;
                    }

                    // The attacker's own type adds its modifier in full, while every other type
                    // adds only the amount above the own-element modifier, and shortfalls are
                    // ignored. Example, Fire attacker with an item of Fire 10, Water 15, plain 5:
                    // Fire gets 10, Water gets 5, and Neutral and Forest get nothing.
                    if (ElementOfAttacker != Element_Or_AttackType.Neutral)
                    {
                        float fd = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].AttackMod - ammounttotakeoff;

                        if (fd > 0)
                        {
                            NeutralAttackMultiplier = NeutralAttackMultiplier + (fd);
                        }
                    }
                    else
                    {
                        NeutralAttackMultiplier = NeutralAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].AttackMod;
                    }

                    if (ElementOfAttacker != Element_Or_AttackType.Forest)
                    {
                        float fd = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].ForestAttackMod - ammounttotakeoff;

                        if (fd > 0)
                        {
                            ForestAttackMultiplier = ForestAttackMultiplier + (fd);
                        }
                    }
                    else
                    {
                        ForestAttackMultiplier = ForestAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].ForestAttackMod;
                    }

                    if (ElementOfAttacker != Element_Or_AttackType.Fire)
                    {
                        float fd = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].FireAttackMod - ammounttotakeoff;


                        if (fd > 0)
                        {
                            FireAttackMultiplier = FireAttackMultiplier + (fd);
                        }
                    }
                    else
                    {
                        FireAttackMultiplier = FireAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].FireAttackMod;
                    }

                    if (ElementOfAttacker != Element_Or_AttackType.Water)
                    {
                        float fd = ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].WaterAttackMod - ammounttotakeoff;
                        if (fd > 0)
                        {
                            WaterAttackMultiplier = WaterAttackMultiplier + (fd);
                        }
                    }
                    else
                    {
                        WaterAttackMultiplier = WaterAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].WaterAttackMod;
                    }

                    // Poison and health are added in full whatever the element.
                    PoisonAttackMultiplier = PoisonAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].PosionMod;
                    HealthAttackMultiplier = HealthAttackMultiplier + ItemArray.itemsArray[ItemsArrayIDsForAttacker[ItemLoop]].HealthMod;

                }
			}
		}


		/// <summary>
		/// Resets and sums the defender's defence modifiers, then refreshes the attacker sums
		/// through SetMultipliers, so both ID arrays must already be set.
		/// </summary>
		internal static void GetDefenceMultipliers()
		{
			NeutralDefenceMultiplier = 0;
			PoisonDefenceMultiplier = 0;
			HealthDefenceMultiplier = 0;


            ForestDefenceMultiplier = 0;
            FireDefenceMultiplier = 0;
            WaterDefenceMultiplier = 0;


			for (int ItemLoop = 0; ItemLoop < ItemsArrayofIDsForEnemy.Length; ItemLoop++)
			{


                if (ItemsArrayofIDsForEnemy[ItemLoop] > 0)
                {
                    NeutralDefenceMultiplier = NeutralDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[ItemLoop]].AttackDefenceMod;
                    PoisonDefenceMultiplier = PoisonDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[ItemLoop]].PosionDefenceMod;
                    HealthDefenceMultiplier = HealthDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[ItemLoop]].HealthDefenceMod;

                    ForestDefenceMultiplier = ForestDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[ItemLoop]].ForestDefenceMod;
                    FireDefenceMultiplier = FireDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[ItemLoop]].FireDefenceMod;
                    WaterDefenceMultiplier = WaterDefenceMultiplier + ItemArray.itemsArray[ItemsArrayofIDsForEnemy[ItemLoop]].WaterDefenceMod;
                }
			}


            SetMultipliers();

            // Only a non-zero sum rebuilds the display strings; an all-zero defence leaves the
            // strings from an earlier call in place.
            DefenceHasValue = false;

            if (NeutralDefenceMultiplier != 0 || PoisonDefenceMultiplier != 0 || HealthDefenceMultiplier != 0 ||
                ForestDefenceMultiplier != 0 || FireDefenceMultiplier != 0 || WaterDefenceMultiplier != 0 )
            {

                DefenceHasValue = true;
                S_StandardAttackDefenceMultiplier = GetDefenceString(NeutralDefenceMultiplier);
                S_PoisonDefenceMultiplier = GetDefenceString(PoisonDefenceMultiplier);
                S_HealthDefenceMultiplier = GetDefenceString(HealthDefenceMultiplier);
            

                S_ForestDefenceMultiplier = GetDefenceString(ForestDefenceMultiplier);
                S_FireDefenceMultiplier = GetDefenceString(FireDefenceMultiplier);
                S_WaterDefenceMultiplier = GetDefenceString(WaterDefenceMultiplier);
            }
		}

		internal static void CombineDefenceAndATtackItems()
		{
			
			DisplayMultiplier  = true;

		}

		private static string GetDefenceString(float Value)
		{
			string returnstring = "";

			if (Value > 0)
			{
                returnstring = "+";
			}

			// A "+" is prefixed only to positive values, while negatives keep their own sign. The
			// value is multiplied by 100 and truncated: 0.25 gives "+25%", -0.5 gives "-50%" and 0
			// gives "0%".
			returnstring = returnstring + ( (int)(Value * 100));
			returnstring = returnstring + "%";

			return returnstring;


		}




		private static int GetRoudedUpOrDown(int Value, float Percent)
		{
			// Takes Percent percent of Value and rounds away from zero, so any non-zero result has
			// a size of at least 1. For example, 7 at 15 is 1.05 and returns 2, 7 at -15 returns
			// -2, and an exact 0 returns 0.
			float Vale = Value * (Percent * 0.01f);

			int ReturnValue = 0;

			if (Vale < 0)
			{
				ReturnValue = (int)Math.Floor(Vale);
			}
			else if (Vale > 0)
			{
				ReturnValue = (int)Math.Ceiling(Vale);
			}

			return ReturnValue;

		}



		public static int[] GetArrayFromItemsHeld(Item[] itemsArray)
		{
			// Always has four slots: only the first four items are copied, and missing slots stay
			// 0, which the summing loops treat as empty.
			int[] IntArray = new int[4];

			for (int ItemLoop = 0; ItemLoop < itemsArray.Length; ItemLoop++)
			{
				if (ItemLoop < 4)
				{
					IntArray[ItemLoop] = itemsArray[ItemLoop].ItemID;
				}

			}

			return IntArray;
		}


		/// <summary>
		/// Refreshes the attacker IDs without changing ElementOfAttacker.
		/// </summary>
		internal static void SetAttackerItemIDArray(SmartObject Attacker)
		{

			ItemsArrayIDsForAttacker = new int[4];
			ItemsArrayIDsForAttacker = GetArrayFromItemsHeld(Attacker.battledata.itemsheld.items);
		}



		public static int[] GetArrayOfIndexesFromSmartObject(SmartObject  Attacker)
		{
            int[] IntArray = new int[4];

            // Reads the IDs from the object's battledata.itemsheld.items, giving the same
            // four-slot array as GetArrayFromItemsHeld.
            IntArray = GetArrayFromItemsHeld(Attacker.battledata.itemsheld.items);

            return IntArray;
		}



	}
}
