/*
 * Opens external pages on Android for a given ExternalLinks value. Most cases hand a web address
 * or store URI to LaunchBrowser, which wraps it in a view intent and starts it from the game's
 * activity. The native-app case builds and starts its own intent instead. Several enum values
 * share one store page through case fall-through, and values with an empty case, or with no case,
 * return without opening anything.
 */
using Android;
using Android.App;
using Android.Content;
using System;

using Android.Content;
using Android.Content.PM;
using Microsoft.Xna.Framework;

namespace SEngine
{
	public class AppStoreLinker
	{
		private static Android.Content.Intent intent;
		public static void OpenAppStore(ExternalLinks link, bool IsRatingPopup = false)
		{
            switch(link)
            {
                case ExternalLinks.AldezoWebsite:
                    {
                    LaunchBrowser("http://www.studio-site.example");
                    break;
                    }
			case ExternalLinks.AldezoFacebook:
				{
				LaunchBrowser("https://www.facebook.com/pages/Example-Page/100000000000000");
				break;
				}
			case ExternalLinks.AldezoFacebookInNativeApp:
					{
				var uri = Android.Net.Uri.Parse("fb://profile/100000000000000");

                    intent = new Intent(Intent.ActionView, uri);
                    // This start is not wrapped in the try/catch that LaunchBrowser uses, so if no
                    // installed app handles this URI scheme the exception reaches the caller.
                    Microsoft.Xna.Framework.Game.Activity.StartActivity(intent);
                    break;
					}
            case ExternalLinks.HiraganaPixelParty:
				{
                LaunchBrowser("http://www.partner-game.example/");
                break;
				}
            case ExternalLinks.Nuclien:
                {
                break;
                }
            // TinyDiceDungeon, SpecificAppStore and AppStorePage all fall through to the same
            // store page.
            case ExternalLinks.TinyDiceDungeon:
            // This game's own page on the platform's store.
            case ExternalLinks.SpecificAppStore:
            case ExternalLinks.AppStorePage:
                {
                LaunchBrowser("https://play.google.com/store/apps/details?id=com.sollenex.mobile.tinydicedungeon.google");
                break;
                }
			case ExternalLinks.TheLastVikings:
				{
				LaunchBrowser("https://play.google.com/store/apps/details?id=com.aldezo.thelastvikings");
				break;
				}
            case ExternalLinks.SpaceLift:
                {
                break;
                }
            case ExternalLinks.AtomicTestPilot:
                {
                break;
                }
            case ExternalLinks.NuclienRush:
                {
                break;
                }
            case ExternalLinks.CampaignClicker:
                {
                LaunchBrowser("https://play.google.com/store/apps/details?id=com.aldezo.campaignclicker");
                break;
                }
            case ExternalLinks.DesertIslandFishing:
                {
                LaunchBrowser("https://play.google.com/store/apps/details?id=com.aldezo.desertislandfishing");
                break;
                }
            case ExternalLinks.PrisonPlanet:
                {
                LaunchBrowser("https://play.google.com/store/apps/details?id=com.aldezo.prisonplanet");
                break;
                }
            case ExternalLinks.MoreGames:
                {
                // This is a market-scheme search URI rather than a web address. It goes through
                // the same view intent, so it opens only if an app on the device handles that
                // scheme, and any failure is swallowed in LaunchBrowser.
                LaunchBrowser("market://search?q=pub:Aldezo Ltd.");
                break;
                }
            }
        }

        public static void LaunchBrowser(string URL)
        {
            // Null or empty URLs are ignored silently, so the caller gets no signal that nothing
            // opened.
            if((URL != null) && (URL.Length > 0))
            {
                // Any exception from parsing the URI or starting the activity, such as no app
                // matching the intent, is dropped here.
                try
                {
                    Intent intent = new Intent(Android.Content.Intent.ActionView);
                    intent.SetData(Android.Net.Uri.Parse(URL));
                    Microsoft.Xna.Framework.Game.Activity.StartActivity(intent);
                }
                catch (Exception) { }
            }
        }

    }
}
