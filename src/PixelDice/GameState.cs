/*
 * Names each top-level game screen, from initialization and splash screens through menus, battles,
 * results, shop, sign-in and migration flows. Most screens come as a SetUp member plus the screen
 * itself.
 */
namespace PixelDice
{
    public enum GameState
    {
        /// <summary>
        /// Initialize is 0 and the rest follow declaration order, so anything that stores or
        /// compares these as integers depends on the order staying fixed.
        /// </summary>
        Initialize,
        SplashSetUp,
        Splash,

        forceupdate_setup,
        forceupdate,

        MenuSetUp,
        Menu,

        HuntingGrounds,
        HuntingGroundsSetUp,
        HuntingGroundsFirstRunSetUp,

        PreviewSetUp,//for setup
        Preview,

        StickerViewerSetUp,
        StickerViewer,

        SignInChangeSetUp,
        SignInChange,

        MonsterRevealedSetUp,
        MonsterRevealed,

        TipModeSetUp,
        TipMode,
        RiskyTowerRewardScreen,
        RiskyTowerRewardScreenSetUp,
        /// <summary>
        /// RiskyTowerRewardScreen has two setup members, RiskyTowerRewardScreenSetUp and
        /// RiskyTowerRewardScreenSetUp_part2.
        /// </summary>
        RiskyTowerRewardScreenSetUp_part2,

        TutorialSetUp,
        Tutorial,

        GameSetUp,
        Game,

        ResultsSetUp,
        Results,

        Outro,
        OutroSetup,

        ShopSetUp,
        Shop,

        WheelOfFortuneSetUp,
         WheelOfFortune,

        HeroRevaled,
        HeroRevaledSetUp,

        RiskyTowerIntroSetUp,
        RiskyTowerIntro,

        MonsterIslandSetUp,
        MonsterIslandTutorial,
        MonsterIsland,

        QuestResultsSetUp,
        QuestResults,

        WebSignInSetUp,
        WebSignIn,

        googlesplashsetup,
        googlesplash,

        serverMigrationSetUp,
        serverMigration,

        google40SplashSetUp,
        google40Splash,

        CoppaSetUp,
        ContentHUBSetUp,
        ContentHUB,//THIS IS A BRIDGE WHEN TRYING TO CONTROL SCREEN OUT OF FOFCUS REGAINS CONTROLL
        Coppa,

        SpringUISetUp,
        SpringUI,
    }
}
