namespace SEngine
{
    /// <summary>
    /// The links after None were added after it, so None and the links before it keep their
    /// values. A link written "Name = Link" is a second name for that link.
    /// </summary>
    public enum ExternalLinks
    {
       AldezoWebsite,
       Linkhome = AldezoWebsite,
       MoreGames,
       HiraganaPixelParty,
       Nuclien,
       SpaceLift,
       AtomicTestPilot,
       NuclienRush,
       MiniSpaceWar,
       TinyDiceDungeon,
       LinkDice = TinyDiceDungeon,
       TheLastVikings,
       SollenexGames,
       AldezoFacebookInNativeApp,
       AldezoFacebook,
       Selvanex,
       CampaignClicker,
       LinkCCAnd = CampaignClicker,
       DesertIslandFishing,
       LinkDIF = DesertIslandFishing,
       PrisonPlanet,
       None,
       AMAZON_TVAPP,
       AMAZON_TVAPP_BROWSER,
       SpecificAppStore,
       AppStorePage,
       LinkGooglePlus,
    }
}
