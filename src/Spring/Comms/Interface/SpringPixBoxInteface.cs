/*
 * Callback contract for PixBox mail. SendPixBoxPackageResponseHandler calls MsgSent with the
 * response's PPID and PLOH, and calls MsgSentFailed on failure.
 */
using Spring.Comms.Errors;
using Spring.DataBinding.Data;

namespace Spring.Comms.Interface
{
    public interface SpringPixBoxInteface
    {
        bool MsgRecieved(PixPackage inPixMsg);
        bool MsgSent(string inMID,string inCOID);

        bool RequestRecieved(PixPackage inPixMsg);
        bool RequestFullfiled(PixPackage inPixMsg);
        void MsgSentFailed();
    }
}
