/*
 * Reports the result of sending a PixBox package to every listener in the
 * SpringPixBoxIntefaceManager singleton. No manager instance is passed in here.
 */
using Spring.Comms.Interface;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class SendPixBoxPackageResponseHandler : ClientResponseHandler<SendPixBoxPackageResponse>
    {
        public override void HandleResponse(SendPixBoxPackageResponse inResponse)
        {
            foreach (SpringPixBoxInteface _springTcpSocketInterface in SpringPixBoxIntefaceManager.Singleton.PixBoxList)
            {
                // The response's PPID and PLOH go to MsgSent as its inMID and inCOID arguments.
                _springTcpSocketInterface.MsgSent(inResponse.PPID, inResponse.PLOH);
            }
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            // Base failure handling is not called, and listeners receive no error details.
            foreach (SpringPixBoxInteface _springTcpSocketInterface in SpringPixBoxIntefaceManager.Singleton.PixBoxList)
            {
                _springTcpSocketInterface.MsgSentFailed();
            }
        }
    }
}
