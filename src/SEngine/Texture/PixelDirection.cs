/*
 * Direction to scan pixels in; Left scans from the left edge toward the image centre.
 */
namespace SEngine.Texture
{
    public enum PixelDirection
    {
        Left_TrackFromLeftTowardImageCenter,
        Right,
        Up,
        Down
    }
}
