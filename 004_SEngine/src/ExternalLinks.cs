namespace SEngine
{
    /// <summary>
    /// The links after None were added after it, so None and the links before it keep their
    /// values.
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
       AMAZON_TVAPP,
       AMAZON_TVAPP_BROWSER,
       SpecificAppStore,
       AppStorePage,
    }
}
