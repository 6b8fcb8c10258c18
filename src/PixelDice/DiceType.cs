/*
 * Lists every die kind and slot state as one public enumeration of 233 members with implicit
 * values 0 to 232, grouped by blank lines into families by name prefix. No value is written out,
 * so inserting or removing any member shifts the number of every member after it. Families that
 * share a suffix pattern list their members in the same order, so matching members of two such
 * families sit a fixed distance apart.
 */
namespace PixelDice
{
	public enum DiceType{

		/// <summary>
		/// Attack is 0, which makes it default(DiceType), so an unset die field reads as Attack,
		/// not None.
		/// </summary>
		Attack,
		Attack_GreaterThanOne,
		Attack_GreaterThanTwo,
		Attack_GreaterThanThree,
		Attack_Multiplier1_2,
		Attack_Multiplier1_3,
		Attack_Multiplier1_4,
		Attack_Multiplier1_5 ,
		Attack_Multiplier1_6 ,
		Attack_Multiplier_GreaterThanOne,
		Attack_Multiplier_GreaterThanTwo,
		Attack_Multiplier_GreaterThanThree,
		
		/// <summary>
		/// Health starts at 12 and mirrors the twelve Attack members in suffix order, so each
		/// Health member is its Attack counterpart plus 12, e.g. HealthMult1_3 = 5 + 12 = 17.
		/// </summary>
		Health,
		Health_GreaterThanOne,
		Health_GreaterThanTwo,
		Health_GreaterThanThree,
		HealthMult1_2 ,
		HealthMult1_3 ,
		HealthMult1_4 ,
		HealthMult1_5 ,
		HealthMult1_6 ,
		HealthMult_GreaterThanOne,
		HealthMult_GreaterThanTwo,
		HealthMult_GreaterThanThree,


		DigitDiceA,
		DigitDiceB,

		/// <summary>
		/// PoisonDice is 26; this block also holds AttackDiceTimestwo to AttackDiceTimesSix (32 to
		/// 36) and DefenceDice (37).
		/// </summary>
		PoisonDice,
		PoisonDiceTimesTwo,
		PoisonDiceTimesThree,
		PoisonDiceTimesFour,
		PoisonDiceTimesFive,
		PoisonDieceTimesSix,
		AttackDiceTimestwo,
		AttackDiceTimesThree,
		AttackDiceTimesFour,
		AttackDiceTimesFive,
		AttackDiceTimesSix,
		DefenceDice,

		/// <summary>
		/// Fire_At, Water_At and Forest_At open 17-member blocks at 38, 55 and 72 with one suffix
		/// order, so Fire_AtDiceTimesSix is 54 and Water_AtDiceTimesSix is 54 + 17 = 71.
		/// </summary>
		Fire_At,
		Fire_At_GreaterThanOne,
		Fire_At_GreaterThanTwo,
		Fire_At_GreaterThanThree,
		Fire_At_Multiplier1_2,
		Fire_At_Multiplier1_3,
		Fire_At_Multiplier1_4,
		Fire_At_Multiplier1_5,
		Fire_At_Multiplier1_6,
		Fire_At_Multiplier_GreaterThanOne,
		Fire_At_Multiplier_GreaterThanTwo,
		Fire_At_Multiplier_GreaterThanThree,
		Fire_AtDiceTimestwo,
		Fire_AtDiceTimesThree,
		Fire_AtDiceTimesFour,
		Fire_AtDiceTimesFive,
		Fire_AtDiceTimesSix,

		Water_At,
		Water_At_GreaterThanOne,
		Water_At_GreaterThanTwo,
		Water_At_GreaterThanThree,
		Water_At_Multiplier1_2,
		Water_At_Multiplier1_3,
		Water_At_Multiplier1_4,
		Water_At_Multiplier1_5,
		Water_At_Multiplier1_6,
		Water_At_Multiplier_GreaterThanOne,
		Water_At_Multiplier_GreaterThanTwo,
		Water_At_Multiplier_GreaterThanThree,
		Water_AtDiceTimestwo,
		Water_AtDiceTimesThree,
		Water_AtDiceTimesFour,
		Water_AtDiceTimesFive,
		Water_AtDiceTimesSix,

		Forest_At,
		Forest_At_GreaterThanOne,
		Forest_At_GreaterThanTwo,
		Forest_At_GreaterThanThree,
		Forest_At_Multiplier1_2,
		Forest_At_Multiplier1_3,
		Forest_At_Multiplier1_4,
		Forest_At_Multiplier1_5,
		Forest_At_Multiplier1_6,
		Forest_At_Multiplier_GreaterThanOne,
		Forest_At_Multiplier_GreaterThanTwo,
		Forest_At_Multiplier_GreaterThanThree,
		Forest_AtDiceTimestwo,
		Forest_AtDiceTimesThree,
		Forest_AtDiceTimesFour,
		Forest_AtDiceTimesFive,
		Forest_AtDiceTimesSix,

		/// <summary>
		/// The thresholds in the names skip 13, 11, 9 and 7, but the values stay consecutive from
		/// 89 to 99, so a threshold cannot be computed from the value.
		/// </summary>
		StunDice_Roll20,
		StunDice_Roll19,
		StunDice_Roll18,
		StunDice_Roll17,
		StunDice_Roll16,
		StunDice_Roll15,
		StunDice_Roll14,
		StunDice_Roll12,
		StunDice_Roll10,
		StunDice_Roll8,
		StunDice_Roll6,

