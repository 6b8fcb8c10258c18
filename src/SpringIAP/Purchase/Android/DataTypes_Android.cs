/*
 * Declares the callback signatures that pass store products, unconsumed purchases together with
 * their IAPUser, and consume completion back to the caller, plus Android purchase response codes
 * with fixed numeric values.
 */
using System.Collections.Generic;
using SpringIAP.Purchase.Android;
using SpringIAP.IAP_User;
using SpringIAP.IAPData;

namespace SpringIAP.Purchase.Android
{
    public static class AndroidIAPDelegates
    {
        public delegate void OnRetrieveProductsFromStore(Dictionary<string, IAPObject> dict);
        public delegate void OnRetrieveUnConsumedConsumables(List<PurchaseEntry> receipts, IAPUser iapuser);

        public delegate void OnConsumableConsumed();
    }

    public enum AndroidPurchaseResponseCode
    {
        OK = 0,
        USER_CANCELED = 1,
        SERVICE_UNAVAILABLE = 2,
        BILLING_UNAVAILABLE = 3,
        ITEM_UNAVAILABLE = 4,
        DEVELOPER_ERROR = 5,
        ERROR = 6,
        ITEM_ALREADY_OWNED = 7,
        ITEM_NOT_OWNED = 8
    }
}
