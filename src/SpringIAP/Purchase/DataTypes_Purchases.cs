/*
 * Defines the purchase kinds and the result states by which IAPUser sorts purchases into its
 * lists.
 */
namespace SpringIAP.Purchase
{
    public enum PurchaseType
    {
        Consumable = 0,
        Subscription,   
    }

    public enum PurchaseState
    {
        TimeOut = 0,
        PurchaseSuccess,
        NoServerConnection_UnvallidatedSuccess,
        RejectedBySpringServer,
        PlayerCancellled,
        /// <summary>
        /// The aliases below reuse existing values rather than adding new ones, so for example
        /// PURCHASED equals PurchaseSuccess and Default equals None.
        /// </summary>
        Count,
        None,

        // The names the game's purchase message reads (PurchasingDelay, InApP).
        PURCHASED = PurchaseSuccess,
        PURCHASING = NoServerConnection_UnvallidatedSuccess,
        USER_CANCELLED = PlayerCancellled,
        SERVER_REJECTION = RejectedBySpringServer,
        TIMED_OUT = TimeOut,
        Default = None,
    }
}
