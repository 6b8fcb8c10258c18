/*
 * Music tracks; None is 0, so an unset SongTitle reads as None.
 */
namespace PixelDice
{
    public enum SongTitle
    {
        None,
        IntroTrack,
        Menu,
        Train,
        RandomBattleMusic,
        BocBoc,
        GameLoop,
        CaptureDice,
        VictoryTune,
        SadTune,
        Spa,
        Town,
    }
}
