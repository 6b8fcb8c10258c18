/*
 * Wall kinds from None at 0 to GreenishYellowGrass at 23, so length is 24; the blank-line groups
 * do not affect numbering.
 */
namespace PixelDice
{
	public enum DungeonWallType
	{
		None,
		WallAndBricks,

		Grass,
		Moss,

		Bricks,
		DullWall,
		MouldyTiles,
		OrangeBricks,
		DetailedBricks_WithSomeDullWall,
		VeryMouldyWalls,

		Marble,
		MarbleSquareGrey,
		LightBricks,

		BookShelfBackground,

		MouldyBrick,
		MouldyStones,

		Skulls,
		Forest,

		BrickWithWindow,
		Snow,

		FloweryGrass,
		BluishGrass,
		YellowGrass,
		GreenishYellowGrass,
		length
	}
}
