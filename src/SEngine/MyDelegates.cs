/*
 * Callback signatures for web time, download, post and connectivity checks. Each one hands back an
 * error string, and all except the connectivity callback also pass the result data.
 */
using System;

namespace SEngine
{
    public static class MyDelegates
    {
        public delegate void WWWDateTimeCallback(string _errorStr, DateTime _dateTime);
        public delegate void WWWDownloadCallback(string _errorStr, byte[] _bytes);
        public delegate void WWWPostCallback(string _errorStr, string _resultStr);
        public delegate void CheckInternetConnectivityCallback(string _errorStr);
    }
}
