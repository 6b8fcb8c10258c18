using System;
using System.Collections.Generic;

namespace BrasaVel.User.PixBox
{
    /// <summary>
    /// Queue of outgoing in-game messages, kept in the save file and sent one at a time.
    /// </summary>
    public class PendingMessagesToSend
    {
        List<SendableMessage> sendablemessages;
        public PendingMessagesToSend()
        {
            sendablemessages = new List<SendableMessage>();
        }

        public void AddSendableMessage(BrasaVel.PixBox.Messages.SendableMessageFromClient sendablemessage)
        {
            SendableMessage smtcu = new SendableMessage(sendablemessage);


            //IF THIS HAS ALREADY BEEN ADDED - WE DON'T WANT DUPLICATES - BECAUSE THESE ARE PENDING, WE CAN CHECK THEM OFF: USER UID, PLO, PLOH, 
            // - 2018 UPDATE - NOT NECESSARY TO CHECK TEXT - MIGHT BE WORTH CHECKING THE CONTENT IF THE LARGE DATA IS A SCREENSHOT AS WELL
            bool AlreadyAddedThisMessage = false;
            for(int i = 0; i < sendablemessages.Count; i++)
            {
                // Duplicates are judged by recipient, PLOH, PLO and PT only; the message text is
                // not compared.
                if(sendablemessages[i].SendToThisUser == smtcu.SendToThisUser)
                {
                    if(sendablemessages[i].pxmessageToSend.PLOH == smtcu.pxmessageToSend.PLOH)
                    {
                        if (sendablemessages[i].pxmessageToSend.PLO == smtcu.pxmessageToSend.PLO)
                        {
                            if (sendablemessages[i].pxmessageToSend.PT == smtcu.pxmessageToSend.PT)
                            {
                                AlreadyAddedThisMessage = true;
                            }
                        }
                    }
                }
            }

            
            if (!AlreadyAddedThisMessage)
            {
                //If this is a new message to be added, add it to the pile of things needing to be sent
                sendablemessages.Add(smtcu);
            }
        }

        /// <summary>
        /// Get total value of messages to send
        /// </summary>
        public int GetTotalMessagesWaitingToSend()
        {
            return sendablemessages.Count;
        }

        public void UpdatePendingMessagesToSend()
        {

            //IF SERVER MANAGER IS NOT BUSY WITH OTHEr THINGS, AND WE CAN CONNECT TO THE SERVER AND SEND MESSAGES, THEN SEND THE FIRST MESSAGE!
            if (SocialManagerMain.UsingPixBox)
            {
                // Each call sends at most the first queued message, and only when the feature is
                // on, the client is connected and no other server request is running.
                if (Spring.Comms.SpringCommManager.Singleton.ConnectedToServer)
                {
                    if (!BrasaVel.ServerQuery.ServerQueryManager.IsRunningServerRequest)
                    {
                        if (sendablemessages.Count > 0)
                        {
                            //only send 1 message at a time for each of these click, rather than sending them all
                            // since we store the targetted player in the message object, we don't need to pass this to the query
                            BrasaVel.ServerQuery.ServerQueryManager.TryToSendMessageToOtherPlayer(sendablemessages[0]);
                        }
                    }
                }
            }


            
        }

        public void RemoveThisMessage(SendableMessage messagetosend, UserData user)
        {
            //UPDATE FROM 2018 - ITS POSSIBLE THAT EXACT DUPLICATE MESSAGES WILL BE IN PENDINGMESSAGESTOSEND - WE OFTEN CHECK IF THEY ARE DUPLICATE AND DENY DUPLICATES
            //However the night we didn't and ended up with a tonne of duplicates - the server didn't receive these messages (they were sent while server was down)

            int checkDuplicatesToo = 0;
            // Walks backwards so removing an entry does not shift ones not yet checked.
            for (int i = sendablemessages.Count - 1; i > -1; i--)
            {
                if(sendablemessages[i].pxmessageToSend.PPID == messagetosend.pxmessageToSend.PPID)
                {
                    //this check isnt sufficient in the event of 'old duplicate files'
                    if(checkDuplicatesToo > 0)
                    {
                        // A second match throws after the first match has already been removed.
                        throw new Exception("THERE ARE DUPLICATE MESSAGES WITH THE SAME UID - THATS BAD");
                    }
                    checkDuplicatesToo++;

                    sendablemessages.RemoveAt(i);
                    user.ThisUserWantsToSave = true;
                }
            }

            if(checkDuplicatesToo == 0)
            {
                // Throws when no message has this PPID, so the caller must only pass a message
                // that is still queued.
                throw new Exception("THERE WASNT A MESSAGE WITH THIS UID TO DELETE - BADNESS");
            }
        }

        //SAVING AND LOADING PART

        public void SavePendingMessagesToSend(SEngine.Writer writer)
        {
            // The count comes first and must match what LoadPendingMessagesToSend reads.
            writer.WriteInt("p", sendablemessages.Count);
            for(int i = 0; i < sendablemessages.Count; i++)
            {
                sendablemessages[i].SaveSendableMessage(writer);
            }
        }

        public void SavePendingMessagesToSend(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(sendablemessages.Count);
            for (int i = 0; i < sendablemessages.Count; i++)
            {
                sendablemessages[i].SaveSendableMessage(binarywriter);
            }
        }

        public void LoadPendingMessagesToSend(SEngine.Reader reader)
        {
            int loadcount = 0;
            reader.ReadInt("p", ref loadcount);

            // Replaces the whole queue, so loading twice does not double the pending messages.
            sendablemessages = new List<SendableMessage>();
            for(int i = 0; i < loadcount; i++)
            {
                sendablemessages.Add(new SendableMessage(reader));
            }
        }


        public void LoadPendingMessagesToSend(System.IO.BinaryReader binaryreader)
        {
            int loadcount = 0;
            loadcount = binaryreader.ReadInt32();

            sendablemessages = new List<SendableMessage>();
            for (int i = 0; i < loadcount; i++)
            {
                sendablemessages.Add(new SendableMessage(binaryreader));
            }
        }

    }
}
