using System;
using Spring.Comms;


namespace BrasaVel.ServerQuery.SubAccounts
{
    //This holds info needed to do a sub account registration query to the server
    internal class SubAccountWaitingToRegister
    {
        /// <summary>
        /// The token and the Selvanex id are stored in a different order from the constructor
        /// arguments.
        /// </summary>
        public SocialType SubAccountTypeToBeRegistered;
        public String SubAccountUID;
        public string PixonID;
        public String subAccAToken;

        /// <summary>
        /// Parameter order is type, sub-account UID, token, then Selvanex UID.
        /// </summary>
        public SubAccountWaitingToRegister(SocialType _SubAccountTypeToBeRegistered, String _SubAccountUID, String _SubAccAToken, String _PixUID )
        {
            SubAccountTypeToBeRegistered = _SubAccountTypeToBeRegistered;
            SubAccountUID = _SubAccountUID;
            subAccAToken = _SubAccAToken;
            PixonID = _PixUID;
          
        }
    }
}
