/*
 * Counts deletion requests sent through SocialSereverQueries in a static counter. Each
 * DoDeleteRequest adds one and each successful callback subtracts one. UpdateDeleteRequestManager
 * returns true only when none are outstanding, and at that point removes the local social entry
 * for a SubAccount request.
 */
using System;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.DeletionRequests
{
    class DeleteRequestManager
    {
        static int TotalOustandingRequests=0;
        public static bool UpdateDeleteRequestManager( UserData user, DeleteRequest currentdeleterequest)
        {
            // Runs on every call while the count is zero, so polling again repeats the local
            // removal.
            if (TotalOustandingRequests == 0)
            {
                switch (currentdeleterequest.typeOfDelete)
                {
                    case TypeOfDeletion.SubAccount:
                        user.socialpaircontainer.TryToDeleteThisSocial(currentdeleterequest.SubAccountID);
                        break;
                }
            }

            return (TotalOustandingRequests == 0);
        }

        static internal void DoDeleteRequest(TypeOfDeletion _typeOfDelete, string _PixID,string _SubAccountID ){
            // A negative count throws before anything is sent.
            if (TotalOustandingRequests < 0)
            {
                throw (new Exception("Oh - the values got out of synnch"));
            }
            TotalOustandingRequests++;
            SocialSereverQueries.DoDeleteRequest(DoDeleteRequestCallBack,_typeOfDelete,_PixID,_SubAccountID);

        }
        
        static internal void DoDeleteRequestCallBack(ServerRequestErrorType error)
        {
            if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                TotalOustandingRequests--;
            }else{
                // Any error reply throws inside the callback, and the count is not lowered.
                throw (new Exception("FAILED TO DELETE - GAME NOW STUCK!"));
            }
        }
    }
}
