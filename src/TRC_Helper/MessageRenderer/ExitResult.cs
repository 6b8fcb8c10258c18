/*
 * Exit choices; Count equals 2, covering Resume and Quit, while None follows it with value 3.
 */
namespace TRC_Helper.MessageRenderer
{
	public enum ExitResult
	{
		Resume,
		Quit,
		Count,
		None
	}
}
