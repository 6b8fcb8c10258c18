/*
 * Looks up the pix id linked to a sub-account UID of one social type and delivers a
 * Friend.GetPixIDFromSubaccountResponse to the callback. On every reply path the response carries
 * the requested social type and the original UID with its prefix stripped, so the receiver can
 * match it to its request. PixUID is filled only on success, also stripped. A refused request
 * instead yields a response with only error set to NoInternet.
 */
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
using Spring.DataBinding;
using BrasaVel.Server;//so only have to specify one type

namespace BrasaVel.ServerQuery
{
    class DoGetPixIDFromSubAccount
    {
        private DEL_ServerRespondedToGetPixIDFromSubAcoount delegateCallback;
        private SocialType typeRequested;
        /// <summary>
        /// Kept exactly as sent, possibly still prefixed; it is stripped only when the reply is
        /// built.
        /// </summary>
        private string originalUID;
        public DoGetPixIDFromSubAccount(Spring.DataBinding.Data.GetPixIDFromSubAccount inRequestData, DEL_ServerRespondedToGetPixIDFromSubAcoount inCallback)
        {
            this.delegateCallback = inCallback;
            this.typeRequested = (SocialType)inRequestData.t;
            this.originalUID = inRequestData.i;
            this.DoRequest(inRequestData);
        }
        private void DoRequest(GetPixIDFromSubAccount requestData)
        {
            bool success = SpringCommManager.Singleton.DoRequest<GetPixIDFromSubAccountResponse, GetPixIDFromSubAccount>(requestData, this.CallToDelegate, true);
            if (!success)
            {
                // Unlike the reply path, this response has no OriginalSocialType or OriginalUID
                // set.
                Friend.GetPixIDFromSubaccountResponse response = new Friend.GetPixIDFromSubaccountResponse();
                response.error = ServerRequestErrorType.NoInternet;
                delegateCallback(response);
            }
        }
        private void CallToDelegate(object inResponse)
        {
            GetPixIDFromSubAccountResponse typedResponse = inResponse as GetPixIDFromSubAccountResponse;

            Friend.GetPixIDFromSubaccountResponse response = new Friend.GetPixIDFromSubaccountResponse();
            response.OriginalSocialType = typeRequested;
            response.OriginalUID = SocialTypes.StripPrepend(this.originalUID);

            if (typedResponse == null) //Error
            {
                ErrorDataPacket errorResponse = inResponse as ErrorDataPacket;
                if (errorResponse == null || errorResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    response.error = ServerRequestErrorType.NoInternet;
                }
                else if(errorResponse.MsgHeadStacks[0] == "NOT FOUND")
                {
                    response.error = ServerRequestErrorType.PixID_NotFound;
                }
                else
                {
                    response.error = ServerRequestErrorType.Unassigned_None;
                }
                delegateCallback(response);
            }
            else
            {
                // The server's p value may carry a social prefix; it is stripped before being
                // stored.
                response.PixUID = SocialTypes.StripPrepend(typedResponse.p);
                response.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                delegateCallback(response);
            }
        }
    }
}
