/*
 * Keeps the members of one party of a given PartyType as PartyPerson entries keyed by Selvanex ID,
 * together with a ClanDescriptor for clan identity and leader or member roles, and a member limit.
 * Members are added one at a time from the user's ConnectedPlayers, or reconciled in bulk against
 * a server-supplied ID list by VallidatePartyList. Each PartyPerson holds a ConnectedPlayer
 * reference that is not persisted, so after a load it must be rebuilt by
 * AssignRefConnectedPlayerOnLoad or by the lazy lookup in HasThisUser. There are two parallel save
 * and load formats, a keyed Writer/Reader and a BinaryWriter/BinaryReader, and both use the order
 * type, count, people, clan descriptor, limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;
using SEngine;
using BrasaVel;
using BrasaVel.User;
using System.IO;

namespace BrasaVel.Friends
{
    public class PartyList
    {
        public PartyType partyType;
        public List<PartyPerson> partypeople;
        ClanDescriptor ClanDescriptor;
        int PartyLimit;
        /// <summary>
        /// This field is 2 here, so both save paths write PartyLimit and both load constructors
        /// read it. The load constructors compare against this field, not against a value taken
        /// from the stream.
        /// </summary>
        int Version = 2;


        /// <summary>
        /// Lobby parties get a limit of 4 and either Pixclub type gets 5. Any other PartyType
        /// throws, so a new type needs a case here and in GetDefaultPartyLimit.
        /// </summary>
        public PartyList(PartyType _partyType)
        {
            partyType = _partyType;
            partypeople = new List<PartyPerson>();
            ClanDescriptor = new ClanDescriptor();

            switch (partyType)
            {
                case PartyType.Lobby:
                    PartyLimit = 4;
                    break;
                case PartyType.Pixclub1:
                case PartyType.Pixclub2:          
                    PartyLimit = 5;
                    break;
                default:
                    throw new Exception("Did not set limit for this party type!");
            }

        }

        /// <summary>
        /// Gives the same limits as the constructor without needing an instance, so the two
        /// switches must be kept in step.
        /// </summary>
        public static int GetDefaultPartyLimit(PartyType type)
        {
            switch (type)
            {
                case PartyType.Lobby:
                    return 4;
                case PartyType.Pixclub1:
                case PartyType.Pixclub2:
                    return 5;
                default:
                    throw new Exception("Did not set limit for this party type!");
            }
        }

        /// <summary>
        /// Takes the ID before the name. PartyLists.SetClanDescription receives them as name then
        /// ID and swaps them when it calls this method.
        /// </summary>
        public void SetClanDescription(string clanUID, string clanName)
        {
            ClanDescriptor.ClanID = clanUID;
            ClanDescriptor.ClanName = clanName;
        }

        public void ChangeClanName(string newClanName)
        {
            ClanDescriptor.ClanName = newClanName;
        }

        /// <summary>
        /// The add methods in this class do not consult PartyLimit. The value is stored and
        /// persisted for callers to read.
        /// </summary>
        public void SetPeopleLimitForThisParty(int newLimit)
        {
            PartyLimit = newLimit;
        }

        public int GetPeopleLimitForThisParty()
        {
            return PartyLimit;
        }

        public ClanDescriptor GetClanDescriptor()
        {
            return ClanDescriptor;
        }

        /// <summary>
        /// Rewrites every matching entry, not just the first. The clan descriptor's role lists and
        /// the cached ConnectedPlayer references are left unchanged.
        /// </summary>
        public void ReplaceThisPixID(string OldUID, string NewUID)
        {
            for (int i = 0; i < partypeople.Count; i++)
            {
                if (partypeople[i].SelvanexUID == OldUID)
                {
                    partypeople[i].SelvanexUID = NewUID;
                }
            }
        }

        /// <summary>
        /// For the Selvanex social type the stored ID is compared directly. For every type, the
        /// linked connected player's social data is checked as well. If no reference is cached,
        /// GetRef_friendEntry builds one and throws when the user has no matching connected player.
        /// </summary>
        public bool HasThisUser(string UID, SocialType social, UserData user)
        {
            for (int i = 0; i < partypeople.Count; i++)
            {
                if (social == SocialType.Selvanex)
                {
                    if (partypeople[i].SelvanexUID == UID)
                    {
                        return true;
                    }
                }

                ConnectedPlayer pix = partypeople[i].GetRef_friendEntry(user);
                if (pix != null)
                {
                    if (pix.socialdata.AlreadyHasThisUID(social, UID, "", true))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves each member's ConnectedPlayer by Selvanex ID after a load, because the
        /// reference is not saved. The first member without a match throws, and members before it
        /// stay linked.
        /// </summary>
        public void AssignRefConnectedPlayerOnLoad(ConnectedPlayers connectedplayers)
        {
            for (int i = 0; i < partypeople.Count; i++)
            {
                bool CanGetFriend;
                ConnectedPlayer connectedplayer = connectedplayers.GetConnectedPlayerByID(Spring.Comms.SocialType.Selvanex, partypeople[i].SelvanexUID, out CanGetFriend);
                if (CanGetFriend)
                {
                    partypeople[i].SetRef_friendEntry(connectedplayer);
                }
                else
                {
                    throw new Exception("FREIND DOESNT EXIST");
                }

            }
        }

        /// <summary>
        /// Adds the person through the two-argument overload and records the role in the clan
        /// descriptor only when the person was new. Role values other than Leader and Member fall
        /// through the switch and add nothing. Whether or not the person was new, it then requires
        /// them to be both a connected player and in the clan descriptor, and throws otherwise.
        /// </summary>
        public bool AddUserToParty(string SelvanexUID, ConnectedPlayers connectedPlayers, PartyUserRole role)
        {
            bool WasOriginallyFalse = false;

            if (AddUserToParty(SelvanexUID, connectedPlayers) == true)
            {
                switch (role)
                {							
                    case PartyUserRole.Leader:
                        ClanDescriptor.PixUIDS_OfLeaders.Add(SelvanexUID);
                        break;
                    case PartyUserRole.Member:
                        ClanDescriptor.PixUIDS_OfMembers.Add(SelvanexUID);
                        break;
                    
                }
                WasOriginallyFalse = true;
            }

            if (!ValidateParty(SelvanexUID, connectedPlayers, ClanDescriptor))
            {
                throw new Exception("User wasn't added properly! It doesn't exist in ConnectedPlayers / ClanDescriptor");
            }

            // True only when the person was newly appended to partypeople.
            return WasOriginallyFalse;
        }

        /// <summary>
        /// Both checks must pass. Only the found flag from the lookup is used, not the returned
        /// player.
        /// </summary>
        bool ValidateParty(string selvanexUID, ConnectedPlayers connectedPlayers, ClanDescriptor clanDescriptor)
        {
            bool found;
          var user =   connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, selvanexUID, out found);

          bool StateIsValid = clanDescriptor.IsUserInAnyOfTheList(selvanexUID);

            if (found && StateIsValid)
            {
                return true;
            }
            return false;
        }

        public int GetPlayerCount()
        {
            return partypeople.Count;
        }

        /// <summary>
        /// The ID must resolve in connectedPlayers and the clan descriptor must accept the change;
        /// either failure throws. A normal return is therefore always true.
        /// </summary>
        public bool UpdateUserRole(string selvanexId, ConnectedPlayers connectedPlayers, PartyUserRole role)
        {
            bool found;
            var user = connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, selvanexId, out found);
            if (found == false)
            {
                throw new Exception("User not in list! Do we add them in?");
            }

            bool ClanDescriptorUpdated = ClanDescriptor.UpdateUserRole(selvanexId, role);

            if (ClanDescriptorUpdated == false)
            {
                throw new Exception("Update user role failed!");
            }

            return ClanDescriptorUpdated;
        }

        /// <summary>
        /// A duplicate ID returns false with no change. The new person is appended before the
        /// ConnectedPlayer lookup, so if the lookup fails, the exception is thrown with the person
        /// already in the list, holding whatever reference the lookup returned.
        /// </summary>
        public bool AddUserToParty(string SelvanexUID, ConnectedPlayers frienslist)
        {
            for (int i = 0; i < partypeople.Count; i++)
            {
                if (partypeople[i].SelvanexUID == SelvanexUID)
                {
                    return false;
                }
            }
            PartyPerson pardudee = new PartyPerson(SelvanexUID);
            partypeople.Add(pardudee);

            bool CanGetFriend = false;
            pardudee.SetRef_friendEntry(frienslist.GetConnectedPlayerByID(SocialType.Selvanex, SelvanexUID, out CanGetFriend));
            if (CanGetFriend == false)
            {
                throw new Exception("NOPE NOT A FRIEND!");
            }
            return true;
        }

        //if this pix ID isnt inside the paryer, we need to add them
        //If a pixid is extra, we need to remove them
        public void VallidatePartyList(List<string> SelvanexUIDs, List<string> displayNames, UserData user)
        {
            // Walks backwards so that RemoveAt does not shift entries still to be checked. Each
            // member missing from SelvanexUIDs is removed, and SetScrubParties is called for it.
            for (int i = partypeople.Count - 1; i > -1; i--)
            {
                bool found = false;
                for (int s = 0; s < SelvanexUIDs.Count; s++)
                {
                    if (SelvanexUIDs[s] == partypeople[i].SelvanexUID)
                    {
                        found = true;
                    }
                }
                if (found == false)
                {
                    partypeople[i].SetScrubParties(true);
                    partypeople.RemoveAt(i);
                }

            }



            // displayNames is read at the same index as SelvanexUIDs, so it must be at least as
            // long. IDs the user is not connected to yet are added as new connections and flagged
            // so their names get fetched.
            for (int i = 0; i < SelvanexUIDs.Count; i++)
            {
                bool found = false;
              
                for (int s = 0; s < partypeople.Count; s++)
                {
                    if (partypeople[s].SelvanexUID == SelvanexUIDs[i])
                    {
                        found = true;
                    }
                }

                if (found == false)
                {
                    PartyPerson person = new PartyPerson(SelvanexUIDs[i]);
                    partypeople.Add(person);

                    bool foundConnection;
                    var connectedUser = user.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, SelvanexUIDs[i], out foundConnection);
                    if (!foundConnection)
                    {
                      
                        SocialPair socialpair = new SocialPair(SocialType.Selvanex, SelvanexUIDs[i], displayNames[i], "");
                        List<SocialPair> socilap = new List<SocialPair>();
                        socilap.Add(socialpair);
                        
						
                        user.connectedPlayers.AddNewPlayerConnection(socilap, ref user.ThisUserWantsToSave, user);
                        
                        user.connectedPlayers.HasConnectedPlayerNamesToGet = true;
                    }
                    // This second lookup picks up the entry that AddNewPlayerConnection may have
                    // just created. Its found flag is not checked.
                    person.SetRef_friendEntry(user.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, SelvanexUIDs[i], out foundConnection));
                    
                }
            }
        }

        
        /// <summary>
        /// Writes type, count, each person, clan descriptor, then limit. The Reader constructor
        /// reads in exactly this order, so any change must be made on both sides.
        /// </summary>
        public void SavePartyList(Writer writer)
        {
            writer.WriteInt("p", (int)partyType);
            writer.WriteInt("p", partypeople.Count);
            for (int i = 0; i < partypeople.Count; i++)
            {
                partypeople[i].SavePartyPerson(writer);
            }
            ClanDescriptor.SaveClanDescriptor(writer);

            if (Version == 2)
            {
                writer.WriteInt("p", PartyLimit);
            }

        }

        /// <summary>
        /// Binary twin of the keyed save above, with the same field order so the BinaryReader
        /// constructor can read it back.
        /// </summary>
        public void SavePartyList(BinaryWriter binarywriter)
        {
            binarywriter.Write((int)partyType);
            binarywriter.Write(partypeople.Count);
            for (int i = 0; i < partypeople.Count; i++)
            {
                partypeople[i].SavePartyPerson(binarywriter);
            }
            ClanDescriptor.SaveClanDescriptor(binarywriter);

            if (Version == 2)
            {
                binarywriter.Write(PartyLimit);
            }
        }

        /// <summary>
        /// Rebuilds a party from the keyed format. PartyLimit comes from the stream, not from the
        /// type switch, and the read integer is cast to PartyType without a range check. Member
        /// ConnectedPlayer references stay unset until they are assigned after load.
        /// </summary>
        public PartyList(Reader reader)
        {
            int TypeToConcertToPartyType = 0;
            reader.ReadInt("p", ref TypeToConcertToPartyType);

           
                       
            partyType = (PartyType)TypeToConcertToPartyType;
            int people = 0;
            reader.ReadInt("p", ref people);
            partypeople = new List<PartyPerson>();
            for (int i = 0; i < people; i++)
            {
                partypeople.Add(new PartyPerson(reader));
            }
            
            ClanDescriptor = new ClanDescriptor();
            ClanDescriptor.LoadClanDescriptor(reader);
                       
            if(Version > 1)
            {
                reader.ReadInt("p", ref PartyLimit);
            }

        }

        /// <summary>
        /// Same sequence as the keyed constructor, read as raw Int32 values, with each member read
        /// by PartyPerson(BinaryReader).
        /// </summary>
        public PartyList(BinaryReader binaryreader)
        {
            int TypeToConcertToPartyType = 0;
            TypeToConcertToPartyType = binaryreader.ReadInt32();
            
            partyType = (PartyType)TypeToConcertToPartyType;
            int people = 0;
            people =  binaryreader.ReadInt32();
            partypeople = new List<PartyPerson>();
            for (int i = 0; i < people; i++)
            {
                partypeople.Add(new PartyPerson(binaryreader));
            }
            
            ClanDescriptor = new ClanDescriptor();
            ClanDescriptor.LoadClanDescriptor(binaryreader);
            
            if (Version > 1)
            {
                PartyLimit = binaryreader.ReadInt32();
            }
        }
    }
}
