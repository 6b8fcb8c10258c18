/*
 * Empty class with only a constructor and no state.
 */
namespace PixelDice.Overworld.Overworld_Maps
{
	class Map_HomeVillage
	{
		public Map_HomeVillage ()
		{
		}
	}
}
