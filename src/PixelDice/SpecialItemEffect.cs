/*
 * Lists the special effects an item can carry, grouped into deflecting or splitting attacks,
 * damage changes, poison, health bonus, stun and damage type. None is 0, so an unset effect reads
 * as None. Members take sequential values in declaration order, so inserting one inside a group
 * renumbers everything after it.
 */
namespace PixelDice
{
    public enum SpecialItemEffect
    {
        None,
        DeflectPercentageOfForestAttackAsNeutral,
        DeflectPercentageOfFireAttackAsNeutral,
        DeflectPercentageOfWaterAttackAsNeutral,
        DeflectPercentageOfNeutralAttackAsNeutral,
        DeflectPercentageOfPoisonAttackAsNeutral,
        SplitForestAttack,
        SplitFireAttack,
        SplitWaterAttack,
        SplitPoisonAttack,
        SplitStandardAttack,
        SplitAllAttacks,

        /// <summary>
        /// Reduce and increase each come as a ByPercent and a ByValue variant, so one member picks
        /// both the direction and the unit of the change.
        /// </summary>
        Damage_Reduce_ByPercent, Damage_Reduce_ByValue,
        Damage_Increase_ByPercent, Damage_Increase_ByValue,
        Damage_Split_2Enemies, Damage_Split_3Enemies, Damage_Split_4Enemies, Damage_Hit2Enemies,
        Damage_Reversal_PercentageOfAttackValue, Dmage_Reversal_RandomChance, Damage_Reversal_FirstAttack,
        Damage_SplitAcrossTeam, Damage_AbsorbAll,
        Damage_OverkillHealthMultiplier, Damage_OverkillMinimum,
        /// <summary>
        /// The four Attack_ members form a ladder: doubles count as triples, triples as quads,
        /// quads as quints, plus one member that covers all three steps. Poison_ repeats all four,
        /// and HealthDice_ repeats the first three.
        /// </summary>
        Attack_Doubles_AreTriples, Attack_Triples_AreQuads, Attack_QuadsAreQuints, Attack_AddADiceToDoubles_TriplesQuadsToMakeTimes3_Times4_Times5,
        Damage_DeflectAll_MultiplyPoison_NegateHelthBonus,

        //POISON
        Poison_DiminishOvrTime, Poison_DeflectValueAsPoison, Posion_DeflectValueAsDamage, Poison_DeflectAsHealth,
        /// <summary>
        /// These percentage variants mirror the fixed-value Poison deflect members on the line
        /// above.
        /// </summary>
        Poison_DeflectValueAsPoison_Percentage, Posion_DeflectValueAsDamage_Percentage, Poison_DeflectAsHealth_Percantage,
        Poison_DistributeToTeamAsHealth_Percentage, Poison_DistributeToTeamAsHealth_MaxValue,
        Poison_SwapAttackToDamage, Poison_ReduceByValue, Poison_SetToValueRegardlessOfAttack, Posion_DeflectAll_MultiplyDamage,
        Posion_AddPosionRecievedToPoisonAttack,
        Poison_Doubles_AreTriples, Poison_Triples_AreQuads, Poison_QuadsAreQuints, Poison_AddADiceToDoubles_TriplesQuadsToMakeTimes3_Times4_Times5,

        //HEALTH - BONUS
        Health_MultiplyAllOverkillBonusByPercent, Health_SetMinimumOverkillReward,
        Health_HealthDiceSplitAcrossTeam, HealthDice_AssignedToTeamAtPercentageValue, HealthDice_MultipliedByValue,
        HealthDice_Doubles_AreTriples, HealthDice_TriplesAreQuads, HealthDice_QuadsAreQuints,
        HealthDice_SustainedPercentageOfLastRoll,

        //STUN - ATTACK TYPE EFFECTS
        Stun_Cancel_LimitedNumberOfUsesPerBattle, Stun_Cancel_WHoleParty_LimitedNumberOfUsesPerBattle,
        /// <summary>
        /// Stun members either cancel or invert a stun, or set the roll condition needed to stun
        /// the opponent.
        /// </summary>
        Stun_Invert, Stun_RollMinimumAttackValueToStunOponent, Stun_RollDoubleValueToSTunOponent, Stun_RollLessThanAttackValueTostunOponent,
        Stun_InvertHitOfCertainValue_PercentageChanceOfStun, Stun_InvertPoisonAttacksABoveCertainValue_PercentageChanceOfStun,Stun_InvertAttacksOfBelowAcertainValue_PercentageChanceOfStun,
        Stun_InvertPoisonOfBelowAcertainValue_PercentageChanceOfStun,

        //DAMAGE TYPE EFFECTS
        SetDamageType_Water, SetDamageType_Fire, SetDamageType_Forest,
        DamageType_Fire_AgainstForest_AllOthers, DamageType_Water_AgainstFire_AllOthers, DamageType_Forest_AgainstWater_AllOthers,
        DamageType_Fire_ReducedByNeutral,DamageType_Water_ReducedNeutralExtra,DamageType_Forest_ReducedNeutralExtra,
        DamageTypeFire_Reduced_OtherNonNeutralIncrease,DamageTypeForest_Reduced_OtherNonNeutralIncrease,DamageTypeWater_Reduced_OtherNonNeutralIncrease
    }
}
