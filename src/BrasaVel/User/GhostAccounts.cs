/*
 * Keeps an old and a new Selvanex ID, plus parallel lists of social types, UIDs and access tokens,
 * and writes or reads them all through SEngine writers and readers under the key "g".
 * ServerResponseToGhostAccount matches the DEL_ServerResponseToGhostAccount delegate. When the
 * server reply succeeds, it writes NewSelvanexID into the Selvanex pair that the manager finds.
 * Save and load must keep the same field order.
 */
using System;
using System.Collections.Generic;

namespace BrasaVel.User
{
    //Accounts required to check for any merging reasons 
    class GhostAccounts
    {
        public string OldSelvanexID;
        public string NewSelvanexID;
        /// <summary>
        /// SocialsToUpdate, SocialsUIDToUpdate and SocialsAccessTokens are parallel lists: index i
        /// in each of the three describes one social.
        /// </summary>
        public List<Spring.Comms.SocialType> SocialsToUpdate;
        public List<string> SocialsUIDToUpdate;
        public List<string> SocialsAccessTokens;
        public delegate void DEL_ServerResponseToGhostAccount(BrasaVel.Server.ServerRequestResponse resp, bool result);
        /// <summary>
        /// Used only to look up the Selvanex pair whose UID is replaced on a successful reply.
        /// </summary>
        private SocialManagerMain manager;
        /// <summary>
        /// The lists start empty so that LoadGhostAccounts can append to them.
        /// </summary>
        public GhostAccounts(string oldID, string newID, SocialManagerMain inManager)
        {
            OldSelvanexID = oldID;
            NewSelvanexID = newID;
            SocialsToUpdate = new List<Spring.Comms.SocialType>();
            SocialsUIDToUpdate = new List<string>();
            SocialsAccessTokens = new List<string>();
            manager = inManager;
        }




        /// <summary>
        /// On success the stored Selvanex pair takes NewSelvanexID; it throws if no pair exists, if
        /// the pair already holds the new ID, or if the server returned false.
        /// </summary>
        void ServerResponseToGhostAccount(BrasaVel.Server.ServerRequestResponse resp, Boolean result)
        {

            if (resp.error == BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (result)
                {
                    bool Found = false;
                    BrasaVel.SocialPair sp = manager.getThisSocialPair(Spring.Comms.SocialType.Selvanex, out Found);
                    if (!Found)
                    {
                        throw new Exception("FUCK THIS SHOULDN'T HAPPEN");
                    }
                    if (sp.UID == NewSelvanexID)
                    {
                        throw new Exception("FUCK AGAIN THIS SHOULDN'T HAPPEN");
                    }
                    sp.UID = NewSelvanexID;
                }
                else
                {
                    throw new Exception("FUCK WHY IT FAILS... CHECK SERVER");
                }
            }
            else
            {
                // A transport error only logs a message: nothing is thrown, and the stored pair
                // keeps its old UID.
                System.Console.WriteLine("Ghosting failed miserably probably no server connection");
            }

        }

        public void SaveGhostAccounts(SEngine.Writer writer)
        {
            // The new ID is written before the old one, and LoadGhostAccounts reads them in that
            // same order, so the two methods must change together.
            writer.Write("g", NewSelvanexID);
            writer.Write("g", OldSelvanexID);
            // If the three lists differ in length, zero entries are saved. For example, 2 types, 2
            // UIDs and 1 token give a count of 0, so only the two IDs survive the save.
            int NumberOfPairsToSave =
                (
                SocialsToUpdate.Count == SocialsUIDToUpdate.Count &&
                SocialsToUpdate.Count == SocialsAccessTokens.Count) ? SocialsToUpdate.Count : 0;
            writer.Write("g", NumberOfPairsToSave);
            for (int i = 0; i < NumberOfPairsToSave; i++)
            {
                // The social type is stored as an int and cast back on load.
                writer.Write("g", (int)SocialsToUpdate[i]);
                writer.Write("g", SocialsUIDToUpdate[i]);
                writer.Write("g", SocialsAccessTokens[i]);
            }
        }

        public void LoadGhostAccounts(SEngine.Reader reader)
        {
            reader.ReadString("g", ref NewSelvanexID);
            reader.ReadString("g", ref OldSelvanexID);
            int NumberToLoad = 0;
            reader.ReadInt("g", ref NumberToLoad);
            // Entries are appended to whatever the lists already hold rather than replacing them.
            for (int i = 0; i < NumberToLoad; i++)
            {
                int intsocialtype = 0;
                string uid = null;
                string tokken = null;
                reader.ReadInt("g", ref intsocialtype);
                reader.ReadString("g", ref uid);
                reader.ReadString("g", ref tokken);
                SocialsToUpdate.Add((Spring.Comms.SocialType)intsocialtype);
                SocialsUIDToUpdate.Add(uid);
                SocialsAccessTokens.Add(tokken);


            }
        }


    }
}
