/*
 * Queues party operations for a user, sends them to a server, and applies the server's replies to
 * the user's local party data. Each of the eight operations follows the same path. An
 * Add...ToQueue method stores a request unless a matching one is already waiting, and a caller
 * checks HasPending... before taking the oldest request with GetPending.... It then passes the
 * request's fields to the matching send method, which builds a payload and a Do... object whose
 * callback appends the reply to a response list. A later call to the matching Update... method
 * drains that list, applies any local changes, posts result entries to
 * ServerRequestPublicStatue.serversresults and reports whether anything was handled.
 */
using Spring.Comms;
using Spring.DataBinding.Data;
using BrasaVel.Friends;
using BrasaVel.Server;
using BrasaVel.User;
using System;
using System.Collections.Generic;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Each operation keeps two lists: a request queue filled by callers, and a response list
    /// filled by server callbacks. Sending and applying replies therefore happen in separate calls,
    /// and a reply stays in its response list until the matching Update... method runs.
    /// </summary>
    internal class PartyManager
    {
        /// <summary>
        /// Request queues are first-in, first-out: Add... methods append at the end and
        /// GetPending... methods remove index 0.
        /// </summary>
        private List<CreatePartyRequest> createPartyRequestQueue = null;
        private List<FindPartyByIdRequest> findPartyRequestQueue = null;
        private List<JoinPartyRequest> joinPartyRequestQueue = null;
        /// <summary>
        /// Unlike the other queues, this one stores only the party type, because a get request
        /// needs nothing else.
        /// </summary>
        private List<PartyType> getPartyRequestQueue = null;
        private List<ExitPartyRequest> exitPartyRequestQueue = null;
        private List<KickUserRequest> kickUserRequestQueue = null;
        private List<UpdateUserRoleRequest> updateUserRoleRequestQueue = null;
        private List<ChangePartyNameRequest> changePartyNameRequestQueue = null;

        public PartyManager()
        {
            createPartyRequestQueue = new List<CreatePartyRequest>();
            findPartyRequestQueue = new List<FindPartyByIdRequest>();
            joinPartyRequestQueue = new List<JoinPartyRequest>();
            getPartyRequestQueue = new List<PartyType>();
            exitPartyRequestQueue = new List<ExitPartyRequest>();
            kickUserRequestQueue = new List<KickUserRequest>();
            updateUserRoleRequestQueue = new List<UpdateUserRoleRequest>();
            changePartyNameRequestQueue = new List<ChangePartyNameRequest>();

            // The response lists are declared beside their callbacks further down, but they are
            // created here. Their field declarations start as null, so every callback and
            // Update... method relies on this constructor having run.
            createPartyResponses = new List<ServerRespondedToCreatePartyRequest>();
            findPartyByIdResponses = new List<ServerRespondedToSearchPartyByIDRequest>();
            joinPartyResponses = new List<ServerRespondedToJoinPartyRequest>();
            getPartyResponses = new List<ServerRespondedToGetPartyRequest>();
            exitPartyResponses = new List<ServerRespondedToExitPartyRequest>();
            kickUserFromPartyResponses = new List<ServerRespondedToKickUserFromPartyRequest>();
            updateUserRoleResponses = new List<ServerRespondedToUpdateUserRoleRequest>();
            changePartyNameResponses = new List<ServerRespondedToChangePartyNameRequest>();
        }

        /// <summary>
        /// Builds the create payload from the user's Gamecenter identity and hands it to
        /// DoCreateParty. The reply comes back only through ServerRespondedToCreateParty, since the
        /// created object is not stored.
        /// </summary>
        public void CreateParty(UserData user, PartyType type, string partyName)
        {
            bool theDefaultPair = false;
            // Only the returned pair's UID is used; the out flag is not read here.
            SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out theDefaultPair);
            CreateParty data = new CreateParty();
            data.n = partyName;
            // Outgoing player ids are passed through PrependReturn with the Gamecenter type.
            // Incoming ids are passed through StripPrepend before they are compared with a local
            // UID.
            data.p = SocialTypes.PrependReturn(SocialType.Gamecenter, thissp.UID);
            data.t = (int)type;

            // The local variable is never read again; building the object with the callback is the
            // whole step.
            DoCreateParty create = new DoCreateParty(data, ServerRespondedToCreateParty);
        }

        /// <summary>
        /// Refuses the request when one of the same party type is already queued, whatever its
        /// name. For example, with a queued create for type A named "x", a create for A named "y"
        /// returns false, while a create for type B is added. Returns true only when the request
        /// was queued.
        /// </summary>
        public bool AddCreatePartyRequestToQueue(PartyType type, string partyName)
        {
            bool can = true;
            for (int i = 0; i < createPartyRequestQueue.Count; i++)
            {
                if (createPartyRequestQueue[i].partyTypeToCreate == type)
                {

                    can = false;
                    break;
                }
            }

            if (can)
            {
                CreatePartyRequest item = new CreatePartyRequest(type, partyName);
                createPartyRequestQueue.Add(item);
            }

            return can;
        }

        /// <summary>
        /// Filled by the server callback and emptied in one batch by UpdateCreateParty.
        /// </summary>
        List<ServerRespondedToCreatePartyRequest> createPartyResponses = null;
        private void ServerRespondedToCreateParty(ServerRespondedToCreatePartyRequest resp)
        {
            createPartyResponses.Add(resp);
        }

        /// <summary>
        /// Returns false and does nothing when no replies are waiting. Otherwise it handles every
        /// waiting reply in order, clears the list and returns true, whether the replies succeeded
        /// or failed.
        /// </summary>
        public bool UpdateCreateParty(UserData user)
        {
            if (createPartyResponses.Count > 0)
            {
                for (int i = 0; i < createPartyResponses.Count; i++)
                {
                    if (createPartyResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        bool def = false;
                        SocialPair sp = user.GetThisSocialPair(SocialType.Gamecenter, out def);
                        // Registers the user's own social pairs as a connected player before the
                        // user is added to the party, since AddUserToParty is given
                        // user.connectedPlayers.
                        user.connectedPlayers.AddNewPlayerConnection(user.socialpaircontainer.GetAllAvaialbleSocialPairs(), ref user.ThisUserWantsToSave, user, false);
                        user.Partylists.SetClanDescription(createPartyResponses[i].ClanName, createPartyResponses[i].ClanID, createPartyResponses[i].Type);
                        // The creator is added under their own UID with the CO_HEAD role, and the
                        // final true marks this entry as the current user.
                        user.Partylists.AddUserToParty(sp.UID, user.connectedPlayers, createPartyResponses[i].Type, PartyUserRole.CO_HEAD, true);

                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.CreateParty, ServerCommunicationErrorType.SUCCESS);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                    else
                    {
                        // Any reply whose Error is not NoError_EverythingIsGreat produces a
                        // generic UnknownError entry; the specific server error is not passed on.
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.CreateParty, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                // Clearing after the loop means every reply in the batch is handled once. A reply
                // that arrives later waits for the next call.
                createPartyResponses.Clear();

                return true;
            }

            return false;
        }

        public bool HasPendingCreatePartyRequests()
        {
            return createPartyRequestQueue.Count > 0;
        }

        /// <summary>
        /// Takes the oldest queued request and removes it. An empty queue makes the List indexer
        /// throw ArgumentOutOfRangeException, so callers check HasPendingCreatePartyRequests first.
        /// </summary>
        public CreatePartyRequest GetPendingCreatePartyRequest()
        {
            CreatePartyRequest req = createPartyRequestQueue[0];
            createPartyRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// Always returns true. The outcome arrives later through ServerRespondedToFindPartyById
        /// and is applied by UpdateFindPartyById.
        /// </summary>
        public bool FindPartyById(UserData user, PartyType type, string partyId)
        {


            bool theDefaultPair = false;
            SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out theDefaultPair);
            Spring.DataBinding.Data.FindPartyById data = new Spring.DataBinding.Data.FindPartyById();
            data.t = (int)type;
            // The party id is sent as given, while the searching user's id gets the Gamecenter
            // prefix.
            data.p = partyId;
            data.u = SocialTypes.PrependReturn(SocialType.Gamecenter, thissp.UID);

            DoFindPartyById findparty = new DoFindPartyById(data, ServerRespondedToFindPartyById);

            return true;
        }

        /// <summary>
        /// Deduplicates on party type alone, as with creation: a second search of the same type is
        /// refused even when it uses a different id.
        /// </summary>
        public bool AddFindPartyByIdToQueue(PartyType type, string partyId)
        {
            bool can = true;
            for (int i = 0; i < findPartyRequestQueue.Count; i++)
            {
                if (findPartyRequestQueue[i].partyTypeToFind == type)
                {

                    can = false;
                    break;
                }
            }

            if (can)
            {
                FindPartyByIdRequest item = new FindPartyByIdRequest(type, partyId);
                findPartyRequestQueue.Add(item);
            }

            return can;
        }

        List<ServerRespondedToSearchPartyByIDRequest> findPartyByIdResponses = null;
        private void ServerRespondedToFindPartyById(ServerRespondedToSearchPartyByIDRequest resp)
        {
            findPartyByIdResponses.Add(resp);
        }

        /// <summary>
        /// Search replies never change local party data. Each one only becomes a result entry, and
        /// a successful entry carries the found clan's type, id, name and member count.
        /// </summary>
        public bool UpdateFindPartyById(UserData user)
        {
            if (findPartyByIdResponses.Count > 0)
            {
                for (int i = 0; i < findPartyByIdResponses.Count; i++)
                {
                    if (findPartyByIdResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        if (findPartyByIdResponses[i].IsUserInThisClan)
                        {
                            // A successful search reply must not describe a clan the player
                            // already belongs to. Such a reply is recorded as an error result
                            // and the rest of the batch is processed as usual.
                            ServerResultsEntry inClanEntry = new ServerResultsEntry(CurrentServerRequestType.FindPartyById, ServerCommunicationErrorType.UnknownError);
                            ServerRequestPublicStatue.serversresults.Add(inClanEntry);
                            continue;
                        }

                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.FindPartyById, ServerCommunicationErrorType.SUCCESS);
                        // The clan details ride on the result entry, so whatever reads
                        // serversresults gets the search outcome from there.
                        entry.AddClanInfoRetrieved(findPartyByIdResponses[i].partyType, findPartyByIdResponses[i].ClanID, findPartyByIdResponses[i].ClanName, findPartyByIdResponses[i].MemberCount);
                        ServerRequestPublicStatue.serversresults.Add(entry);


                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.FindPartyById, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                findPartyByIdResponses.Clear();

                return true;
            }
            return false;
        }

        public bool HasPendingFindPartyRequests()
        {
            return findPartyRequestQueue.Count > 0;
        }

        public FindPartyByIdRequest GetPendingFindPartyRequest()
        {
            FindPartyByIdRequest req = findPartyRequestQueue[0];
            findPartyRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// Sends a join request for the given party id and type under the user's prefixed
        /// Gamecenter UID, and always returns true. The outcome is applied later by
        /// UpdateJoinParty.
        /// </summary>
        public bool JoinParty(UserData user, PartyType type, string partyId)
        {
            bool theDefaultPair = false;
            SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out theDefaultPair);
            JoinParty data = new JoinParty();
            data.t = (int)type;
            // The party id goes into field c here, whereas the find payload uses field p for it.
            data.c = partyId;
            data.p = SocialTypes.PrependReturn(SocialType.Gamecenter, thissp.UID);

            DoJoinParty create = new DoJoinParty(data, ServerRespondedToJoinParty);
            return true;
        }

        public bool AddJoinPartyToQueue(PartyType type, string partyId)
        {
            bool can = true;
            for (int i = 0; i < joinPartyRequestQueue.Count; i++)
            {
                if (joinPartyRequestQueue[i].partyTypeToJoin == type)
                {

                    can = false;
                    break;
                }
            }

            if (can)
            {
                JoinPartyRequest item = new JoinPartyRequest(type, partyId);
                joinPartyRequestQueue.Add(item);
            }

            return can;
        }

        List<ServerRespondedToJoinPartyRequest> joinPartyResponses = null;
        private void ServerRespondedToJoinParty(ServerRespondedToJoinPartyRequest resp)
        {
            joinPartyResponses.Add(resp);
        }

        /// <summary>
        /// Rebuilds the joined party locally from the member list in each successful reply. It
        /// throws instead of posting a result when a reply has no error but reports no success, or
        /// when a party of that type already exists locally. A throw leaves the response list
        /// uncleared, so the same replies are met again on the next call.
        /// </summary>
        public bool UpdateJoinParty(UserData user)
        {
            if (joinPartyResponses.Count > 0)
            {
                for (int i = 0; i < joinPartyResponses.Count; i++)
                {
                    if (joinPartyResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {

                        if (!joinPartyResponses[i].Success)
                        {
                            throw new Exception("Failed leh why you let it pass");
                        }

                        //get the clan data first
                        bool give = false;
                        // The out flag reports whether a party of this type is already held
                        // locally; the returned list itself is not used.
                        PartyList pl = user.Partylists.GetThisParty(joinPartyResponses[i].Type, out give);

                        if (give)
                        {
                            throw new Exception("List already exists! Handle this??");
                        }


                        // ClanMemberRoles is read at the same index as ClanMemberPixIds, so the
                        // reply must carry at least as many roles as ids, or the indexer throws.
                        for (int u = 0; u < joinPartyResponses[i].ClanMemberPixIds.Count; u++)
                        {
                            SocialPairListHolder holder = new SocialPairListHolder();
                            // Member ids arrive prefixed and are stripped so they match local
                            // UIDs.
                            string piddy = SocialTypes.StripPrepend(joinPartyResponses[i].ClanMemberPixIds[u]);
                            // A one-member holder is built for each id so that
                            // AddNewPlayerConnection can register that member as a connected
                            // player before they are added to the party.
                            holder.AddSocialType(SocialType.Gamecenter, "", piddy, "", true, user.Partylists, true);

                            user.connectedPlayers.AddNewPlayerConnection(holder.GetAllAvaialbleSocialPairs(), ref user.ThisUserWantsToSave, user, false);

                            // The integer role is narrowed: only the values of HEAD and CO_HEAD
                            // map to those roles, and any other value, including unknown ones,
                            // becomes RANK_SPARRR. For example, roles [HEAD, CO_HEAD, any other
                            // value] give HEAD, CO_HEAD and RANK_SPARRR.
                            PartyUserRole role = PartyUserRole.RANK_SPARRR;
                            switch (joinPartyResponses[i].ClanMemberRoles[u])
                            {
                                case (int)PartyUserRole.HEAD:
                                    role = PartyUserRole.HEAD;
                                    break;
                                case (int)PartyUserRole.CO_HEAD:
                                    role = PartyUserRole.CO_HEAD;
                                    break;
                                default:
                                    break;
                            }

                            bool def = false;
                            bool isu = false;
                            SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out def);
                            // The member whose stripped id equals the user's own UID is flagged as
                            // the current user when added.
                            if (thissp.UID == piddy)
                            {
                                isu = true;
                            }

                            user.Partylists.AddUserToParty(piddy, user.connectedPlayers, joinPartyResponses[i].Type, role, isu);
                            // The description is set once for each member inside the loop with the
                            // same values, so a reply with no members leaves no description set.
                            user.Partylists.SetClanDescription(joinPartyResponses[i].ClanName, joinPartyResponses[i].ClanID, joinPartyResponses[i].Type);
                        }

                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.JoinParty, ServerCommunicationErrorType.SUCCESS);
                        // The success entry passes on the raw member id and role lists, not the
                        // narrowed roles.
                        entry.AddClanInfoRetrieved(joinPartyResponses[i].Type, joinPartyResponses[i].ClanID, joinPartyResponses[i].ClanName, joinPartyResponses[i].ClanMemberPixIds, joinPartyResponses[i].ClanMemberRoles);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.JoinParty, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                joinPartyResponses.Clear();

                return true;
            }

            return false;
        }

        public bool HasPendingJoinPartyRequests()
        {
            return joinPartyRequestQueue.Count > 0;
        }

        public JoinPartyRequest GetPendingJoinPartyRequest()
        {
            JoinPartyRequest req = joinPartyRequestQueue[0];
            joinPartyRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// Asks the server for the user's party of the given type and always returns true.
        /// UpdateGetParty applies the reply.
        /// </summary>
        public bool GetParty(UserData user, PartyType type)
        {
            bool theDefaultPair = false;
            SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out theDefaultPair);
            Spring.DataBinding.Data.GetParty data = new Spring.DataBinding.Data.GetParty();
            data.p = SocialTypes.PrependReturn(SocialType.Gamecenter, thissp.UID);
            data.t = (int)type;

            DoGetPartyRequest getPartRequest = new DoGetPartyRequest(data, ServerRespondedToGetParty);

            return true;
        }

        /// <summary>
        /// Refuses a second queued fetch for a party type that is already waiting.
        /// </summary>
        public bool AddGetPartyToQueue(PartyType type)
        {
            bool can = true;
            for (int i = 0; i < getPartyRequestQueue.Count; i++)
            {
                if (getPartyRequestQueue[i] == type)
                {
                    can = false;
                    break;
                }
            }

            if (can)
            {
                getPartyRequestQueue.Add(type);
            }

            return can;
        }

        List<ServerRespondedToGetPartyRequest> getPartyResponses = null;
        private void ServerRespondedToGetParty(ServerRespondedToGetPartyRequest resp)
        {
            getPartyResponses.Add(resp);
        }

        /// <summary>
        /// Resynchronises one local party per successful reply. When the party is found, any local
        /// copy is dropped and rebuilt from the reply. When it is not found, any local copy is
        /// removed. Both outcomes count as SUCCESS.
        /// </summary>
        public bool UpdateGetParty(UserData user)
        {
            if (getPartyResponses.Count > 0)
            {
                for (int i = 0; i < getPartyResponses.Count; i++)
                {
                    if (getPartyResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        // The success entry is built before the found check and posted for both
                        // found and not-found replies.
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.GetParty, ServerCommunicationErrorType.SUCCESS);
                        if (getPartyResponses[i].Found)
                        {
                            //get the clan data first
                            bool give = false;
                            PartyList pl = user.Partylists.GetThisParty(getPartyResponses[i].Type, out give); 

                            // Removing the old party first means the rebuilt member list holds
                            // only members from this reply, without stale entries left over from
                            // earlier data.
                            if (give)
                            {
                                user.Partylists.RemoveParty(getPartyResponses[i].Type);
                            }

                            // Unlike the join path, the description is set once before the members
                            // are added, so it is present even when the member list is empty.
                            user.Partylists.SetClanDescription(getPartyResponses[i].ClanName, getPartyResponses[i].ClanID, getPartyResponses[i].Type);

                            // MemberRoles is indexed alongside MemberPixIDs and must be at least
                            // as long. Roles are narrowed to HEAD, CO_HEAD or RANK_SPARRR as in
                            // UpdateJoinParty.
                            for (int u = 0; u < getPartyResponses[i].MemberPixIDs.Count; u++)
                            {
                                SocialPairListHolder holder = new SocialPairListHolder();
                                string piddy = SocialTypes.StripPrepend(getPartyResponses[i].MemberPixIDs[u]);
                                holder.AddSocialType(SocialType.Gamecenter, "", piddy, "", true, user.Partylists, true);

                                user.connectedPlayers.AddNewPlayerConnection(holder.GetAllAvaialbleSocialPairs(), ref user.ThisUserWantsToSave, user, false);

                                PartyUserRole role = PartyUserRole.RANK_SPARRR;
                                switch (getPartyResponses[i].MemberRoles[u])
                                {
                                    case (int)PartyUserRole.HEAD:
                                        role = PartyUserRole.HEAD;
                                        break;
                                    case (int)PartyUserRole.CO_HEAD:
                                        role = PartyUserRole.CO_HEAD;
                                        break;
                                    default:
                                        break;
                                }


                                bool def = false;
                                bool isu = false;
                                SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out def);
                                if (thissp.UID == piddy)
                                {
                                    isu = true;
                                }

                                user.Partylists.AddUserToParty(piddy, user.connectedPlayers, getPartyResponses[i].Type, role, isu);
                            }
                        }
                        else
                        {
                            //otherwise, if 404 then remove the list if ur alr in it
                            bool give = false;
                            PartyList pl = user.Partylists.GetThisParty(getPartyResponses[i].Type, out give);

                            if (give)
                            {
                                user.Partylists.RemoveParty(getPartyResponses[i].Type);
                            }
                        }
                        // Result entries are posted only while NeedDisplayFeedback is true, so a
                        // caller can fetch party data silently.
                        if(ServerRequestPublicStatue.NeedDisplayFeedback)
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.GetParty, ServerCommunicationErrorType.UnknownError);
                        if (ServerRequestPublicStatue.NeedDisplayFeedback)
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                getPartyResponses.Clear();
                // The flag is set back to true after every processed batch, so turning feedback
                // off lasts for one batch of get replies only.
                ServerRequestPublicStatue.NeedDisplayFeedback = true;
                return true;
            }
            return false;
        }

        public bool HasPendingGetPartyRequests()
        {
            return getPartyRequestQueue.Count > 0;
        }

        /// <summary>
        /// Returns and removes the oldest queued party type. The queue must not be empty.
        /// </summary>
        public PartyType GetPendingGetPartyRequest()
        {
            PartyType req = getPartyRequestQueue[0];
            getPartyRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// Sends a leave request for the party id and type, identified by the user's prefixed
        /// Gamecenter UID, and always returns true.
        /// </summary>
        public bool ExitParty(UserData user, PartyType type, string partyId)
        {
            bool theDefaultPair = false;
            SocialPair thissp = user.GetThisSocialPair(SocialType.Gamecenter, out theDefaultPair);

            ExitParty data = new ExitParty();

            data.t = (int)type;
            data.c = partyId;
            data.p = SocialTypes.PrependReturn(SocialType.Gamecenter, thissp.UID);

            DoExitParty exitParty = new DoExitParty(data, ServerRespondedToExitParty);

            return true;
        }

        /// <summary>
        /// Deduplicates exit requests on party type alone; the party id is not compared.
        /// </summary>
        public bool AddExitPartyToQueue(PartyType type, string partyId)
        {
            bool can = true;
            for (int i = 0; i < exitPartyRequestQueue.Count; i++)
            {
                if (exitPartyRequestQueue[i].partyTypeToExit == type)
                {
                    can = false;
                    break;
                }
            }

            if (can)
            {
                ExitPartyRequest item = new ExitPartyRequest(type, partyId);
                exitPartyRequestQueue.Add(item);
            }

            return can;
        }

        List<ServerRespondedToExitPartyRequest> exitPartyResponses = null;
        private void ServerRespondedToExitParty(ServerRespondedToExitPartyRequest resp)
        {
            exitPartyResponses.Add(resp);
        }

        /// <summary>
        /// Removes the local party of the reply's type only when the reply has no error and reports
        /// success; every other case posts UnknownError.
        /// </summary>
        public bool UpdateExitParty(UserData user)
        {
            if (exitPartyResponses.Count > 0)
            {
                for (int i = 0; i < exitPartyResponses.Count; i++)
                {
                    if (exitPartyResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        if (exitPartyResponses[i].Success)
                        {
                            user.Partylists.RemoveParty(exitPartyResponses[i].PartyType);

                            ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.ExitParty, ServerCommunicationErrorType.SUCCESS);
                            ServerRequestPublicStatue.serversresults.Add(entry);
                        }
                        else
                        {
                            ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.ExitParty, ServerCommunicationErrorType.UnknownError);
                            ServerRequestPublicStatue.serversresults.Add(entry);
                        }
                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.ExitParty, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                exitPartyResponses.Clear();
                // The save flag is raised after every processed batch, even when every reply in it
                // failed.
                user.ThisUserWantsToSave = true;
                return true;
            }

            return false;
        }

        public bool HasPendingExitPartyRequests()
        {
            return exitPartyRequestQueue.Count > 0;
        }

        public ExitPartyRequest GetPendingExitPartyRequest()
        {
            ExitPartyRequest req = exitPartyRequestQueue[0];
            exitPartyRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// The user parameter is not read. The acting player comes from pixId and the member to
        /// remove from memberId, and both get the Gamecenter prefix.
        /// </summary>
        public bool KickUserFromParty(UserData user, PartyType type, string partyId, string memberId, string pixId)
        {
            KickUserFromParty data = new KickUserFromParty();

            data.t = (int)type;
            data.c = partyId;
            data.p = SocialTypes.PrependReturn(SocialType.Gamecenter, pixId);
            data.m = SocialTypes.PrependReturn(SocialType.Gamecenter, memberId);

            DoKickUserFromParty kick = new DoKickUserFromParty(data, ServerRespondedToKickUserFromParty);

            return true;
        }

        /// <summary>
        /// Unlike the per-type queues, kicks are deduplicated on party type, party id and member
        /// together, so different members of the same party can be queued at once.
        /// </summary>
        public bool AddKickUserFromPartyToQueue(PartyType type, string partyId, string memberId)
        {
            bool can = true;
            for (int i = 0; i < kickUserRequestQueue.Count; i++)
            {
                if (kickUserRequestQueue[i].partyType == type && kickUserRequestQueue[i].partyId == partyId 
                    && kickUserRequestQueue[i].memberIdToKick == memberId)
                {
                    can = false;
                    break;
                }
            }

            if (can)
            {
                KickUserRequest item = new KickUserRequest(type, partyId, memberId);
                kickUserRequestQueue.Add(item);
            }

            return can;
        }

        List<ServerRespondedToKickUserFromPartyRequest> kickUserFromPartyResponses = null;
        private void ServerRespondedToKickUserFromParty(ServerRespondedToKickUserFromPartyRequest resp)
        {
            kickUserFromPartyResponses.Add(resp);
        }

        /// <summary>
        /// A successful kick removes the member, by stripped id, from the local party of the
        /// reply's type.
        /// </summary>
        public bool UpdateKickUserFromParty(UserData user)
        {
            if (kickUserFromPartyResponses.Count > 0)
            {
                for (int i = 0; i < kickUserFromPartyResponses.Count; i++)
                {
                    if (kickUserFromPartyResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        if (kickUserFromPartyResponses[i].Success)
                        {
                            bool givecutid = false;
                            // The out flag is not read.
                            user.Partylists.RemoveThisUserFromSpecificParty(SocialTypes.StripPrepend(kickUserFromPartyResponses[i].MemberPixId), kickUserFromPartyResponses[i].Type, out givecutid);

                            // If the member was not in the local list, the member is already
                            // absent there, so the kick is still reported as done.
                            ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.KickPartyUser, ServerCommunicationErrorType.SUCCESS);
                            ServerRequestPublicStatue.serversresults.Add(entry);
                        }
                        else
                        {
                            ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.KickPartyUser, ServerCommunicationErrorType.UnknownError);
                            ServerRequestPublicStatue.serversresults.Add(entry);
                        }
                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.KickPartyUser, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                kickUserFromPartyResponses.Clear();
                return true;
            }

            return false;
        }

        public bool HasPendingKickUserFromPartyRequests()
        {
            return kickUserRequestQueue.Count > 0;
        }

        public KickUserRequest GetPendingKickUserRequest()
        {
            KickUserRequest req = kickUserRequestQueue[0];
            kickUserRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// Sends the new role for memberId, as requested by pixId, as its integer value. The user
        /// parameter is not read, and the method always returns true.
        /// </summary>
        public bool UpdateUserRole(UserData user, PartyType type, string partyId, string memberId, string pixId, PartyUserRole role)
        {

            UpdateUserRole data = new UpdateUserRole();

            data.t = (int)type;
            data.c = partyId;
            data.m = SocialTypes.PrependReturn(SocialType.Gamecenter, memberId);
            data.p = SocialTypes.PrependReturn(SocialType.Gamecenter, pixId);
            data.r = (int)role;

            DoUpdateUserRole update = new DoUpdateUserRole(data, ServerRespondedToUpdateUserRole);

            return true;
        }

        /// <summary>
        /// A request is refused only when type, party id, member and role all match a queued one,
        /// so the same member with a different role is queued as a second request.
        /// </summary>
        public bool AddUpdateUserRoleToQueue(PartyType type, string partyId, string memberid, PartyUserRole role)
        {
            bool can = true;
            for (int i = 0; i < updateUserRoleRequestQueue.Count; i++)
            {
                if (updateUserRoleRequestQueue[i].partyType == type && updateUserRoleRequestQueue[i].partyId == partyId && updateUserRoleRequestQueue[i].memberId == memberid && updateUserRoleRequestQueue[i].role == role)
                {
                    can = false;
                    break;
                }
            }

            if (can)
            {
                UpdateUserRoleRequest item = new UpdateUserRoleRequest(type, partyId, memberid, role);
                updateUserRoleRequestQueue.Add(item);
            }

            return can;
        }

        List<ServerRespondedToUpdateUserRoleRequest> updateUserRoleResponses = null;
        private void ServerRespondedToUpdateUserRole(ServerRespondedToUpdateUserRoleRequest resp)
        {
            updateUserRoleResponses.Add(resp);
        }

        /// <summary>
        /// No Success flag is checked here: any reply without a server error goes on to the local
        /// update, and only the result of that update decides SUCCESS.
        /// </summary>
        public bool UpdateUpdateUserRole(UserData user)
        {
            if (updateUserRoleResponses.Count > 0)
            {
                for (int i = 0; i < updateUserRoleResponses.Count; i++)
                {
                    if (updateUserRoleResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        // The role from the reply is narrowed to three values. CO_HEAD and HEAD
                        // are kept and every other role is stored locally as RANK_SPARRR.
                        PartyUserRole temprole = PartyUserRole.RANK_SPARRR;
                        if (updateUserRoleResponses[i].Role == PartyUserRole.CO_HEAD)
                            temprole = PartyUserRole.CO_HEAD;
                        else if (updateUserRoleResponses[i].Role == PartyUserRole.HEAD)
                            temprole = PartyUserRole.HEAD;

                        // The member id is stripped of its prefix to match the ids stored by
                        // AddUserToParty.
                        bool sucess = user.Partylists.UpdatePartyUserRole(updateUserRoleResponses[i].Type, user.connectedPlayers, SocialTypes.StripPrepend( updateUserRoleResponses[i].MemberPixId), temprole);

                        // A failed local update is recorded as an error result and the remaining
                        // replies in the batch are still processed.
                        if (!sucess)
                        {
                            ServerResultsEntry failEntry = new ServerResultsEntry(CurrentServerRequestType.PromotePartyUser, ServerCommunicationErrorType.UnknownError);
                            ServerRequestPublicStatue.serversresults.Add(failEntry);
                            continue;
                        }

                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.PromotePartyUser, ServerCommunicationErrorType.SUCCESS);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.PromotePartyUser, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                updateUserRoleResponses.Clear();
                return true;
            }

            return false;
        }

        public bool HasPendingUpdateUserRoleRequests()
        {
            return updateUserRoleRequestQueue.Count > 0;
        }

        public UpdateUserRoleRequest GetPendingUpdateUserRoleRequest()
        {
            UpdateUserRoleRequest req = updateUserRoleRequestQueue[0];
            updateUserRoleRequestQueue.RemoveAt(0);
            return req;
        }

        /// <summary>
        /// Sends the new name for the party of the given type and id, as requested by pixId, and
        /// always returns true.
        /// </summary>
        public bool ChangePartyName(PartyType type, string partyId, string partyName, string pixId)
        {

            ChangePartyName data = new ChangePartyName();

            data.t = (int)type;
            data.n = partyName;
            data.c = partyId;
            data.m = SocialTypes.PrependReturn(SocialType.Gamecenter, pixId);

            DoChangePartyName update = new DoChangePartyName(data, ServerRespondedToChangePartyName);

            return true;
        }

        /// <summary>
        /// Deduplicates on party id, type and name together, so two different names for the same
        /// party can both be queued.
        /// </summary>
        public bool AddChangePartyNameRequestToQueue(PartyType type, string partyId, string partyName)
        {
            bool can = true;
            for (int i = 0; i < changePartyNameRequestQueue.Count; i++)
            {
                if (changePartyNameRequestQueue[i].partyId == partyId && changePartyNameRequestQueue[i].partyType == type && changePartyNameRequestQueue[i].partyName == partyName)
                {
                    can = false;
                    break;
                }
            }

            if (can)
            {
                ChangePartyNameRequest item = new ChangePartyNameRequest(type, partyId, partyName);
                changePartyNameRequestQueue.Add(item);
            }

            return can;
        }

        List<ServerRespondedToChangePartyNameRequest> changePartyNameResponses = null;
        private void ServerRespondedToChangePartyName(ServerRespondedToChangePartyNameRequest resp)
        {
            changePartyNameResponses.Add(resp);
        }

        /// <summary>
        /// A successful rename updates the local clan name and throws when no local party of that
        /// type exists. A throw stops the batch before the list is cleared.
        /// </summary>
        public bool UpdateChangePartyName(UserData user)
        {
            if (changePartyNameResponses.Count > 0)
            {
                for (int i = 0; i < changePartyNameResponses.Count; i++)
                {
                    if (changePartyNameResponses[i].Error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        if (changePartyNameResponses[i].Success)
                        {
                            // ChangeClanName returns false when no local party of that type is
                            // found; that result is what triggers the throw.
                            bool give = user.Partylists.ChangeClanName(changePartyNameResponses[i].Type, changePartyNameResponses[i].PartyName);
                            if (!give)
                                throw new Exception("cannot find list how to udpate name");

                            ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.ChangePartyName, ServerCommunicationErrorType.SUCCESS);
                            ServerRequestPublicStatue.serversresults.Add(entry);
                        }
                        else
                        {
                            ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.ChangePartyName, ServerCommunicationErrorType.UnknownError);
                            ServerRequestPublicStatue.serversresults.Add(entry);
                        }
                    }
                    else
                    {
                        ServerResultsEntry entry = new ServerResultsEntry(CurrentServerRequestType.ChangePartyName, ServerCommunicationErrorType.UnknownError);
                        ServerRequestPublicStatue.serversresults.Add(entry);
                    }
                }

                // As with exits, the save flag is raised for every processed batch, including
                // batches where every rename failed.
                user.ThisUserWantsToSave = true;
                changePartyNameResponses.Clear();
                return true;
            }

            return false;
        }

        public bool HasPendingChangePartyNameRequests()
        {
            return changePartyNameRequestQueue.Count > 0;
        }

        /// <summary>
        /// Returns and removes the oldest queued rename. Callers check
        /// HasPendingChangePartyNameRequests first, since an empty queue throws.
        /// </summary>
        public ChangePartyNameRequest GetPendingChangePartyNameRequest()
        {
            ChangePartyNameRequest req = changePartyNameRequestQueue[0];
            changePartyNameRequestQueue.RemoveAt(0);
            return req;
        }
    }

    class GetPartyRequest
    {
        public PartyType partyTypeRequested;
        public string partyIdRequested;

        public GetPartyRequest(PartyType type, string partyId)
        {
            partyTypeRequested = type;
            partyIdRequested = partyId;
        }
    }

    /// <summary>
    /// A queued create request. Its type is the only field AddCreatePartyRequestToQueue compares,
    /// and the name travels with it to CreateParty.
    /// </summary>
    class CreatePartyRequest
    {
        public PartyType partyTypeToCreate;
        public string partyNameToCreate;

        public CreatePartyRequest(PartyType type, string partyName)
        {
            partyTypeToCreate = type;
            partyNameToCreate = partyName;
        }
    }

    /// <summary>
    /// A queued search. Only partyTypeToFind is used for deduplication.
    /// </summary>
    class FindPartyByIdRequest
    {
        public PartyType partyTypeToFind;
        public string partyIdToFind;
        public FindPartyByIdRequest(PartyType type, string partyId)
        {
            partyTypeToFind = type;
            partyIdToFind = partyId;
        }
    }

    /// <summary>
    /// A queued join. Only partyTypeToJoin is used for deduplication.
    /// </summary>
    class JoinPartyRequest
    {
        public PartyType partyTypeToJoin;
        public string partyIdToJoin;
        public JoinPartyRequest(PartyType type, string partyId)
        {
            partyTypeToJoin = type;
            partyIdToJoin = partyId;
        }
    }

    /// <summary>
    /// A queued leave. Only partyTypeToExit is used for deduplication.
    /// </summary>
    class ExitPartyRequest
    {
        public PartyType partyTypeToExit;
        public string partyIdToExit;
        public ExitPartyRequest(PartyType type, string partyId)
        {
            partyTypeToExit = type;
            partyIdToExit = partyId;
        }
    }

    /// <summary>
    /// A queued kick. All three fields together form the deduplication key in
    /// AddKickUserFromPartyToQueue.
    /// </summary>
    class KickUserRequest
    {
        public PartyType partyType;
        public string partyId;
        public string memberIdToKick;

        /// <summary>
        /// The partyUID argument is stored in partyId, the field the queue compares.
        /// </summary>
        public KickUserRequest(PartyType type, string partyUID, string memberId)
        {
            partyType = type;
            partyId = partyUID;
            memberIdToKick = memberId;
        }
    }
}
