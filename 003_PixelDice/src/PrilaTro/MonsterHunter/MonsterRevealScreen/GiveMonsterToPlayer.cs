using Microsoft.Xna.Framework;
using PrilaTro.Dungeon;
using PrilaTro.TransitionalData;
namespace PrilaTro.MonsterHunter.MonsterRevealScreen
{
	internal class GiveMonsterToPlayer
	{
		/// <summary>
		/// Called from elsewhere but does nothing.
		/// </summary>
		internal static void GiveMonsterFromHunter(Player localplayer)
		{
		}
	}
}
