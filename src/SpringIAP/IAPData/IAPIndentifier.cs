/*
 * Pairs an identifier string with a PurchaseType value in two public, writable fields.
 */
using SpringIAP.Purchase;

namespace SpringIAP.IAPData
{
    public class IAPIndentifier
    {
        public string Identifier;
        public PurchaseType ptype;

        public IAPIndentifier(string ID, PurchaseType purchasetype)
        {
            Identifier = ID;
            ptype = purchasetype;
        }
    }
}
