/*
 * Declares a static method that takes a player and has an empty body.
 */
using Microsoft.Xna.Framework;
namespace PixelDice.MonsterHunter.MonsterRevealScreen
{
	internal class GiveMonsterToPlayer
	{
		internal static void GiveMonsterFromHunter(Player localplayer)
		{
		}
	}
}
