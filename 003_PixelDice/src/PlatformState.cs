namespace PixelDice
{
    class PlatformState
    {
        /// <summary>
        /// Starts false, so the first Checkinternet call always asks for a status update.
        /// </summary>
        public static bool InternetIsAvailable = false;
        public static void Checkinternet()
        {
            // Only polls while offline; once connected, only InternetConnectionFailed resets the
            // flag and resumes polling.
            if (InternetIsAvailable == false)
            {
                SEngine.Utils.InternetUtil.UpdateInternetConnectionStatus();
            }
        }

        public static void InternetJustConnected()
        {
            InternetIsAvailable = true;
        }

        public static void InternetConnectionFailed()
        {
            InternetIsAvailable = false;
        }
    }
}
