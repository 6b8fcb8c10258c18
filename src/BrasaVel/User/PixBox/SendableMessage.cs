/*
 * Wraps an outgoing PixPackage together with the recipient it is addressed to. It is either built
 * from a client message, which gives it a fresh GUID as PPID, or restored from storage. Saving and
 * loading cover the package's five fields in the fixed order SID, PPID, PT, PLOH, PLO, so the
 * writer and reader must stay in step. Two storage formats are supported: an SEngine writer and
 * reader, or a BinaryWriter and BinaryReader.
 */
using Spring.DataBinding.Data;
using BrasaVel.PixBox.Messages;

namespace BrasaVel.User.PixBox
{
    public class SendableMessage
    {
        //use this for writing to a packet
        public PixPackage pxmessageToSend;
        /// <summary>
        /// Set only by the client-message constructor. It is not part of the saved data, so a
        /// loaded message has it null.
        /// </summary>
        public string SendToThisUser;
        public SendableMessage(SendableMessageFromClient sendablemessageDeepCopy)
        {
            pxmessageToSend = new PixPackage();
            pxmessageToSend.SID = sendablemessageDeepCopy.UsersSelvanexUID;
            // A new GUID is made on each construction, so two messages built from the same client
            // message get different PPID values.
            pxmessageToSend.PPID = SEngine.Utils.UID.GetGUID();
            pxmessageToSend.PT = sendablemessageDeepCopy.MessageType;
            pxmessageToSend.PLOH = sendablemessageDeepCopy.MessageHeading;
            pxmessageToSend.PLO = sendablemessageDeepCopy.MessagePayLoad;
            SendToThisUser = sendablemessageDeepCopy.SendToThisUser;
        }
        public SendableMessage(SEngine.Reader reader)
        {
            LoadSendableMessage(reader);
        }
        public SendableMessage(System.IO.BinaryReader binaryreader)
        {
            LoadSendableMessage(binaryreader);
        }
        public void SaveSendableMessage(SEngine.Writer writer)
        {
            writer.WriteString("p", this.pxmessageToSend.SID);
            writer.WriteString("p", this.pxmessageToSend.PPID);
            writer.WriteString("p", this.pxmessageToSend.PT);
            writer.WriteString("p", this.pxmessageToSend.PLOH);
            writer.WriteString("p", this.pxmessageToSend.PLO);
        }

        /// <summary>
        /// BinaryWriter.Write(string) throws on null, so all five fields must be non-null to save
        /// in this format.
        /// </summary>
        public void SaveSendableMessage(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(this.pxmessageToSend.SID);
            binarywriter.Write(this.pxmessageToSend.PPID);
            binarywriter.Write(this.pxmessageToSend.PT);
            binarywriter.Write(this.pxmessageToSend.PLOH);
            binarywriter.Write(this.pxmessageToSend.PLO);
        }

        private void LoadSendableMessage(SEngine.Reader reader)
        {
            this.pxmessageToSend = new PixPackage();
            string tempstr = "";
            reader.ReadString("p", ref tempstr);
            this.pxmessageToSend.SID = tempstr;
            reader.ReadString("p", ref tempstr);
            this.pxmessageToSend.PPID = tempstr;
            reader.ReadString("p", ref tempstr);
            this.pxmessageToSend.PT = tempstr;
            reader.ReadString("p", ref tempstr);
            this.pxmessageToSend.PLOH = tempstr;
            reader.ReadString("p", ref tempstr);
            this.pxmessageToSend.PLO = tempstr;
        }

        /// <summary>
        /// Reads the strings in the same order SaveSendableMessage writes them; changing either
        /// order corrupts every field after the change.
        /// </summary>
        private void LoadSendableMessage(System.IO.BinaryReader binaryreader)
        {
            this.pxmessageToSend = new PixPackage();
            string tempstr = "";
            tempstr = binaryreader.ReadString();
            this.pxmessageToSend.SID = tempstr;
            tempstr = binaryreader.ReadString();
            this.pxmessageToSend.PPID = tempstr;
            tempstr = binaryreader.ReadString();
            this.pxmessageToSend.PT = tempstr;
            tempstr = binaryreader.ReadString();
            this.pxmessageToSend.PLOH = tempstr;
            tempstr = binaryreader.ReadString();
            this.pxmessageToSend.PLO = tempstr;
        }
    }
}
