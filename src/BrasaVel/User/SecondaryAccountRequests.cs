/*
 * Holds server results for secondary-account uploads in static state shared by all callers.
 * StoreSecondaryAccount records each reply, and UpdateSecondaryAccountRequests later hands the
 * stored accounts to a UserData and resets the state.
 */
using System;

using System.Collections.Generic;




namespace BrasaVel.User

{
    //this is strictly used if we are uploading a secondary account

    class SecondaryAccountRequests

    {

        static List<SecondaryAccountInfo> socialapairsreturned;
        static Boolean ResultRecieved = false;
        static BrasaVel.Server.ServerRequestErrorType error;


        internal static void StoreSecondaryAccount(string OwnerPixUID, Spring.Comms.SocialType SubAccountSocialType, string SecondaryUID, BrasaVel.Server.ServerRequestErrorType _error)
        {
            error = _error;

            if (socialapairsreturned == null)
            {
                socialapairsreturned = new List<SecondaryAccountInfo>();
            }
            // This is set even when the reply carries an error. The next update then still returns
            // true, although nothing may have been added.
            ResultRecieved = true;
            if (_error == BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                socialapairsreturned.Add(new SecondaryAccountInfo(SecondaryUID, OwnerPixUID, SubAccountSocialType));

            }
        }

        internal static bool UpdateSecondaryAccountRequests(UserData user)
        {
            
            if (ResultRecieved)
            {
                // Each stored account is added to the user with its sub-account UID, marked as
                // coming from the server.
                for (int i = socialapairsreturned.Count - 1; i > -1; i--)
                {
                    user.AddSocialType(socialapairsreturned[i].socialtype, "", socialapairsreturned[i].SubAccountUID, "", true);
                }

                // Replacing the list and clearing the flag makes later calls return false until
                // another result is stored.
                socialapairsreturned = new List<SecondaryAccountInfo>();
                ResultRecieved = false;
                return true;
            }
            return false;
        }
    }

}
