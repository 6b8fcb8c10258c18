using System;





namespace BrasaVel.User

{
    //this is strictly used if we are uploading a secondary account

    class SecondaryAccountInfo

    {

        /// <summary>
        /// Built from a server reply for a linked sub-account; holds its UID, the owner's UID and
        /// its platform.
        /// </summary>
        public String SubAccountUID;

        public String PixUID;

        public Spring.Comms.SocialType socialtype;



        public SecondaryAccountInfo(String _SubAccountUID, String _PixUID, Spring.Comms.SocialType _socialtype)

        {

            SubAccountUID = _SubAccountUID;

            PixUID = _PixUID;

            socialtype = _socialtype;

        }



    }

}
