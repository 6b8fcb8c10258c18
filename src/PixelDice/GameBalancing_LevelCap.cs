/*
 * Maps a rank to a level cap: ranks 1 to 4 give 20, 40, 70 and 99, and any other rank gives 10.
 */
namespace PixelDice
{
	class GameBalancing_LevelCap
	{
		internal static int playerLevelCap = 99;

		internal static int GetLevelCap(int Rank)
		{
			int Cap = 10;

			if (Rank == 1)
			{
				Cap = 20;
			}
			if (Rank == 2)
			{
				Cap = 40;
			}
			if (Rank == 3)
			{
				Cap = 70;
			}
			if (Rank == 4)
			{
				Cap = 99;
			}

			return Cap;
		}
	}


}
