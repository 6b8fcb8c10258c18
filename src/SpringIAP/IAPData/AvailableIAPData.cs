/*
 * Keeps a static cache of product identifiers and of store-supplied product details, and defines
 * IAPObject, the read-only record of one product's SKU, price, title and currency code. Initialize
 * stores the identifier list, OnReceiveIAPDetailsFromStore swaps in the product map, and GetPrice
 * reads that map, falling back to a placeholder until details have arrived.
 */
using System.Collections.Generic;

namespace SpringIAP.IAPData
{
    /// <summary>
    /// Stores all available products for sale. Invoked initially on start up. Helps cache data required, for successful IAP Operations.
    /// </summary>
    internal class AvailableIAPData
    {
        public static void Initialize(List<string> _IAPIdentifiers)
        {
            IAPIdentifiers = _IAPIdentifiers;
        }

        /// <summary>
        /// Returns "..." both before any product map has been received and when the id is not in
        /// it, so callers can show it as a pending price.
        /// </summary>
        public static string GetPrice(string id)
        {
            if (IAPProducts != null)
            {
                if (IAPProducts.ContainsKey(id))
                {
                    return IAPProducts[id].Price;
                }
            }
            return "...";
        }

        // Product Identifiers Area
        internal static List<string> IAPIdentifiers;

        // Main Data Area
        internal static Dictionary<string, IAPObject> IAPProducts;

        /// <summary>
        /// IAPProducts ends up referring to the caller's dictionary itself, so later changes the
        /// caller makes to it are visible here.
        /// </summary>
        public static void OnReceiveIAPDetailsFromStore(Dictionary<string, IAPObject> products)
        {
   
            IAPProducts = new Dictionary<string, IAPObject>();
            IAPProducts = products;
        }


    }

    public class IAPObject
    {
        /// <summary>
        /// All four values are fixed at construction and exposed read-only; purchaseInfo is not set
        /// here and stays null unless a derived class assigns the protected field.
        /// </summary>
        public IAPObject(string _sku, string _price, string _title, string _currencyCode)
        {
            sku = _sku;
            price = _price;
            title = _title;
            currencyCode = _currencyCode;
        }

        protected string sku;
        public string SKU
        {
            get
            {
                return sku;
            }
        }

        protected string price;
        protected string title;
        protected string purchaseInfo;
        protected string currencyCode;

        public string Title
        {
            get
            {
                return title;
            }
        }

        public string Price
        {
            get
            {
                return price;
            }
        }

        public string PurchaseInfo
        {
            get
            {
                return purchaseInfo;
            }
        }

        public string CurrencyCode
        {
            get
            {
                return currencyCode;
            }
        }
    }
}
