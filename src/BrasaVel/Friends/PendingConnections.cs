/*
 * Keeps the queue of pending connections and drives server lookups for them. Adding a new identity
 * stores it and immediately asks ServerQueryManager for its data, while adding a known identity
 * only merges the party type. When the server answers, GetThisUserAndRemoveThemFromPendingList
 * takes out the matching entry so the caller can act on its parties.
 * ForceResendPendingConnectionRequest repeats the lookup for every queued entry, and the list is
 * persisted as a count followed by each entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using BrasaVel;
using BrasaVel.Friends;
using Spring.Comms;
using BrasaVel.ServerQuery;
using System.IO;

namespace BrasaVel.Friends
{
    public class PendingConnections
    {
        List<PendingConnection> pendingconnections;
        



        public PendingConnections()
        {
            pendingconnections = new List<PendingConnection>();
        }

        public void ForceResendPendingConnectionRequest()
        {//this one just resends in case it was sent and didnt actually send
            for (int i = 0; i < pendingconnections.Count; i++)
			{
                // Every resend passes true as the second argument, whatever value was given when
                // the entry was added.
                ServerQueryManager.GetFreindDataFromServer(pendingconnections[i].LocalSocialPair, true);
			}
            
        }

        /// <summary>
        /// Returns true when the list changed, either through a new entry or through a new party
        /// type on an existing one. Every matching entry is updated, and a server request is sent
        /// only for identities not already queued.
        /// </summary>
        public bool AddPendingConnection(SocialPair socialpair, PartyType party, bool AlsoSendFriendRequest)
        {
             bool ContentChanged = false;   
             bool AlreadyContains = false;
            for (int i = 0; i < pendingconnections.Count; i++)
            {
                if (pendingconnections[i].IsThisUser(socialpair))
                {
                    AlreadyContains = true;

                    if (pendingconnections[i].TryToAddToThisParty(party))
                    {
                        ContentChanged = true;
                    }
                }
            }
            if (AlreadyContains == false)
            {
                pendingconnections.Add(new PendingConnection(socialpair, party));
                ServerQuery.ServerQueryManager.GetFreindDataFromServer(socialpair, AlsoSendFriendRequest);
                ContentChanged = true;
            }
            return ContentChanged;
            
        }

        /// <summary>
        /// Scans backwards so removals don't skip entries. Every match is removed, and the one
        /// returned is the match nearest the front of the list. Null means nothing matched.
        /// </summary>
        public PendingConnection GetThisUserAndRemoveThemFromPendingList(ServerQuery.Friend.GetPixIDFromSubaccountResponse serverpendingfriend)
        {
            PendingConnection PC = null;
            for (int i = pendingconnections.Count - 1; i > -1; i--)
            {
                if (pendingconnections[i].IsThisPendingServerConnection(serverpendingfriend))
                {
                    PC = pendingconnections[i];
                    pendingconnections.RemoveAt(i);
                }
            }
            return PC;
        }
        
        public void SavePendingPlayers(Writer writer)
        {
            writer.WriteInt("p", pendingconnections.Count);
            for (int i = 0; i < pendingconnections.Count; i++)
            {
                pendingconnections[i].SavePendingConnection(writer);
            }
        }

        public void SavePendingPlayers(BinaryWriter binarywriter)
        {
            binarywriter.Write(pendingconnections.Count);
            for (int i = 0; i < pendingconnections.Count; i++)
            {
                pendingconnections[i].SavePendingConnection(binarywriter);
            }
        }

        /// <summary>
        /// Replaces the current list. VersionForLoad is passed to each entry for reading its
        /// SocialPair.
        /// </summary>
        public void LoadPendingPlayers(Reader reader, int VersionForLoad)
        {
            int counter = 0;
            pendingconnections = new List<PendingConnection>();
            reader.ReadInt("p", ref counter);
            for (int i = 0; i < counter; i++)
            {
                pendingconnections.Add(new PendingConnection(reader, VersionForLoad));
            }
        }

        /// <summary>
        /// Binary counterpart of the keyed load, reading an Int32 count and then each entry.
        /// </summary>
        public void LoadPendingPlayers(BinaryReader binaryreader, int VersionForLoad)
        {
            int counter = 0;
            pendingconnections = new List<PendingConnection>();
            counter = binaryreader.ReadInt32();
            for (int i = 0; i < counter; i++)
            {
                pendingconnections.Add(new PendingConnection(binaryreader, VersionForLoad));
            }
        }
    }
}
