/*
 * Internal event list whose last member, Count, equals 16, the number of events; new events belong
 * before Count.
 */
namespace PixelDice
{
	enum CurrentEventType {
		LOE_FairyGhost,
		LOE_GhostForest,
		LOE_GhostGraveyard,
		LOE_GhostWreck,

		LOE_BlueLanterns,
		LOE_FairyGarden,

		LOE_ClarionForest,
		LOE_Cliffs,
		LOE_Swamp,
		TDD2PinkBlossom,
		TDD2EmeraldCaves,
		TDD2_Cliffs,
		TDD2_TrainStation,
		TLV_WaterSpring,
		TLV_Forge,
		TLV_BrownLake,
		Count
	}
}
