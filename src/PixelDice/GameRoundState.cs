/*
 * Names each phase a battle round can be in: dungeon intro, player and AI turns, deaths, PVP
 * reward screens, captures, purchases and the rooms between fights. Most phases come as a SetUp
 * member next to the phase itself.
 */
namespace PixelDice
{
    //THIS HAS TO BE KEPT IN ORDER BECASUE IT USES THE ORDER TO SELECT SOUND TO CROSS FADE TO!!!!!!

    public enum GameRoundState
    {
        /// <summary>
        /// Members have no explicit values, so they count up from 0 in declaration order and this
        /// one is 0. Inserting or moving any member shifts the value of every member after it.
        /// </summary>
        WaitingForRoundToEndAFterPoisonMonsterDeath,
        ActivateInGamePremiumPurchaseSetUp,
        ActivateInGamePremiumPurchase,

        GamePlayOverFromDeath,

        DungeonIntroSetUp,
        DungeonIntro,

        PlayerTurnSetUp,
        PlayerDiceRolling,
        PlayerAttackSetUp,

        PlayerDeadFromHPSetUp,
        PlayerDead,

        PlayerDeadFromPoisonSetUp,
        PlayerDeadFromPoison,

        PlayerRoundCompleteFromAttacksSetUp,
        PlayerRoundComplete,

        PlayerAttack,

        PlayerRoundOverFromRollingOne,

        PlayerRoundOverUpdateUntilReady,

        //VS VIA
        PVP_ChestViewSetUp,
        PVP_ChestView,

        PVP_EarnedTrophiesSetUp,
        PVP_EarnedTrophies,

        PVP_DiceStakesSetUp,
        PVP_DiceStakes,

        AITurnSetUp,

        AIAttackingSetUp,

        /// <summary>
        /// AIDiceRolling is declared before its SetUp member, so AIDiceRollingSetUp has the higher
        /// value of the pair.
        /// </summary>
        AIDiceRolling,
        AIDiceRollingSetUp,

        AIAttacking,

        AIRoundOverSetUp,
        AIRoundOver,

        MonsterCapturedSetUp,
        MonsterCaptured,

        PheonixUpSetUp,
        PhoenixUp,

        ActivateShuffle_PurchaseSetUp,
        ActivateShuffle_Purchase,

        BetweenRoundsPostAISetUp,
        BetweenRoundsPostAI,
        BetweenRoundsPostPlayerSetUp,
        BetweenRoundsPostPlayer,

        BetweenAISetUp,
        BetweenAI,

        StoryRoomSetUp,
        StoryRoom,

        TreasureRoomSetUp,
        TreasureRoom,

        FreedomRoomSetUp,
        FreedomRoom,

        AISkippingTurnSetUp,
        AISkippingTurn,

        WaitForRsikyDiceSetUp,
        WaitForRsikyDice,

        SpecialsSetup,
        Specials
    }
}
