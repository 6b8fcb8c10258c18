/*
 * Writes messages to Android's verbose log, either with an empty tag or with the caller's tag.
 */
namespace Spring.Comms.TCP
{
    public static class Logger
    {
        public static void Print(string _s)
        {
            Android.Util.Log.Verbose("", _s);
        }

        public static void Log(string tag, string message)
        {
            Android.Util.Log.Verbose(tag, message);
        }
    }
}
