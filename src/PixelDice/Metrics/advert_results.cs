using SpringAdvert;

namespace PixelDice.Metrics
{
	internal class advert_results
	{
		/// <summary>
		/// Event name is "Advert_" plus the location, with the result as a single parameter.
		/// </summary>
		public static void OnAdvertResult(advert_results.AdvertLocation advertlocation, AdvertResult advertresult)
		{
			string text = "Advert_";
			switch (advertlocation)
			{
			case advert_results.AdvertLocation.Cinema:
				text += "Cinema";
				break;
			case advert_results.AdvertLocation.EventDungeon:
				text += "EventDungeon";
				break;
			}
			string[] array = new string[] { "AdvertResult", advertresult.ToString() };
			// Only sent when SendFirebaseEvents is on.
			if (DebugFlags.SendFirebaseEvents)
			{
				AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent(text, new string[][] { array });
			}
		}

		public enum AdvertLocation
		{
			Cinema,
			EventDungeon
		}
	}
}
