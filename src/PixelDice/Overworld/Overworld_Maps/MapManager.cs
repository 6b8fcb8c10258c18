/*
 * Empty class with only a constructor and no state.
 */
namespace PixelDice.Overworld.Overworld_Maps
{
	class MapManager
	{
		
		public MapManager ()
		{
		}
	}
}
