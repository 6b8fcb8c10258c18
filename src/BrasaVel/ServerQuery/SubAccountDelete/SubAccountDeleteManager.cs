using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;

namespace BrasaVel.ServerQuery.SubAccountDelete
{
    //This collects server responses to from the sub account deletion request and tells the user they are good to go
    static class SubAccountDeleteManager
    {
        static List<DelSAccServerResp> responses =  new List<DelSAccServerResp>();
        static String LastUIDRequestToDelete;

        /// <summary>
        /// Only the UID is recorded; the type and the user are not used here. The UID is what gets
        /// removed when a success reply arrives.
        /// </summary>
        public static void DoDeleteSubAccount(String SubAccountUID, SocialType typetodelete, UserData user)
        {
            LastUIDRequestToDelete = SubAccountUID;
        }

        public static bool UpdateSubAccountDeleteManager(UserData userdata)
        {

            // Only one delete can be outstanding, so two queued replies are treated as fatal.
            if (responses.Count > 0)
            {
                if (responses.Count > 1)
                {
                    throw new Exception("THIS SHOULD NOT BE POSSIBLE...AND WILL RESILT IN HUGE FUCK UP");
                }
                else
                {
                    for (int i = 0; i < responses.Count; i++)
                    {
                        if (responses[i].error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                        {
                            //ONLY RETUNR ADN DELETE THE QEUSRT IF THE SERVER REQUEST REQPUEST WAS SFULL
                            //COMPLIED

                            userdata.RemovePendingSubAccountForDeletion(LastUIDRequestToDelete);
                        }
                    }

                    responses.Clear();

                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public static void ServerRespondedToDeleteSubAccountRequest(Server.ServerRequestErrorType err)
        {
            responses.Add(new DelSAccServerResp(err));
        }
    }
}
