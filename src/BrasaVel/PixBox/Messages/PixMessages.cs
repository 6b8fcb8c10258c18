/*
 * Defines the two message shapes of the PixBox inbox. LocalRecievedPixMessage is a received
 * message of five strings; it can be copied and saved or loaded through either the engine's
 * Writer/Reader or a BinaryWriter/BinaryReader. SendableMessageFromClient is an outgoing message
 * whose Construct methods fill sender, recipient, type, heading and payload for friend, gift,
 * name-change and clan messages. Most Construct methods first look up the local user's Selvanex
 * social pair and leave the fields untouched when it is missing, reporting this through an out
 * flag or return value where one exists.
 */
using System.Collections.Generic;
using System.IO;
using SEngine;
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.Server;
using BrasaVel.Clans;

namespace BrasaVel.PixBox.Messages
{
	public class LocalRecievedPixMessage
	{
		public string MessageUID;
		public string SenderUID;
		public string PixMessageType;
		public string PayLoadHeading;
		public string PayLoad;

		public LocalRecievedPixMessage(string _MessageUID, string _SenderUID, string _PixMessageType, string _PyLoadHading, string _PayLoad)
		{
			MessageUID = _MessageUID;
			SenderUID = _SenderUID;
			PixMessageType = _PixMessageType;
			PayLoadHeading = _PyLoadHading;
			PayLoad = _PayLoad;

		}

		/// <summary>
		/// Copies the five string references; because strings are immutable, the copy cannot be
		/// changed through the source.
		/// </summary>
		public LocalRecievedPixMessage(LocalRecievedPixMessage deepcopythis)
		{
			MessageUID = deepcopythis.MessageUID;
			SenderUID = deepcopythis.SenderUID;
			PixMessageType = deepcopythis.PixMessageType;
			PayLoadHeading = deepcopythis.PayLoadHeading;
			PayLoad = deepcopythis.PayLoad;
		}


		/// <summary>
		/// Writes the fields in the same order the Reader constructor reads them, all under the key
		/// "p"; the two must be changed together.
		/// </summary>
		public void SaveLocalRecievedPixMessage(Writer writer)
		{
			writer.WriteString ("p", MessageUID);
			writer.WriteString ("p", SenderUID);
			writer.WriteString ("p", PixMessageType);
			writer.WriteString ("p", PayLoadHeading);
			writer.WriteString ("p", PayLoad);
		}

		/// <summary>
		/// BinaryWriter writes each string with a length prefix and throws on a null string, so all
		/// five fields must be set before saving.
		/// </summary>
		public void SaveLocalRecievedPixMessage(BinaryWriter binarywriter)
		{
			binarywriter.Write (MessageUID);
			binarywriter.Write (SenderUID);
			binarywriter.Write (PixMessageType);
			binarywriter.Write (PayLoadHeading);
			binarywriter.Write (PayLoad);
		}



		/// <summary>
		/// Reads back in the save order: message UID, sender, type, heading, payload.
		/// </summary>
		public LocalRecievedPixMessage(Reader reader)
		{
			reader.ReadString ("p", ref MessageUID);
			reader.ReadString ("p", ref SenderUID);
			reader.ReadString ("p", ref PixMessageType);
			reader.ReadString ("p", ref PayLoadHeading);
			reader.ReadString ("p", ref PayLoad);
		}

		/// <summary>
		/// Each ReadString consumes one length-prefixed string, so the order must match the
		/// BinaryWriter overload. A stream that ends early throws EndOfStreamException.
		/// </summary>
		public LocalRecievedPixMessage(BinaryReader binaryreader)
		{
			MessageUID = binaryreader.ReadString ();
			SenderUID = binaryreader.ReadString ();
			PixMessageType = binaryreader.ReadString ();
			PayLoadHeading = binaryreader.ReadString ();
			PayLoad = binaryreader.ReadString ();
		}


	}


	/// <summary>
	/// An outgoing message built by one of the Construct methods below and queued on the user by
	/// PixBoxManager.SendMessage.
	/// </summary>
	public class SendableMessageFromClient
	{
		public string UsersSelvanexUID;
		public string MessageType;
		public string MessageHeading;
		public string MessagePayLoad;
		public string SendToThisUser;


