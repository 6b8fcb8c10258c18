namespace SEngine
{
    /// <summary>
    /// Which platform this session runs on, and the platform switches the engine reads; static, so
    /// one set for the whole process. SetPlatform fills them in at start.
    /// </summary>
    public class Flags
    {
        static PlatformName ActivePlatform = PlatformName.None;

        public static bool PlatformIsAndroid;
        public static bool PlatformIsIOS;
        public static bool PlatformIsSteam;
        public static bool PlatformIs3DS;
        public static bool PlatformIsWiiU;
        public static bool Platform_DualScreen;
        public static bool PlatformIsHalf_NativeSplitScreen;
        public static bool PlatformUsesAsyncSaveLoad;

        /// <summary>
        /// Set by the game to keep the screen in its current orientation.
        /// </summary>
        public static bool BlockOrientationChange;

        /// <summary>
        /// How many window pixels one 3DS screen pixel takes.
        /// </summary>
        public static int WindowsScreenResZoom_For3DS = 1;

        /// <summary>
        /// This build is the Android game, so Android is the active platform.
        /// </summary>
        public static void SetPlatform()
        {
            ActivePlatform = PlatformName.Android;
            PlatformIsAndroid = true;
        }

        public static PlatformName GetActivePlatform()
        {
            return ActivePlatform;
        }
    }
}
