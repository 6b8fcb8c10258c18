namespace PixelDice.Database
{
    /// <summary>
    /// What the table clients return: 0 when the call went through, 1 on an error.
    /// </summary>
    public enum Result
    {
        SUCCESS
    }
}
