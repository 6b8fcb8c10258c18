/*
 * Holds game-wide tuning numbers as static fields, with no logic of its own. Other code reads them
 * directly. None is const or readonly, so a change made at runtime is seen by every later reader
 * across all scenes.
 */
namespace PixelDice
{
    class GameBalanceStats
    {

        internal static int Wizardunlockedafterbeatingthismanylevels = 50;

        /// <summary>
        /// Float and int settings are mixed. An int combined with a float in arithmetic is promoted
        /// to float, while int-only arithmetic, such as summing the XP awards below, truncates.
        /// </summary>
        internal static float BaseLevelValue = 25;
        internal static float HeroNotRefreshedStaminaXPModifier = 0.5f;
        internal static float LevelMultiplier = 1.35f;

        internal static float LevelMultiplierOverrTimeTarget = 60 ;

        internal static float MonsterLevelXPMultiplierBonus = 1.1f;
        internal static float LowLevelMonsterXPBonus = 0.3f;
        internal static float RiskyTowerAdditionalXPMultiplierBonus = 1.8f;

        internal static int CryoFreezeCostInCryo = 3;
        internal static int CryoFreezeCostInGame = 5;

        internal static int CostumeCost = 10;

        internal static int LevelFromValleyOfTombsWhereFreePheonixUpsEnd = 2;

        internal static float XPBonusL1 = 1.5f;
        internal static float XPBonusL2 = 2.0f;
        internal static float XPBonusL3 = 3.0f;

        /// <summary>
        /// The ration and stamina-life limits are bytes, so they can only hold 0 to 255.
        /// </summary>
        internal static byte MaxRationsPerHero = 2;

        internal static int XPForAKill = 4;
        internal static int XPForAttack = 1;
        internal static int XPPerRoomAddedAtEnd = 2;
        internal static int XPForFinishingALevel =45;

        internal static float PVP_XPMultiplier = 0.5f;

        internal static int ForcedXPForFinishingFirstLevel = 50;
        #region lootdrops
        internal static int ChanceOfMidBattleLootDrop = 8000;
        internal static int LootDropForcedDropValue = 20;
        internal static int MultiLootDropUncutDiceShardsMin = 3;
        internal static int MultiLootDropUncutDiceShardsMax = 6;
        internal static int UncutDiceWonFromRankingUpInQuests = 10;
        internal static int MaxCoinDropOnKill = 50;
        internal static float ItemLifeTimeLultiplier = 2.0f;
        #endregion
        internal static int TimeForStmainaRegen = 12;
        
        internal static int TimeForReturningFromPVPBattle = 10;
        internal static int ExpiryTimeForPVPBalle_InHours = 24;

        internal static float MaxPercentageOfTropyDiceThatCanBeLostInMultiPlayer = 0.5f;

        internal static byte StaminaLives = 5;

        internal static int DefenceDice_ValuePerCaptureDice = 4;

        internal static int PVP_UpgradeTreeTrophyDiceCostPerTeir = 50;
    }
}
