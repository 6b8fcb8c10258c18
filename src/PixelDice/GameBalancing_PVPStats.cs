/*
 * Declares a class with no members.
 */
namespace PixelDice
{
    class GameBalancing_PVPStats
    {
      
    }
}
