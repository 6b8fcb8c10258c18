/*
 * Declares a class with an empty constructor and an update method with no body.
 */
namespace Spring.UI.Buttons
{
	internal class TextButton_NineSlice
	{
		public TextButton_NineSlice ()
		{
		}

		public void UpdateTextButton_NineSlice()
		{
			
		}
	}
}
