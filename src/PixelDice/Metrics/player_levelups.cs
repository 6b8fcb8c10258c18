/*
 * Adds the new XP level, whether it belongs to the hero, and the hero and monster names as event
 * fields. Unlike the other metrics methods here, it calls none of KeenStart, Common.SetCommon or
 * KeenClose.
 */
namespace PixelDice.Metrics
{
    class player_levelups
    {
        //Metrics
        internal static void set_player_levelups(int XPLevel, bool isHero, string heroname, string monstername)
        {
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {
                SollenexApple.mInstance.KeenAddEvent("new_level", XPLevel);
                SollenexApple.mInstance.KeenAddEvent("ishero", isHero);
                SollenexApple.mInstance.KeenAddEvent("heroname", heroname);
                SollenexApple.mInstance.KeenAddEvent("monstername", monstername);

            }//end of if is okay to fire metrics
        }//end of method
    }
}
