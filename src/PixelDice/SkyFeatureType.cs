/*
 * Sky decoration types; None is 0, and the trailing length equals 6, the number of members before
 * it.
 */
namespace PixelDice
{
    public enum SkyFeatureType
    {
        None, Clouds1, HiraganaClouds, StormClouds, Fish, FloatingIslands,
        length
    }
}