		/// <summary>
		/// BlockStun runs from Roll_10 at 100 to Roll_1 at 106: the value rises as the number in
		/// the name falls.
		/// </summary>
		BlockStun_Roll_10,
		BlockStun_Roll_6,
		BlockStun_Roll_5,
		BlockStun_Roll_4,
		BlockStun_Roll_3,
		BlockStun_Roll_2,
		BlockStun_Roll_1,

		PheonixDice_Roll20,
		PheonixDice_Roll19,
		PheonixDice_Roll18,
		PheonixDice_Roll17,
		PheonixDice_Roll16,
		PheonixDice_Roll15,
		PheonixDice_Roll14,
		PheonixDice_Roll13,
		PheonixDice_Roll12,
		PheonixDice_Roll11,
		PheonixDice_Roll10,

		/// <summary>
		/// These six sit at 118 to 123, so None is 121, neither zero nor last.
		/// </summary>
		InactiveDice_LockedForever,
		EmptySlot,
		Locked,
		None,
		PlansReady,
		PlansPurchased,

		/// <summary>
		/// MultiHealth opens an eight-member block at 124 with no GreaterThan members, ending in
		/// the two Result members at 130 and 131.
		/// </summary>
		MultiHealth,
		MultiHealthTimes_2,
		MultiHealthTimes_3,
		MultiHealthTimes_4,
		MultiHealthTimes_5,
		MultiHealthTimes_6,
		MultiHealthResult3_6,
		MultiHealthResult4_6,

		/// <summary>
		/// MultiAttack and the four blocks after it have nine members each in one suffix order,
		/// starting at 132, 141, 150, 159 and 168; the elements come in the order Fire, Forest,
		/// Water.
		/// </summary>
		MultiAttack,
		MultiAttackGreaterThan1,
		MultiAttackGreaterThan2,
		MultiAttackGreaterThan3,
		MultiAttackTimes2,
		MultiAttackTimes3,
		MultiAttackTimes4,
		MultiAttackTimes5,
		MultiAttackTimes6,

		MultiFire_Attack,
		MultiFire_AttackGreaterThan1,
		MultiFire_AttackGreaterThan2,
		MultiFire_AttackGreaterThan3,
		MultiFire_AttackTimes2,
		MultiFire_AttackTimes3,
		MultiFire_AttackTimes4,
		MultiFire_AttackTimes5,
		MultiFire_AttackTimes6,

		MultiForest_Attack,
		MultiForest_AttackGreaterThan1,
		MultiForest_AttackGreaterThan2,
		MultiForest_AttackGreaterThan3,
		MultiForest_AttackTimes2,
		MultiForest_AttackTimes3,
		MultiForest_AttackTimes4,
		MultiForest_AttackTimes5,
		MultiForest_AttackTimes6,

		MultiWater_Attack,
		MultiWater_AttackGreaterThan1,
		MultiWater_AttackGreaterThan2,
		MultiWater_AttackGreaterThan3,
		MultiWater_AttackTimes2,
		MultiWater_AttackTimes3,
		MultiWater_AttackTimes4,
		MultiWater_AttackTimes5,
		MultiWater_AttackTimes6,

		MultiPoison,
		MultiPoisonGreaterThan1,
		MultiPoisonGreaterThan2,
		MultiPoisonGreaterThan3,
		MultiPoisonTimes2,
		MultiPoisonTimes3,
		MultiPoisonTimes4,
		MultiPoisonTimes5,
		MultiPoisonTimes6,


		/// <summary>
		/// The four Vampire blocks hold 14 members each, starting at 177, 191, 205 and 219, so
		/// VampireForestTimes6 = 219 + 13 = 232, the highest value.
		/// </summary>
		Vampire,
		Vampire_GreaterThanOne,
		Vampire_GreaterThanTwo,
		Vampire_GreaterThanThree,
		Vampire_Multiplier1_2,
		Vampire_Multiplier1_3,
		Vampire_Multiplier1_4 ,
		Vampire_Multiplier1_5 ,
		Vampire_Multiplier1_6 ,
		VampireTimes2,
		VampireTimes3,
		VampireTimes4,
		VampireTimes5,
		VampireTimes6,

		VampireFire,
		VampireFire_GreaterThanOne,
		VampireFire_GreaterThanTwo,
		VampireFire_GreaterThanThree,
		VampireFire_Multiplier1_2,
		VampireFire_Multiplier1_3,
		VampireFire_Multiplier1_4,
		VampireFire_Multiplier1_5,
		VampireFire_Multiplier1_6,
		VampireFireTimes2,
		VampireFireTimes3,
		VampireFireTimes4,
		VampireFireTimes5,
		VampireFireTimes6,

		VampireWater,
		VampireWater_GreaterThanOne,
		VampireWater_GreaterThanTwo,
		VampireWater_GreaterThanThree,
		VampireWater_Multiplier1_2,
		VampireWater_Multiplier1_3,
		VampireWater_Multiplier1_4,
		VampireWater_Multiplier1_5,
		VampireWater_Multiplier1_6,
		VampireWaterTimes2,
		VampireWaterTimes3,
		VampireWaterTimes4,
		VampireWaterTimes5,
		VampireWaterTimes6,

		VampireForest,
		VampireForest_GreaterThanOne,
		VampireForest_GreaterThanTwo,
		VampireForest_GreaterThanThree,
		VampireForest_Multiplier1_2,
		VampireForest_Multiplier1_3,
		VampireForest_Multiplier1_4,
		VampireForest_Multiplier1_5,
		VampireForest_Multiplier1_6,
		VampireForestTimes2,
		VampireForestTimes3,
		VampireForestTimes4,
		VampireForestTimes5,
		VampireForestTimes6

	}
}
