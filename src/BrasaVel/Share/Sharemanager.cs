using System;
using System.Linq;
using BrasaVel.ScreenGrab;

namespace BrasaVel.Share
{
	/// <summary>
	/// Share state is static, so only one screenshot share can be pending across all instances.
	/// </summary>
	public class Sharemanager
	{
		public static ShareState sharestate = ShareState.None;

		private static String ShareName = "TEMP_SHARE";

		private AndroidImageShare androidimageshare;
		private ShareTarget sharetarget;

		public Sharemanager ()
		{
			androidimageshare = new AndroidImageShare ();
		}

		/// <summary>
		/// Shares the specific screenshot from album.
		/// </summary>
		/// <param name="FileIdentifier">File identifier.</param>
		private void ShareSpecificScreenshotFromAlbum(String FileIdentifier)
		{
			throw new Exception ("Get specific Screenshot for ANDROID not done yet!");
		}

		/// <summary>
		/// Takes the screen shot now and share.
		/// </summary>
		/// <returns><c>true</c>, if screen shot now and share was taken, <c>false</c> otherwise.</returns>
		/// <param name="_sharetarget">Share target.</param>
		public bool takeScreenShotNowAndShare(ShareTarget _sharetarget)
		{
			sharetarget = _sharetarget;

			// The request is refused while a share is in progress. The target is stored anyway,
			// even when the call returns false.
			if (sharestate == ShareState.None) 
			{
				sharestate = ShareState.WaitingToDoSCreenShotGrab;
				return true;
			} 
			else 
			{
				return false;
			}

		}

		/// <summary>
		/// Updates the share manager.
		/// </summary>
		/// <param name="screenshotmanager">Screenshotmanager.</param>
		public void UpdateShareManager(ScreenShotManager screenshotmanager)
		{
			
			// This advances one step per call. The grab is deferred to the next update after
			// takeScreenShotNowAndShare.
			if (sharestate != ShareState.None) 
			{
				if (sharestate == ShareState.WaitingToDoSCreenShotGrab) 
				{
					sharestate = ShareState.WaitingForScreenShotToCompleteBeforeShare;
					// The state changes before the screenshot is taken, so the grab is not started
					// again on a later update.
					screenshotmanager.TakeScreenShot (ShareName, false);
					return;
				} 
				else if (sharestate == ShareState.WaitingForScreenShotToCompleteBeforeShare) 
				{
					

				}
			}
		}
	}
}
