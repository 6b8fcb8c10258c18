/*
 * Builds a list of social pairs from the friend data of social accounts. The collecting method
 * either asks four account types in a fixed order or asks just one. Each request goes to the
 * per-account method, which appends to one list that the caller owns, so results from several
 * types build up in that list in call order.
 */
using System.Collections.Generic;
using BrasaVel;
using Spring.Comms;
using SocialManager_SocialType_Deprecate = Spring.Comms.SocialType;

namespace BrasaVel.Friends
{
    /// <summary>
    /// Collects friends from the signed-in social accounts. Only Facebook actually yields friends
    /// here.
    /// </summary>
    public class PlatformFreindsGetter
    {
        static public List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList_Deprecated(SocialManager_SocialType_Deprecate JustGetThisSocialType = SocialManager_SocialType_Deprecate.None)
        {
            List<SocialPair> col = new List<SocialPair>();

            // None means ask every account type in turn.
            if (JustGetThisSocialType == SocialManager_SocialType_Deprecate.None)
            {
                GetFriendsFromThisAccount_Deprecated(SocialManager_SocialType_Deprecate.Facebook, ref col);
                GetFriendsFromThisAccount_Deprecated(SocialManager_SocialType_Deprecate.IOS_GameCentre, ref col);
                GetFriendsFromThisAccount_Deprecated(SocialManager_SocialType_Deprecate.Steam, ref col);
                GetFriendsFromThisAccount_Deprecated(SocialManager_SocialType_Deprecate.GooglePlayServices, ref col);
            }
            else
            {
                GetFriendsFromThisAccount_Deprecated(JustGetThisSocialType, ref col);
            }
            
            return col;
        }

        /// <summary>
        /// Entries are appended to socials and never replace it, so anything already in the list
        /// stays, and duplicates are not filtered.
        /// </summary>
        static public void GetFriendsFromThisAccount_Deprecated(SocialManager_SocialType_Deprecate socialtype, ref List<SocialPair> socials)
        {
            // Game Center and Google Play Services add nothing, and neither does any type without
            // a case, such as Steam.
            switch (socialtype)
            {
                case SocialManager_SocialType_Deprecate.IOS_GameCentre:
                    break;
                case SocialManager_SocialType_Deprecate.GooglePlayServices:
                    break;
                case SocialManager_SocialType_Deprecate.Facebook:
                    // GetUserFriends is called again for each count check and each field read.
                    for (int i = 0; i < SocialManagerMain.facebookmanager.GetUserFriends().Count; ++i)
                    {
                        // Each Facebook friend becomes a Facebook pair made from its id and name,
                        // with an empty fourth argument.
                        socials.Add(new SocialPair(Spring.Comms.SocialType.Facebook, SocialManagerMain.facebookmanager.GetUserFriends()[i].id, SocialManagerMain.facebookmanager.GetUserFriends()[i].name,""));
                    }
                    break;
            }

        }
    }
}
