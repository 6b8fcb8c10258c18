/*
 * Coordinates Android purchases for SpringPurchaseManager. It owns the billing service, starts
 * buys, turns the buy result's JSON into purchase data, hands validation to
 * AndroidPurchaseValidator, and converts the outcome into a PurchaseState for the registered
 * callback. Init must run before other methods, because it creates the billing service and wires
 * its three delegates. Purchase data travels as a three-string array [productId, orderId,
 * purchaseToken]. The current flow's user, entry and callbacks live in fields that each new flow
 * overwrites.
 */
using Android.App;
using Android.Content;
using Android.OS;
using SpringIAP.IAP_User;
using SpringIAP.IAPData;
using System.Collections.Generic;
using System.Text;

namespace SpringIAP.Purchase.Android
{
    public class AndroidPurchaser
    {
        private static readonly string TAG = "AndroidPurchaser";

        private Activity mainActivity;
        private AndroidIAPBillingService billingService;

        public SpringPurchaseManager.Del_PurchaseResultCallBack _purchaseResultCallback;
        public SpringPurchaseManager.Del_RetryPurchaseResultCallBack _retryPurchaseResultCallback;
        public SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack _purchaseResultFromPlatformHolderCallback;
        public SpringPurchaseManager.Del_RetrieveProductDetailsFromStoreCallback _retrieveProductDetailsFromStoreCallback;

        /// <summary>
        /// Registering this as the validator's handler routes every validation result to
        /// OnValidationSuccess.
        /// </summary>
        public AndroidPurchaser()
        {
            allProducts = new Dictionary<string, IAPData.IAPObject>();
            AndroidPurchaseValidator._purchaseHandler = this;
            isGettingConsumables = false;
        }


        IAPUser iapUser;
        PurchaseEntry lastPurchaseEntry;
        public void Init(Activity _mainActivity)
        {
            mainActivity = _mainActivity;

            billingService = new AndroidIAPBillingService(mainActivity, this);

            billingService.OnRetrieveAllProductsFromStore = OnRetrieveProductDetailsFromStore;
            billingService.onRetrieveUnconsumedConsumables = OnRetrieveUnconsumedConsumables;
            billingService.onConsumableConsumed = OnConsumableConsumed;
        }


        /// <summary>
        /// Any type other than Consumable or Subscription yields false. Both checks also stay false
        /// until the service has connected and IsBillingSupported has run.
        /// </summary>
        public bool IAPCanBuy(PurchaseType type)
        {
            bool purchaseTypeCheck = false;
            if (type == PurchaseType.Consumable)
            {
                purchaseTypeCheck = billingService.IsConsumablePurchaseSupported();
            }
            else if (type == PurchaseType.Subscription)
            {
                purchaseTypeCheck = billingService.IsSubscriptionPurchaseSupported();
            }
            bool returnValue = billingService.IsBillingServiceActive() && purchaseTypeCheck;
            return returnValue;
        }

        /// <summary>
        /// The callback and user stored here are what OnPurchaseSuccess later reports to.
        /// </summary>
        public void StartPurchase(string iapIdentifier, PurchaseType purType, SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack purchaseResultFromPlatformHolderCallback, IAPUser iapuser)
        {
            _purchaseResultFromPlatformHolderCallback = purchaseResultFromPlatformHolderCallback;
            iapUser = iapuser;
            billingService.AttemptPurchase(iapIdentifier, purType);
        }

        public void RetryPurchase(PurchaseEntry previousUnvalidatedPurchase, SpringPurchaseManager.Del_RetryPurchaseResultCallBack retryPurchaseCallback, IAPUser iapuser)
        {
            iapUser = iapuser;
            _retryPurchaseResultCallback = retryPurchaseCallback;
            lastPurchaseEntry = previousUnvalidatedPurchase;

            // Index 2 is the purchase token, 0 the product id and 1 the order id, matching the
            // order CheckForValidation expects.
            AndroidPurchaseValidator.CheckForValidation(previousUnvalidatedPurchase.PurchaseData[2], previousUnvalidatedPurchase.PurchaseData[0], previousUnvalidatedPurchase.PurchaseData[1]);
        }

        public void ValidatePurchaseFromSpringServer(PurchaseEntry purchaseEntryFromPlatformHolderCallback, SpringPurchaseManager.Del_PurchaseResultCallBack callback, IAPUser iapuser)
        {
            iapUser = iapuser;
            lastPurchaseEntry = purchaseEntryFromPlatformHolderCallback;
            _purchaseResultCallback = callback;
            AndroidPurchaseValidator.CheckForValidation(purchaseEntryFromPlatformHolderCallback.PurchaseData[2], purchaseEntryFromPlatformHolderCallback.PurchaseData[0], purchaseEntryFromPlatformHolderCallback.PurchaseData[1]);
        }


        private Dictionary<string, IAPObject> allProducts;
        /// <summary>
        /// Fetches only when the cache is empty or forceRefresh is set. The cache is cleared first,
        /// so GetCost returns "..." until details arrive. The identifiers are stored on the billing
        /// service even when it is not yet bound, so OnServiceConnected can request them later.
        /// </summary>
        public void GetAllProductsFromStore(List<string> iapIdentifiers, PurchaseType purType, bool forceRefresh = false)
        {
            Bundle bundle = new Bundle();
            bundle.PutStringArrayList("ITEM_ID_LIST", iapIdentifiers);

            if (allProducts == null || (allProducts.Count == 0) || forceRefresh)
            {
                billingService.allIdentifiers = iapIdentifiers;
                allProducts = new Dictionary<string, IAPObject>();
                if (billingService.IsBillingServiceActive())
                {
                    billingService.GetAllProductsFromStore(bundle, purType);
                }
            }
        }

