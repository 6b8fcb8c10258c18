/*
 * Public far-background kinds numbered from None at 0; the final member, length, equals 43, the
 * count of members before it with None included.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	public enum DungeonFarBackgroundType{
		None,
		Mountains,
		Hills,
		BlockTowers,
		StainedGlass,
		HousesOnHills,
		Street,
		Scarytrees,
		StarsAndMoon,
		Cave,
		DenseForest,
		GloomyForest,
		Ruins,
		FloatingIslands,
		CrashSite,
		Thurston,
		Sun,
		LavaMountains,
		RockyMountains,
		Sea,
		HiraganaPixelPartyTrees,
		GiantMushrooms,
		Hell,
		ScaryTreesAndFog,
		AncientRuins,
		Atlantis,
		SnowMountains,
		VikingWater,
		TrainStation,
		ForgeCaveTop,
		NewMarshForest,
		GrayTombRuins,
		BareGhostlyTrees,
		FarBareGhostlyTrees,
		ScaryMountains,
		DarkMountainsWithLake,
		DarkMountainWithFarAwayTrees,
		EmeraldCave,
		FarPinkTrees,
		LowFarMountains,
		ClarionForestBackTrees,
		Loe_FarCliffs,
		Loe_FarSwamp,

		/// <summary>
		/// New backgrounds go above length so that it keeps matching the count; adding one after
		/// Loe_FarSwamp raises length to 44.
		/// </summary>
		length
	}
}
