using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.User;
using BrasaVel.Server;
using TRC_Helper;
using Java.Lang;

using BrasaVel.Party;
using Spring.DataBinding.Data;
using Spring.StorageService;





namespace BrasaVel
{
    /// <summary>
    /// This calls holds all delegate scheams for SocialManager.cs
    /// </summary>
    public class SocialDelegates
    {

    }


 


}
