/*
 * Carries the outcome of party server calls. A base class holds the ServerRequestErrorType, and
 * derived classes add the fields a call returns, set in the constructor and exposed through
 * private setters. Two request classes hold the arguments of outgoing role-change and rename
 * calls. List arguments are stored by reference, not copied.
 */
using System;
using System.Collections.Generic;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Holds the arguments of a member role change as given; nothing is validated.
    /// </summary>
    internal class UpdateUserRoleRequest
    {
        public Spring.Comms.PartyType partyType;
        public string partyId;
        public string memberId;
        public Spring.Comms.PartyUserRole role;

        public UpdateUserRoleRequest(Spring.Comms.PartyType type, string partyUID, string memberUID, Spring.Comms.PartyUserRole roleToUpdate)
        {
            this.partyType = type;
            this.partyId = partyUID;
            this.memberId = memberUID;
            this.role = roleToUpdate;
        }
    }

    /// <summary>
    /// Holds the arguments of a rename as given; nothing is validated.
    /// </summary>
    internal class ChangePartyNameRequest
    {
        public Spring.Comms.PartyType partyType;
        public string partyId;
        public string partyName;

        public ChangePartyNameRequest(Spring.Comms.PartyType type, string partyUID, string newName)
        {
            partyType = type;
            partyId = partyUID;
            partyName = newName;
        }
    }

    /// <summary>
    /// Error is a public field, so unlike the derived classes' properties it stays writable after
    /// construction.
    /// </summary>
    public class ServerRespondedToPartyRequestBase
    {
        public ServerRequestErrorType Error;

        public ServerRespondedToPartyRequestBase(ServerRequestErrorType _Error)
        {
            Error = _Error;
        }
    }

    /// <summary>
    /// Result of creating a party, with the new party's type, ID and name.
    /// </summary>
    public class ServerRespondedToCreatePartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type
        {
            get;
            private set;
        }

        public string ClanName
        {
            get;
            private set;
        }

        public string ClanID
        {
            get;
            private set;
        }

        public ServerRespondedToCreatePartyRequest(
            ServerRequestErrorType _Error,
            Spring.Comms.PartyType _Type,
            string _ClanID,
            string _ClanName)
            : base(_Error)
        {
            Type = _Type;
            ClanID = _ClanID;
            ClanName = _ClanName;
        }
    }

    /// <summary>
    /// Carries nothing beyond the error.
    /// </summary>
    public class ServerRespondedToRequestJoinPartyRequest : ServerRespondedToPartyRequestBase
    {
        public ServerRespondedToRequestJoinPartyRequest(ServerRequestErrorType _Error)
            : base(_Error)
        {
        }
    }

    /// <summary>
    /// Result of looking a party up by ID, with its type, ID, name, member count and the
    /// IsUserInThisClan flag.
    /// </summary>
    public class ServerRespondedToSearchPartyByIDRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType partyType
        {
            get;
            private set;
        }

        public bool IsUserInThisClan
        {
            get;
            private set;
        }

        public string ClanID
        {
            get;
            private set;
        }

        public string ClanName
        {
            get;
            private set;
        }

        public int MemberCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Argument order differs from property order: the IsUserInThisClan flag comes last here.
        /// </summary>
        public ServerRespondedToSearchPartyByIDRequest(
            ServerRequestErrorType _Error,
            Spring.Comms.PartyType _PartyType,
            string _ClanID,
            string _ClanName,
            int _MemberCount,
            bool _IsUserInThisClan)
            : base(_Error)
        {
            partyType = _PartyType;
            IsUserInThisClan = _IsUserInThisClan;
            ClanID = _ClanID;
            ClanName = _ClanName;
            MemberCount = _MemberCount;
        }
    }

    /// <summary>
    /// Result of joining a party; Success and Error are stored separately, and nothing here ties
    /// one to the other.
    /// </summary>
    public class ServerRespondedToJoinPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type
        {
            get;
            private set;
        }
        
        public bool Success
        {
            get;
            private set;
        }

        public string ClanID
        {
            get;
            private set;
        }

        public string ClanName
        {
            get;
            private set;
        }

        /// <summary>
        /// Held by reference, so later changes the creator makes to the list show through this
        /// property.
        /// </summary>
        public List<string> ClanMemberPixIds
        {
            get;
            private set;
        }

        public List<int> ClanMemberRoles
        {
            get;
            private set;
        }

        public ServerRespondedToJoinPartyRequest(
            ServerRequestErrorType _Error,
            bool _Success,
            Spring.Comms.PartyType _Type,
            string _ClanID,
            string _ClanName,
            List<string> _MemberUIDs,
            List<int> _MemberRoles)
            : base(_Error)
        {
            Type = _Type;
            Success = _Success;
            ClanID = _ClanID;
            ClanName = _ClanName;
            ClanMemberPixIds = _MemberUIDs;
            ClanMemberRoles = _MemberRoles;
        }
    }

    /// <summary>
    /// Result of leaving a party, with its type and a Success flag.
    /// </summary>
    public class ServerRespondedToExitPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType PartyType
        {
            get;
            private set;
        }

        public bool Success
        {
            get;
            private set;
        }

        public ServerRespondedToExitPartyRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success)
            : base(_Error)
        {
            PartyType = _Type;
            Success = _Success;
        }
    }

    /// <summary>
    /// Result of accepting a join, naming the new member by Pix ID and name.
    /// </summary>
    public class ServerRespondedToAcceptUserJoinPartyRequest : ServerRespondedToPartyRequestBase
    {
        public string NewMemberPixID
        {
            get;
            private set;
        }

        public string NewMemberName
        {
            get;
            private set;
        }

        public ServerRespondedToAcceptUserJoinPartyRequest(ServerRequestErrorType _Error, string _MemberPixID, string _MemberName) : base(_Error)
        {
            NewMemberPixID = _MemberPixID;
            NewMemberName = _MemberName;
        }
    }

    /// <summary>
    /// Result of fetching a party; Found is a separate flag alongside Error.
    /// </summary>
    public class ServerRespondedToGetPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type
        {
            get;
            private set;
        }

        public bool Found
        {
            get;
            private set;
        }

        public string ClanID
        {
            get;
            private set;
        }

        public string ClanName
        {
            get;
            private set;
        }

        /// <summary>
        /// Held by reference, like the join result's lists.
        /// </summary>
        public List<string> MemberPixIDs
        {
            get;
            private set;
        }

        public List<int> MemberRoles
        {
            get;
            private set;
        }

        public ServerRespondedToGetPartyRequest(ServerRequestErrorType _Error, 
            Spring.Comms.PartyType _Type, 
            bool _Found,
            string _ClanID,
            string _ClanName,
            List<string> _MemberPixIds,
            List<int> _MemberRoles)
            : base(_Error)
        {
            Type = _Type;
            Found = _Found;
            ClanID = _ClanID;
            ClanName = _ClanName;
            MemberPixIDs = _MemberPixIds;
            MemberRoles = _MemberRoles;
        }
    }

    /// <summary>
    /// Result of removing a member, naming the party and the member.
    /// </summary>
    public class ServerRespondedToKickUserFromPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type
        {
            get;
            private set;
        }
        
        public bool Success
        {
            get;
            private set;
        }
        
        public string PartyId
        {
            get;
            private set;
        }

        public string MemberPixId
        {
            get;
            private set;
        }

        public ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success, string _PartyId, string _MemberPixId)
            : base(_Error)
        {
            Type = _Type;
            Success = _Success;
            PartyId = _PartyId;
            MemberPixId = _MemberPixId;
        }
    }

    /// <summary>
    /// Result of a role change, echoing the party, the member and the role.
    /// </summary>
    public class ServerRespondedToUpdateUserRoleRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type
        {
            get;
            private set;
        }
        
        public bool Success
        {
            get;
            private set;
        }
        
        public string PartyId
        {
            get;
            private set;
        }

        public string MemberPixId
        {
            get;
            private set;
        }

        public Spring.Comms.PartyUserRole Role
        {
            get;
            private set;
        }

        /// <summary>
        /// _MemberId fills MemberPixId.
        /// </summary>
        public ServerRespondedToUpdateUserRoleRequest(
            ServerRequestErrorType _Error,
            Spring.Comms.PartyType _Type,
            bool _Success,
            string _PartyId,
            string _MemberId,
            Spring.Comms.PartyUserRole _Role)
            : base(_Error)
        {
            Type = _Type;
            Success = _Success;
            PartyId = _PartyId;
            MemberPixId = _MemberId;
            Role = _Role;
        }
    }

    public class ServerRespondedToGetListOfPartyRequest : ServerRespondedToPartyRequestBase
    {
        public ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType _Error, 
            List<string> _ClanIDs,
            List<string> _ClanNames,
            List<string> _ClanOwners,
            List<int> _ClanMemberCount)
            : base(_Error)
        {
        }
    }

    /// <summary>
    /// Result of a rename, with the new name and a Success flag.
    /// </summary>
    public class ServerRespondedToChangePartyNameRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type
        {
            get;
            private set;
        }

        public bool Success
        {
            get;
            private set;
        }

        public string PartyName
        {
            get;
            private set;
        }

        public ServerRespondedToChangePartyNameRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success, string _PartyName)
            : base(_Error)
        {
            Type = _Type;
            Success = _Success;
            PartyName = _PartyName;
        }
    }
}
