/*
 * Maps a dice type, optionally paired with an element, to the seven shard counts of its recipe:
 * normal, rare, very rare, health, fire, forest and water. The two-argument GetDiceRecipe first
 * turns a generic attack, multi-attack or vampire dice type into its Water, Forest or Fire
 * variant. It then passes the result to the one-argument overload, which holds the whole table as
 * a single switch. Both overloads write into the static field DR and return it, and DR keeps the
 * counts of the most recent lookup between calls. Neither overload needs setup, and either can be
 * called first.
 */
namespace PixelDice
{
	/// <summary>
	/// A lookup table with no per-instance state: every member is static, and all access goes
	/// through the two GetDiceRecipe overloads and the shared DR field.
	/// </summary>
	internal class DiceRecipeData
	{
		/// <summary>
		/// Holds the counts written by the most recent lookup and is what both overloads return. It
		/// is created once, when the class is first used, and is then reused. Each case in the
		/// table overwrites all seven counts, so nothing from an earlier dice type survives into
		/// the next result.
		/// </summary>
		static DiceRecipe_InventoryCount DR = new DiceRecipe_InventoryCount ();
		/// <summary>
		/// Element-aware entry point. The element only selects which variant of the dice type is
		/// looked up and is not stored anywhere. The parameter dicetype is reassigned locally,
		/// which leaves the caller's variable alone because the enum is passed by value. Example:
		/// (Attack, Water) becomes Water_At, whose recipe is 2 water shards and nothing else, while
		/// (Attack, Neutral) stays Attack and returns 2 normal shards.
		/// </summary>
		public static DiceRecipe_InventoryCount GetDiceRecipe (DiceType dicetype, Element_Or_AttackType element)
		{
			// Only Water, Forest, Fire and Neutral have cases, and there is no default. Any other
			// element value leaves dicetype as given and gets the plain recipe, which is the same
			// result that Neutral gives.
			switch (element) {
			// Water branch. The inner switch also has no default, so a dice type outside the
			// attack, multi-attack and vampire groups passes through unchanged and keeps its
			// element-free recipe. Health and PoisonDice are examples.
			case Element_Or_AttackType.Water:
				switch (dicetype) {
				// Plain Attack becomes Water_At, which replaces the 2 normal shards of Attack with
				// 2 water shards.
				case DiceType.Attack:
					dicetype = DiceType.Water_At;
					break;
				case DiceType.Attack_GreaterThanOne:
					dicetype = DiceType.Water_At_GreaterThanOne;
					break;
				case DiceType.Attack_GreaterThanThree:
					dicetype = DiceType.Water_At_GreaterThanThree;
					break;
				case DiceType.Attack_GreaterThanTwo:
					dicetype = DiceType.Water_At_GreaterThanTwo;
					break;
				// The cases run One, Three, Two rather than in numeric order. Switch matching does
				// not depend on order, so a new case can go anywhere, as long as each label
				// appears only once; a duplicate label does not compile.
				case DiceType.Attack_Multiplier_GreaterThanOne:
					dicetype = DiceType.Water_At_Multiplier_GreaterThanOne;
					break;
				case DiceType.Attack_Multiplier_GreaterThanThree:
					dicetype = DiceType.Water_At_Multiplier_GreaterThanThree;
					break;
				case DiceType.Attack_Multiplier_GreaterThanTwo:
					dicetype = DiceType.Water_At_Multiplier_GreaterThanTwo;
					break;
				case DiceType.Attack_Multiplier1_2:
					dicetype = DiceType.Water_At_Multiplier1_2;
					break;
				// The Multiplier1_N cases map index for index, 1_2 through 1_6, onto the
				// Water_At_Multiplier1_N names with the same suffix.
				case DiceType.Attack_Multiplier1_3:
					dicetype = DiceType.Water_At_Multiplier1_3;
					break;
				case DiceType.Attack_Multiplier1_4:
					dicetype = DiceType.Water_At_Multiplier1_4;
					break;
				case DiceType.Attack_Multiplier1_5:
					dicetype = DiceType.Water_At_Multiplier1_5;
					break;
				case DiceType.Attack_Multiplier1_6:
					dicetype = DiceType.Water_At_Multiplier1_6;
					break;
				// The AttackDiceTimes cases map onto Water_AtDiceTimes names. The target keeps the
				// lowercase "two" of AttackDiceTimestwo, so the two and three-to-six names are not
				// spelled alike.
				case DiceType.AttackDiceTimestwo:
					dicetype = DiceType.Water_AtDiceTimestwo;
					break;
				case DiceType.AttackDiceTimesThree:
					dicetype = DiceType.Water_AtDiceTimesThree;
					break;
				case DiceType.AttackDiceTimesFour:
					dicetype = DiceType.Water_AtDiceTimesFour;
					break;
				case DiceType.AttackDiceTimesFive:
					dicetype = DiceType.Water_AtDiceTimesFive;
					break;
				case DiceType.AttackDiceTimesSix:
					dicetype = DiceType.Water_AtDiceTimesSix;
					break;	

				// Multi-attack types map to their MultiWater_ counterparts. In the table below,
				// each MultiWater_ case, like each plain MultiAttack case, gives one normal shard
				// and nothing else. For this group the element changes the dice type that is
				// looked up but not the counts returned.
				case DiceType.MultiAttack:
					dicetype = DiceType.MultiWater_Attack;
					break;
				case DiceType.MultiAttackGreaterThan1:
					dicetype = DiceType.MultiWater_AttackGreaterThan1;
					break;
				case DiceType.MultiAttackGreaterThan2:
					dicetype = DiceType.MultiWater_AttackGreaterThan2;
					break;
				case DiceType.MultiAttackGreaterThan3:
					dicetype = DiceType.MultiWater_AttackGreaterThan3;
					break;
				case DiceType.MultiAttackTimes2:
					dicetype = DiceType.MultiWater_AttackTimes2;
					break;
				case DiceType.MultiAttackTimes3:
					dicetype = DiceType.MultiWater_AttackTimes3;
					break;
				case DiceType.MultiAttackTimes4:
					dicetype = DiceType.MultiWater_AttackTimes4;
					break;
				case DiceType.MultiAttackTimes5:
					dicetype = DiceType.MultiWater_AttackTimes5;
					break;
				case DiceType.MultiAttackTimes6:
					dicetype = DiceType.MultiWater_AttackTimes6;
					break;				
				
				// Vampire types map to VampireWater variants, whose recipes shift cost from normal
				// shards to water shards. For example, Vampire costs 4 normal, 1 rare and 1 health
				// shard, while VampireWater costs 1 normal, 1 health and 3 water.
				case DiceType.Vampire:					
					dicetype = DiceType.VampireWater;
					break;
				case DiceType.Vampire_GreaterThanOne:
					dicetype = DiceType.VampireWater_GreaterThanOne;
					break;
				case DiceType.Vampire_GreaterThanThree:
					dicetype = DiceType.VampireWater_GreaterThanThree;
					break;
				case DiceType.Vampire_GreaterThanTwo:
					dicetype = DiceType.VampireWater_GreaterThanTwo;
					break;
				case DiceType.Vampire_Multiplier1_2:
					dicetype = DiceType.VampireWater_Multiplier1_2;
					break;
				case DiceType.Vampire_Multiplier1_3:
					dicetype = DiceType.VampireWater_Multiplier1_3;
					break;
				case DiceType.Vampire_Multiplier1_4:
					dicetype = DiceType.VampireWater_Multiplier1_4;
					break;
				case DiceType.Vampire_Multiplier1_5:
					dicetype = DiceType.VampireWater_Multiplier1_5;
					break;
				case DiceType.Vampire_Multiplier1_6:
					dicetype = DiceType.VampireWater_Multiplier1_6;
					break;
				// VampireTimes2 to VampireTimes6 map onto VampireWaterTimes names with the same
				// digit.
				case DiceType.VampireTimes2:
					dicetype = DiceType.VampireWaterTimes2;
					break;
				case DiceType.VampireTimes3:
					dicetype = DiceType.VampireWaterTimes3;
					break;
				case DiceType.VampireTimes4:
					dicetype = DiceType.VampireWaterTimes4;
					break;
				case DiceType.VampireTimes5:
					dicetype = DiceType.VampireWaterTimes5;
					break;
				case DiceType.VampireTimes6:
					dicetype = DiceType.VampireWaterTimes6;
					break;
				}
				// Ends the Water branch. Each name produced above has its own case in the
				// one-argument table, so none of them falls to the default of one normal shard.
				break;
			// Forest branch. The same source types as in the Water branch map to the matching
			// Forest_At, MultiForest_ and VampireForest variants, and unmatched types keep their
			// plain value.
			case Element_Or_AttackType.Forest:
				switch (dicetype) {
				case DiceType.Attack:
					dicetype = DiceType.Forest_At;
					break;
				case DiceType.Attack_GreaterThanOne:
					dicetype = DiceType.Forest_At_GreaterThanOne;
					break;
				case DiceType.Attack_GreaterThanThree:
					dicetype = DiceType.Forest_At_GreaterThanThree;
					break;
				case DiceType.Attack_GreaterThanTwo:
					dicetype = DiceType.Forest_At_GreaterThanTwo;
					break;
				// The Multiplier_GreaterThan levels map to Forest_At_Multiplier_GreaterThan names.
				// Their recipes trade 3 of the plain 10 normal shards for 3 forest shards.
				case DiceType.Attack_Multiplier_GreaterThanOne:
					dicetype = DiceType.Forest_At_Multiplier_GreaterThanOne;
					break;
				case DiceType.Attack_Multiplier_GreaterThanThree:
					dicetype = DiceType.Forest_At_Multiplier_GreaterThanThree;
					break;
				case DiceType.Attack_Multiplier_GreaterThanTwo:
					dicetype = DiceType.Forest_At_Multiplier_GreaterThanTwo;
					break;
				case DiceType.Attack_Multiplier1_2:
					dicetype = DiceType.Forest_At_Multiplier1_2;
					break;
				case DiceType.Attack_Multiplier1_3:
					dicetype = DiceType.Forest_At_Multiplier1_3;
					break;
				case DiceType.Attack_Multiplier1_4:
					dicetype = DiceType.Forest_At_Multiplier1_4;
					break;
				case DiceType.Attack_Multiplier1_5:
					dicetype = DiceType.Forest_At_Multiplier1_5;
					break;
				case DiceType.Attack_Multiplier1_6:
					dicetype = DiceType.Forest_At_Multiplier1_6;
					break;
				// The AttackDiceTimes cases map to Forest_AtDiceTimes names, again with the
				// lowercase "two" kept for the first step.
				case DiceType.AttackDiceTimestwo:
					dicetype = DiceType.Forest_AtDiceTimestwo;
					break;
				case DiceType.AttackDiceTimesThree:
					dicetype = DiceType.Forest_AtDiceTimesThree;
					break;
				case DiceType.AttackDiceTimesFour:
					dicetype = DiceType.Forest_AtDiceTimesFour;
					break;
				case DiceType.AttackDiceTimesFive:
					dicetype = DiceType.Forest_AtDiceTimesFive;
					break;
				case DiceType.AttackDiceTimesSix:
					dicetype = DiceType.Forest_AtDiceTimesSix;
					break;
				// Multi-attack types map to MultiForest_. The resulting recipes are one normal
				// shard each, the same as the plain MultiAttack entries.
				case DiceType.MultiAttack:
					dicetype = DiceType.MultiForest_Attack;
					break;
				case DiceType.MultiAttackGreaterThan1:
					dicetype = DiceType.MultiForest_AttackGreaterThan1;
					break;
				case DiceType.MultiAttackGreaterThan2:
					dicetype = DiceType.MultiForest_AttackGreaterThan2;
					break;
				case DiceType.MultiAttackGreaterThan3:
					dicetype = DiceType.MultiForest_AttackGreaterThan3;
					break;
				case DiceType.MultiAttackTimes2:
					dicetype = DiceType.MultiForest_AttackTimes2;
					break;
				case DiceType.MultiAttackTimes3:
					dicetype = DiceType.MultiForest_AttackTimes3;
					break;
				case DiceType.MultiAttackTimes4:
					dicetype = DiceType.MultiForest_AttackTimes4;
					break;
				case DiceType.MultiAttackTimes5:
					dicetype = DiceType.MultiForest_AttackTimes5;
					break;
				case DiceType.MultiAttackTimes6:
					dicetype = DiceType.MultiForest_AttackTimes6;
					break;

				// VampireForest targets carry the same numbers as VampireFire and VampireWater,
				// with the element count held in ForestShardCount.
				case DiceType.Vampire:
					dicetype = DiceType.VampireForest;
					break;
				case DiceType.Vampire_GreaterThanOne:
					dicetype = DiceType.VampireForest_GreaterThanOne;
					break;
				case DiceType.Vampire_GreaterThanThree:
					dicetype = DiceType.VampireForest_GreaterThanThree;
					break;
				case DiceType.Vampire_GreaterThanTwo:
					dicetype = DiceType.VampireForest_GreaterThanTwo;
					break;
				case DiceType.Vampire_Multiplier1_2:
					dicetype = DiceType.VampireForest_Multiplier1_2;
					break;
				case DiceType.Vampire_Multiplier1_3:
					dicetype = DiceType.VampireForest_Multiplier1_3;
					break;
				case DiceType.Vampire_Multiplier1_4:
					dicetype = DiceType.VampireForest_Multiplier1_4;
					break;
				case DiceType.Vampire_Multiplier1_5:
					dicetype = DiceType.VampireForest_Multiplier1_5;
					break;
				case DiceType.Vampire_Multiplier1_6:
					dicetype = DiceType.VampireForest_Multiplier1_6;
					break;
				case DiceType.VampireTimes2:
					dicetype = DiceType.VampireForestTimes2;
					break;
				case DiceType.VampireTimes3:
					dicetype = DiceType.VampireForestTimes3;
					break;
				case DiceType.VampireTimes4:
					dicetype = DiceType.VampireForestTimes4;
					break;
				case DiceType.VampireTimes5:
					dicetype = DiceType.VampireForestTimes5;
					break;
				case DiceType.VampireTimes6:
					dicetype = DiceType.VampireForestTimes6;
					break;
				}
				break;
			// Fire branch, parallel to the Water and Forest branches, with Fire_At, MultiFire_ and
			// VampireFire targets. A new generic dice type needs a case here, in both other
			// branches and in the table for each target it produces. Without the branch case it
			// passes through unchanged, and without the table case its target gets the default.
			case Element_Or_AttackType.Fire:
				switch (dicetype) {
				case DiceType.Attack:
					dicetype = DiceType.Fire_At;
					break;
				case DiceType.Attack_GreaterThanOne:
					dicetype = DiceType.Fire_At_GreaterThanOne;
					break;
				case DiceType.Attack_GreaterThanThree:
					dicetype = DiceType.Fire_At_GreaterThanThree;
					break;
				case DiceType.Attack_GreaterThanTwo:
					dicetype = DiceType.Fire_At_GreaterThanTwo;
					break;
				case DiceType.Attack_Multiplier_GreaterThanOne:
					dicetype = DiceType.Fire_At_Multiplier_GreaterThanOne;
					break;
				case DiceType.Attack_Multiplier_GreaterThanThree:
					dicetype = DiceType.Fire_At_Multiplier_GreaterThanThree;
					break;
				case DiceType.Attack_Multiplier_GreaterThanTwo:
					dicetype = DiceType.Fire_At_Multiplier_GreaterThanTwo;
					break;
				// Worked example: (Attack_Multiplier1_2, Fire) becomes Fire_At_Multiplier1_2,
				// which costs 2 normal, 1 rare and 1 fire shard. The plain Attack_Multiplier1_2
				// costs 3 normal and 1 rare.
				case DiceType.Attack_Multiplier1_2:
					dicetype = DiceType.Fire_At_Multiplier1_2;
					break;
				case DiceType.Attack_Multiplier1_3:
					dicetype = DiceType.Fire_At_Multiplier1_3;
					break;
				case DiceType.Attack_Multiplier1_4:
					dicetype = DiceType.Fire_At_Multiplier1_4;
					break;
				case DiceType.Attack_Multiplier1_5:
					dicetype = DiceType.Fire_At_Multiplier1_5;
					break;
				case DiceType.Attack_Multiplier1_6:
					dicetype = DiceType.Fire_At_Multiplier1_6;
					break;					
				// Fire_AtDiceTimes targets. Their recipes keep the rare counts of the plain
				// AttackDiceTimes steps but lower the normal counts and add fire shards.
				case DiceType.AttackDiceTimestwo:
					dicetype = DiceType.Fire_AtDiceTimestwo;
					break;
				case DiceType.AttackDiceTimesThree:
					dicetype = DiceType.Fire_AtDiceTimesThree;
					break;
				case DiceType.AttackDiceTimesFour:
					dicetype = DiceType.Fire_AtDiceTimesFour;
					break;
				case DiceType.AttackDiceTimesFive:
					dicetype = DiceType.Fire_AtDiceTimesFive;
					break;
				case DiceType.AttackDiceTimesSix:
					dicetype = DiceType.Fire_AtDiceTimesSix;
					break;

				
				// MultiFire_ targets. Like the other multi-attack variants, each resolves to one
				// normal shard.
				case DiceType.MultiAttack:
					dicetype = DiceType.MultiFire_Attack;
					break;
				case DiceType.MultiAttackGreaterThan1:
					dicetype = DiceType.MultiFire_AttackGreaterThan1;
					break;
				case DiceType.MultiAttackGreaterThan2:
					dicetype = DiceType.MultiFire_AttackGreaterThan2;
					break;
				case DiceType.MultiAttackGreaterThan3:
					dicetype = DiceType.MultiFire_AttackGreaterThan3;
					break;
				case DiceType.MultiAttackTimes2:
					dicetype = DiceType.MultiFire_AttackTimes2;
					break;
				case DiceType.MultiAttackTimes3:
					dicetype = DiceType.MultiFire_AttackTimes3;
					break;
				case DiceType.MultiAttackTimes4:
					dicetype = DiceType.MultiFire_AttackTimes4;
					break;
				case DiceType.MultiAttackTimes5:
					dicetype = DiceType.MultiFire_AttackTimes5;
					break;
				case DiceType.MultiAttackTimes6:
					dicetype = DiceType.MultiFire_AttackTimes6;
					break;

				// VampireFire targets. Example: Vampire_GreaterThanOne becomes
				// VampireFire_GreaterThanOne, which costs 4 normal, 2 health and 4 fire shards
				// instead of 6 normal, 2 rare and 3 health.
				case DiceType.Vampire:
					dicetype = DiceType.VampireFire;
					break;
				case DiceType.Vampire_GreaterThanOne:
					dicetype = DiceType.VampireFire_GreaterThanOne;
					break;
				case DiceType.Vampire_GreaterThanThree:
					dicetype = DiceType.VampireFire_GreaterThanThree;
					break;
				case DiceType.Vampire_GreaterThanTwo:
					dicetype = DiceType.VampireFire_GreaterThanTwo;
					break;
				case DiceType.Vampire_Multiplier1_2:
					dicetype = DiceType.VampireFire_Multiplier1_2;
					break;
				case DiceType.Vampire_Multiplier1_3:
					dicetype = DiceType.VampireFire_Multiplier1_3;
					break;
				case DiceType.Vampire_Multiplier1_4:
					dicetype = DiceType.VampireFire_Multiplier1_4;
					break;
				case DiceType.Vampire_Multiplier1_5:
					dicetype = DiceType.VampireFire_Multiplier1_5;
					break;
				case DiceType.Vampire_Multiplier1_6:
					dicetype = DiceType.VampireFire_Multiplier1_6;
					break;
				// VampireTimes steps map onto VampireFireTimes names with the same digit.
				case DiceType.VampireTimes2:
					dicetype = DiceType.VampireFireTimes2;
					break;
				case DiceType.VampireTimes3:
					dicetype = DiceType.VampireFireTimes3;
					break;
				case DiceType.VampireTimes4:
					dicetype = DiceType.VampireFireTimes4;
					break;
				case DiceType.VampireTimes5:
					dicetype = DiceType.VampireFireTimes5;
					break;
				case DiceType.VampireTimes6:
					dicetype = DiceType.VampireFireTimes6;
					break;
					

				}
				// Ends the Fire branch. Unmatched dice types, such as the Health and Poison
				// variants, stay as passed.
				break;
			// Neutral keeps the dice type as passed, so the recipe is the element-free one. A dice
			// type that is already elemental, such as Fire_At, still returns its fire recipe with
			// Neutral, because nothing is remapped.
			case Element_Or_AttackType.Neutral:
				break;
			}
			// The lookup runs once, after any remapping. The one-argument overload fills DR and
			// returns it, and the assignment stores that result back into DR before it is
			// returned. Example trace: (VampireTimes3, Forest) becomes VampireForestTimes3 and
			// returns 3 normal, 3 rare, 3 health and 4 forest shards.
			DR = GetDiceRecipe (dicetype);
			return DR;
		}


