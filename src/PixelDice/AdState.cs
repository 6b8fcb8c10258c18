using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace PixelDice
{
	/// <summary>
	/// Global flags shared between the video flow and the screens that read them.
	/// </summary>
	public static class AdState
	{
		// video Initialization and views states
		static public string videoResult = "";
		static public bool adStateChanged = false;

		// VUN screen initialization states
		static public MOVIE_STATE movieState = MOVIE_STATE.NONE;

		// if a watchtower has no more videos in a given day.
		static public bool noMoreVideosForInfoManager = false;
		/// <summary>
		/// Tracked separately per manager, so one running out of videos does not block the other.
		/// </summary>
		static public bool noMoreVideosForViewManager = false;
	}
}
