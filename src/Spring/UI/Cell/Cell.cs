namespace Spring.UI.Cell
{
	/// <summary>
	/// Kind of content held by one table cell.
	/// </summary>
	public enum CellType
	{
		Text,       //an static display string
		CheckBox,   //can be checked and unchecked
		Image,		//static display of an image
		ToggleStateImage	//displays an image and toggles it when pressed
	}

	public enum TextJustification
	{
		Centre,
		Left,
		Right,
	}
}
