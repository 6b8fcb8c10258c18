/*
 * Checks a Google Play purchase through a server call and reports the result through the caller's
 * PurchaseFinish delegate. DoRequest builds the request and stores it in requestCall, which the
 * retry and fallback paths reuse, so it must run before either of them. Replies arrive in
 * CallToDelegate, where an unusable reply triggers another attempt until successiveRetry runs out.
 * When the call cannot be sent, or the retries are spent, a local ID match chooses between
 * reporting PURCHASED and FAILED.
 */
using System;
using System.Linq;

using Spring.Comms;

using Spring.DataBinding.Data;

using SpringIAP.IAPData;
using SpringIAP.Purchase;

namespace SpringIAP.Purchase.Android
{
    internal class DoGoogleIAPValidationV2
    {
        /// <summary>
        /// inNoInternet marks results decided without a usable server reply; unvalidatedSuccess
        /// marks a PURCHASED result that rests only on the local ID check.
        /// </summary>
        public delegate void PurchaseFinish(string inSKU, string inPurchaseToken, string inReceipt, Spring.DataBinding.Shared.IAP.IAP_ResponseResult result, bool inNoInternet = false, bool unvalidatedSuccess = false);
        PurchaseFinish delegateCallback;
        Spring.DataBinding.Data.IAP_GoogleCheckV2 requestCall;

        public string GooglePlayPackageID;
        public string GooglePlayApplicationID;
        /// <summary>
        /// Only CallToDelegate changes this, lowering it on each unusable reply: with the default
        /// 2, the first such reply causes a retry and the second falls back to the local check.
        /// </summary>
        public int successiveRetry = 2;
        public DoGoogleIAPValidationV2(PurchaseFinish inDelegateCallback, string inPackageID, string inApplicationID)
        {
            delegateCallback = inDelegateCallback;
            GooglePlayPackageID = inPackageID;
            GooglePlayApplicationID = inApplicationID;
        }

        public void DoRequest(string inPackageName, string inPurchaseToken, string inSKU, string inReceiptID)
        {
            requestCall = new IAP_GoogleCheckV2();
            requestCall.PToken = inPurchaseToken;
            requestCall.PID = inSKU;
            requestCall.PName = inPackageName;
            requestCall.UID = inReceiptID;

            // A false return means the call was not sent and no reply will come, so the result is
            // decided locally at once.
            if (!SpringCommManager.Singleton.DoGoogleIAPValidationV2(requestCall, CallToDelegate))
            {
                if (LocalCheckInstead())
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, Spring.DataBinding.Shared.IAP.IAP_ResponseResult.PURCHASED, true, true);
                }
                else
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, Spring.DataBinding.Shared.IAP.IAP_ResponseResult.FAILED, true);
                }
            }
        }

        void RetryRequest()
        {
            // This is the same send as in DoRequest, reusing the stored request; if this send
            // fails, retrying ends and the result comes from the local check.
            if (!SpringCommManager.Singleton.DoGoogleIAPValidationV2(requestCall, CallToDelegate))
            {
                System.Console.WriteLine("DoGoogleIAPValidation:: IAP Retry Failed: No connection");
                if (LocalCheckInstead())
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, Spring.DataBinding.Shared.IAP.IAP_ResponseResult.PURCHASED, true, true);
                }
                else
                {
                    delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, Spring.DataBinding.Shared.IAP.IAP_ResponseResult.FAILED, true);
                }
            }
        }

        /// <summary>
        /// This is a substring match, not equality: a package name of com.x.game.beta passes for a
        /// package ID of com.x.game.
        /// </summary>
        bool LocalCheckInstead()
        {
            //fail if it doesn't have our Package ID or SKU
            if (!requestCall.PName.Contains(GooglePlayPackageID))
            {
                return false;
            }

            //fail if it doesn't have our Package ID or SKU
            if (!requestCall.PID.Contains(GooglePlayApplicationID))
            {
                return false;
            }

            return true;
        }

        void CallToDelegate(object inResponse)
        {
            Spring.DataBinding.Data.IAP_GoogleCheckResponseV2 validation = inResponse as Spring.DataBinding.Data.IAP_GoogleCheckResponseV2;
            // Any reply that is not of the expected response type, null included, counts as a
            // failed attempt.
            if (validation == null)
            {
                successiveRetry--;

                if (successiveRetry <= 0)
                {
                    if (LocalCheckInstead())
                    {
                        delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, Spring.DataBinding.Shared.IAP.IAP_ResponseResult.PURCHASED,true, true);
                    }
                    else
                    {
                        delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, Spring.DataBinding.Shared.IAP.IAP_ResponseResult.FAILED, true);
                    }
                    return;
                }

                RetryRequest();
                return;
            }

            // The server's responseCode is passed on as it is, with both flags false.
            delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, validation.responseCode,false);
        }
    }
}
