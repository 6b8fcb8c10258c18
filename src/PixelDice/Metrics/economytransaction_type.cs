/*
 * Names the kinds of currency spend and earn events in one internal enum of 25 members, numbered
 * from 0 in declaration order.
 */
namespace PixelDice.Metrics
{
    enum economytransaction_type
    {
        /// <summary>
        /// Being first at 0, this member is also the default value of the type.
        /// </summary>
        spend_hard_Currency_phoenixup,
        spend_dice_smash,
        spend_diceplans,
        spend_builddice,
        spend_shufflelocks,
        spend_backup_monsterslots,
        spend_shop_purchase,

        spendhardcurrency_for_monstercatcher,
        spend_hardcurrency_to_coins1,
        spend_hardcurrency_to_coins2,
        spend_hardcurrency_to_coins3,
        spend_hardcurrency_to_coins4,
        spend_hardcurrency_to_coins5,
        spend_hardcurrency_to_cyclequest,


        /// <summary>
        /// Blank lines only group members for the eye and numbering runs on through them, so
        /// earn_treasurechest is 14 and FreezeMonsterInCryoRoom, the last member, is 24.
        /// </summary>
        earn_treasurechest,
        
        earn_Monsteroverkill,
       
        earn_RiskyDice,
        spend_premiummonsterslot,

        HardCurrency_StaminaResetPVE,
        HardCurrency_StaminaResetPVP,
        HardCurrency_FreezeExtraDice,

        HardCurrencyMonsterCatcherL0,
        HardCurrencyMonsterCatcherL1,
        HardCurrencyMonsterCatcherL2,

        FreezeMonsterInCryoRoom
    }
}
