/*
 * Stages of a lerp that rises to a peak, then goes on to an end.
 */
namespace SEngine.Lerp
{
    public enum POPLERPER_STATUS
    {
        DELAYED,
        LERPING_TOWARD_PEAK,
        REACHED_PEAK_THIS_FRAME,
        LERPING_TOWARD_END,
        REACHED_END_THIS_FRAME,
        COMPLETED
    }
}
