/*
 * Buffers server replies to a PixBox fetch and later applies them to a user. ServerResponded wraps
 * each reply in a PixBoxMessageResponse and appends it to the shared static list.
 * UpdatePixBoxRequestManager is polled: it drains that list, hands each received message to
 * user.pixmessages and consumes each UID the server deleted, then empties the list. It returns
 * true only when at least one reply was waiting, so a caller can tell whether anything was
 * applied.
 */
using BrasaVel.Server;
using BrasaVel.PixBox.Messages;
using System;
using System.Collections.Generic;
using Spring.DataBinding.Data;
using SEngine;

namespace BrasaVel.ServerQuery.PixBoxStuff
{
    internal class PixBoxMessageResponse
    {
        internal ServerRequestErrorType error;
        internal List<BrasaVel.PixBox.Messages.LocalRecievedPixMessage> pixmessage = new List<LocalRecievedPixMessage>();

        internal List<string> ServerDeletedTheseMessages;

        internal PixBoxMessageResponse(List<PixPackage> _pixmessage, ServerRequestErrorType _error, List<string> DeleteTheseMessages)
        {
            error = _error;
            ServerDeletedTheseMessages = new List<string>();


            // Messages and deletion UIDs are kept only for a successful reply; on any error both
            // lists stay empty and the response carries just its error code.
            if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                // A null or empty package list yields no messages, but the deletion list is still
                // taken.
                if (_pixmessage != null)
                {
                    if (_pixmessage.Count > 0)
                    {
                        //We have a message so we need to push it into the store.

                        for (int i = 0; i < _pixmessage.Count; i++)
                        {
                            // Each package is copied field by field into a local message at
                            // construction, so the update pass never reads the raw packages.
                            pixmessage.Add(new LocalRecievedPixMessage(_pixmessage[i].PPID, _pixmessage[i].SID, _pixmessage[i].PT, _pixmessage[i].PLOH, _pixmessage[i].PLO));
                        }

                    }
                }

                // This may assign null, which the check below replaces with an empty list.
                ServerDeletedTheseMessages = DeleteTheseMessages;
            }

            // The update loop reads ServerDeletedTheseMessages.Count without a null check, so this
            // list must never be left null.
            if (ServerDeletedTheseMessages == null)
            {
                ServerDeletedTheseMessages = new List<string>();
            }
        }
    }


    internal static class PixBoxRequestManager
    {
        internal static List<PixBoxMessageResponse> serverMessageRequestResponses = new List<PixBoxMessageResponse>();

        /// <summary>
        /// Updates the pixie box request.
        /// </summary>
        /// <param name="user">The user.</param>
        public static bool UpdatePixBoxRequestManager(UserData user)
        {
         
            if (serverMessageRequestResponses.Count > 0)
            {
                Console.WriteLine("GOT PIX BOX");

                // Walks backwards, so replies are applied newest first: with A then B queued, B's
                // messages and deletions are handled before A's.
                for (int i = serverMessageRequestResponses.Count - 1; i >= 0; i--)
                {
                     if (serverMessageRequestResponses[i].error == ServerRequestErrorType.NoError_EverythingIsGreat)
                     {
                         for (int j = 0; j < serverMessageRequestResponses[i].pixmessage.Count; j++)
                         {
                             // A fresh message is built from the stored one before it is handed to
                             // the user's store.
                             LocalRecievedPixMessage msg = new LocalRecievedPixMessage(serverMessageRequestResponses[i].pixmessage[j]);
                             user.pixmessages.GotMessageFromServer(msg, user);
             
                         }

                         for (int j = 0; j < serverMessageRequestResponses[i].ServerDeletedTheseMessages.Count; j++)
                         {
                             // Passing ThisUserWantsToSave by ref lets the consume call flag the
                             // user for saving.
                             user.pixmessages.ConsumeRecievedMessageUID(serverMessageRequestResponses[i].ServerDeletedTheseMessages[j], ref user.ThisUserWantsToSave);
                         }
                     }
                     else
                     {
             
                     }
                }
             
             
                // Replies with errors were skipped above and are dropped here along with the
                // applied ones.
                serverMessageRequestResponses = new List<PixBoxMessageResponse>();

                return true;
             



            }

            else

                return false;
        }

        public static void ServerResponded(List<PixPackage> _pixmessage, ServerRequestErrorType _error, List<string> DeleteTheseMessages)
        {

            Logger.Log("PixBoxRequestManager", "Server responded to getting PixBox message: " + _error.ToString());
            // Only queues the reply; nothing reaches the user until the next
            // UpdatePixBoxRequestManager call.
            serverMessageRequestResponses.Add(new PixBoxMessageResponse(_pixmessage, _error, DeleteTheseMessages));
        }
    }
}
