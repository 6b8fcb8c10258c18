/*
 * Holds a static user ID string, empty at start, and a relative file path name.
 */
namespace PixelDice
{
    public static class PC_UserID
    {
        public static string UserID_PCOnly = "";
        private static string FileName = "../../../../../UserID.txt";

        static public void GetUserID_PC()
        {
        }

        static public void SaveUserID_PC()
        {
        }
    }
}
