namespace PixelDice
{
    /// <summary>
    /// Request object for the daily dungeon string
    /// </summary>
    public class DailyStringRequest
    {
    }
}
