using SEngine.Localization;

namespace TRC_Helper
{
    public class GameFlags
    {
        /// <summary>
        /// This function returns a value multiplied depending on the game language. E.G a smaller or larger value, depending on the language & alphabet
        /// </summary>
        /// <param name="currentValue"></param>
        public static float GetTextScale(float currentValue)
        {
            switch (TRC_Main.language)
            {
                case Language.English:
                    return currentValue;
                case Language.Japanese:
                    return currentValue * 1.5f;
            }
            return currentValue;
        }
    }

    class TextSettings
    {
        /// <summary>
        /// A bit of a misnomer because it would be better to call this PARAGRAPHSettings, but alas. It is confirmed it is referring to small text
        /// </summary>
        public static float LineHeightMultiplier = 1f;
    }
}
