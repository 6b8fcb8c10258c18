namespace SEngine.Localization
{
    /// <summary>
    /// Language_MAX counts the sixteen languages; Uninitialized comes after it, so it is not part of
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
        Language_MAX,
        Uninitialized
    }
}
