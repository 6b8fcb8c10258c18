/*
 * States for reading a TCP packet: no header, awaiting header, body, done.
 */
namespace Spring.Comms.TCP
{
    public enum PacketBufferState
    {
        NO_HEADER, 
        WAITING_HEADER,
        BODY,
        DONE
    }
}
