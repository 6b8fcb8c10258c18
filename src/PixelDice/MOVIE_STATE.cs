/*
 * Movie playback and availability states; NONE is last with value 7, so an unset value reads as
 * MOVIE_PLAYING.
 */
namespace PixelDice
{
    public enum MOVIE_STATE
    {
        MOVIE_PLAYING,
        MOVIE_ENDED_FAILED,
        MOVIE_ENDED_SUCCESSFUL,
        MOVIE_CAN_PLAY,
        MOVIE_CANT_PLAY,
        MOVIE_STILL_LOADING,
        MOVIE_AFTER_WATCHING,
        NONE
    }
}
