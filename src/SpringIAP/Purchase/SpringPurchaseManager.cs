using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using SEngine;
using Spring.Comms;
using SpringIAP.IAP_User;
using SpringIAP.IAPData;
using SpringIAP.Logger;
using Android.App;
using Android.OS;
using SpringIAP.Purchase.Android;

namespace SpringIAP.Purchase
{
	/// <summary>
	/// Runs one purchase or revalidation at a time, gated by IsAlreadyPurchasing. Timeouts, retries
	/// and platform consumption only advance when UpadatePuachaseManager is called.
	/// </summary>
	public class SpringPurchaseManager
	{
		public PurchaseState LastResult = PurchaseState.None;

		public delegate void Del_PurchaseResultCallBack(PurchaseEntry purchaseentry, PurchaseState Result, SpringIAP.IAP_User.IAPUser iapuser);

		/// <summary>
		/// Replaced by the limit given to RetryAllUnconsumedPurchases when a retry run starts.
		/// </summary>
		int MaxRetries = 10;

		public delegate void Del_PurchaseResultFromPlatformHolderCallBack(PurchaseState Result, SpringIAP.IAP_User.IAPUser iapuser, string[] data);

		public delegate void Del_RetryPurchaseResultCallBack(PurchaseState Result, SpringIAP.IAP_User.IAPUser iapuser, PurchaseEntry purchaseentry);

		/// <summary>
		/// Set by SpringIAPManager.SetUpIdentifiers; static, so shared by every instance.
		/// </summary>
		public static string packageID;
		public static string applicationID;

		bool WaitingToSave = false;

		public bool IsAlreadyPurchasing = false;
		public bool IsWaitingForFenratecServer = false;

		bool DidJustTimeOut = false;
		bool NoServerConnection = false;
		/// <summary>
		/// Sum of DeltaTime since the last StartPurchase, which is the only place it is reset.
		/// </summary>
		float TimeOutTimer = 0;

		bool IsTryingToRevalidate = false;

		AndroidPurchaser androidPurchaser;

		string CurrentIdentifier;

		bool IsRunningRetrys = false;
		/// <summary>
		/// Cursor that GetNextPurchasesToRetry advances by ref; a new retry run starts it at 0.
		/// </summary>
		int RetryTestCounter = 0;

		public SpringPurchaseManager()
		{
			androidPurchaser = new AndroidPurchaser();
		}

		#region identifiers

		/// <summary>
		/// Initializes the IAP identifiers.
		/// </summary>
		/// <param name="identifierList">Identifier list.</param>
		public void InitializeIAPIdentifiers(List<string> identifierList)
		{
			AvailableIAPData.Initialize(identifierList);
		}
		#endregion

		#region Callbacks from individual platform managers

		public void Init(global::Android.App.Activity _mainActivity)
		{
			androidPurchaser.Init(_mainActivity);
		}

		/// <summary>
		/// Tries to vallidate purchase on server.
		/// </summary>
		/// <param name="previouslyunvallidatedPurchase">Previously unvallidated purchase.</param>
		/// <param name="iapuser">Iapuser.</param>
		public void tryToVallidatePurchaseOnServer(PurchaseEntry previouslyunvallidatedPurchase, IAPUser iapuser)
		{
			// Returns silently while another purchase is in flight.
			if (IsAlreadyPurchasing)
			{
				return;
			}
			androidPurchaser.RetryPurchase(previouslyunvallidatedPurchase, new Del_RetryPurchaseResultCallBack(RetryPurchaseResultCallBack), iapuser);
			IsAlreadyPurchasing = true;
			// Requires PurchaseData to have at least one element.
			CurrentIdentifier = previouslyunvallidatedPurchase.PurchaseData[0];
		}

		/// <summary>
		/// Gets all consumable IAPs on the store already purchased by the player.
		/// </summary>
		public void GetAlreadyPurchasedConsumable(IAPUser iapuser)
		{
			androidPurchaser.GetAllPurchasedConsumables(iapuser);
		}

