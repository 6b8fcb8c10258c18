/*
 * Grass drawing modes; the trailing length member equals 3, the number of members before it.
 */
namespace PixelDice
{
    public enum GrassState
    {
        None,
        Draw_NormalGrassInfront,
        DrawNormalGrassBehind,
        length,
    }
}