        private bool isGettingConsumables;
        /// <summary>
        /// Guards against overlapping queries; only OnRetrieveUnconsumedConsumables clears the
        /// flag.
        /// </summary>
        public void GetAllPurchasedConsumables(IAPUser iapuser)
        {
            if (isGettingConsumables)
            {
                return;
            }

            isGettingConsumables = true;
            billingService.GetAlreadyPurchasedConsumables(iapuser);
        }


        public void OnTrimMemory(TrimMemory level)
        { 
            if (billingService != null)
            {
                billingService.OnTrimMemory(level);
            }

        }
        /// <summary>
        /// Starts a new bind on resume. An existing binder is replaced when OnServiceConnected
        /// fires again.
        /// </summary>
        public void OnResume(global::Android.App.Activity mainActivity) 
        {
            if (billingService != null)
            {
                billingService.ConnectService(mainActivity);
            }
        }


        /// <summary>
        /// purchaseData is the purchase JSON string; a missing orderId becomes an empty string.
        /// With no holder callback registered, the purchase is kept in
        /// IAPUser.TransientUnconsumedPurchases instead.
        /// </summary>
        public void OnPurchaseSuccess(string purchaseData, bool success)
        {
            if (success && string.IsNullOrEmpty(purchaseData) == false)
            {
                // No Errors occurred. Validate Purchase from Spring Server
                string orderId = "";
                string productId = "";
                string purchaseToken = "";

                var obj = new Org.Json.JSONObject(purchaseData);
                try
                {
                    orderId = obj.GetString("orderId");
                }
                catch
                {
                    orderId = "";
                }


                productId = obj.GetString("productId");
                purchaseToken = obj.GetString("purchaseToken");
                var purchaseState = obj.GetInt("purchaseState");

                string[] purchaseInfo = new string[3];
                purchaseInfo[0] = productId;
                purchaseInfo[1] = orderId;
                purchaseInfo[2] = purchaseToken;

                if (_purchaseResultFromPlatformHolderCallback != null)
                {
                    _purchaseResultFromPlatformHolderCallback(PurchaseState.PurchaseSuccess, iapUser, purchaseInfo);
                }
                else
                {
                    IAPUser.TransientUnconsumedPurchases.AddNewEntry(purchaseInfo);
                }
            }
            else
            {
                // Player Cancelled the purchase
                if (_purchaseResultFromPlatformHolderCallback != null)
                {
                    _purchaseResultFromPlatformHolderCallback(PurchaseState.PlayerCancellled, iapUser, null);
                }
            }
        }

        public void ConsumePurchase(string purchaseToken)
        {
            billingService.ConsumePurchase(purchaseToken);
        }

        public void OnRetrieveUnconsumedConsumables(List<PurchaseEntry> receipts, IAPUser iapuser)
        {
            if (receipts.Count > 0)
            {
                for (int i = 0; i < receipts.Count; ++i)
                {
                    var entry = receipts[i];
                    IAPUser.TransientUnconsumedPurchases.AddNewEntry(entry);
                }
            }

            isGettingConsumables = false;
        }

        public void OnRetrieveProductDetailsFromStore(Dictionary<string, IAPObject> dict)
        {
            allProducts = dict;
        }

        /// <summary>
        /// Maps results as follows: offline success gives NoServerConnection_UnvallidatedSuccess,
        /// offline failure gives TimeOut, online success gives PurchaseSuccess, and online failure
        /// gives RejectedBySpringServer.
        /// </summary>
        public void OnValidationSuccess(bool success, bool noInternet)
        {

            PurchaseState state = PurchaseState.None;
            if (noInternet)
            {
                if (success)
                {
                    state = PurchaseState.NoServerConnection_UnvallidatedSuccess; 
                }
                else
                {
                    state = PurchaseState.TimeOut;
                }
            }
            else
            {
                if (success)
                {
                    state = PurchaseState.PurchaseSuccess;
                }
                else
                {
                    state = PurchaseState.RejectedBySpringServer;
                }
            }

            // The validation callback wins whenever it is set. The retry callback is used only
            // after OnConsumableConsumed has cleared it, or if it was never set.
            if (_purchaseResultCallback != null)
            {
                _purchaseResultCallback(lastPurchaseEntry, state, iapUser);
            }
            else if (_retryPurchaseResultCallback != null)
            {
                _retryPurchaseResultCallback(state, iapUser, lastPurchaseEntry);
            }
     
        }

        /// <summary>
        /// Runs from the billing service's consume Task, so the callback is cleared off the calling
        /// thread.
        /// </summary>
        private void OnConsumableConsumed()
        {
            _purchaseResultCallback = null;  
        }



        /// <summary>
        /// Returns the same "..." placeholder as AvailableIAPData.GetPrice for products not yet
        /// loaded.
        /// </summary>
        public string GetCost(string id)
        {
            if (allProducts.ContainsKey(id))
            {
                return allProducts[id].Price;
            }
            return "...";
        }

        /// <summary>
        /// Returns an empty string for unknown ids, unlike GetCost.
        /// </summary>
        public string GetCurrencyCode(string id)
        {
            if (allProducts.ContainsKey(id))
            {
                return allProducts[id].CurrencyCode;
            }
            return "";
        }
    }
}
