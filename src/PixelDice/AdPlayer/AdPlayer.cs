/*
 * Drives rewarded video ads through the SpringAdvert AdvertManager and publishes progress by
 * writing shared static state: AdState.movieState, the AdState.adStateChanged flag and
 * CinemaWaitingScreen.WaitingForMoviePlayer. SocialManagerAdHelper holds the static logic.
 * SponsorPayAndroid implements IAdPlayer by forwarding to that helper, and it also offers Android
 * video callbacks that set the same state. The usual sequence is an availability check, then
 * TryPlayVideo, then OnMovieComplete. OnMovieComplete turns the advert result into an ended state,
 * reports it to metrics and, on success, adds a cinema stamp.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PixelDice.ShopInterirors.CinemaUI;
using SpringAdvert;


namespace PixelDice.AdPlayer
{
    public abstract class IAdPlayer
    {
		public delegate void OnInitComplete (string _completionString);
		public delegate void OnInitFailed (string _errorCode);

		public abstract void OnMovieComplete();

		public virtual void CheckIfVideoAvailable(IEnumerable<Object> _objects) {}

		public virtual void TryPlayVideo() {}
		public virtual void TryPlayVideo(IEnumerable<Object> _objects) {}
    }

	public class SocialManagerAdHelper
	{
		public static void CheckIfVideoAvailable()
		{
			// Both branches set adStateChanged and clear WaitingForMoviePlayer; only the movie
			// state they write differs.
			if(AdvertManager.ThereAreVideoAdsToShow() == true)
			{ 
				CinemaWaitingScreen.WaitingForMoviePlayer = false;
				AdState.adStateChanged = true;
				AdState.movieState = MOVIE_STATE.MOVIE_CAN_PLAY;
			}
			else
			{
				AdState.adStateChanged = true;
				CinemaWaitingScreen.WaitingForMoviePlayer = false;
				AdState.movieState = MOVIE_STATE.MOVIE_CANT_PLAY;
			}
		}

		public static void TryPlayVideo()
		{
			// The state is set to playing before the ad is started.
			AdState.movieState = MOVIE_STATE.MOVIE_PLAYING;
			AdvertManager.PlayVideoAd();
		}

		public static bool OnMovieComplete() 
		{	
			bool check = false;

			AdvertResult ad_result = AdvertManager.GetAdvertResult (false);

			switch (ad_result)
			{

			// These five results all count as a failed viewing. A result with no case here, such
			// as ExceededLimit, leaves movieState unchanged and makes the method return false.
			case AdvertResult.AdPlayer_DidNotShowAd:
			case AdvertResult.AdPlayer_DismissedWithDesiredCountMet:
			case AdvertResult.AdPlayer_DisruptiveAdNotCompleted:
			case AdvertResult.AdPlayer_Interrupted:
			case AdvertResult.AdPlayer_NoAd:
			{
				AdState.movieState = MOVIE_STATE.MOVIE_ENDED_FAILED;
				Console.WriteLine ("AD GOT INTERRUPTED SOMEHOW");
			}
			break;


			case AdvertResult.FinishedSuccessfully:
				{
					AdState.movieState = MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL;
					check = true;
				}
				break;


			}


			// Every result is reported, successful or not, and always under the EventDungeon
			// location.
			PixelDice.Metrics.advert_results.OnAdvertResult(PixelDice.Metrics.advert_results.AdvertLocation.EventDungeon,ad_result);

			return check;
		}
	}
	public class SponsorPayAndroid : IAdPlayer
	{
		public SponsorPayAndroid(Android.App.Activity _activity)
		{
		}

		public  SponsorPayAndroid()
		{
		}



		public static  void Initialise(string _SPID, Android.App.Activity _activity)
		{
		}


		public static void SetSponsorPayConfigAndInfoStrings()
		{
		}


		public void CheckIfVideoAvailable()
		{
			SocialManagerAdHelper.CheckIfVideoAvailable ();
		}

        public void OnReceiveVideoSuccess(Android.Content.Intent _video)
        {
            AdState.adStateChanged = true;
            // The received intent is kept on Activity1 before the state flips to playable.
            Activity1.videoIntent = _video;
            AdState.movieState = MOVIE_STATE.MOVIE_CAN_PLAY;
        }
		
		public void OnReceiveVideoFailed()
		{
			AdState.adStateChanged = true;
			System.Console.WriteLine("No videos available");
			AdState.movieState = MOVIE_STATE.MOVIE_CANT_PLAY;
		}
		
		public void OnReceiveVideoError(string _errorMsg)
		{
			AdState.adStateChanged = true;
			System.Console.WriteLine(_errorMsg);
			AdState.movieState = MOVIE_STATE.MOVIE_CANT_PLAY;
		}


		public override void TryPlayVideo()
		{
			SocialManagerAdHelper.TryPlayVideo ();
		}

		public override void OnMovieComplete() 
		{
			// A stamp is awarded only when the helper saw FinishedSuccessfully.
			if (SocialManagerAdHelper.OnMovieComplete ()) 
			{
				Game1.CinemaStampsCollected++;
			}
		}
	}
}
