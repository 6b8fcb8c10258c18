/*
 * Six display stages numbered 0 to 5, from DisplayOldResults at 0 to
 * FinalDisplayNothing_WaitForEnd at 5.
 */
namespace PixelDice.PVP_Mode.TrophyDiceProgressReveal
{
    enum TextStaus
    {
        DisplayOldResults,
        DisplayNewFreezes,
        DisplayTimeSinceBattle,
        DisplayDesfrost,
        DisplayLostDce,
        FinalDisplayNothing_WaitForEnd
    }
}
