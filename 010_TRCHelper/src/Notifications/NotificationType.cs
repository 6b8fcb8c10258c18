namespace TRC_Helper.Notifications
{
	/// <summary>
	/// This enum has no Count member, so code cannot count its values that way.
	/// </summary>
	public enum NotificationType
	{
		Generic,
		FriendNotOnSpringServer,
	}
}
