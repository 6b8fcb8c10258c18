/*
 * Validates one Amazon in-app purchase receipt against the Spring server and reports the outcome
 * through the PurchaseFinish callback given at construction. DoRequest builds the request and
 * hands it to SpringCommManager with CallToDelegate as the reply handler. A null or wrongly typed
 * reply triggers one RetryRequest, and a second failure falls back to DoLocalCheck. If the request
 * can't be sent at all, the same local check runs at once. requestData and successiveRetry are
 * shared by these steps.
 */
using System;
using System.Linq;
using Android.App;
using Spring.Comms;
using Spring.DataBinding.Data;

namespace SpringIAP.Purchase.Amazon
{
    /// <summary>
    /// Tracks one receipt at a time, since each DoRequest overwrites the stored request that later
    /// replies are matched against.
    /// </summary>
    class DoAmazonIAPValidation
    {
        public string AmazonPackageID; //the amazon package for this build - comes from manager.
        public string AmazonApplicationID; //the amazon application for this build - comes from the manager.

        /// <summary>
        /// resp is the server reply, a response built here with S set to true when the local check
        /// passes, or null when it fails; NoInternet is true only in that null case.
        /// </summary>
        public delegate void PurchaseFinish(Spring.DataBinding.Data.IAP_AmazonCheckResponse resp, string inAmazonUID, string inProductID, string inReceiptID, bool NoInternet = false);

        PurchaseFinish delegateCallback; //the callback to the manager

        /// <summary>
        /// Filled by DoRequest and reused unchanged by RetryRequest and every callback, which take
        /// UID, PID and RID from here rather than from the reply.
        /// </summary>
        IAP_AmazonCheck requestData;
        /// <summary>
        /// Initializes a new instance of the <see cref="DoAmazonIAPValidation"/> class.
        /// </summary>
        /// <param name="inDelegate">In delegate.</param>
        public DoAmazonIAPValidation(PurchaseFinish inDelegate, string inPackageID, string inAppID)
        {
            delegateCallback = inDelegate;
            AmazonPackageID = inPackageID;
            AmazonApplicationID = inAppID;
        }

        /// <summary>
        /// Checks with the spring server to see if the purchase is valid
        /// </summary>
        /// <param name="inPackageName">In package name.</param>
        /// <param name="inAmazonUserID">In amazon user ID.</param>
        /// <param name="inProductID">In product ID.</param>
        /// <param name="inReceiptID">In receipt ID.</param>
        public void DoRequest(string inPackageName, string inAmazonUserID, string inProductID, string inReceiptID)
        {
            requestData = new IAP_AmazonCheck();
            requestData.PKG = inPackageName;
            requestData.PID = inProductID;
            requestData.UID = inAmazonUserID;
            requestData.RID = inReceiptID;

            // A false return means the request was not sent, so the result is reported
            // synchronously here instead of through CallToDelegate.
            if(!SpringCommManager.Singleton.DoAmazonIAPValidation(requestData, CallToDelegate))
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: IAP Failed: No connection");
                if (DoLocalCheck())
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");
                    delegateCallback.Invoke(new IAP_AmazonCheckResponse() { S = true }, requestData.UID, requestData.PID, requestData.RID, false);
                }
                else
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                    System.Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                    delegateCallback.Invoke(null, requestData.UID, requestData.PID, requestData.RID, true);
                }
                return;
            }
            System.Console.WriteLine("DoAmazonIAPValidation:: Do request");
        }

        /// <summary>
        /// Never reset: the first failed reply drops it to 1 and retries, the second drops it to 0
        /// and falls back, so two server attempts precede the local check. On a reused instance a
        /// later failed reply goes straight to the fallback, since 0 becomes -1.
        /// </summary>
        int successiveRetry = 2;
        /// <summary>
        /// Passes only when the package name contains AmazonPackageID and the product ID contains
        /// AmazonApplicationID, both as plain substring tests.
        /// </summary>
        bool DoLocalCheck()
        {
            //package ID check //App ID Check//
            if (!requestData.PKG.Contains(AmazonPackageID))
            {
                return false;
            }
            if (!requestData.PID.Contains(AmazonApplicationID))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resends the stored requestData; its not-sent path mirrors DoRequest and leaves
        /// successiveRetry untouched.
        /// </summary>
        private void RetryRequest()
        {
            if (!SpringCommManager.Singleton.DoAmazonIAPValidation(requestData, CallToDelegate))
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: IAP Failed: No connection");
                if (DoLocalCheck())
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");
                    delegateCallback.Invoke(new IAP_AmazonCheckResponse() { S = true }, requestData.UID, requestData.PID, requestData.RID, false);
                }
                else
                {
                    System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                    System.Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                    delegateCallback.Invoke(null, requestData.UID, requestData.PID, requestData.RID, true);
                }
                return;
            }
            System.Console.WriteLine("DoAmazonIAPValidation:: Do request");
        }

        private void CallToDelegate(object inResponse)
        {
            // The as-cast sends any reply that isn't an IAP_AmazonCheckResponse, null included, to
            // the failure branch; a typed reply is passed on whatever its S value.
            IAP_AmazonCheckResponse r = inResponse as IAP_AmazonCheckResponse;
            if(r != null)
            {
                System.Console.WriteLine("DoAmazonIAPValidation:: IAP validation success");
                delegateCallback.Invoke(r, requestData.UID, requestData.PID, requestData.RID, false);
            }
            else
            {
                successiveRetry--;
                if (successiveRetry <= 0)
                {
                    //give benefit of doubt
                    if (DoLocalCheck())
                    {
                        System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");
                        delegateCallback.Invoke(new IAP_AmazonCheckResponse() { S = true }, requestData.UID, requestData.PID, requestData.RID, false);
                    }
                    else
                    {
                        System.Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                        System.Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                        delegateCallback.Invoke(null, requestData.UID, requestData.PID, requestData.RID, true);
                    }
                    return;
                }
                else
                {
                    RetryRequest();
                }
            }
        }
    }
}
