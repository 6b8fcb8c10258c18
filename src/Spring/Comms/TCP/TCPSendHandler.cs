/*
 * Frames a payload with its length and packet ID, starts an asynchronous socket send, and tracks
 * whether that send is still pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;

namespace Spring.Comms.TCP
{
    class TCPSendHandler
    {
        private bool isSendingMSG;
        public bool IsSendingMSG
        {
            get
            {
                return isSendingMSG;
            }
        }

        public TCPSendHandler()
        {
            isSendingMSG = false;
        }

        /// <summary>
        /// Runs when the send completes. Errors are printed, and the pending flag clears whether or
        /// not EndSend succeeded.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;

                  int bytesSent = handler.EndSend(ar);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            isSendingMSG = false;
        }

        /// <summary>
        /// The frame is a 4-byte size, then a 4-byte packID, then the buffer, all in BitConverter
        /// byte order. Example: size 100 and packID 7 give the bytes of 100, then the bytes of 7,
        /// then the 100 payload bytes.
        /// </summary>
        public bool DoSend(Socket socket, byte[] buffer, int offset, int size, int timeout, int packID)
        {

            isSendingMSG = true;
            List<byte> msg = new List<byte>();
            byte[] lMsgLength = BitConverter.GetBytes(size);
            byte[] lPackID = BitConverter.GetBytes(packID);
            msg.AddRange(lMsgLength);
            msg.AddRange(lPackID);
            msg.AddRange(buffer);

            // The count handed to BeginSend grows by the two header lengths from TCPHelper.
            size = size + TCPHelper.MSGLENGTH;
            size = size + TCPHelper.PACKETIDLENGTH;

            byte[] SendBuffer = msg.ToArray();

            try
            {
                socket.BeginSend(SendBuffer, 0, size, 0, new AsyncCallback(SendCallback), socket);
            }
            catch (SocketException sex)
            {
                // For these three codes the method sleeps 30 ms and falls through to return true
                // without sending again. Any other socket error returns false.
                if (sex.SocketErrorCode == System.Net.Sockets.SocketError.WouldBlock  // 10035
                    || sex.SocketErrorCode == System.Net.Sockets.SocketError.IOPending  // 997
                    || sex.SocketErrorCode == System.Net.Sockets.SocketError.NoBufferSpaceAvailable) // 10055
                {
                    System.Threading.Thread.Sleep(30);
                }
                else
                {
                    return false;
                }
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
