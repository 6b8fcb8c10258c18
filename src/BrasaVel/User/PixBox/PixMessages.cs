/*
 * Applies messages delivered to the user's PixBox and persists what it keeps. It holds
 * retrievedmessages, the stored messages, and ConsumedMessages_UID, the ids already handled.
 * GotMessageFromServer ignores any message whose id is in either list. Otherwise it maps the type
 * string to a GenericPixBoxBaseMessageType and applies the message to UserData: friends, display
 * names, clan membership, roles or invites. It then records the id as consumed. Only messages of
 * an unhandled type are stored in retrievedmessages. Both lists can be saved and loaded through an
 * SEngine writer and reader or a BinaryWriter and BinaryReader; each is written as a count
 * followed by its items.
 */
namespace BrasaVel.User.PixBox
{
    using Spring.Comms;
    using Spring.DataBinding.Data;
    using BrasaVel.Friends;
    using BrasaVel.PixBox.Messages;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using TRC_Helper;
    using TRC_Helper.Notifications;

    public class PixMessages
    {
        /// <summary>
        /// Messages kept for later. The only ones GotMessageFromServer adds here are those whose
        /// type matched no handler.
        /// </summary>
        public List<LocalRecievedPixMessage> retrievedmessages;

        /// <summary>
        /// Ids of messages already acted on. A re-delivered message with a listed id is ignored, so
        /// its effects are not applied twice.
        /// </summary>
        public List<string> ConsumedMessages_UID;

        public PixMessages()
        {
            retrievedmessages = new List<LocalRecievedPixMessage>();
            ConsumedMessages_UID = new List<string>();
        }


        /// <summary>
        /// Removes every occurrence of the id, scanning backwards so RemoveAt does not skip the
        /// next element. Sets the save flag only if something was removed and never clears it, so
        /// one flag can collect results across several calls. After removal, a re-delivered message
        /// with that id would be processed again.
        /// </summary>
        internal void ConsumeRecievedMessageUID(string UIDToDelete, ref bool ThisPlayerWantsToSave)
        {
            for (int i = ConsumedMessages_UID.Count - 1; i > -1; i--)
            {
                if (ConsumedMessages_UID[i] == UIDToDelete)
                {
                    ConsumedMessages_UID.RemoveAt(i);
                    ThisPlayerWantsToSave = true;
                }
            }
        }

        /// <summary>
        /// Adds the id only if it is not already listed; the save flag is set only in that case.
        /// </summary>
        public void SetMessageToConsume(string UIDToDelete, ref bool ThisPlayerWantsToSave)
        {
            bool isAlreadyConsumed = false;
            for (int i = 0; i < ConsumedMessages_UID.Count; i++)
            {
                if (ConsumedMessages_UID[i] == UIDToDelete)
                {
                    isAlreadyConsumed = true;
                }
            }
            if (!isAlreadyConsumed)
            {
                ThisPlayerWantsToSave = true;
                ConsumedMessages_UID.Add(UIDToDelete);
            }
        }

