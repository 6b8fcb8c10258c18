namespace PixelDice
{
    /// <summary>
    /// Sets up the specialized Metrics in which we are interested in
    /// </summary>
    public class PlayerBehavior
    {
        #region Staying unique data

       
        public static string[] GetTotalUniqueDaysLoggedIn()
        {
           
            string[] cool = new string[2]; 
            // The result is a key/value pair for analytics: the name, then the count as text.
            cool[0] = "TotalDaysLaunched";
            cool[1] = Player.Stat_UniqueDaysLoggedIn.ToString();
            return cool;

        }
        #endregion
    }
}
