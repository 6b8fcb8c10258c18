/*
 * Creates the connection loop and hands out requests. Each TCPRequest gets the main loop, a fresh
 * packet index, and the cipher and key derived from TCPHASHKEY, the same derivation TCPMainLoop
 * uses to decrypt replies.
 */
using Spring.Comms.Utils;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace Spring.Comms.TCP
{
    class TCPManager
    {
        TCPMainLoop mMainLoop;
        /// <summary>
        /// Packet indexes start at 50 and rise by one with each GetRequest call.
        /// </summary>
        private int CurrentIndex = 50;

        private RijndaelManaged TCPRijn;
        private static volatile string TCPHASHKEY = "TCP_HASH_KEY_PLACEHOLDER";

        private byte[] TCPRijnKey;
        private SpringCommManager SpringCommManager;


        public TCPManager(SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
            TCPRijn = StringCipher.GetRijndaelManaged(TCPHASHKEY, ref TCPRijnKey);
            mMainLoop = new TCPMainLoop(this.SpringCommManager);

        }
        public bool StartConnection(string inIP, int inPort)
        {
            return mMainLoop.InitMainLoop(inIP, inPort);
        }


        public void ForceDisconnect()
        {
            mMainLoop.Disconnect();
        }

        public int GetPacketIndex()
        {
            return CurrentIndex++;
        }


        public TCPRequest GetRequest()
        {
            TCPRequest tson = new TCPRequest(mMainLoop, GetPacketIndex());
            tson.TCPRijn = TCPRijn;
            tson.TCPRijnKey = TCPRijnKey;
            return tson;
                
        }




    }
}
