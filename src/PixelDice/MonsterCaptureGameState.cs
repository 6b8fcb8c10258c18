/*
 * Phases of the monster capture sequence; Fail has only a SetUp member, and Victory has none.
 */
namespace PixelDice
{
    public enum MonsterCaptureGameState
    {
        IntroSetUp, Intro,
        DefenceValueRoundSetUp, DefenceValueRound,
        FailSetUp, 
        Victory,
        BringOnHUDSetUp, BringOnHUD,
        RoundsetUp, Round
    }
}
