/*
 * Declares enums for padding sides, UI categories, sub-panel states and named colours. TOP is 0,
 * so the other padding sides are 1 to 3. The category and sub-panel enums each end with a count
 * member after their entries.
 */
namespace Spring.UI
{
	public enum Padding
	{
		TOP = 0,
		BOTTOM,
		LEFT,
		RIGHT,
	};
	
	public enum SpringUI_Category
	{
		SocialLogIn,
		DisplayName,
		ViewFriends,
		AddFriends,
		FriendCode,
		Clan,
		CloudSave,
		LanguageSelect,
		About,
		LEADERBOARD,
		Count
	}

	public enum SubPanelState
	{
		SOCIAL_LOGIN,
		DISPLAY_NAME,
		FRIENDS_LIST,
		ADD_FRIENDS_LIST,
		FRIEND_CODE,
		CLOUD_SAVE,
		SIGN_IN_MESSAGE,
		ABOUT,
		COUNT,
	}
	
	public enum UIColour
	{
		RED,
		GREEN,
		BLUE,
		WHITE,
		BLACK,
		BROWN,
		CUSTOM
	}
}
