namespace SEngine.Localization
{
    /// <summary>
    /// Language_MAX counts the twenty languages; Uninitialized comes after it, so it is not part of
    /// that count.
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
        Africans,
        Afrikaans,
        Netherlands,
        Hindi,
        Portuguese_BR,
        Spanish_EU,
        Spanish_SA,
        Arabic,
        Language_MAX,
        Uninitialized
    }
}
