/*
 * Callbacks telling a listener what became of a PixRequest: sent, failed, accepted or declined.
 */
namespace Spring.Comms.Interface
{
    public interface SpringPixRequestInteface
    {
        void RequestSent(PixRequest inRID);
        
        void RequestFailed(PixRequest inRID);
        
        void RequestAccepted(PixRequest inRID);
        
        void RequestDeclined(PixRequest inRID);
    }
}