		/// <summary>
		/// Starts the purchase.
		/// </summary>
		/// <param name="Identifier">Identifier.</param>
		/// <param name="type">Type.</param>
		/// <param name="iapuser">Iapuser.</param>
		public void StartPurchase(string Identifier, PurchaseType type, out bool BlockedAttemptAsPurchaseInProgress, IAPUser iapuser)
		{
			// The out value is false when refused because a purchase is running, and true once the
			// platform request is made.
			if (IsAlreadyPurchasing)
			{
				BlockedAttemptAsPurchaseInProgress = false;
				return;
			}
			// Flags are set before handing off. A result callback that arrives during the platform
			// call then still finds IsAlreadyPurchasing set, and its clearing is not overwritten
			// afterwards.
			IsWaitingForFenratecServer = false;
			IsAlreadyPurchasing = true;
			CurrentIdentifier = Identifier;
			TimeOutTimer = 0;

			androidPurchaser.StartPurchase(Identifier, type, new Del_PurchaseResultFromPlatformHolderCallBack(PurchaseResultFromPlatformHolderCallBack), iapuser);

			BlockedAttemptAsPurchaseInProgress = true;
		}

		#region retries
		/// <summary>
		/// Retrys all unconsumed purchases.
		/// </summary>
		public void RetryAllUnconsumedPurchases(IAPUser iapuser, int MaxRetryLimit = 10)
		{
			// Ignored while a run is active; the run itself is driven from UpadatePuachaseManager.
			if (!IsRunningRetrys)
			{
				RetryTestCounter = 0;
				if (iapuser.CheckHasPurchasesToRetry(MaxRetryLimit))
				{
					MaxRetries = MaxRetryLimit;
					RetryTestCounter = 0;
					IsRunningRetrys = true;
				}
			}
		}

		public bool IsRetryingValidation()
		{
			return IsRunningRetrys;
		}
		#endregion

		/// <summary>
		/// Ares the there purchases ready to consume.
		/// </summary>
		/// <returns><c>true</c>, if there purchases ready to consume was aread, <c>false</c> otherwise.</returns>
		public bool AreTherePurchasesReadyToConsume(IAPUser iapuser)
		{
			return iapuser.AreTherePurchasesReadyToConsume();
		}

		/// <summary>
		/// Rerty callback
		/// </summary>
		/// <param name="Result">Result.</param>
		/// <param name="iapuser">Iapuser.</param>
		/// <param name="purchaseentry">Purchaseentry.</param>
		public void RetryPurchaseResultCallBack(PurchaseState Result, IAPUser iapuser, PurchaseEntry purchaseentry)
		{
			iapuser.ValidateOldPurchaseResult(purchaseentry, Result);
			// Only a server rejection is consumed on the platform here; other results stay in the
			// user's record.
			if (Result == PurchaseState.RejectedBySpringServer)
			{
				PlatformConsumePurchase(purchaseentry);
			}
			// Clearing this lets the next update pick the next purchase to retry.
			IsTryingToRevalidate = false;
			WaitingToSave = true;
		}
		#endregion

		/// <summary>
		/// Gets if the manager is waiting to save.
		/// </summary>
		/// <returns><c>true</c>, if waiting for save was gotten, <c>false</c> otherwise.</returns>
		public bool GetWaitingForSave()
		{
			return WaitingToSave;
		}
		/// <summary>
		/// Sets if the manager is waiting to save.
		/// </summary>
		/// <param name="waitingToSave">If set to <c>true</c> waiting to save.</param>
		public void SetWaitingToSave(bool waitingToSave)
		{
			WaitingToSave = waitingToSave;
		}

