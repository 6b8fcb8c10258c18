/*
 * Message kinds; Count equals 3, the number of members before it.
 */
namespace TRC_Helper.MessageRenderer
{
	public enum MessageType
	{
		ControllerDisconnected,
		AccountConflictMobile,
		TextBlockWithContinueButton,
		Count
	}
}