        /// <summary>
        /// Most handled branches, including early returns on too-short headers, add the id to
        /// ConsumedMessages_UID. Branches that throw before that point leave the id unconsumed, so
        /// the message is handled again on its next delivery.
        /// </summary>
        public void GotMessageFromServer(LocalRecievedPixMessage message, UserData user)
        {
            for (int i = 0; i < ConsumedMessages_UID.Count; i++)
            {
                if (ConsumedMessages_UID[i] == message.MessageUID)
                {
                    return;
                }
            }
            for (int j = 0; j < this.retrievedmessages.Count; j++)
            {
                if (retrievedmessages[j].MessageUID == message.MessageUID)
                {
                    return;
                }
            }

            GenericPixBoxBaseMessageType messagetype = MessageTypeStrings.GetStringToGenericPixBoxBaseMessageType(message.PixMessageType);
            #region NewFriend
            // Adds the sender to the friends party using SenderUID and PayLoad; the notification
            // shows PayLoad as the sender's name.
            if (messagetype == GenericPixBoxBaseMessageType.SendSelfToOtherMessage)
            {
                //TEMP FILLING OF SOCIALPAIR INFORMATION
                List<SocialPair> tempsocialpair = new List<SocialPair>();
                tempsocialpair.Add(new SocialPair(SocialType.PIX, message.SenderUID, message.PayLoad, ""));
                user.AddFriend(tempsocialpair, PartyType.friends, false);
                
                ConsumedMessages_UID.Add(message.MessageUID);
                TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(message.PayLoad + " Added you as a friend", NotificationType.General));
            }
            #endregion
            #region Remove RequestFriend
            else if (messagetype == GenericPixBoxBaseMessageType.RemoveSelfWithOtherMessage)
            {
                bool isRemoved = false;
                List<PartyType> FriendListList;
                // FriendListList receives the party types that already contain the sender.
                user.Partylists.GetPartiesContainingThisUser(message.SenderUID, out FriendListList);
                List<PartyType> FriendListsToRemoveYouFrom = new List<PartyType>();
                bool startrecordingPartyType = false;
                string tempPartyType = "";
                // Characters before the first '#' are ignored. After it, characters accumulate
                // until each '!', and each run is parsed as an int and cast to PartyType. Example:
                // "a#1!3!" yields types 1 and 3. Further '#' characters are skipped, any text
                // after the last '!' is discarded, and a non-numeric run throws.
                for (int i = 0; i < message.PayLoadHeading.Length; i++)
                {
                    if (message.PayLoadHeading[i] == '#')
                    {
                        startrecordingPartyType = true;
                    }
                    else if (startrecordingPartyType)
                    {
                        if (message.PayLoadHeading[i] == '!')
                        {
                            try
                            {
                                FriendListsToRemoveYouFrom.Add((PartyType)Convert.ToInt32(tempPartyType));
                            }
                            catch { throw new Exception("BAD DATA"); }
                            tempPartyType = "";
                        }
                        else
                            tempPartyType += message.PayLoadHeading[i];
                    }
                }
                // Each listed party must already contain the sender, or the method throws before
                // consuming the id.
                for (int i = 0; i < FriendListsToRemoveYouFrom.Count; i++)
                {
                    if (!FriendListList.Contains(FriendListsToRemoveYouFrom[i]))
                    {
                        throw new Exception("Was not in this list - this error could actually happen if both users rremove atthe same time. before recieiving remove pix message from other user");
                    }
                    user.RemoveFriendByUID(message.SenderUID, FriendListsToRemoveYouFrom[i], out isRemoved, false);
                }

                TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("A FRIEND REMOVED YOU FROM A LIST", NotificationType.General));
                ConsumedMessages_UID.Add(message.MessageUID);
            }
            #endregion
            else if (messagetype == GenericPixBoxBaseMessageType.RemoveSelfWithNoOtherMessage)
            {
                throw new Exception("NOT CODED");
            }
            else if (messagetype == GenericPixBoxBaseMessageType.PlayerDisplayNameChanged)
            {
                string outputname;
                bool playeristvisible = false;
                // Applies PayLoad as the sender's new name. outputname and playeristvisible decide
                // what the notification shows; the debug flag forces it to show.
                user.connectedPlayers.UpdateFriendDisplayName(message.PayLoad, message.SenderUID, out outputname, out playeristvisible, ref user.ThisUserWantsToSave);
                if (DebugFlags.SendMessageToSelfOnNameChange)
                        playeristvisible = true;
                if (playeristvisible)
                {
                    TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(outputname + " CHANGED THEIR NAME TO " + message.PayLoad, NotificationType.General));
                }
                ConsumedMessages_UID.Add(message.MessageUID);
            }
            #region Clan Messages
            else if (messagetype == GenericPixBoxBaseMessageType.NEWCLANMEMBERJOINED)
            {
                // The heading is split on '#': the first field is a PartyType name and the second
                // a clan id. With fewer than two fields the message is consumed and dropped
                // silently.
                string[] information = message.PayLoadHeading.Split(new char[] { '#' }, StringSplitOptions.None);
                if (information.Length < 2)
                {
                    ConsumedMessages_UID.Add(message.MessageUID);
                    return;
                }
                PartyType partytype = PartyType.none;
                // Matches by enum name across 0 to COUNT-1. An unknown name leaves PartyType.none,
                // which is then passed to GetThisParty.
                for (int i = 0; i < (int)PartyType.COUNT; i++)
                {
                    PartyType thispartytype = (PartyType)i;
                    if (thispartytype.ToString() == information[0])
                    {
                        partytype = thispartytype;
                        break;
                    }
                }
                string clanuid = information[1];
                bool found;
                PartyList thisclan = user.Partylists.GetThisParty(partytype, out found);
                bool usersclanindexthesame = false;
                // When the user has a party of that type with the same clan id, the sender becomes
                // a connection and a Member of that party, identified by PayLoad with StripPrepend
                // applied. A different clan id throws. If no such party exists, only the
                // notification is shown.
                if (found)
                {
                    if (thisclan.GetClanDescriptor().ClanID == clanuid)
                    {
                        usersclanindexthesame = true;

                        //Add Player to your friends lost
                        SocialPairListHolder socialpairs = new SocialPairListHolder();
                        string strippedcode = SocialTypes.StripPrepend(message.PayLoad);
                        socialpairs.AddSocialType(SocialType.PIX, "", strippedcode, "", true, user.Partylists, false);
                        user.connectedPlayers.AddNewPlayerConnection(socialpairs.GetAllAvaialbleSocialPairs(), ref user.ThisUserWantsToSave, user, false);
                        //Add Player To Your Clan Memberlist
                        user.Partylists.AddUserToParty(strippedcode, user.connectedPlayers, partytype, PartyUserRole.Member, false);
                    }
                    if (!usersclanindexthesame)
                        throw new Exception("Clan UID is different! BIG FUCK UP");
                }
                TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("A new member joined your clan", NotificationType.General));
                ConsumedMessages_UID.Add(message.MessageUID);
            }
            #endregion
            #region Clan Messages
            else if (messagetype == GenericPixBoxBaseMessageType.YOUARENOTAMEMBEROFTHISCLANANYMORE)
            {
                string[] information = message.PayLoadHeading.Split(new char[] { '#' }, StringSplitOptions.None);
                if (information.Length < 2)
                {
                    ConsumedMessages_UID.Add(message.MessageUID);
                    return;
                }
                PartyType partytype = PartyType.none;
                for (int i = 0; i < (int)PartyType.COUNT; i++)
                {
                    PartyType thispartytype = (PartyType)i;
                    if (thispartytype.ToString() == information[0])
                    {
                        partytype = thispartytype;
                        break;
                    }
                }
                // An unknown type, or friends, throws before the id is consumed.
                if (partytype == PartyType.none || partytype == PartyType.friends)
                    throw new Exception("Type is wrong!");
                string clanuid = information[1];
                bool found;
                PartyList thisclan = user.Partylists.GetThisParty(partytype, out found);
                bool usersclanindexthesame = false;
                string socialid = string.Empty;
                if (found)
                {
                    if (thisclan.GetClanDescriptor().ClanID == clanuid)
                    {
                        string strippedcode = SocialTypes.StripPrepend(message.PayLoad);
                        bool wasfound;
                        SocialPair thisplayer = user.GetThisSocialPair(SocialType.PIX, out wasfound);
                        // If the stripped PayLoad is the user's own PIX uid, the whole party is
                        // removed, meaning the user was kicked. Otherwise the member must be a
                        // known connection: their PrimaryDisplayName is used in the notification
                        // and they are removed from the party. A failed removal throws.
                        if (thisplayer.UID == strippedcode)
                        {
                            usersclanindexthesame = true;
                            user.Partylists.RemoveParty(partytype);
                        }
                        else 
                        {
                            bool foundConnection = false;
                            ConnectedPlayer thiscon = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, strippedcode, out foundConnection);
                            if (!foundConnection)
                                throw new Exception("This guy should exist before you can even remove him!");
                            socialid = thiscon.socialdata.PrimaryDisplayName;
                            bool removed;
                            user.Partylists.RemoveThisUserFromSpecificParty(strippedcode, partytype, out removed);
                            if (!removed)
                                throw new Exception("OH NO");
                        }
                    }
                    else
                        throw new Exception("Clan UID mismatch! HUGE FUCK UP");
                }
                // When the user has no party of that type, socialid stays empty and the
                // notification begins with an empty name.
                if (usersclanindexthesame)
                    TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("You have been kicked from your clan", NotificationType.General));
                else
                    TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(socialid + " left your clan", NotificationType.General));
                ConsumedMessages_UID.Add(message.MessageUID);
            }
            #endregion
            #region Clan Messages
            else if (messagetype == GenericPixBoxBaseMessageType.CLANYOURROLECHANGED)
            {
                string[] information = message.PayLoadHeading.Split(new char[] { '#' }, StringSplitOptions.None);
                // Needs three fields: a party type name, a clan id and a PartyUserRole name. The
                // role is matched by enum name, and an unmatched role throws.
                if (information.Length < 3)
                {
                    ConsumedMessages_UID.Add(message.MessageUID);
                    return;
                }
                PartyType partytype = PartyType.none;
                for (int i = 0; i < (int)PartyType.COUNT; i++)
                {
                    PartyType thispartytype = (PartyType)i;
                    if (thispartytype.ToString() == information[0])
                    {
                        partytype = thispartytype;
                        break;
                    }
                }
                if (partytype == PartyType.none || partytype == PartyType.friends)
                    throw new Exception("Type is wrong!");
                string clanuid = information[1];
                bool found;
                PartyList thisclan = user.Partylists.GetThisParty(partytype, out found);
                PartyUserRole userRoleToSet = PartyUserRole.none;
                for (int i = 0; i < (int)PartyUserRole.COUNT; i++)
                {
                    PartyUserRole thisrole = (PartyUserRole)i;
                    if (thisrole.ToString() == information[2])
                    {
                        userRoleToSet = thisrole;
                        break;
                    }
                }
                if (userRoleToSet == PartyUserRole.none)
                    throw new Exception("Unknown role received!");
                bool usersclanindexthesame = false;
                string socialid = string.Empty;
                if (found)
                {
                    if (thisclan.GetClanDescriptor().ClanID == clanuid)
                    {
                        
                        string strippedcode = SocialTypes.StripPrepend(message.PayLoad);
                        bool wasfound;
                        SocialPair thisplayer = user.GetThisSocialPair(SocialType.PIX, out wasfound);
                        // For the user's own uid, both the descriptor's playerrole and the member
                        // entry are updated. For anyone else, only the member entry is updated.
                        // UpdateUserRole returning false throws.
                        if (thisplayer.UID == strippedcode)
                        {
                            usersclanindexthesame = true;

                            thisclan.GetClanDescriptor().playerrole = userRoleToSet;
                           
                           if(!thisclan.GetClanDescriptor().UpdateUserRole(strippedcode, userRoleToSet))
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            bool foundConnection = false;
                            ConnectedPlayer thiscon = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, strippedcode, out foundConnection);
                            if (!foundConnection)
                                throw new Exception("This guy should exist before you can even remove him!");
                            socialid = thiscon.socialdata.PrimaryDisplayName;
                            if (!thisclan.GetClanDescriptor().UpdateUserRole(strippedcode, userRoleToSet))
                                throw new Exception();
                        }
                    }
                    else
                        throw new Exception("Clan UID mismatch for this party type!");
                }
                if (usersclanindexthesame)
                    TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("You new role in clan is " + userRoleToSet.ToString(), NotificationType.General));
                else
                    TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(socialid + " role changed to " + userRoleToSet.ToString(), NotificationType.General));
                ConsumedMessages_UID.Add(message.MessageUID);
            }
            #endregion
            #region Clan Messages
            else if (messagetype == GenericPixBoxBaseMessageType.INVITEYOUTOJOINACLAN)
            {
                // Unlike the clan messages, this reads its three fields from PayLoad rather than
                // PayLoadHeading: party type name, clan id, clan name. An unknown type name stores
                // the invite under PartyType.none. A duplicate invite is rejected by AddInvite but
                // is still consumed and still notified.
                string[] information = message.PayLoad.Split(new char[] { '#' }, StringSplitOptions.None);
                if (information.Length < 3)
                {
                    ConsumedMessages_UID.Add(message.MessageUID);
                    return;
                }
                PartyType partytype = PartyType.none;
                for (int i = 0; i < (int)PartyType.COUNT; i++)
                {
                    PartyType thispartytype = (PartyType)i;
                    if (thispartytype.ToString() == information[0])
                    {
                        partytype = thispartytype;
                        break;
                    }
                }
                string clanuid = information[1];
                string clanname = information[2];
                user.partyInvites.AddInvite(partytype, clanuid, clanname);
                TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("Clan invitaion received", NotificationType.General));
                ConsumedMessages_UID.Add(message.MessageUID);
            }
            #endregion
            else
            {
                // For an unhandled type, the payload is shown in a notification, the id is
                // consumed, and a new LocalRecievedPixMessage built from the message is stored.
                TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("NO MSGTYPE " + message.PayLoad, NotificationType.General));
                ConsumedMessages_UID.Add(message.MessageUID);
                this.retrievedmessages.Add(new LocalRecievedPixMessage(message));
            }
        }

        public void SavePixMessages(SEngine.Writer writer)
        {
            // Count first, then each message; LoadPixMessages reads them back in the same order.
            writer.WriteInt("p", retrievedmessages.Count);
            for(int i = 0; i < retrievedmessages.Count; i++)
            {
                retrievedmessages[i].SaveLocalRecievedPixMessage(writer);
            }
        }

        public void SavePixMessages(BinaryWriter binarywriter)
        {
            binarywriter.Write(retrievedmessages.Count);
            for (int i = 0; i < retrievedmessages.Count; i++)
            {
                retrievedmessages[i].SaveLocalRecievedPixMessage(binarywriter);
            }
        }

        public void LoadPixMessages(SEngine.Reader reader)
        {
            int messagescount = 0;
            reader.ReadInt("p", ref messagescount);
            // Replaces the whole list, so anything loaded or received earlier is discarded.
            this.retrievedmessages = new List<LocalRecievedPixMessage>();
            for (int i = 0; i < messagescount; i++)
            {
                LocalRecievedPixMessage lurm = new LocalRecievedPixMessage(reader);
                this.retrievedmessages.Add(lurm);
            }
        }

        public void LoadPixMessages(BinaryReader binaryreader)
        {
            int messagescount = 0;
            messagescount = binaryreader.ReadInt32();
            this.retrievedmessages = new List<LocalRecievedPixMessage>();
            for (int i = 0; i < messagescount; i++)
            {
                LocalRecievedPixMessage lurm = new LocalRecievedPixMessage(binaryreader);
                this.retrievedmessages.Add(lurm);
            }
        }

        public void SaveConsumedMessages_UID(SEngine.Writer writer)
        {
            // Count first, then each id as a string.
            writer.WriteInt("p", ConsumedMessages_UID.Count);
            for (int i = 0; i < ConsumedMessages_UID.Count; i++)
            {
                writer.WriteString("p", ConsumedMessages_UID[i]);
            }
        }

        public void SaveConsumedMessages_UID(BinaryWriter binarywriter)
        {
            binarywriter.Write(ConsumedMessages_UID.Count);
            for (int i = 0; i < ConsumedMessages_UID.Count; i++)
            {
                binarywriter.Write(ConsumedMessages_UID[i]);
            }
        }

        public void LoadConsumedMessages_UID(SEngine.Reader reader)
        {
            // Replaces the list rather than appending to it.
            ConsumedMessages_UID = new List<string>();
            int count = 0;
            reader.ReadInt("p", ref count);
            string tempstr = "";
            for (int i = 0; i < count; i++)
            {
                reader.ReadString("p", ref tempstr);
                ConsumedMessages_UID.Add(tempstr);
            }
        }

        public void LoadConsumedMessages_UID(BinaryReader binaryreader)
        {
            ConsumedMessages_UID = new List<string>();
            int count = 0;
            count = binaryreader.ReadInt32();
            string tempstr = "";
            for (int i = 0; i < count; i++)
            {
                // BinaryReader.ReadString reads the length-prefixed strings written by
                // BinaryWriter.Write(string) in SaveConsumedMessages_UID.
                tempstr = binaryreader.ReadString();
                ConsumedMessages_UID.Add(tempstr);
            }
        }
    }



}
