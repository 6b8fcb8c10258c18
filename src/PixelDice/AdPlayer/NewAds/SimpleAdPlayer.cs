/*
 * Starts one video ad on construction, or requests a fetch when none is ready, and is then polled
 * each frame. The poll returns DismissedWithDesiredCountMet when no ad was available,
 * ExceededLimit while playback continues, and AdvertManager's result once it stops.
 */
using SpringAdvert;
using PixelDice.AdPlayer;
using System.Security.Cryptography;
using Microsoft.Xna.Framework;

namespace PixelDice.AdPlayer.NewAds
{
	class SimpleAdPlayer
	{
		public float StartTimer;

		bool NoAdverts;

		public SimpleAdPlayer()
		{
			NoAdverts = false;


			if(AdvertManager.ThereAreVideoAdsToShow() == true)
			{

				AdvertManager.PlayVideoAd();
			}
			else
			{

				AdvertManager.FetchVideoAds();
				NoAdverts = true;
			}
		}

		public AdvertResult UpdateSimpleAdPlayer(float deltatime)
		{

			StartTimer += deltatime;

			if(NoAdverts == true)
			{
				return AdvertResult.AdPlayer_DismissedWithDesiredCountMet;
			}

			if (!AdvertManager.IsVideoAdPlaying()) {

				AdvertResult message = AdvertManager.GetAdvertResult(false);

				return message;
				
			}

			return AdvertResult.ExceededLimit;
		}
	}
}
