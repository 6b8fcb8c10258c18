/*
 * Runs one TCP connection to the server: Send queues requests that a background thread writes out,
 * and an asynchronous receive chain parses the incoming stream into packets. Each packet on the
 * wire is a 4-byte body length, a 4-byte packet ID and an encrypted body. The parser keeps its
 * progress in fields, so a header or body may span any number of reads. Finished bodies are
 * decrypted and stored in MsgReturned under the absolute packet ID. A poll thread watches for the
 * socket closing, and Disconnect resets the socket, queue and pending replies and then notifies
 * the registered socket lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Spring.Comms.Utils;

namespace Spring.Comms.TCP
{
    /// <summary>
    /// Reply slot for one packet ID. The receive loop fills Data and sets RecievedData, and IsError
    /// marks a reply whose wire ID was negative. Disconnect nulls Data and flags OwnerTCPRequest
    /// for removal.
    /// </summary>
    internal class TCP_MSG
    {
        public TCP_MSG()
        {
            this.Data = null;
            this.OwnerTCPRequest = null;
            this.RecievedData = false;
            this.IsError = false;
        }
        public bool IsError;
        public byte[] Data;
        public bool RecievedData;
        public TCPRequest OwnerTCPRequest;

    }

    class TCPMainLoop
    {
        /// <summary>
        /// Outgoing packets in FIFO order, guarded by SendLock, drained by the sending thread and
        /// cleared by Disconnect.
        /// </summary>
        List<TCPMSG> MsgQueue = new List<TCPMSG>();
        public List<int> MsgWaiting = new List<int>();
        /// <summary>
        /// Counts the header bytes already copied into HeaderBuffer while a header is split across
        /// reads.
        /// </summary>
        private int IndexBufferDataForHeader;


        /// <summary>
        /// The constructor builds this cipher and derives TCPRijnKey from TCPHASHKEY, and
        /// StringCipher.Decrypt uses those key bytes for incoming bodies.
        /// </summary>
        private RijndaelManaged TCPRijn;
        private static volatile string TCPHASHKEY = "TCP_HASH_KEY_PLACEHOLDER";

        private byte[] TCPRijnKey;


        /// <summary>
        /// Serializes queue changes and Disconnect. The sending thread holds it while draining the
        /// queue, so Disconnect waits for a drain in progress.
        /// </summary>
        object SendLock = new object();
        TcpClient tcpClient = new TcpClient();


        /// <summary>
        /// Replies keyed by packet ID; both the parser and Disconnect read and write it under a
        /// lock on the dictionary itself.
        /// </summary>
        public volatile Dictionary<int, TCP_MSG> MsgReturned = new Dictionary<int, TCP_MSG>();
        /// <summary>
        /// The last address passed to ConnectToServer, kept for Reconnect.
        /// </summary>
        string IPToUse = "";
        /// <summary>
        /// True between a successful Connect and the next full Disconnect. The worker threads loop
        /// while it holds, and Send refuses to queue while it is false.
        /// </summary>
        bool Connected;
        int PortToUse;

        internal SpringCommManager SpringCommManager;

        public TCPMainLoop(SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
            // The ref argument receives the derived 32-byte key.
            TCPRijn = StringCipher.GetRijndaelManaged(TCPHASHKEY, ref TCPRijnKey);
        }


        /// <summary>
        /// Every BeginReceive reads into this buffer. A new receive starts only after the previous
        /// chunk has been parsed, so a chunk is never overwritten while it is in use.
        /// </summary>
        byte[] RecieveBuffer = new byte[BUFFERSIZE];

        Thread RecieveThread;
        Thread SendingThread;
        Thread PollThread;
        /// <summary>
        /// Eight bytes: the length field plus the packet ID field.
        /// </summary>
        int FULLHEADERSIZE = TCPHelper.MSGLENGTH + TCPHelper.PACKETIDLENGTH;
        byte[] HeaderBuffer = new byte[TCPHelper.MSGLENGTH + TCPHelper.PACKETIDLENGTH];
        /// <summary>
        /// HandleNewData resets this to -2 between packets, and each parsed header overwrites it.
        /// </summary>
        int PacketID = -2;

        /// <summary>
        /// Connects, and only on success starts the receive chain and the poll and sending threads.
        /// Returns whether the connection was made.
        /// </summary>
        public bool InitMainLoop(string inIP, int inPort)
        {


            bool successfulConnection = ConnectToServer(inIP, inPort);

            if (successfulConnection)
                InitRecieveAndSend();

            return successfulConnection;
        }


        /// <summary>
        /// Uses the address and port stored by the last ConnectToServer call, even if that call
        /// failed.
        /// </summary>
        public void Reconnect()
        {
            if (ConnectToServer(IPToUse, PortToUse))
                InitRecieveAndSend();
        }

        /// <summary>
        /// Tears down the current connection, using tcpClient's socket when no socket is given. It
        /// returns at once when not connected, so the poll thread, the sending thread and the
        /// receive errors can all call it and only the first call does the work.
        /// </summary>
        internal void Disconnect(Socket inSocket = null)
        {
            // Cleared before the early returns so that AltRecieve can start a new receive chain
            // after the next connect.
            RECIEVING = false;
            lock (SendLock)
            {
                if (inSocket == null)
                {
                    if (tcpClient == null)
                        return;
                    inSocket = tcpClient.Client;
                }

                if (Connected == false)
                    return;
                Connected = false;

                lock (MsgReturned)
                {

                    try
                    {
                        // Drops pending reply data; the slots themselves stay in the dictionary.
                        foreach (int curMsg in MsgReturned.Keys)
                            MsgReturned[curMsg].Data = null;
                    }
                    catch (Exception exce)
                    {
                        Logger.Log("TCPMainLoop", exce.Message);
                    }
                    try
                    {
                        // Clears the reply slot of each packet still waiting to be sent. The
                        // lookup throws for a packet number that has no slot, and the catch logs
                        // it.
                        foreach (TCPMSG curMSg in MsgQueue)
                            MsgReturned[curMSg.PacketNumber].Data = null;
                    }
                    catch (Exception exce)
                    {
                        Logger.Log("TCPMainLoop", exce.Message);
                    }

                }
                // Unsent packets are discarded, not kept for the next connection.
                MsgQueue.Clear();


                try
                {
                    if (RecieveThread != null)
                    {
                        RecieveThread.Abort();
                        RecieveThread = null;
                    }
                }
                catch (Exception exce)
                {
                    Logger.Log("TCPMainLoop", exce.Message);
                }

                try
                {
                    if (inSocket != null)
                    {
                        // Shutdown, Disconnect(true), Close and Dispose run in this order. Any
                        // exception from them is written to the console and the teardown
                        // continues.
                        inSocket.Shutdown(SocketShutdown.Both);
                        inSocket.Disconnect(true);
                        inSocket.Close();
                        inSocket.Dispose();
                    }

                }
                catch (Exception stax)
                {
                    Console.WriteLine("ERROR, FROM DISCONNECT");
                    Console.WriteLine(stax.Message);
                }

                inSocket = null;
                // The push process manager's cipher state is cleared together with the connection.
                SpringCommManager.PushProcessManager.HashRignKey = null;
                SpringCommManager.PushProcessManager.HashRijn = null;

                lock (MsgReturned)
                {
                    foreach (TCP_MSG curMsg in MsgReturned.Values)
                    {
                        // Each request that still owns a reply slot is flagged for removal.
                        if (curMsg.OwnerTCPRequest != null)
                            curMsg.OwnerTCPRequest.SetForRemoval();
                    }
                }

                // Set to null so that ConnectToServer creates a fresh TcpClient next time.
                tcpClient = null;

                // The listeners are told only after all local state is reset, and SendLock is
                // still held while they run.
                foreach (var curSockets in SpringCommManager.TCPSocketInterManager.SocketLists)
                {
                    curSockets.Disconnected();
                }
            }

        }

        /// <summary>
        /// Sends one framed packet synchronously. It waits 300 ms, puts the 4-byte size and 4-byte
        /// packet ID in front of the buffer, and calls Socket.Send until every byte is out. Returns
        /// false when not connected, when the timeout runs out, or on a socket error other than a
        /// full buffer. Example: a size of 100 becomes 108 bytes on the wire.
        /// </summary>
        bool InternalSendFromLoop(Socket socket, byte[] buffer, int offset, int size, int timeout, int packID)
        {
            if (!Connected)
                return false;
            Thread.Sleep(300);
            var start = Environment.TickCount;
            int sent = 0;

            List<byte> fullBufferToSend = new List<byte>();
            byte[] sizeBuffer = BitConverter.GetBytes(size);
            byte[] packetIDBuffer = BitConverter.GetBytes(packID);
            fullBufferToSend.AddRange(sizeBuffer);
            fullBufferToSend.AddRange(packetIDBuffer);
            fullBufferToSend.AddRange(buffer);
            size = size + TCPHelper.MSGLENGTH;
            size = size + TCPHelper.PACKETIDLENGTH;
            byte[] newBufferToSend = fullBufferToSend.ToArray();

            do
            {
                // Environment.TickCount counts milliseconds, so the timeout is measured from after
                // the 300 ms wait.
                if (Environment.TickCount > start + timeout)
                {
                    return false;
                }

                try
                {
                    // Send may write fewer bytes than asked, so sent accumulates until it reaches
                    // size.
                    sent += socket.Send(newBufferToSend, offset + sent, size - sent, SocketFlags.None);
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode == SocketError.WouldBlock ||
                        ex.SocketErrorCode == SocketError.IOPending ||
                        ex.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
                    {
                        // socket buffer is probably full, wait and try again
                        Thread.Sleep(30);
                    }
                    else
                        return false;
                }
            } while (sent < size);

            return true;
        }
        /// <summary>
        /// Both calls start background work and return at once. AltRecieve arms the first
        /// asynchronous read, and SendingDataLoop starts the poll and sending threads.
        /// </summary>
        private void InitRecieveAndSend()
        {

            // Listen for incoming data.
            AltRecieve(tcpClient);

            // Handle sending
            SendingDataLoop(tcpClient);
        }




        /// <summary>
        /// Queues a packet for the sending thread and returns true once it is queued, not once it
        /// is sent. Returns false without queueing when disconnected. The struct stores the buffer
        /// reference, so the bytes are read only when the sending thread handles the packet.
        /// </summary>
        public bool Send(byte[] buffer, int offset, int size, int timeout, int packetNumber)
        {

            lock (SendLock)
            {
                if (!Connected)
                    return false;
                MsgQueue.Add(new TCPMSG(buffer, offset, size, timeout, packetNumber));
            }
            return true;

        }
        /// <summary>
        /// Stores the target for Reconnect, reuses or recreates tcpClient, and connects
        /// synchronously. On success it sets Connected and tells every registered socket list. Any
        /// exception goes to Disconnect, and the method returns the resulting Connected value.
        /// </summary>
        bool ConnectToServer(string inIP, int inPort)
        {

            IPToUse = inIP;
            PortToUse = inPort;
            try
            {
                if (tcpClient == null)
                    tcpClient = new TcpClient();




                tcpClient.Connect(inIP, inPort);
                Connected = true;

                foreach (var curSockets in SpringCommManager.TCPSocketInterManager.SocketLists)
                {
                    curSockets.Connected();
                }
            }
            catch (Exception stax)
            {
                Disconnect();
            }
            return Connected;
        }
        /// <summary>
        /// Completes a header split across reads; RemainHolder is the number of header bytes still
        /// missing. If this chunk holds them all, the header is parsed and the state moves to BODY;
        /// otherwise the whole chunk is appended to HeaderBuffer and bytesToRead drops to 0.
        /// Example: 5 header bytes arrived last time, so a new 100-byte chunk gives RemainHolder 3,
        /// the header is parsed, and 97 bytes remain for the body.
        /// </summary>
        public void ProcessPendingPacketHeader(ref int bytesToRead, ref int startReadingIndex)
        {
            int RemainHolder = FULLHEADERSIZE - IndexBufferDataForHeader;
            if (RemainHolder <= bytesToRead)
            {
                Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, IndexBufferDataForHeader, RemainHolder);
                PacketLength = BitConverter.ToInt32(HeaderBuffer, 0);
                PacketID = BitConverter.ToInt32(HeaderBuffer, TCPHelper.MSGLENGTH);

                // The body buffer starts at most one receive buffer long, and
                // EnsureDataBufferCapacity grows it toward PacketLength as bytes arrive.
                DataBuffer = new byte[Math.Min(PacketLength, BUFFERSIZE)];
                startReadingIndex = startReadingIndex + RemainHolder;
                bytesToRead = bytesToRead - RemainHolder;
                CurrentPcktBState = PacketBufferState.BODY;

            }
            else
            {
                Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, IndexBufferDataForHeader, bytesToRead);
                startReadingIndex = startReadingIndex + bytesToRead;
                IndexBufferDataForHeader = IndexBufferDataForHeader + bytesToRead;
                bytesToRead = bytesToRead - bytesToRead;
            }


        }

        /// <summary>
        /// Parses a whole header from the current position when at least 8 bytes remain. With fewer
        /// bytes it consumes nothing and switches to WAITING_HEADER, so HandleDataBuffer passes the
        /// same bytes to ProcessPendingPacketHeader straight after. Resetting
        /// IndexBufferDataForHeader here makes each new header fill HeaderBuffer from 0.
        /// </summary>
        public bool ProcessPacketHeader(ref int bytesToRead, ref int startReadingIndex)
        {
            IndexBufferDataForHeader = 0;
            if (bytesToRead < FULLHEADERSIZE)
            {
                IndexBufferDataForHeader = 0;
                CurrentPcktBState = PacketBufferState.WAITING_HEADER;
                return false;
            }
            Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, 0, FULLHEADERSIZE);
            // Both fields are read in BitConverter's machine byte order, the same order
            // InternalSendFromLoop uses to write them.
            PacketLength = BitConverter.ToInt32(HeaderBuffer, 0);
            PacketID = BitConverter.ToInt32(HeaderBuffer, TCPHelper.MSGLENGTH);

            DataBuffer = new byte[Math.Min(PacketLength, BUFFERSIZE)];
            startReadingIndex = startReadingIndex + FULLHEADERSIZE;
            bytesToRead = bytesToRead - FULLHEADERSIZE;
            CurrentPcktBState = PacketBufferState.BODY;
            return true;
        }
        bool IsProcessingPacket = false;
        bool GotHeader = false;

        public const int BUFFERSIZE = 1024;
        int PacketLength;

        byte[] DataBuffer;
        int DataBufferIndex;
        PacketBufferState CurrentPcktBState;
        /// <summary>
        /// Guards AltRecieve so that only one receive chain starts per connection; Disconnect
        /// clears it.
        /// </summary>
        bool RECIEVING = false;
        bool SentAlready;
        /// <summary>
        /// Arms the first asynchronous read into RecieveBuffer, and HandleTCPDataRecieved re-arms
        /// every later read. A disposed socket leads to Disconnect, and any other error is logged
        /// before the read is tried once more.
        /// </summary>
        private void AltRecieve(TcpClient client)
        {
            if (RECIEVING)
                return;
            RECIEVING = true;

            try
            {
                Socket clientSocket = client.Client;
                clientSocket.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, HandleTCPDataRecieved, clientSocket);
            }
            catch (ObjectDisposedException stax)
            {
                Disconnect();
            }
            catch (Exception stax)
            {
                Logger.Log("TCPMainLoop", "AltRecieve: " + stax.Message);
                try
                {
                    Socket clientSocket = client.Client;
                    clientSocket.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, HandleTCPDataRecieved, clientSocket);
                }
                catch (ObjectDisposedException stax2)
                {
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Resets the parser to expect a fresh header. It is called after each complete packet and
        /// after an unexpected error in the receive handler, and either way it drops any partly
        /// read packet.
        /// </summary>
        public void HandleNewData()
        {
            IsProcessingPacket = false;
            GotHeader = false;
            PacketID = -2;
            PacketLength = 0;
            DataBufferIndex = 0;
            CurrentPcktBState = PacketBufferState.NO_HEADER;

        }

        /// <summary>
        /// Grows DataBuffer to at least the required size by doubling, capped at PacketLength, and
        /// the long arithmetic keeps the doubling from overflowing int. Example: with PacketLength
        /// 3000, a 1024-byte buffer grows to 2048 and then to 3000 rather than 4096.
        /// </summary>
        private void EnsureDataBufferCapacity(int required)
        {
            if (DataBuffer.Length >= required)
                return;
            long newSize = Math.Min(PacketLength, Math.Max(required, DataBuffer.Length * 2L));
            Array.Resize(ref DataBuffer, (int)newSize);
        }

        /// <summary>
        /// Copies as many body bytes as this chunk holds, up to the end of the current packet. When
        /// the packet completes, DataBuffer is exactly PacketLength bytes long; it is decrypted and
        /// stored under the absolute packet ID, and the parser is reset. Otherwise the state stays
        /// BODY for the next read.
        /// </summary>
        public void ProcessTCPPacketBody(ref int bytesToRead, ref int startReadingIndex)
        {
            int lastByte = -1;
            // Body bytes still missing for the current packet.
            int packetLengthForRead = PacketLength - DataBufferIndex;
            if (startReadingIndex + packetLengthForRead <= BUFFERSIZE)
            {
                if (packetLengthForRead <= bytesToRead)
                    lastByte = startReadingIndex + packetLengthForRead;
            }

            bool HasFullPacket = false;
            bool normalPacket = false;
            // lastByte is positive only when the rest of the packet lies within this chunk.
            if (lastByte > 0)
            {
                HasFullPacket = true;
                // Bytes past the end of this packet belong to the next one and stay in bytesToRead
                // for HandleDataBuffer's loop. Example: with 30 bytes missing and a 50-byte chunk,
                // 30 bytes are copied and 20 are left.
                if (bytesToRead > packetLengthForRead)
                {
                    //Multiple Packets Got recieved
                    normalPacket = true;
                }
            }
            int indexBeforeRead = startReadingIndex;
            int READLENGTH = bytesToRead;
            if (normalPacket)
            {
                READLENGTH = packetLengthForRead;
            }
            EnsureDataBufferCapacity(DataBufferIndex + READLENGTH);
            Array.Copy(RecieveBuffer, startReadingIndex, DataBuffer, DataBufferIndex, READLENGTH);
            DataBufferIndex += READLENGTH;
            startReadingIndex = startReadingIndex + READLENGTH;
            bytesToRead = bytesToRead - READLENGTH;

            if (HasFullPacket)
            {
                byte[] dataAscii = DataBuffer;

                byte[] decryptedPacket = StringCipher.Decrypt(dataAscii, TCPRijn, ref TCPRijnKey);

                bool isError = false;
                lock (MsgReturned)
                {
                    // A negative wire ID marks an error reply, and the slot is keyed by the
                    // absolute value, so IDs -57 and 57 both land in slot 57.
                    isError = PacketID < 0;
                    PacketID = Math.Abs(PacketID);
                    // Creates the slot when none exists for this ID yet.
                    if (!MsgReturned.ContainsKey(PacketID))
                        MsgReturned.Add(PacketID, new TCP_MSG());

                    MsgReturned[PacketID].IsError = isError;
                    MsgReturned[PacketID].RecievedData = true;
                    MsgReturned[PacketID].Data = decryptedPacket;
                }

                HandleNewData();
            }
            else
            {
                CurrentPcktBState = PacketBufferState.BODY;
            }



        }

        /// <summary>
        /// Runs the header and body state machine over one received chunk until every byte is
        /// consumed, so one chunk may finish several packets and start another. The checks are
        /// sequential ifs, which lets a state change made by one step be handled in the same pass.
        /// Always returns true.
        /// </summary>
        public bool HandleDataBuffer(ref int bytesToRead, ref int startReadingIndex)
        {

            while (bytesToRead > 0)
            {
                if (CurrentPcktBState == PacketBufferState.NO_HEADER)
                {
                    ProcessPacketHeader(ref bytesToRead, ref startReadingIndex);
                }

                if (CurrentPcktBState == PacketBufferState.WAITING_HEADER)
                {
                    ProcessPendingPacketHeader(ref bytesToRead, ref startReadingIndex);
                }
                if (CurrentPcktBState == PacketBufferState.BODY)
                {
                    ProcessTCPPacketBody(ref bytesToRead, ref startReadingIndex);
                }
            }
            return true;
        }


        /// <summary>
        /// Completion callback for BeginReceive; the work runs on a new Task. The next BeginReceive
        /// is issued only after the chunk is parsed, so chunks are handled one at a time and in
        /// order. A read of 0 bytes hands the socket to the poll thread through ClosedSocket.
        /// </summary>
        public void HandleTCPDataRecieved(IAsyncResult ar)
        {
            Task t = new Task(new Action(() =>
            {
                Socket client = (Socket)ar.AsyncState;
                try
                {
                    int startReadingIndex = 0;
                    int bytesToRead = client.EndReceive(ar);
                    if (bytesToRead == 0)
                    {
                        // The other end closed the connection; the poll thread disconnects it.
                        ClosedSocket = client;
                        return;
                    }
                    if (HandleDataBuffer(ref bytesToRead, ref startReadingIndex))
                    {
                        if (client.Connected)
                        {
                            client.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, HandleTCPDataRecieved, client);
                        }
                    }
                }
                catch (SocketException stax)
                {
                    System.Console.WriteLine(stax.ErrorCode);
                    // Only these three error codes lead to Disconnect. For any other
                    // SocketException the handler ends without re-arming the read.
                    if (stax.ErrorCode == 10035 || stax.ErrorCode == 10060 || stax.ErrorCode == 10064)
                    {
                        Disconnect(client);
                    }
                }
                catch (Exception stax)
                {
                    // Other failures drop the partly parsed packet and keep reading if the socket
                    // is still connected; otherwise they disconnect.
                    try
                    {
                        System.Console.WriteLine("TCPMAIN LOOP DATA RECIEVED FAILED::" + stax);
                        System.Console.WriteLine(stax.StackTrace);
                        if (client.Connected)
                        {
                            HandleNewData();
                            client.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, HandleTCPDataRecieved, client);
                        }
                        else
                        {
                            Disconnect(client);
                        }

                    }
                    catch (Exception stax2)
                    {
                        Disconnect(client);
                    }
                }
            }));
            t.Start();

        }


        /// <summary>
        /// Set to stop the poll and sending threads of the previous connection before the new ones
        /// start.
        /// </summary>
        volatile bool ENDIT;
        /// <summary>
        /// The receive handler sets this at the end of the stream, and the poll thread compares it
        /// with its own socket.
        /// </summary>
        volatile Socket ClosedSocket;
        /// <summary>
        /// Makes the socket blocking with a 5-second receive timeout, stops any earlier worker
        /// threads, and starts two background threads. The poll thread disconnects once its socket
        /// is marked closed or reports not connected, and the sending thread drains MsgQueue every
        /// 100 ms. Both threads loop while Connected holds, and any setup error disconnects.
        /// </summary>
        private void SendingDataLoop(TcpClient client)
        {
            Socket sock;

            try {
                        sock = client.Client;
                        sock.ReceiveTimeout = 5000;
                        sock.Blocking = true;

                        Byte[] recieve_data = new Byte[4];

                        NetworkStream stream = client.GetStream();

                        // The threads of an earlier connection see ENDIT after their sleep and end
                        // (Thread.Abort throws on .NET Core).
                        ENDIT = true;
                        if (SendingThread != null)
                        {
                            // Join waits out the old thread's current sleep, up to 1 s for the
                            // poll thread, before ENDIT is cleared for the new threads.
                            SendingThread.Join();
                        }
                        if (PollThread != null)
                        {
                            PollThread.Join();
                        }
                        ENDIT = false;

                        PollThread = new Thread(new ThreadStart(() =>
                        {
                            while (Connected)
                            {
                                Thread.Sleep(1000);
                                if (ENDIT)
                                {
                                    // sock is the earlier connection's, already closed: Disconnect
                                    // would drop the new one.
                                    Logger.Log("TCPCALL", "SENDING THREAD NOT EXISTS");
                                    return;
                                }

                                try
                                {

                                    // Waiting data makes the socket readable too, and the receive loop
                                    // reads it, so the end of the stream is told by that loop (a read
                                    // of 0 bytes), not by a poll.
                                    if (ClosedSocket == sock || !sock.Connected)
                                    {
                                        Logger.Log("TCPCALL", "POLL END DISCONNECTED");

                                        Disconnect(sock);
                                        break;
                                    }
                                }
                                catch (Exception exce)
                                {
                                    Logger.Log("TCPCALL", "POLL ERROR END DISCONNECTED " + exce.Message);
                                    Disconnect(sock);
                                    break;
                                }
                            }
                        }));
                        PollThread.IsBackground = true;
                        PollThread.Start();
                        SendingThread = new Thread(new ThreadStart(() =>
                        {
                            while (Connected)
                            {
                                Thread.Sleep(100);
                                if (ENDIT)
                                {
                                    Logger.Log("TCPCALL", "SENDING THREAD NOT EXISTS");
                                    return;
                                }

                                lock (SendLock)
                                {
                                    // The whole queue is drained in FIFO order while SendLock is
                                    // held, so Send and Disconnect wait until the batch has been
                                    // handed to TCPSendHandler.
                                    while (MsgQueue.Count != 0)
                                    {
                                        SentAlready = false;
                                        TCPMSG curPacket = MsgQueue[0];

                                        MsgQueue.RemoveAt(0);

                                        Logger.Log("TCPCALL", "Sending " + curPacket.Size + " to server");

                                        TCPSendHandler tcpReqSend = new TCPSendHandler();

                                        tcpReqSend.DoSend(sock, curPacket.Buffer, curPacket.Offset, curPacket.Size, curPacket.TimeOut, curPacket.PacketNumber);
                                    }
                                }
                            }
                            // Reached once Connected turns false; any exception from the final
                            // Disconnect is ignored.
                            try {
                                Logger.Log("TCPCALL", "SENDING END");
                                Disconnect(sock);
                            } catch {

                            }
                        }));
                        SendingThread.IsBackground = true;
                        SendingThread.Start();
            }catch(Exception stax)
            {
                System.Console.WriteLine(stax.Message);
                Logger.Log("TCPCALL", "SENDING END DISCONNECTED");
                Disconnect(client.Client);
            }

        }
    }
}
