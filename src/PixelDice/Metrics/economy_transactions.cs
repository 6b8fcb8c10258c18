namespace PixelDice.Metrics
{
    /// <summary>
    /// Sends the "economy_transaction" event: what the currency was spent or earned on, which
    /// currency and how much.
    /// </summary>
    class economy_transactions
    {
        /// <summary>
        /// Price in dollars of the last in-app purchase, set where the purchase is granted.
        /// </summary>
        internal static float EconomyPurchaseRealMoneyCost;

        internal static void SetEconomyTransaction(economytransaction_type transactiontype, LootType currency, float amount, Player localplayer)
        {
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {
                string sollenex_event_descriptor = "economy_transaction";
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                string UniqueEventID = Metrics.Common.SetCommon(localplayer);
                SollenexApple.mInstance.KeenAddEvent("economy_transaction_id", UniqueEventID);

                // The type and currency are sent as their member names.
                SollenexApple.mInstance.KeenAddEvent("transaction_type", transactiontype.ToString());
                SollenexApple.mInstance.KeenAddEvent("currency", currency.ToString());
                SollenexApple.mInstance.KeenAddEvent("amount", amount);

                SollenexApple.mInstance.KeenClose();
            }//end of if is okay to fire metrics
        }//end of method
    }
}
