namespace PixelDice
{
    //debug flags
    internal class DebugFlags
    {
        /// <summary>
        /// Set true to skip platform library calls so the game can be tested on PC.
        /// </summary>
        internal static bool NoSolleviaVersion = true;//seto true to force no library calls, such as sollevia connection etc just so can test on PC
        
        //general developer debug flags

        internal static bool MusicDisabled = false;

        internal static bool HaveNewLevelsForDailyDungeon = true;

        internal static bool ForcePause = false;

        internal static bool LoadSave = true;

        internal static bool BlockSave = false;

        internal static bool DisableServer = false;

        internal static bool EvoTest = false;

        internal static bool SpringFontHack = true;

        internal static bool UseSpringUI = false;

        internal static bool EnableLanguageButton = false;

        internal static bool AllowCostumeQuest = false;

        internal static bool ShowPlayerIDsDebugInfo = false;

        internal static bool SendFirebaseEvents = false;
    }
}
