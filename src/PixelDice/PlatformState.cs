namespace PixelDice
{
    class PlatformState
    {
        /// <summary>
        /// The codes the table clients (HeroPartyClient, PlayerDataClient) hand back: 0 when the
        /// entry was read or written, 1 when it was not, a missing record included.
        /// </summary>
        internal enum HTTP_ERRORS
        {
            SUCCESSFUL,
            NO_RECORDS_FOUND
        }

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
                if (SEngine.Utils.InternetConnectionCheck.IsConnectedToInternet())
                {
                    InternetJustConnected();
                }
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
