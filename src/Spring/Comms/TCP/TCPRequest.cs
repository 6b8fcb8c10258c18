/*
 * Sends one encrypted request over the shared TCP loop and blocks until the matching reply
 * arrives, the wait runs out or the connection drops. The reply is matched by packet index through
 * mTCPLoop.MsgReturned, which this class locks on every access because another thread fills it.
 * mNumberOfRunningRequest on SpringCommManager counts the requests in flight. Timeouts and lost
 * connections come back as ErrorDataPacketException.
 */
using System;
using System.Collections.Generic;

using System.Security.Cryptography;
using Spring.Comms.Utils;
using System.IO;
using Newtonsoft.Json;
using System.Threading;

using Spring.DataBinding.Data;
using Spring.Comms.Errors;

namespace Spring.Comms.TCP
{
    class TCPRequest
    {
        public static string RequestType = "game";
        public static string Version = "v1";
        TCPMainLoop mTCPLoop;
        int mPacketIndex;

        /// <summary>
        /// Counted in 500 ms polling rounds, so a value of 20 allows about ten seconds.
        /// </summary>
        public int MAXWaitTimeAmount = 20;
        public RijndaelManaged TCPRijn;
        public byte[] TCPRijnKey;

        public int CurrentWaitTimeAmount;
        /// <summary>
        /// Set through SetForRemoval to end the wait at the next round with the same timeout error.
        /// </summary>
        public bool RemoveFromRequest;

        public TCPRequest(TCPMainLoop inTCPLoop, int inPacketID)
        {
            mTCPLoop = inTCPLoop;
            mPacketIndex = inPacketID;
            RemoveFromRequest = false;
        }
        public void SetForRemoval()
        {
            RemoveFromRequest = true;
        }
        /// <summary>
        /// The frame before encryption holds Version, the key and the header as BinaryWriter
        /// length-prefixed strings, then the request byte count as a 4-byte int, then the bytes.
        /// isErrorMsg stays false unless the reply entry says otherwise. A failed send returns null
        /// without throwing.
        /// </summary>
        public byte[] SendRequestSync(string inVersion, string inRequestHeader, byte[] inRequestBytes, string inUserCommunicationKey, out bool isErrorMsg)
        {
            // Each later exit shown here decrements this again: the send-failure return, the
            // reply, and both error throws.
            mTCPLoop.SpringCommManager.mNumberOfRunningRequest++;

            byte[] msgRet = null;
            byte[] lEncryptMsg = null;


            MemoryStream lMemStream = new MemoryStream();

            using (BinaryWriter lBinWriter = new BinaryWriter(lMemStream))
            {
                lBinWriter.Write(Version);
                lBinWriter.Write(inUserCommunicationKey);
                lBinWriter.Write(inRequestHeader);
                lBinWriter.Write(inRequestBytes.Length);
                lBinWriter.Write(inRequestBytes);
            }
            lEncryptMsg = lMemStream.GetBuffer();

            isErrorMsg = false;

            // TCPRijnKey is passed by ref, so Encrypt can replace the key array this request
            // holds.
            byte[] EncodedRequest = StringCipher.Encrypt(lEncryptMsg, TCPRijn, ref TCPRijnKey);

            // Send gets a 10000 ms timeout and the packet index that is used to match the reply.
            if (!mTCPLoop.Send(EncodedRequest, 0, EncodedRequest.Length, 10000, mPacketIndex))
            {
                lock (mTCPLoop.MsgReturned)
                {
                    if (!mTCPLoop.MsgReturned.ContainsKey(mPacketIndex))
                    {
                        mTCPLoop.MsgReturned.Remove(mPacketIndex);
                    }
                }
                mTCPLoop.SpringCommManager.mNumberOfRunningRequest--;
                return null;
            }

            // Creates the entry if it is absent and records this request as its owner.
            lock (mTCPLoop.MsgReturned)
            {
                if (!mTCPLoop.MsgReturned.ContainsKey(mPacketIndex))
                    mTCPLoop.MsgReturned.Add(mPacketIndex, new TCP_MSG());
                mTCPLoop.MsgReturned[mPacketIndex].OwnerTCPRequest = this;
            }

            bool lKeepWaiting = true;
            while (lKeepWaiting)
            {
                System.Threading.Thread.Sleep(500);
                CurrentWaitTimeAmount++;

                Console.WriteLine("[CURRENTWAITTIMEAMOUNT: " + CurrentWaitTimeAmount);

                // This check comes before the reply check. With the default of 20, the 21st round,
                // after about 10.5 s of sleep, throws TIMEOUT even if a reply has just landed.
                if (CurrentWaitTimeAmount > MAXWaitTimeAmount || RemoveFromRequest)
                {
                    lock (mTCPLoop.MsgReturned)
                    {
                        mTCPLoop.MsgReturned.Remove(mPacketIndex);
                    }

                    lKeepWaiting = false;
                    mTCPLoop.SpringCommManager.mNumberOfRunningRequest--;
                    CurrentWaitTimeAmount = 0;

                    ErrorDataPacket EDP_Timeout = new ErrorDataPacket();
                    EDP_Timeout.MsgHeadStacks.Add(CommsError.TIMEOUT);
                    EDP_Timeout.MsgBodyStacks.Add("Request Timed out");
                    EDP_Timeout.ErrorPayload = 10;
                    ErrorDataPacketException EDP_Exeption = new ErrorDataPacketException { EDP = EDP_Timeout };

                    throw EDP_Exeption;
                }

                lock (mTCPLoop.MsgReturned)
                {
                    if (mTCPLoop.MsgReturned.ContainsKey(mPacketIndex))
                    {
                        // RecievedData is set by whatever fills the entry. The data and the error
                        // flag are copied out, and the entry is removed before returning.
                        if (mTCPLoop.MsgReturned[mPacketIndex].RecievedData)
                        {
                            mTCPLoop.SpringCommManager.mNumberOfRunningRequest--;
                            msgRet = mTCPLoop.MsgReturned[mPacketIndex].Data;
                            isErrorMsg = mTCPLoop.MsgReturned[mPacketIndex].IsError;
                            mTCPLoop.MsgReturned.Remove(mPacketIndex);
                            lKeepWaiting = false;
                            break;
                        }
                    }
                    else
                    {
                        // A missing entry alone does not end the wait. The method throws
                        // NO_CONNECTION only when SpringCommManager also reports no connection;
                        // otherwise the loop keeps waiting until the timeout.
                        if(!mTCPLoop.SpringCommManager.mConnected)
                        {
                            mTCPLoop.MsgReturned.Remove(mPacketIndex);
                            lKeepWaiting = false;
                            mTCPLoop.SpringCommManager.mNumberOfRunningRequest--;

                            ErrorDataPacket EDP_Timeout = new ErrorDataPacket();
                            EDP_Timeout.MsgHeadStacks.Add(CommsError.NO_CONNECTION);
                            EDP_Timeout.MsgBodyStacks.Add("Request Timed out");
                            EDP_Timeout.ErrorPayload = 10;
                            ErrorDataPacketException EDP_Exeption = new ErrorDataPacketException { EDP = EDP_Timeout };

                            throw EDP_Exeption;
                        }
                    }
                }
            }
            return msgRet;
        }
    }
}
