using System.Collections.Generic;
using System.Linq;
using BrasaVel.Server;
using Spring.Comms;
using BrasaVel.PixBox.Messages;

namespace BrasaVel.ServerQuery.userNames
{
    //Controllers sending off the name to the server, capturing the response
    //and putting it into the system so we can move on
    static class SetDisplayName
    {
        static internal ServerResponseToSetDisplayName SetNameResponse;
        /// <summary>
        /// A new response object replaces the old one, so only the most recent request is tracked.
        /// </summary>
        public static void DoDisplayNameRequest(PlayerDisplayName playerdisplayname)
        {
            SetNameResponse = new ServerResponseToSetDisplayName();
            SetNameResponse.IsWaitingForServer = true;
            SocialSereverQueries.ServerCall_UpdateName(playerdisplayname.PlayerPIXUID, playerdisplayname.DisplayName);
        }

        /// <summary>
        /// This is only called once we know the data file exists.
        /// This returns false if we are still waiting for a response from the server.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool UpdateSetDisplayName(UserData user)
        {
            // Throws if DoDisplayNameRequest has never run, because SetNameResponse would still be
            // null.
            if (SetNameResponse.IsWaitingForServer)
            {
                return false;
            }
            else
            {
                if (SetNameResponse.error == ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    //...mark as display name uploaded...
                    user.socialpaircontainer.DisplayNameHasBeenUploadedToServer = true;
                    // Upload state is kept on save, so it survives a restart.
                    user.ThisUserWantsToSave = true;


                    if (SocialManagerMain.UsingPixBox)
                    {
                        //Send messages to all online friends telling them your name has changed

                        if (DebugFlags.SendMessageToSelfOnNameChange)
                        {
                            SendableMessageFromClient messagetosend = new SendableMessageFromClient();
                            messagetosend.DEBUGConstructNameChangeToSelf(user);

                            user.pendingsandablemessages.AddSendableMessage(messagetosend);
                        }

                        // Only connected players who have a SELVANEX pair and share at least one
                        // party with the user get the name-change message.
                        for (int i = 0; i < user.connectedPlayers.connectedplayers.Count; i++)
                        {
                            SendableMessageFromClient messagetosend = new SendableMessageFromClient();
                            bool constructed = false;

                            //We should check if you share a party here:

                            bool hasfoundsocialpairguy = false;
                            SocialPair pl = user.connectedPlayers.connectedplayers[i].socialdata.GetThisSocialPair(SocialType.SELVANEX,out hasfoundsocialpairguy);

                            if (hasfoundsocialpairguy)
                            {
                                List<PartyType> parties = new List<PartyType>();
                                user.Partylists.GetPartiesContainingThisUser(pl.UID, out parties);

                                if (parties.Count > 0)
                                {
                                    // A message is queued only when ConstructNameChange reports
                                    // that it was built.
                                    messagetosend.ConstructNameChange(user, user.connectedPlayers.connectedplayers[i], out constructed);

                                    if (constructed)
                                    {
                                        user.pendingsandablemessages.AddSendableMessage(messagetosend);
                                    }
                                }
                            }
                        }

                   

                    }


                    // On success a single feedback entry is added, however many messages were
                    // queued.
                    ServerResultsEntry res = new ServerResultsEntry(CurrentServerRequestType.SettingDisplayName, ServerCommunicationErrorType.SUCCESS);
                    ServerRequestPublicStatue.serversresults.Add(res);
                }
                else
                {
                    
                    ServerResultsEntry res = new ServerResultsEntry(CurrentServerRequestType.SettingDisplayName, ServerCommunicationErrorType.UnknownError);
                    ServerRequestPublicStatue.serversresults.Add(res);

                    // Clearing the flag leaves the name marked as not uploaded, so it can be sent
                    // again.
                    user.socialpaircontainer.DisplayNameHasBeenUploadedToServer=false;
                }

                return true;
            }
        }
    }
}
