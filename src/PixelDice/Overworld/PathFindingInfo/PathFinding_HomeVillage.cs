/*
 * Empty class with only a constructor and no state.
 */
namespace PixelDice.Overworld.PathFindingInfo
{
	class PathFinding_HomeVillage
	{
			
		public PathFinding_HomeVillage ()
		{
			
		}
	}
}
