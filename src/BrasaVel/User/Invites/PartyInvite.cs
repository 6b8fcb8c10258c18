/*
 * Keeps a user's pending party invitations, each keyed by party type plus party id. PartyInvite is
 * a plain record of type, id and display name. PartyInvites owns the list: it rejects a second
 * invite with the same type and id pair, filters invites by type, and removes the first match. All
 * lookups are linear scans, so the list stays in insertion order.
 */
using Spring.Comms;
using System.Collections.Generic;

namespace BrasaVel.User.Invites
{
    public class PartyInvite
    {
        public PartyType partyType;
        public string partyId;
        public string partyName;

        public PartyInvite(PartyType type, string id, string name)
        {
            partyType = type;
            partyId = id;
            partyName = name;
        }
    }

    public class PartyInvites
    {
        #region VARIABLES
        List<PartyInvite> partyInvites;
        #endregion

        #region CONSTRUCTOR
        public PartyInvites()
        {
            partyInvites = new List<PartyInvite>();
        }
        #endregion

        #region PUBLIC FUNCTIONS
        #region PUBLIC METHODS
        /// <summary>
        /// Returns false and leaves the list unchanged when an invite with the same type and id
        /// already exists. The name is not compared, so an invite that differs only by name still
        /// counts as a duplicate.
        /// </summary>
        public bool AddInvite(PartyType partyType, string partyId, string partyName)
        {
            bool bInfoAdded = true;

            for(int i = 0; i < partyInvites.Count; i++)
            {
                if(partyInvites[i].partyType == partyType &&
                    partyInvites[i].partyId == partyId)
                {
                    bInfoAdded = false;
                    break;
                }
            }

            if(bInfoAdded)
            {
                PartyInvite invite = new PartyInvite(partyType, partyId, partyName);
                partyInvites.Add(invite);
            }

            return bInfoAdded;
        }
        /// <summary>
        /// Returns the live list, not a copy, so anything added through it skips the duplicate
        /// check in AddInvite.
        /// </summary>
        public List<PartyInvite> GetAllPartyInvites()
        {
            return partyInvites;
        }
        /// <summary>
        /// Builds a new list of the same invite objects whose type matches, in insertion order; it
        /// is empty when none match.
        /// </summary>
        public List<PartyInvite> GetAllPartyInvitesOfThisType(PartyType type)
        {
            List<PartyInvite> lstPartyInvites = new List<PartyInvite>();

            for (int i = 0; i < partyInvites.Count; i++)
            {
                if (partyInvites[i].partyType == type)
                {
                    lstPartyInvites.Add(partyInvites[i]);
                }
            }

            return lstPartyInvites;
        }
        /// <summary>
        /// Removes only the first match. Because AddInvite keeps type and id pairs unique, that is
        /// the only match when all additions went through it. Returns false when nothing matched.
        /// </summary>
        public bool RemovePartyInvite(PartyType type, string uid)
        {
            bool invitationsuccessfullyremoved = false;
            int indxToRemove = -1;
            for (int i = 0; i < partyInvites.Count; i++)
            {
                if (partyInvites[i].partyType == type
                    && partyInvites[i].partyId == uid)
                {
                    indxToRemove = i;
                    break;
                }
            }
            if (indxToRemove > -1)
            {
                partyInvites.RemoveAt(indxToRemove);
                invitationsuccessfullyremoved = true;
            }

            return invitationsuccessfullyremoved;
        }
        #endregion
        #endregion
    }
}
