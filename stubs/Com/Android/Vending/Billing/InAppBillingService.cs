// Stand-in for the Google Play store's in-app billing v3 service (a billing service: plain stand-in). It is
// installed on this machine under the action "com.android.vending.billing.InAppBillingService.BIND", so a
// client's BindService connects to it. It answers unpaid: it has no product catalogue (no SKU details), holds
// no purchases, and completes none: the buy intent it hands out is a purchase screen where nothing can be
// paid, so the activity started with it ends cancelled. Only a test's own call (AddOwnedPurchase, internal
// to this assembly and the tests) gives it an owned purchase, which GetPurchases then reports until it is
// consumed.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Com.Android.Vending.Billing
{
  public sealed class InAppBillingService : IInAppBillingServiceStub
  {
    const string BindAction = "com.android.vending.billing.InAppBillingService.BIND";
    const int ResultOk = 0;
    const int ResultBillingUnavailable = 3;
    const int ResultItemNotOwned = 8;

    static readonly InAppBillingService instance = new InAppBillingService();

    /// <summary>The owned in-app purchases: product id, order id, purchase token.</summary>
    static readonly List<string[]> owned = new List<string[]>();

    [ModuleInitializer]
    internal static void Install()
    {
      lock (PackageManager.InstalledServices)
      {
        PackageManager.InstalledServices[BindAction] = () => instance;
      }
    }

    /// <summary>For tests only: the user owns an unconsumed in-app purchase of the product.</summary>
    internal static void AddOwnedPurchase(string productId, string orderId)
    {
      lock (owned)
      {
        owned.Add(new string[] { productId, orderId, Guid.NewGuid().ToString("N") });
      }
    }

    static Bundle Response(int code)
    {
      Bundle bundle = new Bundle();
      bundle.Values["RESPONSE_CODE"] = code;
      return bundle;
    }

    public override int IsBillingSupported(int apiVersion, string packageName, string type)
    {
      return apiVersion >= 3 && (type == "inapp" || type == "subs") ? ResultOk : ResultBillingUnavailable;
    }

    /// <summary>No catalogue here: no details for any SKU.</summary>
    public override Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle)
    {
      Bundle bundle = Response(ResultOk);
      bundle.PutStringArrayList("DETAILS_LIST", new List<string>());
      return bundle;
    }

    /// <summary>The purchase screen for the SKU; nothing can be paid on it, so it ends cancelled.</summary>
    public override Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload)
    {
      Intent purchase = new Intent("com.android.vending.billing.PURCHASE").SetPackage("com.android.vending").PutExtra("sku", sku);
      Bundle bundle = Response(ResultOk);
      bundle.Values["BUY_INTENT"] = PendingIntent.GetActivity(Application.Context, 0, purchase, PendingIntentFlags.UpdateCurrent);
      return bundle;
    }

    /// <summary>The owned in-app purchases, all in one page (no continuation token); none for subscriptions.</summary>
    public override Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken)
    {
      List<string> items = new List<string>();
      List<string> data = new List<string>();
      List<string> signatures = new List<string>();
      lock (owned)
      {
        foreach (string[] purchase in type == "inapp" ? owned : new List<string[]>())
        {
          items.Add(purchase[0]);
          data.Add(JsonSerializer.Serialize(new Dictionary<string, object>
          {
            { "orderId", purchase[1] }, { "packageName", packageName }, { "productId", purchase[0] },
            { "purchaseState", 0 }, { "purchaseToken", purchase[2] }
          }));
          signatures.Add("");
        }
      }
      Bundle bundle = Response(ResultOk);
      bundle.PutStringArrayList("INAPP_PURCHASE_ITEM_LIST", items);
      bundle.PutStringArrayList("INAPP_PURCHASE_DATA_LIST", data);
      bundle.PutStringArrayList("INAPP_DATA_SIGNATURE_LIST", signatures);
      return bundle;
    }

    /// <summary>Consumes the owned purchase of the token; ITEM_NOT_OWNED when there is none.</summary>
    public override int ConsumePurchase(int apiVersion, string packageName, string purchaseToken)
    {
      lock (owned)
      {
        for (int i = 0; i < owned.Count; i++)
        {
          if (owned[i][2] == purchaseToken)
          {
            owned.RemoveAt(i);
            return ResultOk;
          }
        }
      }
      return ResultItemNotOwned;
    }
  }
}
