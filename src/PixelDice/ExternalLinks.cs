/*
 * Names external link targets as enum constants, implicitly numbered from zero in declaration
 * order.
 */
namespace PixelDice
{
	public enum ExternalLinks
	{
		AldezoWebsite,
		AldezoFacebook,
		AldezoFacebookInNativeApp,
		MoreGames,
		HiraganaPixelParty,
		Nuclien,
		SpaceLift,
		AtomicTestPilot,
		NuclienRush,
		MiniSpaceWar,
		TinyDiceDungeon,
		SollenexGames,
	}
}
