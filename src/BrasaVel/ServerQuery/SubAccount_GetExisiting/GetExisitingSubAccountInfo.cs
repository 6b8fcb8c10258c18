using Spring.Comms;

namespace BrasaVel.ServerQuery.SubAccount_GetExisiting
{
    /// <summary>
    /// Holds the arguments for fetching one existing sub-account of the given social type for a
    /// Selvanex user.
    /// </summary>
    class GetExisitingSubAccountInfo
    {
        public string SelvanexUID;
        public SocialType getthissubaccount;
        
        public GetExisitingSubAccountInfo(string _SelvanexUID, SocialType _getthissubaccount)
        {
            SelvanexUID = _SelvanexUID;
            getthissubaccount = _getthissubaccount;
        }
    }
}
