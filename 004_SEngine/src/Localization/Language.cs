namespace SEngine.Localization
{
    /// <summary>
    /// Language_MAX counts the twelve languages; Uninitialized and the languages after it are not
    /// part of that count.
    /// </summary>
    public enum Language
    {
        English,
        German,
        Spanish,
        Portuguese,
        French,
        Italian,
        Russian,
        Japanese,
        Chinese_Simplified,
        Chinese_Traditional,
        Korean,
        Vietnamese,
        Language_MAX,
        Uninitialized,
        Portuguese_BR,
        Spanish_EU,
        Spanish_SA,
        Arabic
    }
}
