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

		// The account conflict alert under the name its callers use.
		Conflict_Leave = AccountConflict_PermaLock,
	}
}
