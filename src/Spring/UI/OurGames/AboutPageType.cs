/*
 * Lists the about pages with implicit values, Us as 0 through Telomere as 19, so the default value
 * is Us.
 */
namespace Spring.UI.OurGames
{
    enum AboutPageType
    {
        Us,
        FeastInvaders,
        Nuclien,
        HiraganaPixelParty,
        AtomicTestPilot,
        SpaceLiftDangerPanic,
        MiniSpaceWar,
        TinyDiceDungeon,
        HeartBeaten,
        WarMachines,
        CampaignClicker,
        UltraDragonBoat,
        TheLastVikings,
        UltraHyperball,
        DesertIslandFishing,
        GORSD,
        PrisonPlanet,
        TheLegendofEvil,
        TinyDecksandDungeons,
        Telomere,
        /// <summary>
        /// Count takes the value 20, the number of pages above it; add new pages above it to keep
        /// that.
        /// </summary>
        Count
    }
}
