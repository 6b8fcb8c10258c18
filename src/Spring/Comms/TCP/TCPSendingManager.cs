/*
 * Defines TCPMSG, the entry that TCPMainLoop.Send puts on its queue: the caller's buffer, offset,
 * size, send timeout and packet number, carried to the sending thread.
 */
using System;

namespace Spring.Comms.TCP
{
    public struct TCPMSG
    {

        public TCPMSG(byte[] buffer, int offset, int size, int timeout, int packetNumber)
        {
            this.Buffer = buffer;
            this.Size = size;
            this.Offset = offset;
            this.TimeOut = timeout;
            this.PacketNumber = packetNumber;
        }

        public byte[] Buffer;
        public int Size;
        public int Offset;
        public int TimeOut;

        public int PacketNumber;
    }
    class TCPSendingManager
    {
        public TCPSendingManager()
        {

        }




    }
}
