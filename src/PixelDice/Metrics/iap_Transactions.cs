/*
 * Holds the other part of the partial iap_Transactions class, whose Set_iap_Transactions method
 * has an empty body.
 */
namespace PixelDice.Metrics
{
    partial class iap_Transactions
    {
        internal static void Set_iap_Transactions( string Identifier, int UncutDicePurchased, Player localplayer, bool AldezoServerConfirmedThisPurchase, bool IsSandBox)
        {
        }//end of method
    }
}