		/// <summary>
		/// Callback to be called after the purchase has been made by the platform manager
		/// </summary>
		/// <param name="Result">Result.</param>
		/// <param name="iapuser">Iapuser.</param>
		/// <param name="data">Data.</param>
		public void PurchaseResultFromPlatformHolderCallBack(PurchaseState Result, IAPUser iapuser, String[] data)
		{
			// A cancel has no platform data, so nothing is recorded and a null entry is reported.
			// PurchaseResultCallBack then clears IsAlreadyPurchasing.
			if (Result == PurchaseState.PlayerCancellled)
			{
				System.Console.WriteLine("PurchaseResultFromPlatformHolderCallBack:: Purchase cancelled");
				WaitingToSave = true;
				IsWaitingForFenratecServer = false;
				PurchaseResultCallBack(null, Result, iapuser);
				return;
			}
			PurchaseEntry entry = iapuser.PlatformHolderReturnedToClient(data);
			WaitingToSave = true;
			IsWaitingForFenratecServer = true;
			// Without a connection, and when the user cannot be given benefit of doubt, the entry
			// is left for the retry loop. IsAlreadyPurchasing is still set, so that loop only runs
			// after the timeout in UpadatePuachaseManager clears it.
			if (SpringCommManager.Singleton.ConnectedToServer || iapuser.CanGiveBenefitOfDoubt())
			{
				DoVallidationonSpringServer(entry, iapuser);
			}
			else
			{
				IsRunningRetrys = true;
			}
		}

		private void DoVallidationonSpringServer(PurchaseEntry previouslyunvallidatedPurchase, IAPUser iapuser)
		{
			androidPurchaser.ValidatePurchaseFromSpringServer(previouslyunvallidatedPurchase, PurchaseResultCallBack, iapuser);
		}

		/// <summary>
		/// The callback to the main manager after a purchase has completed.
		/// </summary>
		/// <param name="PuchaseEntry">Puchase entry.</param>
		/// <param name="Result">Result.</param>
		/// <param name="iapuser">Iapuser.</param>
		public void PurchaseResultCallBack(PurchaseEntry PuchaseEntry, PurchaseState Result, IAPUser iapuser)
		{
			// Read through GetisStillWaiting and reset to None by ClientHasFinishedWaiting.
			LastResult = Result;

			if (Result == PurchaseState.TimeOut)
			{
				DidJustTimeOut = true;
			}
			else if (Result == PurchaseState.NoServerConnection_UnvallidatedSuccess)
			{
				NoServerConnection = true;
			}
			// The flags are only cleared below. So this block runs only for a result arriving
			// while nothing is in flight, such as a server answer after a timeout already ended
			// the purchase.
			if (!IsAlreadyPurchasing && !IsTryingToRevalidate)
			{
				if (DidJustTimeOut)
				{
					DidJustTimeOut = false;
				}

				if (NoServerConnection)
				{
					System.Console.WriteLine("No server connection returned");
				}
			}
			//tell the player information manager what happened
			iapuser.PurchaseCallBackCompleted(PuchaseEntry, Result);

			// Cleared after the user record is updated, allowing the next StartPurchase.
			IsAlreadyPurchasing = false;
			IsTryingToRevalidate = false;
		}

		#region platform consumption

		/// <summary>
		/// Asks the platform holder to consume a purchase.
		/// </summary>
		/// <param name="entry">Entry.</param>
		public void PlatformConsumePurchase(PurchaseEntry entry)
		{
			// Requires PurchaseData to have at least three elements.
			androidPurchaser.ConsumePurchase(entry.PurchaseData[2]);
		}

		#endregion

