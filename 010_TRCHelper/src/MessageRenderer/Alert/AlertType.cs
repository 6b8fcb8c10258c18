namespace TRC_Helper.MessageRenderer.Alert
{
	/// <summary>
	/// None is the first member, so it is the default value when nothing is set.
	/// </summary>
	public enum AlertType
	{
		None,
		AccountConflict_PermaLock,
		TextBlock_BodyHeading,
	}
}
