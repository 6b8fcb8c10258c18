/*
 * Holds the framing constants for the TCP link, where each message starts with a 4-byte length and
 * a 4-byte packet ID. EncodeTo64 turns text into Base64 through ASCII bytes, and .NET's ASCII
 * encoding writes any non-ASCII character as a question mark.
 */
using System;
using System.Text;

namespace Spring.Comms.TCP
{
    public class TCPHelper
    {



        public static string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes
                  = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
            string returnValue
                  = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        public static readonly int MSGLENGTH = 4;
        public static readonly int PACKETIDLENGTH = 4;

        /// <summary>
        /// CharacterTerminate and TERMINATELENGTH are computed from this string once, when the type
        /// is initialized.
        /// </summary>
        public static string CharacterTerminateString = "@!";

        public static byte[] CharacterTerminate = ASCIIEncoding.ASCII.GetBytes(CharacterTerminateString);

        public static readonly int TERMINATELENGTH = CharacterTerminate.Length;
    }
}
