/*
 * Tracks the state of a wall post with two flags; the post call here only prints a line, so the
 * flags change only through the success and failure callbacks.
 */
using System;

namespace PixelDice
{
	static class FaceBookManager
	{
		static internal bool IsPostingToFaceBookWall = false;
		static internal bool PostedToFaceBookWallSuccessfully = false;


		internal static void FaceBookPostToWall(string Message, string URl)
		{
			System.Console.WriteLine ("POSTING TO FACEBOOK ON PC... NULL FUNCTION");
		}
		internal static void PostToWallSuccess()
		{

			IsPostingToFaceBookWall = false;
			PostedToFaceBookWallSuccessfully = true;
		}

		/// <summary>
		/// Clears the in-progress flag but leaves the success flag as it was.
		/// </summary>
		internal static void PostToWallFail()
		{
			IsPostingToFaceBookWall = false;
			
		}


	}

}
