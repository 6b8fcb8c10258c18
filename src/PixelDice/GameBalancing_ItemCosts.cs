/*
 * Holds shop and upgrade prices as static fields, and derives the next upgrade price for two items
 * from the player's stored upgrade levels.
 */
namespace PixelDice
{
	class GameBalancing_ItemCosts
	{

		internal static int ItemCost_XPBoost_Light = 150;
		internal static int ItemCost_XPBoost_Medium = 400;
		internal static int ItemCost_XPBoost_HIGH = 900;

		

		internal static int ItemCost_XPProtectorForMonsters = 150;
		internal static int ItemCost_XPFocus = 250;

		internal static int ItemCosts_MonsterCatcher = 250;
		internal static int ItemCosts_PheonixUp = 500;
		internal static int ItemCosts_BuildingMaterials = 500;

		internal static int PVP_ShuffleCostInUncutDice = 2;

		internal static int ItemCosts_PheonixUp_UpgardeBase = 500;
		internal static float ItemCosts_PheonixUp_BaseCostMultiplier = 2f;
		internal static int PhoenixUp_StartingHealthPerItemLevel = 25;

		internal static int ItemCosts_MonsterCatcher_upgradeBaseCost = 1000;
		internal static float ItemCosts_MonsterCatcher_BaseCostMultiplier = 2f;
		internal static int PhoenixUp_MonsterCatcher_OverRollPointsPerLevel = 25;

		internal static int CostToResetStaminaPerHero = 1;
		internal static int CostToResetMultiPlayerStaminaPerHero = 1;

		/// <summary>
		/// Uses the Phoenix Up base cost and multiplier. Example:
		/// at level 3 the cost is 500 * (2 * 2) = 2000.
		/// </summary>
		internal static int GetCostOfNextLevelOfPhoenixUp()
		{
			int CostToUpgrade = ItemCosts_PheonixUp_UpgardeBase;

			if (Player.ShopItems_PheonixUp_UpgradeLevelLevel > 1) // Alone there is no multiplier on the base cost.
			{
				// The multiplier scales with the level above 1, so level 2 costs 1000 and each
				// later level adds 1000; levels 0 and 1 stay at 500.
				CostToUpgrade = (int)(CostToUpgrade * (ItemCosts_PheonixUp_BaseCostMultiplier * (Player.ShopItems_PheonixUp_UpgradeLevelLevel - 1)));
			}

			return CostToUpgrade;
		}

		internal static int GetCostOfNextMonsterCatcherLevel()
		{
			int CostToUpgrade = ItemCosts_MonsterCatcher_upgradeBaseCost;

			if (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel > 0)
			{
				// Adds 1000 times each i from 0 to the level, giving 1000 × (1 + L(L+1)/2): level
				// 2 costs 1000 + 0 + 1000 + 2000 = 4000, and level 0 stays at 1000.
				for (int i = 0; i < Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1; i++)
				{
					CostToUpgrade += i * ItemCosts_MonsterCatcher_upgradeBaseCost;
				}
			}

			return CostToUpgrade;
		}
	}


}
