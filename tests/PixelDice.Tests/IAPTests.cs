/*
 * Tests the in-app purchase flow on the store set up the way the game starts it. StartStore must
 * run first in each test, because it sets the platform, the main activity and the manager that
 * `SpringIAPManager.Instance` returns. A purchase that ends as USER_CANCELLED grants nothing.
 * Owned purchases that the billing service reports stay in the user's FailedTransactions until a
 * validation result arrives. After that, an accepted purchase is granted once, and a rejected one
 * counts as fraud, so later unvalidated purchases get no benefit of the doubt.
 */
using Com.Android.Vending.Billing;
using SEngine;
using SpringIAP;
using SpringIAP.IAP_User;
using SpringIAP.Purchase;
using Xunit;

namespace PixelDice.Tests
{
  public class IAPTests
  {
    const string UncutDice = "com.sollenex.mobile.tinydicedungeon.google.t02_hard";

    /// <summary>The store as the start and InApP.Initialize set it up: the program's activity, which hands
    /// its activity results on to the store, then the store's identifiers.</summary>
    static SpringIAPManager StartStore()
    {
      Flags.SetPlatform();
      Game1.refmainActivty = new Activity1();
      InApP.Initialize();
      return SpringIAPManager.Instance;
    }

    [Fact]
    public void APurchaseEndsUnpaidAndGrantsNothing()
    {
      SpringIAPManager store = StartStore();
      IAPUser user = new IAPUser();
      Assert.True(store.CanMakePurchase(PurchaseType.Consumable));

      bool started;
      store.StartPurchase(UncutDice, PurchaseType.Consumable, out started, user);
      // A single update tick of 0.1 seconds is enough for the started purchase to end; the asserts
      // below read its state.
      store.Updatepurchasemanager(0.1f, user);

      PurchaseState state;
      Assert.False(store.GetisStillWaiting(out state));
      Assert.Equal(PurchaseState.USER_CANCELLED, state);
      Assert.False(user.AreTherePurchasesReadyToConsume());
      Assert.Empty(store.GetPurchasesThatAreReadyToConsume_ByGame(user));
    }

    [Fact]
    public void AReportedPurchaseWaitsForTheServerIsGrantedOnceAndARejectedOneIsFraud()
    {
      SpringIAPManager store = StartStore();
      IAPUser user = new IAPUser();
      InAppBillingService.AddOwnedPurchase(UncutDice, "GPA.accepted");
      InAppBillingService.AddOwnedPurchase(UncutDice, "GPA.rejected");

      // InApP.CheckForPurchaseHistory: there is no server here, so both stay pending
      store.GetAlreadyPurchasedConsumables(user);
      // With no server, the retries leave both entries unvalidated in FailedTransactions, which
      // the next lines look up.
      store.RetryAllUnconsumedPurchases(user, 10);
      store.Updatepurchasemanager(0.1f, user);
      PurchaseEntry accepted = user.FailedTransactions.ReturnThisEntry(UncutDice, "GPA.accepted", false);
      PurchaseEntry rejected = user.FailedTransactions.ReturnThisEntry(UncutDice, "GPA.rejected", false);
      Assert.NotNull(accepted);
      Assert.NotNull(rejected);
      Assert.Empty(store.GetPurchasesThatAreReadyToConsume_ByGame(user));

      // the server's answers
      user.ValidateOldPurchaseResult(accepted, PurchaseState.PurchaseSuccess);
      user.ValidateOldPurchaseResult(rejected, PurchaseState.RejectedBySpringServer);
      // Only the accepted entry, the same object, is ready to consume; the rejected one never
      // becomes ready.
      Assert.Same(accepted, Assert.Single(store.GetPurchasesThatAreReadyToConsume_ByGame(user)));
      Assert.True(store.GiveStuffToPlayer_localConsume(accepted, user));
      // A second local consume of the same entry returns false, so the player is granted the item
      // once.
      Assert.False(store.GiveStuffToPlayer_localConsume(accepted, user));
      Assert.True(store.ConsumePurchaseOnPlatfromHolderResponse(accepted, user));

      // reported by the store again, neither comes back
      store.GetAlreadyPurchasedConsumables(user);
      // After the consume and the fraud result, the store's second report queues neither purchase
      // for a retry.
      Assert.False(user.CheckHasPurchasesToRetry(10));
      Assert.Empty(store.GetPurchasesThatAreReadyToConsume_ByGame(user));

      // after a fraud an unvalidated purchase gets no benefit of the doubt
      Assert.False(user.CanGiveBenefitOfDoubt());
      user.PurchaseCallBackCompleted(new PurchaseEntry(new[] { UncutDice, "GPA.offline", "token" }), PurchaseState.NoServerConnection_UnvallidatedSuccess);
      // An unvalidated success after a fraud is held back from the player.
      Assert.False(user.WasLastUnvalidatedPurchaseGivenToPlayer());
      Assert.Empty(store.GetPurchasesThatAreReadyToConsume_ByGame(user));
    }
  }
}
