/*
 * Holds the user's parties, normally one PartyList per PartyType, and routes each operation by a
 * linear search on type. The add and clan-setting calls create the PartyList when its type is
 * missing, while lookups, role updates and renames report a miss or throw instead.
 * UpdateGetPartyFromServer drains the static result list in SocialSereverQueries and passes each
 * successful entry to GotPartiesFromServer_RefreshLists, which reconciles that party's members.
 * Persistence writes a count followed by each PartyList in either the keyed or the binary format,
 * and loading replaces the whole collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Spring.Comms;
using BrasaVel.Party;
using BrasaVel.ServerQuery;
using System.IO;

namespace BrasaVel.Friends
{
    public class PartyLists
    {
        List<PartyList> partylists;

        public PartyLists()
        {
            partylists = new List<PartyList>();
        }

        /// <summary>
        /// Returns the first party of that type. On a miss it returns null and HasThisList is
        /// false.
        /// </summary>
        public PartyList GetThisParty(PartyType partytype, out bool HasThisList)
        {

            for (int i = 0; i < partylists.Count; i++)
            {

                if (partylists[i].partyType == partytype)
                {
                    HasThisList = true;
                    return partylists[i];
                }
            }

            HasThisList = false;
            return null;


        }

        /// <summary>
        /// Each party type appears at most once in the result, because the inner loop stops at the
        /// first matching member.
        /// </summary>
        public void GetPartiesContainingThisUser(string UID, out List<PartyType> partiesthisuserisin)
        {
            partiesthisuserisin = new List<PartyType>();
            for (int i = 0; i < partylists.Count; i++)
            {
                for (int j = 0; j < partylists[i].partypeople.Count; j++)
                {
                    if (UID == partylists[i].partypeople[j].SelvanexUID)
                    {
                        partiesthisuserisin.Add(partylists[i].partyType);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Must run after load, once ConnectedPlayers is filled, because member references are not
        /// persisted. Any party with an unknown member throws from AssignRefConnectedPlayerOnLoad.
        /// </summary>
        public void VallidateAllPartiesOnLoad(ConnectedPlayers connectedplayers)
        {
            for (int i = 0; i < partylists.Count; i++)
            {
                partylists[i].AssignRefConnectedPlayerOnLoad(connectedplayers);
            }
        }
		
        //this method needs a lil explanation. its very specific in what it does
        //it removes this user from EVERY party, returning the parties they are in, and only removes them if 
        //BlockRemoveCheckOnly is false
        public void RemoveThisUserFromAllPArties_DONOTCALL(string UIDToRemove, out List<PartyType> partiesthisuserisin, bool BlockRemoveCheckOnly = false)
        {

            partiesthisuserisin = new List<PartyType>();
            for (int i = 0; i < partylists.Count; i++)
            {
                // Iterates backwards so that a removal does not skip the next entry. Clan
                // descriptor lists are not changed here.
                for (int j = partylists[i].partypeople.Count - 1; j > -1; j--)
                {
                    if (partylists[i].partypeople[j].SelvanexUID == UIDToRemove)
                    {
                        partiesthisuserisin.Add(partylists[i].partyType);

                        if (BlockRemoveCheckOnly == false)
                        {
                            partylists[i].partypeople.RemoveAt(j);
                        }

                    }
                }
            }
        }		
		/// <summary>
		/// Searches only parties of the given type and removes every matching entry. Outside Lobby,
		/// the user must also be found in the clan descriptor; if not, this throws after the party
		/// entry has already been removed.
		/// </summary>
		public void RemoveThisUserFromSpecificParty(string UIDToRemove, PartyType removeFromThisPartyType, out bool WasRemoved)
        {
            WasRemoved = false;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == removeFromThisPartyType)
                {
                    for (int j = partylists[i].partypeople.Count - 1; j > -1; j--)
                    {
                        if (partylists[i].partypeople[j].SelvanexUID == UIDToRemove)
                        {
                            WasRemoved = true;
                            partylists[i].partypeople.RemoveAt(j);

                            if (removeFromThisPartyType != PartyType.Lobby)
                            {
                                bool removedFromClan = partylists[i].GetClanDescriptor().RemoveThisUser(UIDToRemove);
                                if (removedFromClan == false)
                                {
                                    throw new Exception("Somehow user is not inside the list??");
                                }
                            }
                            
                        }
                    }

                }

            }
        }

        /// <summary>
        /// The name and ID are passed on in the ID-then-name order that
        /// PartyList.SetClanDescription expects. A missing party of this type is created first, and
        /// creating one throws for types with no limit.
        /// </summary>
        public void SetClanDescription( string clanName, string clanUID, PartyType partyType)
        {
            int HasThisParty = -1;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == partyType)
                {
                    HasThisParty = i;
                    break;
                }
            }

            if (HasThisParty > -1)
            {
                partylists[HasThisParty].SetClanDescription(clanUID, clanName);
            }
            else
            {
                PartyList newlist = new PartyList(partyType);
                newlist.SetClanDescription(clanUID, clanName);
                partylists.Add(newlist);
            }
        }

        /// <summary>
        /// Unlike SetClanDescription, this does not create a missing party. False means no party of
        /// that type exists.
        /// </summary>
        public bool ChangeClanName(PartyType partyType, string clanName)
        {
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == partyType)
                {
                    partylists[i].ChangeClanName(clanName);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Applies to every party, and within each party every matching entry is rewritten.
        /// </summary>
        public void ReplaceThisPixID(string OldUID, string NewUID)
        {
            for (int i = 0; i < partylists.Count; i++)
            {
                partylists[i].ReplaceThisPixID(OldUID, NewUID);
            }
        }

        //Used for new functionality where we select a role for a clan member received form server and want to
        //associate it with their clan role and whether they are currently a party member
        public bool AddUserToParty(string selvanexUID, ConnectedPlayers connectedPlayers, PartyType partytype,PartyUserRole role, bool setPlayerRole = false)
        {
            bool ReturnStatus=false;
            int HasThisParty = -1;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == partytype)
                {
                    HasThisParty = i;
                    break;
                }
            }

            if (HasThisParty > -1)
            {
                // For an existing party, the result says whether the person was newly added.
                // setPlayerRole also stores the role as the clan descriptor's playerrole.
                ReturnStatus = partylists[HasThisParty].AddUserToParty(selvanexUID, connectedPlayers, role);

                if (setPlayerRole)
                {
                    partylists[HasThisParty].GetClanDescriptor().playerrole = role;
                }
            }
            else
            {
                // When the party is created here, the add result from the new list is not used, so
                // ReturnStatus stays false.
                var list = new PartyList(partytype);
                list.AddUserToParty(selvanexUID, connectedPlayers,role);
                if (setPlayerRole)
                {
                    list.GetClanDescriptor().playerrole = role;
                }

                partylists.Add(list);

            }
            return ReturnStatus;
        }

        /// <summary>
        /// Unlike the role overload, this search does not stop at the first match, so the last
        /// party of that type is used, and no clan role is recorded. Creating the party here also
        /// leaves the result false.
        /// </summary>
        public bool AddUserToParty(string SelvanexUID, ConnectedPlayers friendslist, PartyType partytype)
        {
            bool ReturnStatus = false;
            int HasThisParty = -1;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == partytype)
                {
                    HasThisParty = i;
                }
            }

            if (HasThisParty > -1)
            {
                ReturnStatus = partylists[HasThisParty].AddUserToParty(SelvanexUID, friendslist);
                
            }
            else
            {
                PartyList list = new PartyList(partytype);
                list.AddUserToParty(SelvanexUID, friendslist);
                
                partylists.Add(list);
                
            }
            return ReturnStatus;
            
        }

        /// <summary>
        /// Throws if no party of that type exists. Otherwise the result comes from
        /// PartyList.UpdateUserRole, which throws on failure.
        /// </summary>
        public bool UpdatePartyUserRole(PartyType type, ConnectedPlayers connectedPlayers, string selvanexUID, PartyUserRole role)
        {
            int HasThisParty = -1;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == type)
                {
                    HasThisParty = i;
                    break;
                }
            }

            if (HasThisParty > -1)
            {
                return partylists[HasThisParty].UpdateUserRole(selvanexUID, connectedPlayers, role);
            }
            else
            {
                throw new Exception("Party not found!");
            }
        }

        /// <summary>
        /// Removes only the first party of that type and reports whether one was found.
        /// </summary>
        public bool RemoveParty(PartyType type)
        {
            bool wasRemoved = false;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == type)
                {
                    wasRemoved = true;
                    partylists.RemoveAt(i);
                    break;
                }
            }

            return wasRemoved;
        }

        public bool UpdateGettingFriendNames(UserData user)
        {

            // Passes the connected players, the social pair container and the user to ScrubNames
            // and returns its result as is.
            return SocialSereverQueries.ScrubNames(user.connectedPlayers, user.socialpaircontainer,user);


        }
        //This method processes the parties the server has returned
        public bool UpdateGetPartyFromServer(UserData user)
        {
            // serverreturnedparties is static shared state. Null or empty returns false without
            // changing the user or the refresh flags.
            if (SocialSereverQueries.serverreturnedparties != null)
            {
                if (SocialSereverQueries.serverreturnedparties.Count > 0)
                {
                    for (int i = 0; i < SocialSereverQueries.serverreturnedparties.Count; i++)
                    {
                        // Only error-free results are applied. While an account refresh is
                        // pending, each entry overwrites FriendListRefreshed, so the last entry
                        // decides its final value, and IsRefreshing is cleared either way.
                        if (SocialSereverQueries.serverreturnedparties[i].error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                        {
                            GotPartiesFromServer_RefreshLists(SocialSereverQueries.serverreturnedparties[i].UIDs, SocialSereverQueries.serverreturnedparties[i].DisplayNames, SocialSereverQueries.serverreturnedparties[i].partyType, user);
                                   
                            if (AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData == true)
                            {
                                AccountConflict.AccountConflictStatus.FriendListRefreshed = true;
                                AccountConflict.AccountConflictStatus.IsRefreshing = false;
                            }
                        }
                        else
                        {
                            if (AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData == true)
                            {
                                AccountConflict.AccountConflictStatus.FriendListRefreshed = false;
                                AccountConflict.AccountConflictStatus.IsRefreshing = false;
                            }
                        }
                    }

                    // Replacing the shared list consumes every entry, failed ones included, so the
                    // next call returns false until new results arrive. The user is then flagged
                    // for saving.
                    SocialSereverQueries.serverreturnedparties = new List<ServerReturendPartyHolder>();
                    user.ThisUserWantsToSave = true;

                    return true;


                }
            }
            return false;
        }

        /// <summary>
        /// Reconciles the party of the given type with the server's IDs and names, and creates the
        /// party if it is absent. A second party of the same type throws, but only after the first
        /// one has been reconciled.
        /// </summary>
        public void GotPartiesFromServer_RefreshLists(List<string> SelvanexUIDs, List<string> DisplayNames, PartyType _partyType, UserData user)
        {
            bool found = false;
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == _partyType)
                {
                    if (found == false)
                    {
                        found = true;
                        partylists[i].VallidatePartyList(SelvanexUIDs, DisplayNames, user);
                    }
                    else
                    {
                        throw new Exception("FUCK WE HAVE A DUPLICATE LIST");
                    }



                }
            }

            if (found == false)
            {
                PartyList list = new PartyList(_partyType);
                list.VallidatePartyList(SelvanexUIDs, DisplayNames, user);
                partylists.Add(list);
            }
        }

        /// <summary>
        /// Writes the party count, then each party; LoadPartyLists reads the same layout.
        /// </summary>
        public void SavePartyLists(Writer writer)
        {
            writer.WriteInt("p", partylists.Count);
            for (int i = 0; i < partylists.Count; i++)
            {
                partylists[i].SavePartyList(writer);
            }
        }

        public void SavePartyLists(BinaryWriter binarywriter)
        {
            binarywriter.Write(partylists.Count);
            for (int i = 0; i < partylists.Count; i++)
            {
                partylists[i].SavePartyList(binarywriter);
            }
        }

        /// <summary>
        /// Discards the current parties and rebuilds them from the stream. Member references still
        /// need VallidateAllPartiesOnLoad.
        /// </summary>
        public void LoadPartyLists(Reader reader)
        {
            int sizeok = 0;
            reader.ReadInt("p", ref sizeok);
            partylists = new List<PartyList>();
            for (int i = 0; i < sizeok; i++)
            {
                partylists.Add(new PartyList(reader));
            }
        }

        /// <summary>
        /// Binary counterpart of the keyed load, with the same count-then-parties layout.
        /// </summary>
        public void LoadPartyLists(BinaryReader binaryreader)
        {
            int sizeok = 0;
            sizeok = binaryreader.ReadInt32();
            partylists = new List<PartyList>();
            for (int i = 0; i < sizeok; i++)
            {
                partylists.Add(new PartyList(binaryreader));
            }
        }


    }
}
