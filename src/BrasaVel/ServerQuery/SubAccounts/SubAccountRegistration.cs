using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;




namespace BrasaVel.ServerQuery.SubAccounts
{
    //Collects and updates all successful registrations, and responds to the server accordingly.
    //This guy accepts data also from the userdata when a server creation has been successful (this is when
    //the server returns null values and tells us to make a new ID.
    internal static class SubAccountRegistration
    {

        public static List<SubAccountResponse> subaccountsretrievedfromserver = new List<SubAccountResponse>();

        /// <summary>
        /// Handles every queued registration reply in one pass. It returns true only if there was
        /// at least one reply to handle.
        /// </summary>
        public static bool UpdateSubAccountRegistration(UserData user)
        {
            if (subaccountsretrievedfromserver == null || user == null)
            {
                // A null list or a null user is treated as unrecoverable.
                throw new Exception("OH NO - the social manager will now be stuck for evaaaarrr");
            }

            if (subaccountsretrievedfromserver.Count > 0)
            {
                for (int i = 0; i < subaccountsretrievedfromserver.Count; i++)
                {
                    if (subaccountsretrievedfromserver[i].serverresposnse.error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        //THE NEW SOCIAL ID AND (POSSIBLY) SELVANEX ID WERE SUCESSFULLY REGISTERED (OR RETRIEVED) FROM THE SERVER
                        //NOW WE NEED TO CHECK IF THERE IS ANY INFORMATION RETURNED FROM THE SERVER THAT REQUIRES THAT
                        //WE NOW CHANGE LOCALLY STORED DATA

                            bool pixUpdated;


                            // The ref arguments let this call write the save flag and the pending
                            // registration flag straight into the user fields.
                            user.socialpaircontainer.JustRegsisteredThisSubAccountOnServer(
                                subaccountsretrievedfromserver[i].serverresposnse.SocialTyoeRequested,
                                subaccountsretrievedfromserver[i].serverresposnse.OriginalSocialTypeUID,
                                subaccountsretrievedfromserver[i].serverresposnse.SelvanexUIDReturnedFromServer,
                                subaccountsretrievedfromserver[i].serverresposnse.SelvanexAccessTokenFromServer,
                                ref user.ThisUserWantsToSave,
                                ref user.HasSubAccountToRegisterOnServer, 
                               
                                 out pixUpdated, user);


                        bool hasFoundGameUser;

                        // The UID compare below would throw if this game's social pair were
                        // missing.
                        SocialPair ThisGameUser = user.socialpaircontainer.GetThisSocialPair(SocialManagerMain.ThisGameSocial,out hasFoundGameUser);

                        if (!string.IsNullOrEmpty(subaccountsretrievedfromserver[i].serverresposnse.GameUIDReturnedFromServer))
                        {
                            // If the server hands back a different game UID, the old one is queued
                            // for deletion on the server before it is overwritten locally.
                            if (ThisGameUser.UID != subaccountsretrievedfromserver[i].serverresposnse.GameUIDReturnedFromServer)
                            {
                                user.AddSubAccountForDeletionFromServer(SocialManagerMain.ThisGameSocial, ThisGameUser.UID);

                                ThisGameUser.UID = subaccountsretrievedfromserver[i].serverresposnse.GameUIDReturnedFromServer;
                                ThisGameUser.SetAccessTokenForTheFirstTime(subaccountsretrievedfromserver[i].serverresposnse.GameIDAccessTokenFromServer);
                                ThisGameUser.RegisteredWithServer = true;
                 

                                user.ThisUserWantsToSave = true;

                                Console.WriteLine("GAME UID WAS CHANGED TO " + subaccountsretrievedfromserver[i].serverresposnse.GameUIDReturnedFromServer);
                            }
                        }


                        if (pixUpdated)
                        {
                            bool FoundPix;

                            SocialPair ThisPixUser = user.socialpaircontainer.GetThisSocialPair(SocialType.SELVANEX, out FoundPix);
                            // After the Selvanex id is updated, a local SELVANEX pair must exist.
                            if (!FoundPix)
                            {
                                throw new Exception();
                            }
                        }
                    }
                    else
                    {
                    }
                }

                // A new list replaces the old one instead of clearing it, so a reference held by
                // AddResult callers is not emptied.
                subaccountsretrievedfromserver = new List<SubAccountResponse>();


                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when a registration reply comes in; the reply is processed on the next update.
        /// </summary>
        internal static void AddResult(SubAccountServerResponse resp)
        {
            SubAccountResponse newSubAccountResponse = new SubAccountResponse(resp);
            subaccountsretrievedfromserver.Add(newSubAccountResponse);
        }

    }

    internal class SubAccountResponse
    {
        public SubAccountServerResponse serverresposnse;

        public SubAccountResponse(SubAccountServerResponse response)
        {
            serverresposnse = response;
        }
    }

    internal class SubAccountServerResponse
    {
        public string SelvanexUIDReturnedFromServer;//Surely every life form must have this
        public string SelvanexAccessTokenFromServer;
        public string GameUIDReturnedFromServer;
        public string GameIDAccessTokenFromServer;
        public SocialType SocialTyoeRequested;
        public Server.ServerRequestErrorType error;
        public string OriginalSocialTypeUID;

        public List<SocialPair> OtherSocialPairsReturnedFromServer;

    }
}