		#region update
		/// <summary>
		/// Moves the purchase manager forward in time.
		/// </summary>
		/// <param name="DeltaTime">Delta time.</param>
		/// <param name="iapuser">Iapuser.</param>
		public void UpadatePuachaseManager(float DeltaTime, IAPUser iapuser)
		{
			//check for time out
			if (IsAlreadyPurchasing)
			{
				TimeOutTimer += DeltaTime;
				// With a DeltaTime of 0.016 per frame this fires after about 1250 frames. The
				// callback clears IsAlreadyPurchasing, so it fires once per attempt.
				if (TimeOutTimer > 20)
				{
					PurchaseResultCallBack(null, PurchaseState.TimeOut, iapuser);
				}
			}
			else if (IsRunningRetrys)
			{
				//the purchase manager is running retrys for purchases.
				if (SpringCommManager.Singleton.ConnectedToServer && !IsTryingToRevalidate)
				{
					// Retries one purchase at a time, and only while connected. A null result
					// means nothing is left and the run ends.
					PurchaseEntry op = iapuser.GetNextPurchasesToRetry(ref RetryTestCounter, MaxRetries);
					if (op != null)
					{
						IsTryingToRevalidate = true;
						tryToVallidatePurchaseOnServer(op, iapuser);
					}
					else
					{
						IsRunningRetrys = false;
					}
				}
			}
			else
			{
				if (iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries.Count > 0)
				{
					//iteration only.
					for (int i = 0; i < iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries.Count; i++)
					{
						PurchaseEntry op = iapuser.CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries[i];
						// Entries from other platforms stay in the list untouched.
						if (op.platform == Flags.GetActivePlatform())
						{
							//give information back to the platform holder.
							PlatformConsumePurchase(op);
							iapuser.ConsumePurchaseOnPlatfromHolderResponse(op);
						}
					}
					// Set whenever the list was non-empty, even if no entry matched the active
					// platform.
					WaitingToSave = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Sets up the cost for all IAP idenifiers passed in.
		/// </summary>
		/// <param name="Identifiers">Identifiers.</param>
		public void SetUpCosts(List<string> Identifiers)
		{
			androidPurchaser.GetAllProductsFromStore(Identifiers, PurchaseType.Consumable, false);
		}
		/// <summary>
		/// Gets the currency code for a specific identifier
		/// </summary>
		/// <returns>The currency code.</returns>
		/// <param name="Identifier">Identifier.</param>
		public string GetCurrencyCode(string Identifier)
		{
			return androidPurchaser.GetCurrencyCode(Identifier);
		}
		/// <summary>
		/// Gets the cost for an identifier.
		/// </summary>
		/// <returns>The cost.</returns>
		/// <param name="Identifier">Identifier.</param>
		public string GetCost(string Identifier)
		{
			return androidPurchaser.GetCost(Identifier);
		}

		/// <summary>
		/// Called after the platform holder has recived information from the plaform server.
		/// </summary>
		public void OnPurchaseSuccess(string purchaseData, bool success)
		{
			androidPurchaser.OnPurchaseSuccess(purchaseData, success);
		}

		/// <summary>
		/// Raises the trim memory event.
		/// </summary>
		/// <param name="level">Level.</param>
		public void OnTrimMemory(TrimMemory level)
		{
			androidPurchaser.OnTrimMemory(level);
		}
		
		/// <summary>
		/// Raises the resume event.
		/// </summary>
		/// <param name="mainActivity">Main activity.</param>
		public void OnResume(Activity mainActivity)
		{
			androidPurchaser.OnResume(mainActivity);
		}
		
		/// <summary>
		/// Can the player make a purchase.
		/// </summary>
		/// <returns><c>true</c>, if make IAP purchase, <c>false</c> otherwise.</returns>
		public bool CanMakePurchase(PurchaseType type)
		{
			return androidPurchaser.IAPCanBuy(type);
		}

		#region testing
		//testing
		public delegate void Del_RetrieveProductDetailsFromStoreCallback(System.Collections.Generic.Dictionary<string, IAPObject> products);
		public Del_RetrieveProductDetailsFromStoreCallback _retrieveProductDetailsFromStoreCallback;

		static bool isTestCaseRunning;

		public void InitiateTestCases(IAPUser iapUser)
		{
		}
		#endregion
	}
}
