/*
 * Identifies shop buttons by what they offer: XP boosts, PheonixUp, monster catcher items, PVP
 * upgrade tiers, building materials and affinity bonus. None is last, with value 16.
 */
namespace PixelDice
{
    enum ShopButtonType
    {
        XPBoostSmall,
        XPBoostMedium,
        XPBoostLarge,
        PheonixUp,
        MonsterCatcher,
        GoldFabricatorTimes3,
        MonsterCatcherUpgrade,
        PheonixUp_Upgrade,
        XPFocus,
        XPShield,
        MonsterCatcherLocked,
        PVPUpgradeTree_T1_BetterRolls,
        PVPUpgradeTree_T2_Discounts,
        PVPUpgradeTree_T3_MonsterSlots,
        BuildingMaterials,
        AffinityBonus,
        None
    }
}
