/*
 * Picks one of ten localized dice-stealing messages at random. Game1.Rnd.Next(0, 10) returns 0 to
 * 9, since the upper bound is exclusive. Each case maps in order to text IDs 1960 to 1969, so
 * every message has an equal chance.
 */
using SEngine.Localization;

namespace PixelDice
{
    class Text_PVPResultsStrings
    {


        internal static string GetStringForStealingDice()
        {
            // This default holds only if no case matches, which cannot happen for values 0 to 9.
            string dicestolestring = Localization.GetText(1960);
            switch (Game1.Rnd.Next(0, 10))
            {
                case 0:
                    dicestolestring = Localization.GetText(1960);
                    break;
                case 1:
                    dicestolestring = Localization.GetText(1961);
                    break;
                case 2:
                    dicestolestring = Localization.GetText(1962);
                    break;
                case 3:
                    dicestolestring = Localization.GetText(1963);
                    break;
                case 4:
                    dicestolestring = Localization.GetText(1964);
                    break;
                case 5:
                    dicestolestring = Localization.GetText(1965);
                    break;
                case 6:
                    dicestolestring = Localization.GetText(1966);
                    break;
                case 7:
                    dicestolestring = Localization.GetText(1967);
                    break;
                case 8:
                    dicestolestring = Localization.GetText(1968);
                    break;
                case 9:
                    dicestolestring = Localization.GetText(1969);
                    break;
            }
            return dicestolestring;
        }


    }
}
