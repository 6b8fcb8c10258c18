/*
 * Names the critical conditions as 21 integers, 0 to 20, grouped by name prefix into generic,
 * rare, poison and elemental checks.
 */
namespace PixelDice.PVP_Criticals
{
    enum CriticalType
    {
        //GENERIC
        Gen_AttackWithExactlyThisDamage,
        Gen_AttackWithMoreThanThis,
        Gen_AttackWithLessThanThis,
        Gen_RollOneAndMissTurn,
        Gen_RollDouble,
        Gen_RollAnyDIceWithThisValue,
        Gen_RollThisManyOfThisValue,


        /// <summary>
        /// The comment lines only label groups and do not restart numbering, so Rare_RollTriple
        /// continues at 7 and Rare_RollQuad is 8.
        /// </summary>
        Rare_RollTriple,
        Rare_RollQuad,

        //POISON
        Poi_DoAPoisonAttack,
        Poi_RollAtLeastThisMuchPoisonAttack,
        Poi_RollExactlyThisMuchPoison,

        /// <summary>
        /// Elemental conditions take 12 to 20, three each for the exactly, more-than and less-than
        /// checks.
        /// </summary>
        Ele_DoExactlyThisMuchFire,
        Ele_DoExactlyThisMuchWater,
        Ele_DoExactlyThisMuchFiorest,
        Ele_DoMoreThanThis_Fire,
        Ele_DoMoreThanThis_Water,
        Ele_DoMoreThanThis_Forest,
        Ele_DoLessThanThis_Fire,
        Ele_DoLessThanThis_Water,
        Ele_DoLessThanThis_Forest
    }
}