		/// <summary>
		/// RequestWasConstructed is true only when both the local user and the remote player have a
		/// Selvanex pair; otherwise fields may be partly set.
		/// </summary>
		public void ConstructAsFriendRequest(UserData user, ConnectedPlayer connectedplayer, out bool RequestWasConstructed)
		{
			bool hasPixID = false;
			RequestWasConstructed = false;

			//USER WITH THIS ID AND NAME
			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				// The sender UID is set before the remote lookup, which is how a failed remote
				// lookup leaves the fields partly filled.
				UsersSelvanexUID = socialpair.UID;

				//REMOTE USER, REQUEST IS BEING SENT TO THIS USER
				socialpair = connectedplayer.socialdata.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

				if (hasPixID == true) 
				{
					SendToThisUser = socialpair.UID;
					RequestWasConstructed = true;
					// The payload carries the local user's primary display name so the recipient
					// can show who sent the request.
					MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.FriendRequest);
					MessageHeading = "FrndRqst";
					MessagePayLoad = user.socialpaircontainer.PrimaryDisplayName;
				}
			}
		}

		/// <summary>
		/// Does no Selvanex lookup; the caller supplies both UIDs directly.
		/// </summary>
		public void ConstructAsRemoveFriend(UserData user, string ThisPlauerUID, string RemotePlayerYouAreRemovvingUID, List<PartyType> partytypestoremvefrom)
		{
			MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.RemoveFriend);
			MessageHeading = "FrndRmove#";

			// Appends each party type's integer value followed by "!". For example, values 0 and 2
			// give "FrndRmove#0!2!", and an empty list leaves "FrndRmove#".
			for (int i = 0; i < partytypestoremvefrom.Count; i++) 
			{
				MessageHeading += ((int)partytypestoremvefrom [i]).ToString () + "!";
			}


			MessagePayLoad = user.socialpaircontainer.PrimaryDisplayName;

			// A null or empty display name is replaced with a fixed fallback so the payload is
			// never empty.
			if (MessagePayLoad == null || MessagePayLoad.Length == 0) 
			{
				MessagePayLoad = "ANOTHER PLAYER";
			}

			SendToThisUser = RemotePlayerYouAreRemovvingUID;
			UsersSelvanexUID = ThisPlauerUID;


		}

		/// <summary>
		/// Returns false and leaves every field unset when the user has no Selvanex pair.
		/// </summary>
		public bool ConstructAsSendGiftPack(UserData user, string RecipientsPixUID, string PayLoad, string _MessageType)
		{
			bool hasPixID = false;

			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.SendGiftPack);
				UsersSelvanexUID = socialpair.UID;
				SendToThisUser = RecipientsPixUID;
				// The caller's _MessageType becomes the heading, while MessageType itself is
				// always set to SendGiftPack.
				MessageHeading = _MessageType;
				MessagePayLoad = PayLoad;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Only fills fields when the user has a Selvanex pair; MessageType is left unset.
		/// </summary>
		public void ConstructAsGiftPackRccieved(LocalRecievedPixMessage othermessage, UserData user, string StuffGot)
		{
			bool hasPixID = false;

			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UsersSelvanexUID = socialpair.UID;
				SendToThisUser = othermessage.SenderUID;
				MessageHeading = "GP_OK";
				// Display name and UID are joined with no separator. For example, name "N", UID
				// "U" and StuffGot "5" give "GIFT DELIVERY Made To NU, 5".
				MessagePayLoad = "GIFT DELIVERY Made To " + user.socialpaircontainer.PrimaryDisplayName + socialpair.UID + ", " + StuffGot;
			}
		}

		/// <summary>
		/// Built like the gift-received reply: it goes back to the original sender, uses the
		/// heading "GP_Error" and a fixed "CSERROR" suffix, and leaves MessageType unset.
		/// </summary>
		public void ConstructAsGiftPackError(LocalRecievedPixMessage othermessage,  UserData user)
		{
			bool hasPixID = false;

			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UsersSelvanexUID = socialpair.UID;
				SendToThisUser = othermessage.SenderUID;
				MessageHeading = "GP_Error";
				MessagePayLoad = "GIFT DELIVERY FAILED TO " + user.socialpaircontainer.PrimaryDisplayName + socialpair.UID + ", CSERROR";
			}
		}



		/// <summary>
		/// Both sender and recipient are the user's own UID, so the name-change message is sent to
		/// itself.
		/// </summary>
		public void DEBUGConstructNameChangeToSelf(UserData user)
		{
			bool hasPixID = false;

			//USER WITH THIS ID AND NAME
			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UsersSelvanexUID = socialpair.UID;
				SendToThisUser = socialpair.UID;

				MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.NameChangedOnClient);
				MessageHeading = "NmChnge";
				MessagePayLoad = user.socialpaircontainer.PrimaryDisplayName;
			}
		}
			
		/// <summary>
		/// Uses the same two-step lookup as the friend request; RequestWasConstructed is true only
		/// when both pairs exist.
		/// </summary>
		public void ConstructNameChange(UserData user, ConnectedPlayer connectedplayer, out bool RequestWasConstructed)
		{
			bool hasPixID = false;
			RequestWasConstructed = false;

			//USER WITH THIS ID AND NAME
			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UsersSelvanexUID = socialpair.UID;

				//REMOTE USER, REQUEST IS BEING SENT TO THIS USER
				socialpair = connectedplayer.socialdata.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

				if (hasPixID == true) 
				{
					SendToThisUser = socialpair.UID;
					RequestWasConstructed = true;
					MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.NameChangedOnClient);
					MessageHeading = "NmChnge";
					MessagePayLoad = user.socialpaircontainer.PrimaryDisplayName;
				}
			}
		}

		/// <summary>
		/// Fills sender, type, heading and display name; SendToThisUser keeps whatever value it
		/// already had.
		/// </summary>
		public void ConstructClanRequest(UserData user, string ClanID, out bool ConstructSuccessful)
		{
			ConstructSuccessful = false;
			bool hasPixID = false;
			//USER WITH THIS ID AND NAME
			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UsersSelvanexUID = socialpair.UID;
				MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.ClanRequest);
				MessageHeading = "ClRqst";
				MessagePayLoad = user.socialpaircontainer.PrimaryDisplayName;
				ConstructSuccessful = true;
			}
		}

		public void ConstructAsInviteFriendToClan(UserData user, PartyType partyType, string clanId, string clanName, string selvanexId, out bool constructed)
		{
			constructed = false;

			bool hasPixID = false;

			SocialPair socialpair = user.socialpaircontainer.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UsersSelvanexUID = socialpair.UID;
				SendToThisUser = selvanexId;
				MessageType = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString (GenericPixBoxBaseMessageType.ClanInvite);
				MessageHeading = "ClnInvt";

				// The payload joins with "#" the party type's enum name, the clan ID and the clan
				// name, for example "<type>#c1#Reds".
				MessagePayLoad = partyType.ToString () + "#" + clanId + "#" + clanName;

				constructed = true;
			}
		}

		public void ConstructClanLeave()
		{

		}

		public void ConstructKickPlayerFromClan()
		{

		}


	}
}
