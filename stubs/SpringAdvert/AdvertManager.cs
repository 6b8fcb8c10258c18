// Stand-in for the SpringAdvert video-ad service (an ad service, which is not rebuilt here): it holds one video
// ad, "plays" it for a few seconds of real time as the game calls Update each frame, and then reports it
// watched to the end, so the game's reward paths run. No ad is shown or fetched from anywhere; like an ad
// SDK, it has the next ad ready once one has played.
using System.Diagnostics;

namespace SpringAdvert
{
  public static class AdvertManager
  {
    public const double AdSeconds = 2;

    static bool adLoaded = true;
    static readonly Stopwatch playing = new Stopwatch();
    static AdvertResult result = AdvertResult.NOT_PREPARED;

    public static bool ThereAreVideoAdsToShow()
    {
      return adLoaded && !playing.IsRunning;
    }

    public static void FetchVideoAds()
    {
      adLoaded = true;
    }

    public static void PlayVideoAd()
    {
      if (!ThereAreVideoAdsToShow())
      {
        result = AdvertResult.NO_VIDEOS_AVAILABLE;
        return;
      }
      adLoaded = false;
      result = AdvertResult.Started;
      playing.Restart();
    }

    public static bool IsVideoAdPlaying()
    {
      return playing.IsRunning;
    }

    public static void Update()
    {
      if (playing.IsRunning && playing.Elapsed.TotalSeconds >= AdSeconds)
      {
        playing.Reset();
        result = AdvertResult.FinishedSuccessfully;
        adLoaded = true;
      }
    }

    /// <summary>
    /// The result of the last ad; clear forgets it, so the next read is NOT_PREPARED until another ad plays.
    /// </summary>
    public static AdvertResult GetAdvertResult(bool clear = false)
    {
      AdvertResult last = result;
      if (clear)
      {
        result = AdvertResult.NOT_PREPARED;
      }
      return last;
    }
  }
}
