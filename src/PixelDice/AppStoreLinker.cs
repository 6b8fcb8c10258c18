
/*
 * Forwards store and browser requests to SEngine.AppStoreLinker, first swapping an AMAZON_TVAPP
 * link for AMAZON_TVAPP_BROWSER.
 */
namespace PixelDice
{
    static class AppStoreLinker 
    {
        static Android.Content.Intent intent;
		
		public static void OpenAppStore(SEngine.ExternalLinks link){
            if(link == SEngine.ExternalLinks.AMAZON_TVAPP){
                link = SEngine.ExternalLinks.AMAZON_TVAPP_BROWSER;
            }
            
			SEngine.AppStoreLinker.OpenAppStore(link);
		}
		
		public static void LaunchBrowser(string url){
			SEngine.AppStoreLinker.LaunchBrowser(url);
		}
    }
}
