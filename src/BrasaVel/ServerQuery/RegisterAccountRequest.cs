using Spring.Comms;
using BrasaVel.Server;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// This class holds the data for registering a new account (not a ghost account) on the server
    /// </summary>

    public class RegisterAccountRequest
    {
        public SocialType socialTypeToAdd;
        public string selvanexID;
        public string subAccountID;
        public string accessToken;
        public string displayName;
    }
}
