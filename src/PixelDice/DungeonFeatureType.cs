/*
 * Public dungeon feature kinds from None at 0 to Loe_Swamp at 57, with length equal to 58.
 */
namespace PixelDice
{
	/// <summary>
	/// Combined names such as BookShelfAndClayPillars are values of their own, not bitwise unions:
	/// there is no [Flags] and values rise by one.
	/// </summary>
	public enum DungeonFeatureType
	{
		None,
		BookShelf,
		BookShelfAndClayPillars,
		SmallTree,
		BigTree,
		BigTree_Shrines_And_StoneTablets,
		MetalGrating,
		OriginalPillar,
		ClayPillar,
		SandySharpRocks,
		PillarWithArch,
		SewageOutflow,
		Shrine,
		StoneTablets,
		Gravestone,
		BigFaceStatue,
		FlamingTorches,
		ChurchArch,
		StreetLight,
		SewageOutflowAndMetalgrating,
		StandingTorches,
		GoldenStatues,
		BurningHouses,
		Plants,
		Ruins,
		GloomyTree,
		Jungle,
		CrashSite,
		SmallTreeRed,
		Lava,
		BubblesAndFishes,
		Smoke,
		TallGrass,
		Mangrove,
		Skeletons,
		CoconutTrees,
		SnowFlakes,
		CastleWallAndTrees,
		CastleArchAndVines,
		CastleWallAndWindows,
		CastleBalcony,
		PillarWithArchNoShadow,
		BrownTallGrass,
		TrainStationStuff,
		Waterfall,
		ForgeRocks,
		GiantScaryTrees,
		GraveStonesOnHill,
		BrokenWoodPieces,
		GiantDarkTreesAndStoneLanterns,
		BlueLightStatues,
		DarkTallPlants,
		BlackCrookedFence,
		PinkTrees,
		GreenCliffRocks,
		ClarionForestStuff,

		Loe_Cliffs,
		Loe_Swamp,
		/// <summary>
		/// Keep length last, since it counts every member above it.
		/// </summary>
		length
	}
}
