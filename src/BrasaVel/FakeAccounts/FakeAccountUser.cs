/*
 * Builds placeholder account identities from two strings. Each UID and token is the input wrapped
 * in fixed text, so FacebookUID for Name "X" is spring_X_FBUID and PlatformAccessToken for
 * NickName "Y" is spring_Y_PL_TKN.
 */
namespace BrasaVel.FakeAccounts
{
    internal class FakeAccountUser
    {
        public string facebookDisplayName;
        public string FacebookUID;
        public string FacebookAccessToken;
        public string PlatformDisplayName;
        public string PlatformUID;
        public string PlatformAccessToken;
        public FakeAccountUser(string Name,string NickName)
        {
            facebookDisplayName = Name;
            FacebookUID = "spring_" + Name + "_FBUID";
            FacebookAccessToken = "spring_" + Name + "_TKN";
            PlatformDisplayName = NickName;
            PlatformUID = "spring_" + NickName + "_PL_UID";
            PlatformAccessToken = "spring_" + NickName + "_PL_TKN";  
        }
    }
}
