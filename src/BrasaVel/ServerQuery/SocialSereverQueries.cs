/*
 * Defines shared status for server requests: a static list of ServerResultsEntry records, plus a
 * NeedDisplayFeedback flag. An entry exists to prompt a feedback message to the user, not to
 * confirm success. Each entry takes its request type and communication error from the constructor.
 * The two AddClanInfoRetrieved overloads then attach party details, one with a member count and
 * one with lists of member UIDs and roles.
 */
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Server;
using BrasaVel.ServerQuery.SubAccountDelete;
using BrasaVel.ServerQuery.userNames;
using BrasaVel.ServerQuery.SubAccounts;
using BrasaVel.ServerQuery.SubAccount_GetExisiting;
using BrasaVel.ServerQuery.PixBoxStuff;
using SEngine;
using BrasaVel.PixBox.Messages;
using Spring.DataBinding.Data;
using BrasaVel.ServerQuery.Requests;
using Spring.Comms.Core.GameEvents;
using BrasaVel.ServerQuery.Requests.Events;

namespace BrasaVel.ServerQuery
{
    //This holds current server request statuses.
    public class ServerRequestPublicStatue
    {
        
        /// <summary>
        /// Static and shared by every handler; SetDisplayName appends one entry per completed name
        /// update, success or failure.
        /// </summary>
        public static List<ServerResultsEntry> serversresults = new List<ServerResultsEntry>();
        public static bool NeedDisplayFeedback = true;
    }

    public class ServerResultsEntry
    {

        //This entrie is not used to say the request succeded, but to provoke a feedback message to the 
        //user.

        public CurrentServerRequestType serverrequesttype;
        public string USefullString;
        public ServerCommunicationErrorType error;

        public PartyType partyType;
        public string ClanID;
        public string ClanName;
        public int MemberCount;

        public List<string> partyMemberUIDs;
        public List<int> partyMemberRoles;

        public ServerResultsEntry(CurrentServerRequestType _serverrequesttype, ServerCommunicationErrorType _error)
        {                                   
            serverrequesttype = _serverrequesttype;
            error = _error;
        }

        /// <summary>
        /// Leaves partyMemberUIDs and partyMemberRoles untouched.
        /// </summary>
        public void AddClanInfoRetrieved(PartyType type, string clanId, string clanName, int clanMemberCount)
        {
            partyType = type;
            ClanID = clanId;
            ClanName = clanName;
            MemberCount = clanMemberCount;
        }

        /// <summary>
        /// Stores the given list references as they are and leaves MemberCount untouched.
        /// </summary>
        public void AddClanInfoRetrieved(PartyType type, string clanId, string clanName, List<string> memberUIDs, List<int> memberRoles)
        {
            partyType = type;
            ClanID = clanId;
            ClanName = clanName;
            partyMemberUIDs = memberUIDs;
            partyMemberRoles = memberRoles;
        }
    }
}
