/*
 * Checks a user's linked accounts for the running game and reports whether anything changed. If
 * the game's own social type is missing or has an empty UID, a device account with a fresh GUID as
 * its UID is added. If the platform's best social type, or SpringGames, is linked while no PixID
 * with a UID exists, that account is marked as not registered with the server. The result is true
 * when any of these steps changed the user.
 */
using System;
using Spring.Comms;
using BrasaVel;


namespace BrasaVel
{
    public class VallidateSocialUser
    {
        public static bool VallidateAccountsForSpringUser(BrasaVel.UserData User, SocialType ThisGame)
        {
            bool UserHasChangedSinceIsLastCheckedTheirSocialAccounts = false;
            bool HasThisSocial;

            SocialPair socialstocheck = User.GetThisSocialPair(ThisGame, out HasThisSocial);


            if (!HasThisSocial || socialstocheck.UID == null || socialstocheck.UID.Length == 0)
            {
                // A new GUID string gives the device account a UID that is unique on this device.
                // The display name and access token are left empty.
                User.AddSocialType(ThisGame, "", Guid.NewGuid().ToString(), ""); //add  a device account
                UserHasChangedSinceIsLastCheckedTheirSocialAccounts = true;
            }

            // The same variables are reused for the next check, so HasThisSocial now refers to the
            // best platform social type, not the game's.
            socialstocheck = User.GetThisSocialPair(SocialManagerMain.GetBestSocialTypeForThisPlatform(), out HasThisSocial);


            if (HasThisSocial)
            {

                // A null or empty PixID UID counts the same as having no PixID at all.
                SocialPair getpixuid = User.GetThisSocialPair(SocialType.PixID, out HasThisSocial);

                if (!HasThisSocial || getpixuid.UID == null || getpixuid.UID.Length == 0)
                {
                    // We at least need to go through the server to register our new game identity
                    socialstocheck.RegisteredWithServer = false;
                    UserHasChangedSinceIsLastCheckedTheirSocialAccounts = true;
                }
            }


            socialstocheck = User.GetThisSocialPair(SocialType.SpringGames, out HasThisSocial);

            if (HasThisSocial)
            {
                SocialPair usertosaveornot = User.GetThisSocialPair(SocialType.PixID, out HasThisSocial);

                if (!HasThisSocial || usertosaveornot.UID == null || usertosaveornot.UID.Length == 0)
                {
                    // Same rule as the platform check above, applied to the SpringGames account.
                    socialstocheck.RegisteredWithServer = false;
                    UserHasChangedSinceIsLastCheckedTheirSocialAccounts = true;
                }
            }


            return UserHasChangedSinceIsLastCheckedTheirSocialAccounts;
        }
    }
}
