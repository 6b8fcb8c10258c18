namespace SEngine
{
    /// <summary>
    /// None is the last entry; any new link added after it moves None's value. A link written
    /// "Name = Link" is a second name for that link.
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
       LinkGooglePlus,
       None,
    }
}
