/*
 * Builds an analytics event name from where an advert was shown, then reports the advert's outcome
 * as one "AdvertResult" parameter, sending it only when the Firebase debug flag is set.
 */
using SpringAdvert;

namespace PixelDice.Metrics
{
	internal class advert_results
	{
		public static void OnAdvertResult(advert_results.AdvertLocation advertlocation, AdvertResult advertresult)
		{
			string eventDescriptor = "Advert_";
			// A location outside the two cases leaves the name as the bare "Advert_" prefix.
			switch (advertlocation)
			{
			case advert_results.AdvertLocation.Cinema:
				eventDescriptor += "Cinema";
				break;
			case advert_results.AdvertLocation.EventDungeon:
				eventDescriptor += "EventDungeon";
				break;
			}
			string[] advertResultPair = new string[] { "AdvertResult", advertresult.ToString() };
			if (DebugFlags.SendFirebaseEvents)
			{
				AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent(eventDescriptor, new string[][] { advertResultPair });
			}
		}

		public enum AdvertLocation
		{
			Cinema,
			EventDungeon
		}
	}
}
