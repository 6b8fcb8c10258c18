// Stand-in for the Google Play in-app billing v3 AIDL interface (com.android.vending.billing.IInAppBillingService):
// the calls a bound client makes on the Play store's billing service. Answers are Bundles keyed as billing v3 keys them
// ("RESPONSE_CODE", "DETAILS_LIST", "BUY_INTENT", "INAPP_PURCHASE_*"); response code 0 is OK.
using Android.OS;

namespace Com.Android.Vending.Billing
{
  public interface IInAppBillingService
  {
    int IsBillingSupported(int apiVersion, string packageName, string type);

    Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle);

    Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload);

    Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken);

    int ConsumePurchase(int apiVersion, string packageName, string purchaseToken);
  }
}
