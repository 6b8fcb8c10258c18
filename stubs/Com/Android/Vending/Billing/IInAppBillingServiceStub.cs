// Stand-in for the AIDL stub of Google Play in-app billing v3: the binder a billing service hands its client,
// and AsInterface, which turns the binder a connection receives into the service's interface.
using Android.OS;

namespace Com.Android.Vending.Billing
{
  public abstract class IInAppBillingServiceStub : Java.Lang.Object, IBinder, IInAppBillingService
  {
    /// <summary>The service behind the binder; null when the binder is not a billing service.</summary>
    public static IInAppBillingService AsInterface(IBinder obj)
    {
      return obj as IInAppBillingService;
    }

    public abstract int IsBillingSupported(int apiVersion, string packageName, string type);

    public abstract Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle);

    public abstract Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload);

    public abstract Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken);

    public abstract int ConsumePurchase(int apiVersion, string packageName, string purchaseToken);
  }
}
