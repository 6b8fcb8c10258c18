/*
 * Polls the server for the user's PixBox inbox. UpdatePixBoxManager, called repeatedly, fetches
 * once right after connecting and then at most every 20 seconds. It does so only while connected,
 * while the user has a Pix ID and while no other server request is running. GetMesage sets the
 * next allowed poll time, and CheckForMessages passes the user's Selvanex UID and consumed message
 * UIDs to ServerQueryManager. SendMessage only queues the message on the user.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using Spring.Comms;
using SyviBex;
using BrasaVel.PixBox.Messages;
using BrasaVel.ServerQuery;
using BrasaVel.Server;

namespace BrasaVel.PixBox
{
	public class PixBoxManager
	{
		DateTime TimeLastRequested;
		DateTime TimeLastServerStatusRequested;
		bool HasConnected = false;
		
		internal static int MinutesBetweenPollingInbox = 5;
		internal static bool PlayerJustChangedName = false;

		public PixBoxManager ()
		{
			// Overwrites the shared static default of 5 with 2, for every instance.
			MinutesBetweenPollingInbox = 2;
		}

		public void SendMessage(SendableMessageFromClient sendablemessage, UserData user)
		{
			user.pendingsandablemessages.AddSendableMessage (sendablemessage);
		}

		public void UpdatePixBoxManager(UserData user)
		{
			if (SpringCommManager.Singleton.ConnectedToServer == true) 
			{
				if (user.HasPixID ()) 
				{
					// The first pass after connecting fetches at once; later passes wait until
					// TimeLastServerStatusRequested has passed.
					if (HasConnected == false && ServerQueryManager.IsRunningServerRequest == false) 
					{
						HasConnected = true;
						GetMesage (user);
					}
					else
					{
						if (ServerQueryManager.IsRunningServerRequest == false && DateTime.UtcNow > TimeLastServerStatusRequested)
						{
							GetMesage (user);
						}

					}
				}
			}
		}

		void GetMesage(UserData user)
		{
			TimeLastRequested = DateTime.UtcNow;

			TimeLastServerStatusRequested = DateTime.UtcNow;


			// The next poll is allowed 20 seconds after this request.
			TimeLastServerStatusRequested = TimeLastServerStatusRequested.AddSeconds (20);

			CheckForMessages (user);
		}

		void CheckForMessages(UserData user)
		{
			string UserPixID = "";
			bool hasPixID;

			SocialPair socialPair = user.GetThisSocialPair (SocialType.Selvanex, out hasPixID);

			if (hasPixID == true) 
			{
				UserPixID = socialPair.UID;
			} 
			else
			{
				// Resets HasConnected so that a later update repeats the first-fetch path, then
				// throws.
				HasConnected = false;

				throw new Exception("HAS NO VALID PIX ID!");
			}


			if (UserPixID == null || UserPixID == "")
			{
				throw new Exception ("THIS SHOULD NOT BE NULL");
			}


			ServerQueryManager.TryToGetPixBoxMssages (UserPixID, user.pixmessages.ConsumedMessages_UID);

		}


	}

	internal class ReturnedMessageHolder
	{
		public static bool UpdateReturnedMessageHolder()
		{
			return false;
		}
	}
}
