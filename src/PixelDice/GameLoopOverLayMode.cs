/*
 * Overlay modes with None as the default; each SetUp member comes one below its mode.
 */
namespace PixelDice
{
	public enum GameLoopOverLayMode{
		None,
		CaptureMonsterGameSetUp,
		CaptureMonsterGame,
		TrophyDiceStolenSetUp,
		TrophyDiceStolen
	}
}
