/*
 * Four internal states numbered 0 to 3, with CharactersWalkinOn first and default.
 */
namespace PixelDice
{
	enum FreedomState{
		CharactersWalkinOn,
		MonsterSpawnedMovingToEmotionPoint,
		MonsterPoignantPause,
		MonsterExit
	}
}
