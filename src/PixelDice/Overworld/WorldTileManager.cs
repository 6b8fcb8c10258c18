/*
 * Empty class with only a constructor and no state.
 */
namespace PixelDice.Overworld
{
	class WorldTileManager
	{
			
		public WorldTileManager ()
		{
			
		}
	}
}
