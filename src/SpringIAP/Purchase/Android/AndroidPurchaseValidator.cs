/*
 * Validates a Google Play purchase against the Spring server and reports the outcome to
 * AndroidPurchaser. CheckForValidation builds a DoGoogleIAPValidation with
 * OnValidatedPurchaseFinish as its callback. DoRequest sends an IAP_GoogleCheck through
 * SpringCommManager, and CallToDelegate handles the reply, retrying while the reply is not an
 * IAP_GoogleCheckResponse. When sending fails or retries run out, LocalCheckInstead decides an
 * offline outcome. _purchaseHandler must be set beforehand, which AndroidPurchaser's constructor
 * does.
 */
using System;
using Android.App;
using Android.Content;
using SpringIAP.IAP_User;
using Spring.DataBinding.Data;
using Spring.Comms;

namespace SpringIAP.Purchase.Android
{
    internal static class AndroidPurchaseValidator
    {
        /// <summary>
        /// Static, so the most recently constructed AndroidPurchaser receives every validation
        /// result.
        /// </summary>
        public static AndroidPurchaser _purchaseHandler;
        /// <summary>
        /// Maps results as follows: success online gives (true,false); success offline with
        /// unvalidatedSuccess gives (true,true); any failure gives (false,inNoInternet). Success
        /// offline without unvalidatedSuccess makes no call at all.
        /// </summary>
        public static void OnValidatedPurchaseFinish(string inSKU, string inPurchaseToken, string inReceiptID, bool success, bool inNoInternet = false, bool unvalidatedSuccess = false)
        {
            if (success)
            {
                if (inNoInternet)
                {
                    if (unvalidatedSuccess)
                    {
                        _purchaseHandler.OnValidationSuccess(true, true);
                    }
                }
                else
                {
                    _purchaseHandler.OnValidationSuccess(true, false);
                }
            }
            else
            {
                if (inNoInternet)
                {
                    _purchaseHandler.OnValidationSuccess(false, true);
                    return;
                }
                else
                {
                    _purchaseHandler.OnValidationSuccess(false, false);               
                }
            }
        }

        //purchaseToken, _productID, orderId
        internal static void CheckForValidation(string purchaseToken, string productId, string receiptId)
        {
            // Each call creates a new processor, so every validation starts with its own retry
            // count of 2.
            DoGoogleIAPValidation purchaseValidationProcessor = new DoGoogleIAPValidation(OnValidatedPurchaseFinish,
                                                                                    SpringPurchaseManager.packageID,
                                                                                    SpringPurchaseManager.applicationID);
            purchaseValidationProcessor.DoRequest(SpringPurchaseManager.packageID, purchaseToken, productId, receiptId);
        }
    }

    internal class DoGoogleIAPValidation
    {
        public delegate void PurchaseFinish(string inSKU, string inPurchaseToken, string inReceipt, bool success, bool inNoInternet = false, bool unvalidatedSuccess = false);
        private PurchaseFinish delegateCallback;

        private IAP_GoogleCheck requestCall;
        public string GooglePlayPackageID;
        public string GooglePlayApplicationID;

        /// <summary>
        /// Worked case: a first bad reply drops this to 1 and retries; a second drops it to 0 and
        /// falls back to the local check. That makes at most two requests in total.
        /// </summary>
        public int successiveRetry = 2;

        public DoGoogleIAPValidation(PurchaseFinish inDelegateCallback, string inPackageID, string inApplicationID)
        {
            delegateCallback = inDelegateCallback;
            GooglePlayPackageID = inPackageID;
            GooglePlayApplicationID = inApplicationID;
        }

        public void DoRequest(string inPackageName, string inPurchaseToken, string inSKU, string inReceiptID)
        {
            requestCall = new IAP_GoogleCheck();
            requestCall.PToken = inPackageName;

            // Now the Keys and the updated Java bindings allow Server Side Checking by Google Play API
            // Easy is using the SKU and the UserID.
            // Currently though, we are directly going for the Spring Server
            // Reason being, Security.
            requestCall.PToken = inPurchaseToken;
            // After these assignments, PToken holds the purchase token, PID the SKU, PName the
            // package name and UID the receipt (order) id.
            requestCall.PID = inSKU;
            requestCall.PName = inPackageName;
            requestCall.UID = inReceiptID; // Provision for Server Side Check inSKU?

            // A false return means nothing was sent, so the offline outcome is decided at once
            // with inNoInternet set to true.
            bool requestDispatched = SpringCommManager.Singleton.DoGoogleIAPValidation(requestCall, CallToDelegate);
            if (!requestDispatched)
            {
                // This implies there is no platform connection.
                // Sadly platform is unavailable. We check locally and failgracefully
                if (LocalCheckInstead())
                {
                    // Passing true,true,true becomes OnValidationSuccess(true,true), which
                    // AndroidPurchaser reports as an unvalidated success.
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
                }
                else
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true);
                }
            }
        }

        private void RetryRequest()
        {
            bool requestDispatched = SpringCommManager.Singleton.DoGoogleIAPValidation(requestCall, CallToDelegate);
            if (!requestDispatched)
            {
                // This implies there is no platform connection.
                // Sadly platform is unavailable. We check locally and failgracefully
                Console.WriteLine("DoGoogleIAPValidation:: IAP Retry Failed: No connection");
                if (LocalCheckInstead())
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
                }
                else
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true);
                }
            }
        }

        /// <summary>
        /// Substring tests, not equality. For example, PName "a.b.c" passes against package ID
        /// "a.b". Both tests must hold for the offline outcome to count as success.
        /// </summary>
        private bool LocalCheckInstead()
        {
            if (requestCall.PName.Contains(GooglePlayPackageID))
            {
                if (requestCall.PID.Contains(GooglePlayApplicationID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any reply that is not an IAP_GoogleCheckResponse, including null, counts as a failed
        /// attempt. A proper reply passes SUCCED through, with inNoInternet left at its default of
        /// false.
        /// </summary>
        private void CallToDelegate(object inResponse)
        {
            IAP_GoogleCheckResponse castedResponse = inResponse as IAP_GoogleCheckResponse;
            if (castedResponse == null)
            {
                successiveRetry--;
                if (successiveRetry <= 0)
                {
                    // We shutdown communication, we check locally and fail gracefully
                    if (LocalCheckInstead())
                    {
                        delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
                    }
                    else
                    {
                        delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true);
                    }
                }
                else
                {
                    RetryRequest();
                }
            }
            else
            {
                delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, castedResponse.SUCCED);
            }
        }
    }
}
