/*
 * Declares two enums in separate namespaces: an internal upgrade tree class list of six members,
 * and the public button result set in the root namespace.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_UpgradeTree
{
    enum PVP_UpgradeTree_Class
    {
        Customization,
        Defence,
        MonsterSlot,
        Investment,
        Attack,
        Access,
    }
}

namespace PixelDice
{
    public enum UpgradeBtnResult
    {
        UpgradeHealth,
        Items, 
        CustomizeAppearence, 
        SpendMoneyOnHealth,
        SelectedDice,
        SwapPlayerWithMonsterSlot,
        AssignBondedMonsters,

        SwapExistingMonster,
        ReturnFromMonsterSelect,
        BondNewMonster,


        /// <summary>
        /// none is 10 rather than 0, so default(UpgradeBtnResult) is UpgradeHealth; difficulty
        /// follows at 11.
        /// </summary>
        none,
        difficulty
    }
}
