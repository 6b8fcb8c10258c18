/*
 * Binds to the Play Store in-app billing service (the IInAppBillingService interface, API version
 * 3) and wraps its calls for querying SKU details, checking billing support, starting buy flows,
 * listing owned purchases and consuming them. The constructor starts the bind. When Android calls
 * OnServiceConnected, the binder is stored, product details for allIdentifiers are requested as
 * consumables, and the support flags are set. Results go back through three delegate fields that
 * AndroidPurchaser assigns in Init: product details, the list of unconsumed purchases, and a
 * consumption notice. Several calls run on Tasks, so their callbacks can fire off the calling
 * thread.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Com.Android.Vending.Billing;
using static SpringIAP.Purchase.Android.AndroidIAPDelegates;
using SpringIAP.IAPData;
using Org.Json;
using System.Threading.Tasks;
using SpringIAP.IAP_User;

namespace SpringIAP.Purchase.Android
{
    /// <summary>
    /// The attribute registers this class as an exported service running in a process named
    /// ":billingservice". AndroidPurchaser, however, creates it with new and uses it as the
    /// IServiceConnection for binding to the Play Store.
    /// </summary>
    [Service(Exported = true, Name = "com.android.vending.billing.AndroidIAPBillingService",
    Enabled = true,
    Process = ":billingservice")]
    public class AndroidIAPBillingService : global::Android.App.Service, IServiceConnection
    {
        private readonly static string TAG = "AndroidIAPBillingService";

        /// <summary>
        /// Request code passed to StartIntentSenderForResult, so the activity's result handler can
        /// recognise the buy flow's result.
        /// </summary>
        public readonly static int GoogleBillingIntentReturnCode = 8192;

        AndroidPurchaser handler;
        /// <summary>
        /// Null until OnServiceConnected runs and again after OnServiceDisconnected;
        /// IsBillingServiceActive reports exactly this.
        /// </summary>
        IInAppBillingService iBillingService;

        const int billingApiVersion = 3;

        private global::Android.App.Activity refMainActivity;

        public bool IsBillingServiceActive()
        {
            return !(iBillingService == null);
        }

        /// <summary>
        /// packageName must be set before the bind, because every later billing call sends it. Any
        /// exception from ConnectService is swallowed, so construction succeeds even when no bind
        /// was started.
        /// </summary>
        public AndroidIAPBillingService(global::Android.App.Activity _mainActivity, AndroidPurchaser _handler)
        {
            packageName = _mainActivity.ApplicationContext.PackageName;
            refMainActivity = _mainActivity;
            try
            {
                ConnectService(_mainActivity);
            }
            catch (Exception e)
            {
 
            }
  
            allPurchasedConsumables = new List<PurchaseEntry>();
            handler = _handler; 
        }

        internal void ConnectService(Activity _mainActivity)
        {
            // Connect to the service
            Intent serviceIntent =
               new Intent("com.android.vending.billing.InAppBillingService.BIND");
            serviceIntent.SetPackage("com.android.vending");
            // Binding is attempted only when some service resolves for the intent. Otherwise the
            // method returns silently and iBillingService stays null.
            if (_mainActivity.PackageManager.QueryIntentServices(serviceIntent, PackageInfoFlags.Services).Count > 0)
            {
                // Service available
                if (!_mainActivity.BindService(
                    serviceIntent, this, Bind.AutoCreate))
                {
                    SEngine.Logger.Log(TAG, "Bind billing service failed");
                }
            }
        }

        string packageName;
        /// <summary>
        /// Both flags start false and only IsBillingSupported sets them, and only to true.
        /// </summary>
        public bool purchasesSupported;
        public bool subscriptionsSupported;

        /// <summary>
        /// Queries details for the SKUs in allSkus. Consumable uses the "inapp" item type and every
        /// other type uses "subs". The result is delivered through OnRetrieveAllProductsFromStore,
        /// keyed by productId.
        /// </summary>
        public void GetAllProductsFromStore(Bundle allSkus, PurchaseType purType)
        {
            Bundle returnedData = null;
            var iapDict = new Dictionary<string, IAPData.IAPObject>();

            // The task is created unstarted; the continuation is attached first and t1.Start at
            // the end launches both.
            Task t1 = new Task(() =>
            {
                try
                {
                    if (purType == PurchaseType.Consumable)
                    {
                        returnedData =  iBillingService.GetSkuDetails(billingApiVersion, packageName, "inapp", allSkus);
                    }
                    else
                    {
                        returnedData =  iBillingService.GetSkuDetails(billingApiVersion, packageName, "subs", allSkus);
                    } 
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            });

            // The continuation runs however the task ended. If GetSkuDetails threw, returnedData
            // is still null, GetInt throws, the catch swallows it, and no callback is made.
            t1.ContinueWith((continuationAction) =>
            {
                try
                {
                    var response = returnedData.GetInt("RESPONSE_CODE");
                    // For any non-zero RESPONSE_CODE the callback still runs, with an empty
                    // dictionary.
                    if (response == 0)
                    {
                        var responseList = returnedData.GetStringArrayList("DETAILS_LIST");
                        foreach (var thisResponse in responseList)
                        {
                            var productDetails = new JSONObject(thisResponse);
                            // Each DETAILS_LIST entry is a JSON string. A repeated productId makes
                            // Add throw, which the catch swallows, so no callback is made for that
                            // query.
                            iapDict.Add(productDetails.GetString("productId"), new IAPData.IAPObject(productDetails.GetString("productId"), productDetails.GetString("price"), productDetails.GetString("title"), productDetails.GetString("price_currency_code")));
                        }

                    }
                    OnRetrieveAllProductsFromStore(iapDict);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            });
            t1.Start();
        }


        /// <summary>
        /// Returns silently when the matching support flag is false or the type is neither
        /// Consumable nor Subscription. GetBuyIntent runs synchronously on the calling thread, with
        /// an empty developer payload.
        /// </summary>
        public void AttemptPurchase(string id, PurchaseType type)
        {
            PendingIntent pendingIntent = null;
            Bundle buyIntentBundle = null;

            if (type == PurchaseType.Consumable)
            {
                if (!purchasesSupported)
                    return;
            }
            else if (type == PurchaseType.Subscription)
            {
                if (!subscriptionsSupported)
                    return;
            }
            else
            {
                return;
            }

            if (type == PurchaseType.Consumable)
            {
                buyIntentBundle = iBillingService.GetBuyIntent(billingApiVersion, packageName, id, "inapp", "");
            }
            else if (type == PurchaseType.Subscription)
            {
                buyIntentBundle = iBillingService.GetBuyIntent(billingApiVersion, packageName, id, "subs", "");
            }

            // A null bundle or a non-zero RESPONSE_CODE ends the attempt with no callback to the
            // caller.
            if (buyIntentBundle == null)
            {
                return;
            }
            else
            {
                var response = buyIntentBundle.GetInt("RESPONSE_CODE");
                if (response == 0)
                {
                    pendingIntent = (PendingIntent)buyIntentBundle.GetParcelable("BUY_INTENT");
                    // The buy result comes back to refMainActivity's activity-result handling
                    // under GoogleBillingIntentReturnCode, not through this class.
                    refMainActivity.StartIntentSenderForResult(
                    pendingIntent.IntentSender,
                    GoogleBillingIntentReturnCode,
                    new Intent(),
                    (ActivityFlags)0,
                    (ActivityFlags)0,
                    0);
                }
            }

        }



        public void IsBillingSupported()
        {
            try
            {
                // A response of 0 counts as supported for each item type. Any exception leaves
                // both flags as they were.
                int responseConsumables = iBillingService.IsBillingSupported(billingApiVersion, packageName, "inapp");
                int responseSubscriptions = iBillingService.IsBillingSupported(billingApiVersion, packageName, "subs");
                if (responseConsumables == 0)
                {
                    purchasesSupported = true;
                }
                if (responseSubscriptions == 0)
                {
                    subscriptionsSupported = true;
                }
            }
            catch (Exception e)
            {
 
            }
      
           
        }

        public bool IsConsumablePurchaseSupported()
        {
            // This is done initially at the start only. 
            // Thus, self sufficient to only keep the boolean and return it.
            return purchasesSupported;
        }
        public bool IsSubscriptionPurchaseSupported()
        {
            // This is done initially at the start only. 
            // Thus, self sufficient to only keep the boolean and return it.
            return subscriptionsSupported;
        }

        /// <summary>
        /// Returning null means no client can bind to this service itself; it only acts as a
        /// connection to the Play Store service.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// The binder has to be stored first, since the product query and the support check both
        /// use iBillingService. The product query runs on a Task, while IsBillingSupported runs
        /// synchronously here.
        /// </summary>
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            iBillingService = IInAppBillingServiceStub.AsInterface(service);

            Bundle bundle = new Bundle();
            bundle.PutStringArrayList("ITEM_ID_LIST", allIdentifiers);
            GetAllProductsFromStore(bundle, PurchaseType.Consumable);


            IsBillingSupported();
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            iBillingService = null;
        }

        /// <summary>
        /// Walks INAPP_PURCHASE_DATA_LIST, where each entry is a purchase JSON string; a missing
        /// orderId becomes an empty string. For example, purchaseState 1 consumes the token, while
        /// purchaseState 0 adds an entry ordered [productId, orderId, purchaseToken], the order
        /// that AndroidPurchaser reads back by index.
        /// </summary>
        private void ParsePurchasesBundle(Bundle bundle)
        {
            var myPurchases = bundle.GetStringArrayList("INAPP_PURCHASE_ITEM_LIST");
            var myPurchaseData = bundle.GetStringArrayList("INAPP_PURCHASE_DATA_LIST");
            var mySignatures = bundle.GetStringArrayList("INAPP_DATA_SIGNATURE_LIST");

            for (int i = 0; i < myPurchaseData.Count; ++i)
            {
                var purchaseData = myPurchaseData[i];

                var obj = new JSONObject(purchaseData);
                string orderId;
                try
                {
                    orderId = obj.GetString("orderId");
                }
                catch
                {
                    orderId = "";
                }

                string packageName = obj.GetString("packageName");
                string _purchaseToken = obj.GetString("purchaseToken");
                string _productID = obj.GetString("productId");
                var purchaseState = obj.GetInt("purchaseState");
                if (purchaseState != 0)
                { 
                    // This purchase has not been consumed. Thus None is there.
                    SEngine.Logger.Log(TAG, "Preparing to consume product");
                    ConsumePurchase(_purchaseToken);
                }
                else
                {
                    // This purhase has been consumed, and propagated to the user.
                    // Hence only in this condition we need to consider this as an unvalidated purchase.
                    PurchaseEntry entry = new PurchaseEntry(new string[] { _productID, orderId, _purchaseToken });
                    allPurchasedConsumables.Add(entry);
                }
            }
        }


        /// <summary>
        /// These three delegates are assigned by AndroidPurchaser.Init; they are not checked for
        /// null here.
        /// </summary>
        public AndroidIAPDelegates.OnRetrieveProductsFromStore OnRetrieveAllProductsFromStore;
        public AndroidIAPDelegates.OnRetrieveUnConsumedConsumables onRetrieveUnconsumedConsumables;
        public AndroidIAPDelegates.OnConsumableConsumed onConsumableConsumed;

        /// <summary>
        /// Reset at the start of each GetAlreadyPurchasedConsumables and appended to by
        /// ParsePurchasesBundle.
        /// </summary>
        List<PurchaseEntry> allPurchasedConsumables;
        public List<string> allIdentifiers;
        /// <summary>
        /// Pages through owned "inapp" purchases synchronously on the calling thread, passing each
        /// page's INAPP_CONTINUATION_TOKEN into the next call. onRetrieveUnconsumedConsumables
        /// fires once, after a page that returns code 0 and no token. If the first call fails or a
        /// page returns a non-zero code, the loop ends without that callback.
        /// </summary>
        public void GetAlreadyPurchasedConsumables(IAPUser iapuser)
        {
            string continuationToken = null;
            Bundle purchasesMade = null;
            allPurchasedConsumables = new List<PurchaseEntry>();

            try
            {
                do
                {
                    try
                    {
                        purchasesMade = iBillingService.GetPurchases(billingApiVersion,
                                      packageName, "inapp", continuationToken);
                    }
                    catch (Exception e)
                    {
 
                    }

                    try
                    {
                        var response = purchasesMade.GetInt("RESPONSE_CODE");
                        if (response == 0)
                        {
                            ParsePurchasesBundle(purchasesMade);

                            try
                            {
                                continuationToken = purchasesMade.GetString("INAPP_CONTINUATION_TOKEN");
                            }
                            catch (Exception e)
                            {
 
                            }

                            if (continuationToken == null)
                            {
                                onRetrieveUnconsumedConsumables(allPurchasedConsumables, iapuser);
                            }
                        }
                    }
                    catch (Exception e)
                    {
 
                    }
                    
                } while (continuationToken != null);
            }
            catch (Exception e)
            {
 
            }

        }
        /// <summary>
        /// Uses the same paging keys as the consumable path but with the "subs" item type, and
        /// parses pages through ParsePurchasesBundle. Entries therefore land in
        /// allPurchasedConsumables, which this method does not reset.
        /// </summary>
        public void GetAlreadyPurchasedSubscriptions()
        {
            string continuationToken = null;
            Bundle subscriptionPurchasesMade = null;

            do
            {
                Task t1 = new Task(() =>
                {
                    try
                    {
                        subscriptionPurchasesMade = iBillingService.GetPurchases(billingApiVersion,
                                      packageName, "subs", continuationToken);
                    }
                    catch
                    {

                    }
                });

                t1.ContinueWith((continuationAction) =>
                {
                    try
                    {
                        var response = subscriptionPurchasesMade.GetInt("RESPONSE_CODE");
                        if (response == 0)
                        {
                            ParsePurchasesBundle(subscriptionPurchasesMade);

                            try
                            {
                                continuationToken = subscriptionPurchasesMade.GetString("INAPP_CONTINUATION_TOKEN");
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {

                    }
                });

            } while (continuationToken != null);
        }

        /// <summary>
        /// If the binder is missing, ConnectService starts a bind, which completes later through
        /// OnServiceConnected. The consume call runs on a Task; onConsumableConsumed fires once the
        /// call returns without throwing, and an exception skips it silently.
        /// </summary>
        public void ConsumePurchase(string purchaseToken)
        {
            int response = 0;
            if (iBillingService == null)
            {
                ConnectService(refMainActivity);
            }

            Task t1 = new Task(() =>
            {
                try
                {
                    response = iBillingService.ConsumePurchase(billingApiVersion, packageName, purchaseToken);

                    if (onConsumableConsumed != null)
                    {
                        onConsumableConsumed();
                    }
                }
                catch (Exception e)
                {
 
                }

            });
            t1.Start();
        }
    }


}
