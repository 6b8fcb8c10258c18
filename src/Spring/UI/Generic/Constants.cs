/*
 * Declares enums for preset button lengths and frame colours. ButtonFactory treats COUNT as
 * meaning no preset.
 */
namespace Spring.UI.Generic
{
	internal enum DefaultButtonLength
	{
		PLUS_BUTTON,
		SMALL,
		MEDIUM,
		LONG,
		VERY_LONG,
		COUNT
	}
	
	internal enum FrameColour
	{
		RED,
		GREEN,
		BLUE,
		BROWN,
		CUSTOM
	}
}
