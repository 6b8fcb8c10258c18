/*
 * Keeps an in-memory list of party requests, each a party type plus two id strings, with no exact
 * duplicates. AddRequest appends a request only when no stored entry matches on all three fields
 * and reports whether it added one. RemovePartyRequest deletes the matching entry and reports
 * whether one was found. GetAllPartyRequestsOfThisType filters by type into a new list. Nothing
 * here is saved or loaded.
 */
using Spring.Comms;
using System.Collections.Generic;

namespace BrasaVel.User.Requests
{
    internal class PartyRequest
    {
        public PartyType partyType;
        public string partyId;
        public string pixId;

        /// <summary>
        /// clanId is stored as partyId and selvanexId as pixId, so callers match on those field
        /// names afterwards.
        /// </summary>
        public PartyRequest(PartyType type, string clanId, string selvanexId)
        {
            partyType = type;
            partyId = clanId;
            pixId = selvanexId;
        }
    }

    internal class PartyRequests
    {
        private List<PartyRequest> partyRequests;


        public PartyRequests()
        {
            partyRequests = new List<PartyRequest>();
        }

        /// <summary>
        /// Returns true only when a new entry was appended; a request equal in type, partyId and
        /// pixId to a stored one leaves the list unchanged and returns false.
        /// </summary>
        public bool AddRequest(PartyType type, string partyId, string selvanexId)
        {
            bool hasChanged = true;

            for (int i = 0; i < partyRequests.Count; i++)
            {
                if (partyRequests[i].partyType == type && partyRequests[i].partyId == partyId && partyRequests[i].pixId == selvanexId)
                {
                    hasChanged = false;
                    break; // we break because we have found a match
                }
            }

            if (hasChanged)
            {
                PartyRequest pr = new PartyRequest(type, partyId, selvanexId);
                partyRequests.Add(pr);
            }

            return hasChanged;
        }

        /// <summary>
        /// The returned list is new, but it holds the same PartyRequest objects, so changing their
        /// fields changes the stored requests.
        /// </summary>
        public List<PartyRequest> GetAllPartyRequestsOfThisType(PartyType type)
        {
            List<PartyRequest> toReturn = new List<PartyRequest>();

            for (int i = 0; i < partyRequests.Count; i++)
            {
                if (partyRequests[i].partyType == type)
                {
                    toReturn.Add(partyRequests[i]);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// The list only grows through AddRequest, which blocks duplicates, so at most one entry
        /// can match and stopping at the first is enough.
        /// </summary>
        public bool RemovePartyRequest(PartyType type, string partyId, string selvanexId)
        {
            bool toReturn = false;
            int index = -1;

            for (int i = 0; i < partyRequests.Count; i++)
            {
                if (partyRequests[i].partyType == type && partyRequests[i].partyId == partyId && partyRequests[i].pixId == selvanexId)
                {
                    index = i;
                    break;
                }
            }

            if (index > -1)
            {
                partyRequests.RemoveAt(index);
                toReturn = true;
            }

            return toReturn;
        }

    }
}