		/// <summary>
		/// Element-free lookup. Callers that already hold an elemental dice type can call it
		/// directly. It only overwrites DR and never reads its earlier contents, so the result
		/// depends on dicetype alone.
		/// </summary>
		public static DiceRecipe_InventoryCount GetDiceRecipe (DiceType dicetype)
		{
			// Each case assigns all seven counts, zeros included. If one zero assignment were
			// dropped, the value left by the previous lookup would carry into this result through
			// the shared DR field.
			switch (dicetype) {
			// Base attack recipe: 2 normal shards. Its elemental versions, Fire_At, Forest_At and
			// Water_At, replace these with 2 shards of their element.
			case DiceType.Attack:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Base health recipe, using only health shards (2). Health types are never remapped by
			// element, so this recipe is returned whatever element is passed.
			case DiceType.Health:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Attack_GreaterThan ladder: normal shards go 5, 7, 9 for One, Two and Three, with no
			// other shards.
			case DiceType.Attack_GreaterThanOne:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_GreaterThanTwo:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_GreaterThanThree:
				DR.NormalShardCount = 9;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Attack_Multiplier1_N costs 3 × (N − 1) normal shards: 3, 6, 9, 12 and 15 for N = 2
			// to 6. Rare shards run 1, 1, 2, 2, 3, and one very rare shard is added from N = 4.
			case DiceType.Attack_Multiplier1_2:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_Multiplier1_3:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_Multiplier1_4:
				DR.NormalShardCount = 9;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_Multiplier1_5:
				DR.NormalShardCount = 12;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_Multiplier1_6:
				DR.NormalShardCount = 15;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;						
			// The three Multiplier_GreaterThan levels share 10 normal and 5 rare shards. Only the
			// very rare count rises: 1, 2 and 3 for One, Two and Three.
			case DiceType.Attack_Multiplier_GreaterThanOne:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_Multiplier_GreaterThanTwo:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Attack_Multiplier_GreaterThanThree:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 3;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// AttackDiceTimes k, for k = 2 to 6, costs 2 × (k − 1) normal and k − 1 rare shards,
			// so TimesFour gives 6 normal and 3 rare. From TimesFour upward, one very rare shard
			// is added.
			case DiceType.AttackDiceTimestwo:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.AttackDiceTimesThree:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.AttackDiceTimesFour:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.AttackDiceTimesFive:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.AttackDiceTimesSix:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// The Health_GreaterThan levels share 1 rare and 3 health shards, while normal shards
			// go 2, 3, 5.
			case DiceType.Health_GreaterThanOne:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Health_GreaterThanTwo:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Health_GreaterThanThree:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// HealthMult_GreaterThan uses no normal shards. Rare runs 4, 5, 5 and health runs 7,
			// 8, 9, with one very rare shard only at Three.
			case DiceType.HealthMult_GreaterThanOne:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 7;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.HealthMult_GreaterThanTwo:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 8;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.HealthMult_GreaterThanThree:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 9;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// HealthMult1_N uses N normal and N health shards, plus N / 2 rare shards rounded
			// down. For N = 5 that gives 5 normal, 5 health and 2 rare.
			case DiceType.HealthMult1_2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.HealthMult1_3:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.HealthMult1_4:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.HealthMult1_5:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.HealthMult1_6:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Poison recipes use only normal, rare and very rare shards. The base costs 2 normal
			// and 1 rare, and TimesTwo and TimesThree cost 3 and 4 normal.
			case DiceType.PoisonDice:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.PoisonDiceTimesTwo:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.PoisonDiceTimesThree:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// From TimesFour on, normal shards grow by 4 per step (8, 12, 16) while rare stays at
			// 3, and a very rare shard appears from TimesFive.
			case DiceType.PoisonDiceTimesFour:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.PoisonDiceTimesFive:
				DR.NormalShardCount = 12;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Top of the poison ladder: 16 normal, 3 rare and 1 very rare. The label is
			// PoisonDieceTimesSix, so a text search for the other poison names by pattern will
			// miss it.
			case DiceType.PoisonDieceTimesSix:
				DR.NormalShardCount = 16;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Fire_At family. The Forest_At and Water_At families below carry the same numbers
			// case for case, differing only in which element field is non-zero.
			case DiceType.Fire_At:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 2;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Elemental GreaterThan levels: normal 3, 5, 5, element 1, 2, 3, and one rare shard
			// only at Three.
			case DiceType.Fire_At_GreaterThanOne:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 1;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_GreaterThanTwo:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 2;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_GreaterThanThree:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Elemental Multiplier_GreaterThan uses 7 normal plus 3 fire shards where the plain
			// version uses 10 normal. Rare (5) and very rare (1, 2, 3) match the plain levels.
			case DiceType.Fire_At_Multiplier_GreaterThanOne:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_Multiplier_GreaterThanTwo:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_Multiplier_GreaterThanThree:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 3;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Elemental Multiplier1_N splits the plain normal count: 2 × (N − 1) normal plus N − 1
			// fire shards, which sums to the plain 3 × (N − 1). For N = 4 that is 6 normal + 3
			// fire = 9, with the same 2 rare and 1 very rare.
			case DiceType.Fire_At_Multiplier1_2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 1;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_Multiplier1_3:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 2;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_Multiplier1_4:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_Multiplier1_5:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 4;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_At_Multiplier1_6:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 5;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Fire_AtDiceTimes k, for k = 2 to 6: normal 1, 2, 4, 6, 8, rare k − 1, fire 1, 2, 2,
			// 3, 3, and one very rare shard from TimesFour upward.
			case DiceType.Fire_AtDiceTimestwo:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 1;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_AtDiceTimesThree:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 2;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_AtDiceTimesFour:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 2;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_AtDiceTimesFive:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Fire_AtDiceTimesSix:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// The Forest_At family repeats the Fire_At numbers exactly, with the element count
			// moved to ForestShardCount.
			case DiceType.Forest_At:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 2;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_GreaterThanOne:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 1;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_GreaterThanTwo:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 2;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_GreaterThanThree:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier_GreaterThanOne:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier_GreaterThanTwo:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier_GreaterThanThree:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 3;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier1_2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 1;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier1_3:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 2;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier1_4:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier1_5:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 4;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_At_Multiplier1_6:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 5;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_AtDiceTimestwo:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 1;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_AtDiceTimesThree:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 2;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_AtDiceTimesFour:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 2;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_AtDiceTimesFive:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Forest_AtDiceTimesSix:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			// The Water_At family has the same numbers as Fire_At and Forest_At, with the element
			// count in WaterShardCount.
			case DiceType.Water_At:
				DR.NormalShardCount = 0;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 2;
				break;
			case DiceType.Water_At_GreaterThanOne:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 1;
				break;
			case DiceType.Water_At_GreaterThanTwo:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 2;
				break;
			case DiceType.Water_At_GreaterThanThree:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.Water_At_Multiplier_GreaterThanOne:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.Water_At_Multiplier_GreaterThanTwo:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.Water_At_Multiplier_GreaterThanThree:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 3;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.Water_At_Multiplier1_2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 1;
				break;
			case DiceType.Water_At_Multiplier1_3:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 2;
				break;
			case DiceType.Water_At_Multiplier1_4:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.Water_At_Multiplier1_5:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 4;
				break;
			case DiceType.Water_At_Multiplier1_6:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 5;
				break;
			case DiceType.Water_AtDiceTimestwo:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 1;
				break;
			case DiceType.Water_AtDiceTimesThree:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 2;
				break;
			case DiceType.Water_AtDiceTimesFour:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 2;
				break;
			case DiceType.Water_AtDiceTimesFive:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.Water_AtDiceTimesSix:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;

			// MultiHealth costs 2 normal and 2 health. Times_2 to Times_6 raise normal to 3, 4, 6,
			// 8, 10 and health to 3, 3, 4, 4, 5, with rare 1, 1, 2, 2, 3 and one very rare shard
			// from Times_3.
			case DiceType.MultiHealth:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiHealthTimes_2:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiHealthTimes_3:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiHealthTimes_4:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiHealthTimes_5:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiHealthTimes_6:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;

			// MultiHealthResult3_6 has exactly the counts of MultiHealthTimes_2: 3 normal, 1 rare
			// and 3 health. MultiHealthResult4_6 adds a very rare shard and raises health to 5.
			case DiceType.MultiHealthResult3_6:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiHealthResult4_6:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;

			
			// The nine plain MultiAttack cases each set one normal shard and zeros elsewhere,
			// which matches the default branch.
			case DiceType.MultiAttack:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackGreaterThan1:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackGreaterThan2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackGreaterThan3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackTimes2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackTimes3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackTimes4:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackTimes5:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiAttackTimes6:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;

				
			// Each MultiFire_ case gives one normal shard and no fire shards, so the Fire element
			// adds nothing to a multi-attack recipe.
			case DiceType.MultiFire_Attack:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackGreaterThan1:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackGreaterThan2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackGreaterThan3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackTimes2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackTimes3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackTimes4:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackTimes5:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiFire_AttackTimes6:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;

				


			// Each MultiForest_ case gives one normal shard and no forest shards.
			case DiceType.MultiForest_Attack:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackGreaterThan1:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackGreaterThan2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackGreaterThan3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackTimes2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackTimes3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackTimes4:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackTimes5:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiForest_AttackTimes6:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;




			// Each MultiWater_ case gives one normal shard and no water shards.
			case DiceType.MultiWater_Attack:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackGreaterThan1:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackGreaterThan2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackGreaterThan3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackTimes2:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackTimes3:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackTimes4:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackTimes5:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiWater_AttackTimes6:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// MultiPoison base and GreaterThan levels: normal 4, 5, 6, 8 and rare 2, 2, 3, 3, with
			// a very rare shard only at GreaterThan3. Poison types are not remapped by element.
			case DiceType.MultiPoison:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonGreaterThan1:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonGreaterThan2:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonGreaterThan3:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// MultiPoisonTimes k costs 4k − 3 normal shards: 5, 9, 13, 17 and 21 for k = 2 to 6.
			// Very rare shards appear at Times4 and grow 1, 2, 3, while rare goes 3, 3, 4, 4, 4.
			case DiceType.MultiPoisonTimes2:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonTimes3:
				DR.NormalShardCount = 9;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonTimes4:
				DR.NormalShardCount = 13;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonTimes5:
				DR.NormalShardCount = 17;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.MultiPoisonTimes6:
				DR.NormalShardCount = 21;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 3;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// The Vampire ladder mixes normal, rare and health shards. From the base of 4 normal,
			// 1 rare and 1 health, the GreaterThan levels raise normal to 6, 7, 9, rare to 2, 3, 4
			// and health to 3, 5, 7.
			case DiceType.Vampire:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 1;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Vampire_GreaterThanOne:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Vampire_GreaterThanTwo:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.Vampire_GreaterThanThree:
				DR.NormalShardCount = 9;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 7;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Vampire_Multiplier1_N has the same normal, rare and very rare counts as
			// Attack_Multiplier1_N, plus N − 1 health shards. For N = 3 that is 6 normal, 1 rare
			// and 2 health.
			case DiceType.Vampire_Multiplier1_2:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 1;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;

				break;			
			case DiceType.Vampire_Multiplier1_3:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;

				break;			
			case DiceType.Vampire_Multiplier1_4:
				DR.NormalShardCount = 9;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount =0;
				DR.WaterShardCount = 0;

				break;			
			case DiceType.Vampire_Multiplier1_5:
				DR.NormalShardCount = 12;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;

				break;			
			case DiceType.Vampire_Multiplier1_6:
				DR.NormalShardCount = 15;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;			

			// VampireTimes k uses k rare shards. Normal goes 4, 6, 10, 14, 18 and health 2, 3, 5,
			// 8, 10, with very rare 1, 2, 3 from Times4.
			case DiceType.VampireTimes2:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;			
			case DiceType.VampireTimes3:
				DR.NormalShardCount = 6;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;			
			case DiceType.VampireTimes4:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;			
			case DiceType.VampireTimes5:
				DR.NormalShardCount = 14;
				DR.RareShardCount = 5;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 8;
				DR.FireShardCount = 0;
				DR.ForestShardCount =0;
				DR.WaterShardCount = 0;
				break;			
			case DiceType.VampireTimes6:
				DR.NormalShardCount = 18;
				DR.RareShardCount = 6;
				DR.VeryRareShardCount = 3;
				DR.HealthShardCount = 10;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;			
				
				
				
				
				
				
			// VampireFire family. VampireWater and VampireForest below repeat these numbers case
			// for case, with the element count in their own field. The base VampireFire costs 1
			// normal, 1 health and 3 fire.
			case DiceType.VampireFire:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 1;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// VampireFire GreaterThan levels: normal 4, 5, 7, health 2, 3, 4, fire 4, 4, 7, with 2
			// rare shards only at Three.
			case DiceType.VampireFire_GreaterThanOne:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 4;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFire_GreaterThanTwo:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 4;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFire_GreaterThanThree:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 7;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// Elemental vampire multipliers for N = 2 to 6: normal 3, 5, 7, 10, 13, health 2, 3,
			// 5, 6, 7, and fire 4, 5, 7, 6, 7.
			case DiceType.VampireFire_Multiplier1_2:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 4;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFire_Multiplier1_3:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 5;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFire_Multiplier1_4:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 7;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFire_Multiplier1_5:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 6;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFire_Multiplier1_6:
				DR.NormalShardCount = 13;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 7;
				DR.FireShardCount = 7;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			// VampireFireTimes k: normal 2, 3, 5, 7, 8, rare 2, 3, 4, 6, 7, health k and fire k +
			// 1, with very rare 1, 2, 2 from Times4.
			case DiceType.VampireFireTimes2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 3;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFireTimes3:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 4;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFireTimes4:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 5;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFireTimes5:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 6;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 6;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireFireTimes6:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 7;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 7;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
				
				
				
				
				
				
				
				
			// The VampireWater family matches VampireFire in every count, except that it uses
			// WaterShardCount.
			case DiceType.VampireWater:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 1;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;
			case DiceType.VampireWater_GreaterThanOne:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 4;
				break;
			case DiceType.VampireWater_GreaterThanTwo:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 4;
				break;
			case DiceType.VampireWater_GreaterThanThree:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 7;
				break;
			case DiceType.VampireWater_Multiplier1_2:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 4;

				break;			
			case DiceType.VampireWater_Multiplier1_3:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 5;

				break;			
			case DiceType.VampireWater_Multiplier1_4:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount =0;
				DR.WaterShardCount = 7;

				break;			
			case DiceType.VampireWater_Multiplier1_5:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 6;

				break;			
			case DiceType.VampireWater_Multiplier1_6:
				DR.NormalShardCount = 13;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 7;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 7;
				break;			
				
			// VampireWaterTimes k follows the VampireFireTimes steps, with water k + 1 in place of
			// fire.
			case DiceType.VampireWaterTimes2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 3;
				break;			
			case DiceType.VampireWaterTimes3:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 4;
				break;			
			case DiceType.VampireWaterTimes4:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 5;
				break;			
			case DiceType.VampireWaterTimes5:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 6;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount =0;
				DR.WaterShardCount = 6;
				break;			
			case DiceType.VampireWaterTimes6:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 7;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 7;
				break;			
				
				
			// The VampireForest family matches VampireFire in every count, except that it uses
			// ForestShardCount.
			case DiceType.VampireForest:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 1;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_GreaterThanOne:
				DR.NormalShardCount = 4;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 4;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_GreaterThanTwo:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 4;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_GreaterThanThree:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 7;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_Multiplier1_2:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 1;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 4;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_Multiplier1_3:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 5;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_Multiplier1_4:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 7;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_Multiplier1_5:
				DR.NormalShardCount = 10;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 6;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForest_Multiplier1_6:
				DR.NormalShardCount = 13;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 7;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 7;
				DR.WaterShardCount = 0;
				break;
				
			// VampireForestTimes k follows the VampireFireTimes steps, with forest k + 1 in place
			// of fire.
			case DiceType.VampireForestTimes2:
				DR.NormalShardCount = 2;
				DR.RareShardCount = 2;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 2;
				DR.FireShardCount =0;
				DR.ForestShardCount = 3;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForestTimes3:
				DR.NormalShardCount = 3;
				DR.RareShardCount = 3;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 3;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 4;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForestTimes4:
				DR.NormalShardCount = 5;
				DR.RareShardCount = 4;
				DR.VeryRareShardCount = 1;
				DR.HealthShardCount = 4;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 5;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForestTimes5:
				DR.NormalShardCount = 7;
				DR.RareShardCount = 6;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 5;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 6;
				DR.WaterShardCount = 0;
				break;
			case DiceType.VampireForestTimes6:
				DR.NormalShardCount = 8;
				DR.RareShardCount = 7;
				DR.VeryRareShardCount = 2;
				DR.HealthShardCount = 6;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 7;
				DR.WaterShardCount = 0;
				break;
			
				
			// Any dice type without its own case gets one normal shard. That is the same result as
			// the multi-attack entries, so a missing case cannot be told apart from them by its
			// counts alone.
			default:
				DR.NormalShardCount = 1;
				DR.RareShardCount = 0;
				DR.VeryRareShardCount = 0;
				DR.HealthShardCount = 0;
				DR.FireShardCount = 0;
				DR.ForestShardCount = 0;
				DR.WaterShardCount = 0;
				break;
			}
			// Returns DR, which now holds the counts for this dice type. The element overload
			// hands this result back to its own caller unchanged.
			return DR;
		}
	}
}
