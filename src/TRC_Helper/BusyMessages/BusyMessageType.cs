/*
 * Busy-message kinds; Count, value 1, equals the number of members before it.
 */
namespace TRC_Helper.BusyMessages
{
	public enum BusyMessageType
	{
		ControllerDisconnect,
		Count,
	}

}
