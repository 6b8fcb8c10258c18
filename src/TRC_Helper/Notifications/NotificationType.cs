namespace TRC_Helper.Notifications
{
	/// <summary>
	/// This enum has no Count member, so code cannot count its values that way.
	/// </summary>
	public enum NotificationType
	{
		Generic,
		FriendNotOnSpringServer,
		FriendAddedSuccessfully,
		Success,
		Proximity,

		// Other names callers use for the same types.
		General = Generic,
		FriendIDNotFound = FriendNotOnSpringServer,
	}
}
