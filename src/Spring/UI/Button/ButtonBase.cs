/*
 * Declares a class with only an empty parameterless constructor and no state.
 */
namespace Spring.UI.Button
{
	internal class ButtonBase
	{
		public ButtonBase ()
		{
		}
	}
}
