/*
 * Empty class with only a constructor and no state.
 */
namespace PixelDice.Overworld.PathFindingInfo
{
	class PathFindingSetUpManager
	{
			
		public PathFindingSetUpManager ()
		{
			
		}
	}
}
