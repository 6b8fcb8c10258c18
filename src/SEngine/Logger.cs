/*
 * Sends messages to Android's log at verbose level. Log takes a caller-supplied tag, while Print
 * uses a fixed one.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

using Android.Util;


using SEngine;


namespace SEngine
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
