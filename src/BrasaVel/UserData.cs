/*
 * Holds one user's social state: linked accounts, friends, parties, achievements, pending
 * connections and messages, sub-accounts queued for deletion, events, live stats, and sign-in
 * flags indexed by SocialType. Most actions are forwarded to those containers or to
 * ServerQueryManager, and this class keeps connectedPlayers and Partylists in step when friends
 * are added or removed. Changes set ThisUserWantsToSave, often through a ref passed into a
 * container, so the caller knows to persist. Saving is split into numbered sections, each with a
 * keyed SEngine form and a BinaryWriter form. Each Load reads fields in the same order its
 * matching Save writes them.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.Achievements;
using BrasaVel.ServerQuery;
using BrasaVel.User;
using BrasaVel.PixBox;
using BrasaVel.User.PixBox;
using BrasaVel.User.Invites;
using BrasaVel.User.U_Events;

using BrasaVel.User.LStats;

namespace BrasaVel
{
	public class UserData
	{
		public SocialPairListHolder socialpaircontainer;
		public BrasaVel.Friends.ConnectedPlayers connectedPlayers;
        public UserAchievements Achievements;
        public PartyLists Partylists;
        /// <summary>
        /// One flag per SocialType, indexed by the enum's int value. CanceledSIgnIn sets a flag and
        /// ResignIn clears it. The array has 13 slots, so a larger index or a larger saved count in
        /// LoadV2 throws IndexOutOfRangeException.
        /// </summary>
        private bool[] SkippedSignIn;
        public PendingConnections connectionswaitingtoBeAdded;
        public PixMessages pixmessages;
        public PendingMessagesToSend pendingsandablemessages;
        private SubAccountsToDelete subaccountdeltion;
        public UserEvents userEvents;
        public PartyInvites partyInvites;
        public LiveStats livestats;

        /// <summary>
        /// Dirty flag for persistence. Friend, party, sub-account and PixID changes set it, either
        /// directly or through containers that get it by ref.
        /// </summary>
        public bool ThisUserWantsToSave = false;
        /// <summary>
        /// Recomputed by LoadSocials. GetSocialsNotRegisteredOnServer takes a ref parameter with
        /// the same name, so it changes this field only when the caller passes the field itself.
        /// </summary>
        public bool HasSubAccountToRegisterOnServer = false;

        /// <summary>
        /// Earlier PixIDs of this user. PixIDWasChanged appends to it, and the V9 section saves and
        /// loads it.
        /// </summary>
        private List<string> OldPixUIDs = new List<string>();


        /// <summary>
        /// Indexed by (int)SocialType across 23 slots. LoadV11 replaces the whole array.
        /// </summary>
        private bool[] HasTriedToSignInAtLeastOne = new bool[23];

        /// <summary>
        /// Only the V12 save and load touch this flag array inside this class.
        /// </summary>
        public bool[] DoNotTryToResignInToThis = new bool[23];

		/// <summary>
		/// Every container is created here, so each member is non-null before any load. Some loads
		/// later swap in new instances.
		/// </summary>
		public UserData ()
		{
            livestats = new LiveStats();
            userEvents = new UserEvents();
			socialpaircontainer = new SocialPairListHolder();
			Achievements = new UserAchievements();
			connectedPlayers = new ConnectedPlayers();
            Partylists = new PartyLists();
            SkippedSignIn = new bool[13];
            connectionswaitingtoBeAdded = new PendingConnections();
            pixmessages = new PixMessages();
            pendingsandablemessages = new PendingMessagesToSend();
            subaccountdeltion = new SubAccountsToDelete();
            partyInvites = new PartyInvites();
		}

        public void ScrubAllParties()
        {
            connectedPlayers.ScrubAgainstParties(Partylists);
        }

        public bool HasPixID()
        {
            return socialpaircontainer.HasPixID();
        }

        public bool GetThisUserWantsToSave()
        {
            return ThisUserWantsToSave;
        }

        public void SetThisUserWantsToSave(bool SetToThis)
        {
            this.ThisUserWantsToSave = SetToThis;
        }

        /// <summary>
        /// Returns an empty string when no PixID is linked. Use the out flag, not the string, to
        /// tell that case apart.
        /// </summary>
        public string GetPixUID(out bool HasThisSocial)
        {
            SocialPair sp =  socialpaircontainer.GetThisSocialPair(SocialType.PixID, out HasThisSocial);

            if (HasThisSocial)
            {
                return sp.UID;
            }
            else
                return "";

        }

        public int GetScoreFromLocalEvent(string EventUID)
        {
            return userEvents.GetScoreFromLocalEvent(EventUID);
        }

        public void AddScoreTouserEvents(int NewScore, string EventUID)
        {
            userEvents.AddScoreTouserEvents(NewScore, EventUID);
        }

        /// <summary>
        /// The local name is always replaced and marked as not uploaded. The server update is sent
        /// only when SetToUpload is true and a PixID exists, so otherwise the not-uploaded flag
        /// stays set for a later upload.
        /// </summary>
        public void SetNewDisplayName(string NewDisplayName, bool SetToUpload = false)
        {
            socialpaircontainer.PrimaryDisplayName = NewDisplayName;
            socialpaircontainer.DisplayNameHasBeenUploadedToServer = false;

            bool HasThisSocial;

            SocialPair MypixUID = socialpaircontainer.GetThisSocialPair(SocialType.PixID, out HasThisSocial);

            if (SetToUpload)
            {
                if (HasThisSocial)
                {
                    ServerQueryManager.TryToUpdateDisplayName(NewDisplayName, MypixUID.UID);
                }
            }
        }

        public void GetFriendDisplayNameFromServer(ConnectedPlayer friend)
        {
            ServerQueryManager.GetDisplayNames(friend);
        }

        public void GetMyDisplayNameFromServer()
        {
            ServerQueryManager.GetPlayerDisplayName(this);
        }

        public string GetMyDisplayNameAsString()
        {
            return socialpaircontainer.PrimaryDisplayName;
        }

        public void GetOwnFriendCode(bool forConflictRefresh = false)
        {
            ServerQueryManager.GetOwnFriendCode(this, forConflictRefresh);
        }

        public void GetFriendsList()
        {
            ServerQueryManager.GetFriendsList(this);
        }

        public void RemovePendingSubAccountForDeletion(string RemoveThisID)
        {
            // ThisUserWantsToSave goes by ref so the deletion queue can mark the user dirty when
            // it changes.
            this.subaccountdeltion.RemovePendingDeleteRequest(RemoveThisID, ref ThisUserWantsToSave);
        }

        public void AddSubAccountForDeletionFromServer(SocialType socialtype, string UID)
        {
            subaccountdeltion.AddNewSubAccountToDelete(UID, socialtype, ref ThisUserWantsToSave);
        }


        /// <summary>
        /// WasRemoved comes from removing the user from the one named party. If the user then
        /// belongs to no party at all, they are also dropped from connectedPlayers. A remove-friend
        /// message is queued only when PixBox is in use, the removal happened, sendMessage is true
        /// and this user has a PixID. The message names just the one party.
        /// </summary>
        public void RemoveFriendByUID(string UID, PartyType removeFromThisPartyType, out bool WasRemoved, bool sendMessage = false)
        {
            Partylists.RemoveThisUserFromSpecificParty(UID, removeFromThisPartyType, out WasRemoved);

            if (WasRemoved)
            {
                List<PartyType> Parties;

                this.Partylists.GetPartiesContainingThisUser(UID, out Parties);

                if (Parties.Count == 0)
                {
                    connectedPlayers.RemoveConnectedPlayer(UID);
                }
            }

            if (SocialManagerMain.UsingPixBox && WasRemoved && sendMessage)
            {
                BrasaVel.PixBox.Messages.SendableMessageFromClient Message = new BrasaVel.PixBox.Messages.SendableMessageFromClient();

               
                bool HasThisSocial;

                SocialPair MypixUID = socialpaircontainer.GetThisSocialPair(SocialType.PixID, out HasThisSocial);

                if (HasThisSocial)
                {
                    List<PartyType> partiestoremoveforinmessage = new List<PartyType>();

                    partiestoremoveforinmessage.Add(removeFromThisPartyType);

                    Message.ConstructAsRemoveFriend(this, MypixUID.UID, UID, partiestoremoveforinmessage);

                    this.pendingsandablemessages.AddSendableMessage(Message);
                }
            }
        }


        /// <summary>
        /// Throws when this user has no party list of the given type. Otherwise, under PixBox, the
        /// invite is built from that party's clan ID and name plus the target's UID. It is queued
        /// only if the message builder reports HasSocial.
        /// </summary>
        public void SendPartyInviteToFriends(PartyType partyType, SocialPair socialPair)
        {
        
            bool HasThisList = false;

            // get the actual party list, which is access to the Party ID
            PartyList THisclanlist = Partylists.GetThisParty(partyType, out HasThisList);

            if (HasThisList == false)
            {
                throw new Exception("You might be kicked! Do we still allow them to send though");
            }


            if (SocialManagerMain.UsingPixBox)
            {

                bool HasSocial;
                
                BrasaVel.PixBox.Messages.SendableMessageFromClient Message = new BrasaVel.PixBox.Messages.SendableMessageFromClient();

                Message.ConstructAsInviteFriendToClan(this, partyType, THisclanlist.GetClanDescriptor().ClanID, THisclanlist.GetClanDescriptor().ClanName, socialPair.UID, out HasSocial);

                if (HasSocial)
                {
                    this.pendingsandablemessages.AddSendableMessage(Message); 
                }
            }


        }

        // Use this when you are just sent a friend list from the server that might contain duplicates
        public void AddFriend(List<SocialPair> freindsocialsForOneFriend, List<PartyType> PartiesToAddTo)
        {
            

            int indexofpixsocial = -1;
            for (int x = 0; x < freindsocialsForOneFriend.Count; x++)
            {
                if (freindsocialsForOneFriend[x].GetThisSocialtype() == SocialType.PixID)
                {
                    indexofpixsocial = x;
                }
            }

            if (indexofpixsocial > -1)
            {
                connectedPlayers.AddNewPlayerConnection(freindsocialsForOneFriend, ref ThisUserWantsToSave, this, false);

                for (int i = 0; i < PartiesToAddTo.Count; i++)
                {
                    Partylists.AddUserToParty(freindsocialsForOneFriend[indexofpixsocial].UID, connectedPlayers, PartiesToAddTo[i]);
                }
            }
            else
            {
                throw new Exception("YOU ARE ADDING A PLAYER WITH NO PIX UID! - IMPOSSIBROOOOO");
            }
        }



        /// <summary>
        /// First checks whether the changed ID is this user's own PixID, and records the old value
        /// if so. Otherwise the friend whose PixID changed is updated, with the party lists passed
        /// in so membership can follow. Throws if neither matched, in which case the dirty flag is
        /// not set.
        /// </summary>
        public void PixIDWasChanged(string OldPixID, string NewPixID)
        {
            if (this.socialpaircontainer.PixIDWasChanged(OldPixID, NewPixID))
            {
                OldPixUIDs.Add(OldPixID);
            }
            else
            {

                if (connectedPlayers.PixIDWasChanged(OldPixID, NewPixID, this.Partylists))
                {

                }
                else
                {
                    throw new Exception("NO USER WAS REPLACED!");
                }
            }

            this.ThisUserWantsToSave = true;
        }


        /// <summary>
        /// Each entry is a separate friend. A PixID entry becomes a connection and a member of the
        /// given party. Any other social type is queued in connectionswaitingtoBeAdded with the
        /// party and the request flag. The user is marked dirty whenever an add reports a change.
        /// </summary>
        public void AddFriend(List<SocialPair> freindsocials_assumedToBeDifferentFriends, PartyType partyToAddTo, bool AlsoSendFriendRequest)
        {
            
        
            for (int i = 0; i < freindsocials_assumedToBeDifferentFriends.Count; i++)
            {
                if (freindsocials_assumedToBeDifferentFriends[i].GetThisSocialtype() == SocialType.PixID)
                {
                   
                    if (connectedPlayers.AddNewPlayerConnection(freindsocials_assumedToBeDifferentFriends[i].GetThisSocialtype(), 
                        freindsocials_assumedToBeDifferentFriends[i].UID, freindsocials_assumedToBeDifferentFriends[i].GetDisplayName(), 
                        ref ThisUserWantsToSave, this))
                    {
                        ThisUserWantsToSave = true;
                    }

                    if (Partylists.AddUserToParty(freindsocials_assumedToBeDifferentFriends[i].UID, connectedPlayers, partyToAddTo))
                    {
                        ThisUserWantsToSave = true;
                    }
                }
                else
                {
                    if (connectionswaitingtoBeAdded.AddPendingConnection(freindsocials_assumedToBeDifferentFriends[i], partyToAddTo, AlsoSendFriendRequest))
                    {
                        ThisUserWantsToSave = true;
                    }
                }
            }

           
        }

        //sometimes you just want to try  to se if they sent a PixBox request to me before IM online
        public void TryToGetSocialFromServer(SocialType socialtype, string SelvanexUID)
        {
            ServerQueryManager.TryToGetExistingAccount(socialtype, SelvanexUID);
        }


        public void GetPartyFromServer(PartyType partytype, string clanId)
        {
            ServerQueryManager.GetPartyFromServer(partytype, this, clanId);
        }

        public void CreateParty(PartyType type, string partyName)
        {
            ServerQueryManager.CreateParty(this, type, partyName);
        }

        public void ChangePartyName(PartyType type, string partyName, string partyId)
        {
            ServerQueryManager.ChangePartyName(this, type, partyId, partyName);
        }

        public void FindPartyByID(PartyType type, string partyId)
        {
            ServerQueryManager.FindPartyById(this, type, partyId);
        }

        public void JoinParty(PartyType type, string partyId)
        {
            ServerQueryManager.JoinParty(this, type, partyId);
        }

        public void GetParty(PartyType type)
        {
            ServerQueryManager.GetUserParty(this, type);
        }

        public void ExitParty(PartyType type, string partyId)
        {
            ServerQueryManager.ExitParty(this, type, partyId);
        }

        public void KickUserFromParty(PartyType type, string partyId, string clanMemberId)
        {
            ServerQueryManager.KickUserFromParty(this, type, partyId, clanMemberId);
        }

        public void UpdateUserRole(PartyType type, string partyId, string clanMemberId, PartyUserRole role)
        {
            ServerQueryManager.UpdatePartyUserRole(this, type, partyId, clanMemberId, role);
        }


        /// <summary>
        /// Returns false when this user has no friend code, and otherwise compares the codes by
        /// exact string equality.
        /// </summary>
        public bool CheckIsThisMyFriendCode(string FriendCode)
        {
            bool HasFriend;

            SocialPair userfriendcode = this.socialpaircontainer.GetThisSocialPair(SocialType.FriendCode, out HasFriend);

            if (HasFriend)
            {
                return FriendCode == userfriendcode.UID;
            }

            return false;
        }

        public void AddUserFromFriendCode(string FriendCode)
        {
            // Skips the server lookup when the code is the user's own, so the user cannot add
            // themselves.
            if (!CheckIsThisMyFriendCode(FriendCode))
            {
                ServerQueryManager.GetFriendFromFriendCode(FriendCode);
            }
        }

        public void SetUpAchievements(List<string> AchievementID, SocialType socialtype)
        {
            this.Achievements.SetUpAchievements(AchievementID, socialtype);
        }


        public bool GetPlayerHasTriedToSigninAtLeastOnce(SocialType socialtype)
        {
            // The enum value is used directly as the index, so any SocialType whose int value is
            // 23 or more throws.
            return HasTriedToSignInAtLeastOne[(int)socialtype];
        }

        public void SetPlayerHasTriedToSignInAtLeastOnce(SocialType socialtype)
        {
            HasTriedToSignInAtLeastOne[(int)socialtype] = true;
        }

        public void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken, bool GotFromServer = false)
        {
            // Partylists is passed along so the social container can reach party data while it
            // adds the account.
            this.socialpaircontainer.AddSocialType(socialtype, DisplayName, UID, AccessToken, false, this.Partylists, GotFromServer);
        }

        public SocialPair GetThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            // Fails with a descriptive exception instead of a null dereference when the container
            // is missing.
            if (this.socialpaircontainer == null)
            {
                throw new Exception("Did you forget to initialize?");
            }

            return this.socialpaircontainer.GetThisSocialPair(socialtype, out HasThisSocial);
        }
                
        public List<SocialType> GetSocialsNotRegisteredOnServer(ref bool HasSubAccountToRegisterOnServer)
        {
            List<SocialType> socialslistfortestingforsubaccount = this.socialpaircontainer.GetSocialsNotRegisteredOnServer();

            
            // An empty list clears the caller's flag. A non-empty list leaves it as it was and
            // never sets it to true.
            if (socialslistfortestingforsubaccount.Count == 0)
            {
                HasSubAccountToRegisterOnServer = false;
            }

            return socialslistfortestingforsubaccount;
        }

        /// <summary>
        /// Per-update order: achievements for the given social, then the connected players list,
        /// then the pending message queue.
        /// </summary>
        public void UpdateSocials(SocialType social, AchievementManager achievementmanager)
        {
            this.Achievements.UpdateAchievements(social, achievementmanager);



            connectedPlayers.UpdateConnectedPlayersList();
            pendingsandablemessages.UpdatePendingMessagesToSend();
        }

        public bool PlayerHasPreviouslySkippedThisSignIn(SocialType socialtype)
        {
            return SkippedSignIn[(int)socialtype];
        }

        public void CanceledSIgnIn(SocialType socialtype)
        {
            SkippedSignIn[(int)socialtype] = true;          
        }

        public void ResignIn(SocialType socialtype)
        {
            SkippedSignIn[(int)socialtype] = false;
        }

        // DONT use this for initialization, because it marks as not submitted
        // Use this when you want to catch up to a new platform signin
        public void ResynchAllAchievements(SocialType socialtype, AchievementManager achievementmanager)
        {
            this.Achievements.ResynchAllAchievements(socialtype, achievementmanager);
        }


        /// <summary>
        /// Live stats are reset on every load. The sub-account flag starts false and is raised only
        /// for a real load, not a cloud-save comparison, when an account still needs server
        /// registration. Socials are read before achievements, matching SaveSocials.
        /// </summary>
        public void LoadSocials(SEngine.Reader reader, int VersionNumberFromLoad, bool IsCloudSaveComparrisonLoad)
        {
            this.livestats = new LiveStats();
            this.HasSubAccountToRegisterOnServer = false;
            this.socialpaircontainer.LoadSocials(reader, VersionNumberFromLoad);

            if (!IsCloudSaveComparrisonLoad)
            {
                if (this.socialpaircontainer.HasAccountToRegisterOnSelvanexServer())
                {
                    this.HasSubAccountToRegisterOnServer = true;
                }
            }


            this.Achievements.LoadUserAchievements(reader, VersionNumberFromLoad);
            
        }


        /// <summary>
        /// Binary form of the load above, with the same steps in the same order.
        /// </summary>
        public void LoadSocials(System.IO.BinaryReader binaryreader, int VersionNumberFromLoad, bool IsCloudSaveComparrisonLoad)
        {
            this.livestats = new LiveStats();
            this.HasSubAccountToRegisterOnServer = false;
            this.socialpaircontainer.LoadSocials(binaryreader, VersionNumberFromLoad);

            if (!IsCloudSaveComparrisonLoad)
            {
                if (this.socialpaircontainer.HasAccountToRegisterOnSelvanexServer())
                {
                    this.HasSubAccountToRegisterOnServer = true;
                }
            }


            this.Achievements.LoadUserAchievements(binaryreader, VersionNumberFromLoad);
        }


        /************** V1 LOAD *******************/
        public void LoadV1Friends(SEngine.Reader reader, int VersionNumberForLoad)
        {
            connectedPlayers.LoadConnectedPlayers(reader, VersionNumberForLoad);
        }

        /************** V1 SAVE *******************/


        public void SaveSocials(SEngine.Writer writer)
        {
            this.socialpaircontainer.SaveSocials(writer);
            this.Achievements.SaveUserAchievements(writer);
        }

        public void SaveSocials(System.IO.BinaryWriter binarywriter)
        {
            this.socialpaircontainer.SaveSocials(binarywriter);
            this.Achievements.SaveUserAchievements(binarywriter);
        }


        public void SaveV1(SEngine.Writer writer)
        {
            this.connectedPlayers.SaveConnectedPlayers(writer);
        }

        public void SaveV1(System.IO.BinaryWriter binarywriter)
        {
            this.connectedPlayers.SaveConnectedPlayers(binarywriter);
        }



        public void LoadV1(SEngine.Reader reader, int VersionNumberFromLoad)
        {
            // A fresh ConnectedPlayers ensures loaded friends do not merge with entries already in
            // memory.
            this.connectedPlayers = new ConnectedPlayers();
            connectedPlayers.LoadConnectedPlayers(reader, VersionNumberFromLoad);
        }

        public void LoadV1(System.IO.BinaryReader binaryreader, int VersionNumberFromLoad)
        {
            this.connectedPlayers = new ConnectedPlayers();
            connectedPlayers.LoadConnectedPlayers(binaryreader, VersionNumberFromLoad);
        }

        /************** V2 *******************/

        public void SaveV2(SEngine.Writer writer)
        {
            // Layout: party lists, then the flag count, then one bool per SkippedSignIn slot.
            // LoadV2 reads the same sequence.
            this.Partylists.SavePartyLists(writer);
            writer.WriteInt("p", this.SkippedSignIn.Length);
            for (int i = 0; i < this.SkippedSignIn.Length; i++)
            {
                writer.WriteBool("p", this.SkippedSignIn[i]);
            }
        }

        public void SaveV2(System.IO.BinaryWriter binarywriter)
        {
            this.Partylists.SavePartyLists(binarywriter);
            binarywriter.Write(this.SkippedSignIn.Length);
            for (int i = 0; i < this.SkippedSignIn.Length; i++)
            {
                binarywriter.Write(this.SkippedSignIn[i]);
            }
        }

        /// <summary>
        /// Reads into the existing SkippedSignIn array. Slots past the saved count keep their
        /// current values, and a saved count above 13 throws.
        /// </summary>
        public void LoadV2(SEngine.Reader reader)
        {
            this.Partylists.LoadPartyLists(reader);
            int temp = 0;
            reader.ReadInt("p", ref temp);

            for (int i = 0; i < temp; i++)
            {
                reader.ReadBool("p", ref SkippedSignIn[i]);
            }
        }

        public void LoadV2(System.IO.BinaryReader binaryreader)
        {
            this.Partylists.LoadPartyLists(binaryreader);
            int temp = 0;
            temp = binaryreader.ReadInt32();

            for (int i = 0; i < temp; i++)
            {
                SkippedSignIn[i] = binaryreader.ReadBoolean();
            }
        }


        /************** "global" *******************/


        public void SaveV4(SEngine.Writer writer)
        {
            this.connectionswaitingtoBeAdded.SavePendingPlayers(writer);
        }

        public void SaveV4(System.IO.BinaryWriter binarywriter)
        {
            this.connectionswaitingtoBeAdded.SavePendingPlayers(binarywriter);
        }

        public void LoadV4(SEngine.Reader reader, int VersionNumberForLoad)
        {
            this.connectionswaitingtoBeAdded.LoadPendingPlayers(reader, VersionNumberForLoad);
        }

        public void LoadV4(System.IO.BinaryReader binaryreader, int VersionNumberForLoad)
        {
            this.connectionswaitingtoBeAdded.LoadPendingPlayers(binaryreader, VersionNumberForLoad);
        }


        /// <summary>
        /// Order is pending messages, then the social pairs' V5 data, then PixBox messages. LoadV5
        /// must read them in that order.
        /// </summary>
        public void SaveV5(SEngine.Writer writer)
        {
            this.pendingsandablemessages.SavePendingMessagesToSend(writer);
            this.socialpaircontainer.SaveV5(writer);
            this.pixmessages.SavePixMessages(writer);
        }

        public void SaveV5(System.IO.BinaryWriter binarywriter)
        {
            this.pendingsandablemessages.SavePendingMessagesToSend(binarywriter);
            this.socialpaircontainer.SaveV5(binarywriter);
            this.pixmessages.SavePixMessages(binarywriter);
        }


        public void LoadV5(SEngine.Reader reader)
        {
            this.pendingsandablemessages.LoadPendingMessagesToSend(reader);
            this.socialpaircontainer.LoadV5(reader);
            this.pixmessages.LoadPixMessages(reader);
        }

        public void LoadV5(System.IO.BinaryReader binaryreader)
        {
            this.pendingsandablemessages.LoadPendingMessagesToSend(binaryreader);
            this.socialpaircontainer.LoadV5(binaryreader);
            this.pixmessages.LoadPixMessages(binaryreader);
        }

        public void LoadV6(SEngine.Reader reader)
        {
            this.pixmessages.LoadConsumedMessages_UID(reader);
        }

        public void LoadV6(System.IO.BinaryReader binaryreader)
        {
            this.pixmessages.LoadConsumedMessages_UID(binaryreader);
        }

        public void SaveV6(SEngine.Writer writer)
        {
            this.pixmessages.SaveConsumedMessages_UID(writer);
        }

        public void SaveV6(System.IO.BinaryWriter binarywriter)
        {
            this.pixmessages.SaveConsumedMessages_UID(binarywriter);
        }


        public void LoadV7(SEngine.Reader reader, int VersionNumberForLoad)
        {
            this.subaccountdeltion.LoadSubAccountsToDelete(reader, VersionNumberForLoad);
        }

        public void LoadV7(System.IO.BinaryReader binaryreader, int VersionNumberForLoad)
        {
            this.subaccountdeltion.LoadSubAccountsToDelete(binaryreader, VersionNumberForLoad);
        }

        public void SaveV7(SEngine.Writer writer)
        {
            this.subaccountdeltion.SaveSubAccountsToDelete(writer);
        }

        public void SaveV7(System.IO.BinaryWriter binarywriter)
        {
            this.subaccountdeltion.SaveSubAccountsToDelete(binarywriter);
        }

        /// <summary>
        /// Replaces the list rather than appending, so old IDs already in memory are dropped. The
        /// layout is a count followed by that many strings.
        /// </summary>
        public void LoadV9(SEngine.Reader reader)
        {
            this.OldPixUIDs = new List<string>();

            int count = 0;
            reader.ReadInt("x", ref count);

            for (int i = 0; i < count; i++)
            {
                string NewUID = "";
                reader.ReadString("x", ref NewUID);
                this.OldPixUIDs.Add(NewUID);
            }

        }

        public void LoadV9(System.IO.BinaryReader binaryreader)
        {
            this.OldPixUIDs = new List<string>();

            int count = 0;
            count = binaryreader.ReadInt32();

            for (int i = 0; i < count; i++)
            {
                string NewUID = "";
                NewUID = binaryreader.ReadString();
                this.OldPixUIDs.Add(NewUID);
            }
        }

        public void SaveV9(SEngine.Writer writer)
        {
            writer.Write("x", this.OldPixUIDs.Count);

            for (int i = 0; i < this.OldPixUIDs.Count;i++)
            {
                writer.Write("x", this.OldPixUIDs[i]);
            }
        }

        public void SaveV9(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(this.OldPixUIDs.Count);

            for (int i = 0; i < this.OldPixUIDs.Count; i++)
            {
                binarywriter.Write(this.OldPixUIDs[i]);
            }
        }

        public void LoadV10(SEngine.Reader reader)
        {
            // Builds a new UserEvents from the stream, discarding any events held before the load.
            this.userEvents = new UserEvents(reader);
        }

        public void LoadV10(System.IO.BinaryReader binaryreader)
        {
            this.userEvents = new UserEvents(binaryreader);
        }

        public void SaveV10(SEngine.Writer writer)
        {
            this.userEvents.SaveUserEvents(writer);
        }

        public void SaveV10(System.IO.BinaryWriter binarywriter)
        {
            this.userEvents.SaveUserEvents(binarywriter);
        }


        /// <summary>
        /// A fresh 23-slot array means slots past the saved count read as false. A saved count
        /// above 23 throws.
        /// </summary>
        public void LoadV11(SEngine.Reader reader)
        {
            this.HasTriedToSignInAtLeastOne = new bool[23];

            int Count = 0;
            reader.ReadInt("f", ref Count);

            for (int i = 0; i < Count; i++)
            {
                reader.ReadBool("f", ref this.HasTriedToSignInAtLeastOne[i]);
            }
        }

        public void LoadV11(System.IO.BinaryReader binaryreader)
        {
            this.HasTriedToSignInAtLeastOne = new bool[23];

            int Count = 0;
            Count = binaryreader.ReadInt32();

            for (int i = 0; i < Count; i++)
            {
                this.HasTriedToSignInAtLeastOne[i] = binaryreader.ReadBoolean();
            }
        }

        public void SaveV11(SEngine.Writer writer)
        {
            writer.WriteInt("f", this.HasTriedToSignInAtLeastOne.Length);

            for (int i = 0; i < this.HasTriedToSignInAtLeastOne.Length; i++)
            {
                writer.WriteBool("f", this.HasTriedToSignInAtLeastOne[i]);
            }
        }

        public void SaveV11(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(this.HasTriedToSignInAtLeastOne.Length);
            for (int i = 0; i < this.HasTriedToSignInAtLeastOne.Length; i++)
            {
                binarywriter.Write(this.HasTriedToSignInAtLeastOne[i]);
            }
        }


        /// <summary>
        /// Same layout and reset rules as LoadV11, applied to the no-resign-in flags.
        /// </summary>
        public void LoadV12(SEngine.Reader reader)
        {
            this.DoNotTryToResignInToThis = new bool[23];

            int Count = 0;
            reader.ReadInt("f", ref Count);

            for (int i = 0; i < Count; i++)
            {
                reader.ReadBool("f", ref this.DoNotTryToResignInToThis[i]);
            }
        }

        public void LoadV12(System.IO.BinaryReader binaryreader)
        {
            this.DoNotTryToResignInToThis = new bool[23];

            int Count = 0;
            Count = binaryreader.ReadInt32();

            for (int i = 0; i < Count; i++)
            {
                this.DoNotTryToResignInToThis[i] = binaryreader.ReadBoolean();
            }
        }

        public void SaveV12(SEngine.Writer writer)
        {
            writer.WriteInt("f", this.DoNotTryToResignInToThis.Length);

            for (int i = 0; i < this.DoNotTryToResignInToThis.Length; i++)
            {
                writer.WriteBool("f", this.DoNotTryToResignInToThis[i]);
            }
        }

        public void SaveV12(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(this.DoNotTryToResignInToThis.Length);
            for (int i = 0; i < this.DoNotTryToResignInToThis.Length; i++)
            {
                binarywriter.Write(this.DoNotTryToResignInToThis[i]);
            }
        }

    }
}
