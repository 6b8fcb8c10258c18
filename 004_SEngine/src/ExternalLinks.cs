namespace SEngine
{
    /// <summary>
    /// None is the last entry; any new link added after it moves None's value.
    /// </summary>
    public enum ExternalLinks
    {
       AldezoWebsite,
       MoreGames,
       HiraganaPixelParty,
       Nuclien,
       SpaceLift,
       AtomicTestPilot,
       NuclienRush,
       MiniSpaceWar,
       TinyDiceDungeon,
       TheLastVikings,
       SollenexGames,
       AldezoFacebookInNativeApp,
       AldezoFacebook,
       Selvanex,
       CampaignClicker,
       DesertIslandFishing,
       PrisonPlanet,
       None,
    }
}
