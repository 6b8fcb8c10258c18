/*
 * Defines an exception that carries an ErrorDataPacket, plus string codes for login, connection
 * and request errors.
 */
using System;
using Spring.DataBinding.Data;

namespace Spring.Comms.Errors
{
    /// <summary>
    /// TCPRequest throws this with EDP filled in; the class sets no message of its own.
    /// </summary>
    public class ErrorDataPacketException : Exception
    {
        public ErrorDataPacket EDP;
    }


    /// <summary>
    /// The codes are grouped by login provider, each with no-sub-account, ID-conflict and
    /// provider-failure variants. There are also general codes for a wrong access token and an
    /// empty ID.
    /// </summary>
    public class LoginError
    {
        public static string FACEBOOK_NO_SUB_ACCOUNT = "FACEBOOK SUB ACCOUNT NO SELVANEX ID";
        public static string FACEBOOK_PIX_ID_CONFLICT = "FACEBOOK PIX ID CONFLICT";
        public static string FACEBOOK_PROVIDER_FAIL = "FACEBOOK PROVIDER FAILED";

        public static string GOOGLE_NO_SUB_ACCOUNT = "GOOGLE SUB ACCOUNT NO SELVANEX ID";
        public static string GOOGLE_PIX_ID_CONFLICT = "GOOGLE PIX ID CONFLICT";
        public static string GOOGLE_PROVIDER_FAIL = "GOOGLE PROVIDER FAILED";

        public static string PIX_NO_SUB_ACCOUNT = "SUB ACCOUNT NO SELVANEX ID";
        public static string PIX_ACCES_TOKEN_WRONG = " SELVANEX ACCES TOKEN IS WRONG";
        public static string GAME_NO_SUB_ACCOUNT = "GAME SUB ACCOUNT NO SELVANEX ID";
        public static string GAME_PIX_ID_CONFLICT = "GAME PIX ID CONFLICT";
        public static string GAME_PROVIDER_FAIL = "GAME PROVIDER FAILED";
        public static string GAME_PIX_ID_NOT_THERE = "SENT PIX ID IS EMPTY";
    }
    /// <summary>
    /// TCPRequest puts one of these codes in the first MsgHeadStacks entry. The heartbeat handler
    /// compares that entry by value to choose between reconnecting and disconnecting.
    /// </summary>
    public class CommsError
    {
        public static string NO_CONNECTION = "CONNECTION OUT";
        public static string TIMEOUT = "TIME OUT";
    }

    public class RequestError
    {
        public static string PIX_ID_GHOSTED = "PIX ID GHOSTED";
    }
}
