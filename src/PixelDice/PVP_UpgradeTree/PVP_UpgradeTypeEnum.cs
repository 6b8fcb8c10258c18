/*
 * Defines two enums for the PVP upgrade tree: PVP_UpgradeType names each purchasable upgrade, and
 * UpgradeTree_EntryState names the state a tree entry can be in. No upgrade member has an explicit
 * value, so each one's number is its position counted from 0. The members are grouped by prefix
 * into attack, investment, monster slot, customization, defence and wealth upgrades, followed by
 * None. Because the numbers come from order, inserting or reordering members changes the number
 * behind every later member.
 */
namespace PixelDice.PVP_UpgradeTree
{
    enum PVP_UpgradeType
    {
        /// <summary>
        /// The twenty attack upgrades take values 0 to 19, so an unassigned PVP_UpgradeType equals
        /// this first member rather than None.
        /// </summary>
        Attack_20PercentLessRollAOneOnFirstDiceForAllHeroes,
        Attack_Adventurer_PermanentlyIncreaseXPBonusOfPetMonsters2Percent,
        Attack_Wizard_ElementalMonstersHPBonus_5percentFromoverroll,
        Attack_Hunter_20PercentLesschanceOfRollingAOneOnFirstDiceForPetMonsters,
        Attack_Ninja_NinjaGains_4PercentExtraXPInPVP,
        Attack_AllPetMonsters_40percentChanceOfNotRollingAOneOnFirstDice,
        Attack_Adventurer_2percentLessChanceOfRollingAOne,
        Attack_Hunter_ElementalMonsters_increasedXP_3percent,
        Attack_Wizard_HPBonusFromOverroll_IncreasedBy3percent,
        Attack_Ninja_50percentlesschanceofrollingaonewithfirstdiceforNinja,
        Attack_Adventurer_ElementalMonsters5percentLMoreHealthFromOverroll,
        Attack_Wizard_PermanentlyIncreaseXPBonusOfPetMonsters3Percent,
        Attack_HunterGains_4PercentExtraXPInPVP,
        Attack_Ninja_gain5percentmorehalthfromoverroll,
        Attack_AllPetMonsters_70percentChanceOfNotRollingAOneOnFirstDice,
        Attack_Adventurer_3PercentExtraXPInPVP,
        Attack_Wizard_40percentlesschanceofrollingaonewithfirstdice,
        Attack_Hunter_HPBonusFromOverroll_IncreasedBy3percent,
        Attack_Ninja_2percentLessChanceOfRollingAOne,
        Attack_AllPetMonsters_Gains_3PercentExtraXP,

        /// <summary>
        /// The twenty investment upgrades follow at 20 to 39.
        /// </summary>
        Investment_2percentgreaterchanceofdicesharddrop,
        Investment_XPFocus5percentCostReduction,
        Investment_Adventurer10PercentMoreCoinsOnKillingMonsters,
        Investment_Wizard10PercentMoreCoinsFromTreasureChests,
        Investment_Hunter_XPShield_5percentcostreduction,
        Investment_Ninja_2percentreductioninxpmultipliers,
        Investment_4percentgreaterchanceofdicesharddrop,
        Investment_Wizard_10percentmorecoins_onkillingmonster,
        Investment_Hunter_15percentcostreductionforXPFocus,
        Investment_Adventurer_10percentcostreductionformonstercatcherrental,
        Investment_ninja_15percentmorecoinsonkillingamonster,
        Investment_10percentgreaterchanceofuncutdicedrop,
        Investment_adventurer_20percentreductionincostofXPshield,
        Investment_hunter_15percentreductionincostofmonstercatcher,
        Investment_8percentgreaterchanceofdicesharddrop,
        Investment_Wizard_10percentreductionincostofmonstercatcher,
        Investment_Ninja_10PercentMoreCoinsFromTreasureChests,
        Investment_4percentreductioninxpmultipliers,
        Investment_10percentgreaterchanceofdicesharddrop,
        Investment_20percentgreaterchanceofuncutdicedrop,
        //MonsterSlots
        MonsterSlot_Adventurer_Slot1,
        /// <summary>
        /// Monster slot upgrades run from 40, the member above, to 59; several names list slots for
        /// more than one hero in a single value.
        /// </summary>
        MonsterSlot_Adventurer_Slot2,
        MonsterSlot_Hunter_Slot1_Wizard_Slot1,
        MonsterSlot_Adventurer_Slot3,
        MonsterSlot_Wizard_Slot2,
        MonsterSlot_Hunter_Slot2,
        MonsterSlot_Ninja_Slot1_Ninja_Slot2,
        MonsterSlot_Wizard_Slot3,
        MonsterSlot_Hunter_Slot3,
        MonsterSlot_Adventurer_Slot4,
        MonsterSlot_Ninja_Slot3,
        MonsterSlot_Ninja_Slot4,
        MonsterSlot_Hunter_Slot4_Wizard_Slot4,
        MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5,
        MonsterSlot_Adventuer_Slot6_Hunter_Slot6,
        MonsterSlot_Wizard_Slot6,
        MonsterSlot_Hunter_Slot7_Ninja_Slot6,
        MonsterSlot_AdventurerSlot7,
        MonsterSlot_Wizard_Slot7_Ninja_Slot7,
        MonsterSlot_Hunter_Slot8_Wizard_Slot8_Ninja_Slot8_AdventurerSlot8,

        //Custom,
        Cutomization_KnightCostumeForAdventurer,
        /// <summary>
        /// Customization upgrades take 60 to 65, counting the member above; the defence and wealth
        /// entries below are 66 and 67.
        /// </summary>
        Customization_KungFuMasterCostumeForWizard,
        Customization_SorceressCostume_forHunter,
        Customization_ScientistCostume_forNinja,
        Customization_PreacherCostumeForWizard,
        Customization_RobotCostumeForAdventurer,

        //defence
        Defence_AllMonstersUnderLevel5_Take20PercentDamage,

        //wealth
        Wealth_Adventurer10PercentMoreCoinsOnKillingMonsters,

        /// <summary>
        /// None ends the list at 68, so its number moves whenever a member is added before it.
        /// </summary>
        None
    }

    /// <summary>
    /// Locked is 0 and so the default; the other states pair a lock status with whether enough
    /// trophy dice are held, or say a previous entry must be bought first.
    /// </summary>
    enum UpgradeTree_EntryState
    {
        Locked,
        Unlockd,
        Unlocked_NotEnoughTrophyDice,
        Locked_NotEnoughTrophyDice,
        Locked_PreviousMustBePurchasedFirst,


    }
}
