/*
 * Exposes in-app purchasing to the game through a lazily created singleton that forwards most
 * calls to one SpringPurchaseManager or to the caller's IAPUser. Init and SetUpIdentifiers must
 * both have run, or GetCost and GetCurrencyCode return placeholders. OnActivityResult turns the
 * billing intent's extras into a success flag for OnPurchaseSuccess. Updatepurchasemanager must be
 * called repeatedly to drive timeouts, retries and platform consumption.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Media;
using SpringIAP.IAP_User;
using SpringIAP.Logger;
using SpringIAP.Purchase;
using SpringIAP.Purchase.Android;

namespace SpringIAP
{
	public class SpringIAPManager
	{
		private static string TAG = "SpringIAPManager";

		SpringPurchaseManager purchasemanager;
		bool isInitialized;
		bool HasSetUpIndentifiers;

		#region singleton pattern

		static SpringIAPManager _instance;
		/// <summary>
		/// Created on first access; the constructor is public, so other instances can exist, but
		/// the save methods clear the flag on this singleton.
		/// </summary>
		public static SpringIAPManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SpringIAPManager();
				}
				return _instance;
			}
		}

		public SpringIAPManager()
		{
			HasSetUpIndentifiers = false;
			purchasemanager = new SpringPurchaseManager();
			isInitialized = false;
		}

		public void Init(Android.App.Activity mainActivity)
		{
			purchasemanager.Init(mainActivity);
			// Set only after purchasemanager.Init returns, so an exception there leaves price
			// queries on their placeholders.
			isInitialized = true;
		}

		public void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
			// Results for any other request code are ignored.
			if (requestCode == AndroidIAPBillingService.GoogleBillingIntentReturnCode)
			{
				int responseCode = 0;
				string purchaseData = null;
				bool success = false;
				// Any exception while reading the extras, such as from a null data intent, lands
				// in the catch and is reported as a cancel with null purchase data.
				try
				{
					// A missing RESPONSE_CODE extra reads as 0 and so counts as a success.
					responseCode = data.GetIntExtra("RESPONSE_CODE", 0);
					purchaseData = data.GetStringExtra("INAPP_PURCHASE_DATA");
					data.GetStringExtra("INAPP_DATA_SIGNATURE");
					success = true;
				}
				catch
				{
					success = false;
				}
				if (success)
				{
					// Only code 0 is a success; 1 and every other code report false.
					if (responseCode == 0)
					{
						// Purchase succeeded
						purchasemanager.OnPurchaseSuccess(purchaseData, true);
					}
					else if (responseCode == 1)
					{
						// user cancelled
						purchasemanager.OnPurchaseSuccess(purchaseData, false);
					}
					else
					{
						// default to user cancelled
						purchasemanager.OnPurchaseSuccess(purchaseData, false);
					}
				}
				else
				{
					// default to user cancelled
					purchasemanager.OnPurchaseSuccess(purchaseData, false);
				}
			}
		}

		public void OnTrimMemory(Android.Content.TrimMemory level)
		{
			purchasemanager.OnTrimMemory(level);
		}

		public void OnResume(Android.App.Activity mainActivity)
		{
			purchasemanager.OnResume(mainActivity);
		}

		public bool GetWaitingToSave()
		{
			return purchasemanager.GetWaitingForSave();
		}

		public void SetWaitingToSave(bool waitingToSave)
		{
			purchasemanager.SetWaitingToSave(waitingToSave);
		}

		#endregion

		public bool IsIAPManagerInitialized()
		{
			return isInitialized;
		}

		public void SetUpIdentifiers(List<string> Identifiers, string _packageID, string _appID)
		{
			// Set before the store has returned product details, so early GetCost calls already
			// reach the purchaser.
			HasSetUpIndentifiers = true;
			purchasemanager.SetUpCosts(Identifiers);
			SpringPurchaseManager.packageID = _packageID;
			SpringPurchaseManager.applicationID = _appID;
		}

		public bool CanMakePurchase(PurchaseType type)
		{
			return purchasemanager.CanMakePurchase(type);
		}

		public string GetCurrencyCode(string identifier)
		{
			if (!isInitialized)
			{
				return "";
			}

			if (!HasSetUpIndentifiers)
			{
				return "";
			}

			return purchasemanager.GetCurrencyCode(identifier);
		}

		public string GetCost(string Identifier)
		{
			if (!isInitialized)
			{
				// The placeholder here is "...", while GetCurrencyCode returns an empty string.
				return "...";
			}

			if (!HasSetUpIndentifiers)
			{
				return "...";
			}
			return purchasemanager.GetCost(Identifier);
		}

		public string GetCostString(SEngine.SpringFont font, string id)
		{
			string cost = GetCost(id);

			// The part before the first digit is the currency symbol. For "€1,99" costIndex is 1
			// and the prefix is "€"; for "1,99 €" it is 0, so nothing is checked and the cost is
			// returned as is. With no digit, as in "...", the whole string is checked.
			int costIndex = cost.IndexOfAny("1234567890".ToCharArray());
			if (costIndex < 0)
			{
				costIndex = cost.Length;
			}
			string costOnlyString = cost.Substring(0, costIndex);

			SEngine.SpringFontCharacter springFontChar;

			bool doesFontContain = true;
			foreach (char c in costOnlyString)
			{
				if (!font.SpringFontDictionary.TryGetValue(c, out springFontChar))
				{
					doesFontContain = false;
					break;
				}
			}

			if (doesFontContain)
			{
				return cost;
			}

			// Asks the font to load the missing glyphs, then checks the prefix again.
			SEngine.SpringFontUtil.LoadLanguageOnCharacter(font, costOnlyString, false);

			doesFontContain = true;
			foreach (char c in costOnlyString)
			{
				if (!font.SpringFontDictionary.TryGetValue(c, out springFontChar))
				{
					doesFontContain = false;
					break;
				}
			}
			if (doesFontContain)
			{
				return cost;
			}
			// Glyphs still missing: the symbol is replaced by the currency code, so "€1,99" with
			// code EUR becomes "EUR1,99".
			return GetCurrencyCode(id) + cost.Substring(costIndex);
		}

		/// <summary>
		/// Check for pruchases to consume.
		/// </summary>
		public void CheckForPurchasesToConsume(IAPUser iapuser)
		{
			// The returned boolean is discarded.
			purchasemanager.AreTherePurchasesReadyToConsume(iapuser);
		}

		public void RetryAllUnconsumedPurchases(IAPUser iapuser, int MaxRetryLimit = 10)
		{
			purchasemanager.RetryAllUnconsumedPurchases(iapuser, MaxRetryLimit);
		}

		public bool IsRetryingValidation()
		{
			return purchasemanager.IsRetryingValidation();
		}

		public List<PurchaseEntry> GetPurchasesThatAreReadyToConsume_ByGame(IAPUser iapuser)
		{
			return iapuser.GetPurchasesThatAreReadyToConsume_byGame();
		}

		#region Game Consumes purchase
		public bool GiveStuffToPlayer_localConsume(PurchaseEntry PurchaseToConsume, IAPUser iapuser)
		{
			return iapuser.GiveStuffToPlayer_localConsume(PurchaseToConsume);
		}

		public void PlatformConsumePurchase(PurchaseEntry PurchaseToConsume)
		{
			purchasemanager.PlatformConsumePurchase(PurchaseToConsume);
		}

		public bool ConsumePurchaseOnPlatfromHolderResponse(PurchaseEntry PurchaseToConsume, IAPUser iapuser)
		{
			return iapuser.ConsumePurchaseOnPlatfromHolderResponse(PurchaseToConsume);

		}
		#endregion

		public void GetAlreadyPurchasedConsumables(IAPUser iapuser)
		{
			purchasemanager.GetAlreadyPurchasedConsumable(iapuser);
		}

		public void StartPurchase(string Identifier, PurchaseType type, out bool BlockedAttemptAsPurchaseInProgress, IAPUser iapuser)
		{
			// BlockedAttemptAsPurchaseInProgress ends up true only when a purchase actually
			// starts; it is false when this type can't be bought or a purchase is already running.
			if (CanMakePurchase(type))
			{
				purchasemanager.StartPurchase(Identifier, type, out BlockedAttemptAsPurchaseInProgress, iapuser);
			}
			else
			{
				BlockedAttemptAsPurchaseInProgress = false;
			}
		}

		public bool GetisStillWaiting(out PurchaseState Result)
		{
			// LastResult keeps the latest outcome until ClientHasFinishedWaiting resets it to
			// None, so it can be read after the wait flag drops.
			Result = purchasemanager.LastResult;
			return purchasemanager.IsAlreadyPurchasing;
		}

		public bool GetisStillWaiting()
		{
			return purchasemanager.IsAlreadyPurchasing;
		}

		public void ClientHasFinishedWaiting()
		{
			purchasemanager.LastResult = PurchaseState.None;
		}
		/// <summary>
		/// Must be called to make the purchase manager move forwards
		/// </summary>
		public void Updatepurchasemanager(float DeltaTime, IAPUser iapuser)
		{
			// Advances the timeout (over 20 accumulated DeltaTime units), queued revalidation
			// retries and consumption of completed transactions; none progress without these
			// calls.
			purchasemanager.UpadatePuachaseManager(DeltaTime, iapuser);
		}
		
		/// <summary>
		/// Saves the IAP info to the player info.
		/// </summary>
		/// <param name="writer">Writer.</param>
		public void SaveSpringIAPManager(SEngine.Writer writer, IAPUser iapuser)
		{
			// Clears the pending-save flag on the singleton, not necessarily on this instance,
			// before writing the user data.
			Instance.SetWaitingToSave(false);
			iapuser.SaveIAPUser(writer);

		}
		/// <summary>
		/// Loads the IAP info from the player info.
		/// </summary>
		/// <param name="reader">Reader.</param>
		public void LoadSpringIAPManager(SEngine.Reader reader, IAPUser iapuser)
		{
			iapuser.LoadIAPUser(reader);
		}

		/// <summary>
		/// Checks the log or the IAP manager
		/// </summary>
		/// <returns>The log.</returns>
		/// <param name="log">Log.</param>
		public int CheckLog(ref List<string> log)
		{
			return IAPLogger.Instance.CheckLog(ref log);
		}

		#region Renamed load and save for other platorms
		/// <summary>
		/// Saves the IAP info to the player info.
		/// </summary>
		/// <param name="writer">Writer.</param>
		public void SaveSpringIAPManager(System.IO.BinaryWriter writer, IAPUser iapuser)
		{
			Instance.SetWaitingToSave(false);
			iapuser.SaveIAPUser(writer);
		}

		/// <summary>
		/// Loads the IAP info from the player info.
		/// </summary>
		/// <param name="reader">Reader.</param>
		public void LoadSpringIAPManager(System.IO.BinaryReader reader, IAPUser iapuser)
		{
			iapuser.LoadIAPUser(reader);
		}
		#endregion
	}
}
