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
        Count,
        None,
    }
}
