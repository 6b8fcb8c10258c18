/*
 * Registers a user's linked social accounts as sub-accounts on the server through
 * ServerQueryManager. The one method looks up the user's Pix pair once, then each listed type's
 * pair, and picks the main UID sent with each registration from whether that Pix pair exists.
 * Registration calls are issued in list order.
 */
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using BrasaVel.PixBox;
using BrasaVel;
using System;
using System.Collections.Generic;
using BrasaVel.ServerQuery;
using Spring.Comms;
using BrasaVel.ServerQuery.SubAccounts;

namespace BrasaVel.Selvanex
{
    class SelvanexManager
    {
        public bool IsSigningIn = false;

        SocialManagerMain socialManager;

        public SelvanexManager(SocialManagerMain inSocial)
        {
            socialManager = inSocial;
        }

        public delegate void DEL_ServerResponseToRegisterAccount(SubAccountServerResponse resp);

        /// <summary>
        /// Registers each listed social account as a sub-account. With a Pix pair they link to its
        /// UID and already registered ones are skipped; without it, the current game's own type is
        /// skipped.
        /// </summary>
        public void RegisterNewSubAccount(List<SocialType> SubAccountSocialType, UserData User, SocialType ThisGameSocialType)
        {
            bool PixPair;
            // PixPair chooses the branch for every entry; MainSocialPair is read only when it is
            // true.
            SocialPair MainSocialPair = User.GetThisSocialPair(SocialType.Pix, out PixPair);
           

            for (int i = 0; i < SubAccountSocialType.Count; i++)
            {
                bool FoundPair;
                SocialPair SubSocialPair = User.GetThisSocialPair(SubAccountSocialType[i], out FoundPair);
                if (!FoundPair)
                {
                    // Throwing ends the loop, so registrations already issued for earlier entries
                    // stand.
                    throw (new Exception("YOU GOT HERE BECAUSE OF A LIST GENERATED FROM THE SOCIAL DATA...SO HOW COULDNT IT NOT BE HERE NOW?"));
                }

                if (PixPair)
                {
                    if (!SubSocialPair.RegisteredWithServer)
                    {
                        // The sub-account is tied to the Pix account's UID.
                        ServerQueryManager.RegisterSubAccount(SubAccountSocialType[i], SubSocialPair.UID, SubSocialPair.GetAccessToken(), MainSocialPair.UID);
                    }
                }
                else
                {
                    if (SubAccountSocialType[i] != ThisGameSocialType)
                    {
                        // An empty main UID is sent, and RegisteredWithServer is not checked on
                        // this path.
                        ServerQueryManager.RegisterSubAccount(SubAccountSocialType[i], SubSocialPair.UID, SubSocialPair.GetAccessToken(), "");
                    }
                }
            }
        }

    }
}
