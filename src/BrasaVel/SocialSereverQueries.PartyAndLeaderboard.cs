using System.Collections.Generic;
using Spring.Comms;
using Spring.DataBinding.Data;
using BrasaVel.Server;
using BrasaVel.ServerQuery.Leaderboard;
using BrasaVel.ServerQuery.Party;

namespace BrasaVel
{
    /// <summary>
    /// The callbacks the queries above take, and the replies they are pointed at.
    /// </summary>
    internal partial class SocialSereverQueries
    {
        public delegate void DEL_DoDeleteRequestCallBack(ServerRequestErrorType error);
        public delegate void Del_GotFriendName(string SelvanexUID, string Name, ServerRequestErrorType error);
        public delegate void Del_GotFriendFromFriendCode(string FriendCode, string DisplayName, string SelvanexUID, ServerCommunicationErrorType errorcode);

//PARTY STUFF ___________________________________________________________________________
        /// <summary>
        /// Asks for the player's party of this type; the member ids that come back refresh the
        /// local list through ServerResponseToGetParty. The reply carries no names, so each new
        /// member gets an empty one and its name is fetched when it is connected.
        /// </summary>
        internal static void ServerCall_GetParty(PartyType _partyType, string pixid, string clanid)
        {
            GetParty requestdata = new GetParty();
            requestdata.t = (int)_partyType;
            requestdata.p = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, pixid);
            BrasaVel.ServerQuery.DoGetPartyRequest dothisrequest = new BrasaVel.ServerQuery.DoGetPartyRequest(requestdata, ServerRespondedToGetParty);
        }

        static void ServerRespondedToGetParty(ServerRespondedToGetPartyRequest resp)
        {
            ServerRequestResponse response = new ServerRequestResponse();
            response.error = resp.Error;
            response.partyType = (int)resp.Type;
            response.pixIds = new List<string>();
            response.friendDisplayNames = new List<string>();
            if (resp.MemberPixIDs != null)
            {
                for (int i = 0; i < resp.MemberPixIDs.Count; i++)
                {
                    response.pixIds.Add(Spring.Comms.SocialTypes.StripPrepend(resp.MemberPixIDs[i]));
                    response.friendDisplayNames.Add("");
                }
            }
            ServerResponseToGetParty(response);
        }
//END PARTY STUFF _____________________________________________________________________

//------------------------------------------------Leaderboard Functionality -----------------------------------------------------
        public void ServerRespondedToAddOrUpdateLeaderboard(AddOrUpdateLeaderboardRequestResponse resp)
        {
            System.Console.WriteLine("Add or Update Leaderboard Response: " + resp.error.ToString());
        }

        public void ServerRespondedToGetLeaderboard(GetLeaderboardRequestResponse resp)
        {
            System.Console.WriteLine("Get Leaderboard Response: " + resp.error.ToString());
        }
//------------------------------------------------End Leaderboard Functionality -----------------------------------------------------
    }
}
