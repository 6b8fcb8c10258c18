/*
 * Connects the game to the SpringIAP purchase library. Initialize registers the eight product
 * identifiers, and AttemptPurchase starts a consumable purchase. UpdateInApP, given the elapsed
 * time, fetches purchase history when the server connection first appears or after a player load.
 * It then lets the library advance, saves when the library asks, and hands each purchase ready to
 * consume to APD. It also reports the end of a started purchase to the purchase message. SaveInApP
 * and LoadInApP move the library's state, together with iapuser, to and from a binary stream, and
 * loading makes the history fetch run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;
using SpringIAP;
using SpringIAP.Purchase;
using SpringIAP.IAP_User;

namespace PixelDice
{
    public class InApP
    {
        /// <summary>
        /// The library-side record of this player's purchases; purchases, history checks, updates
        /// and save/load all pass this one instance.
        /// </summary>
        public IAPUser iapuser;
        /// <summary>
        /// Set once a history check has run after the server connection comes up. LoadInApP clears
        /// it so the check repeats for the loaded data.
        /// </summary>
        bool IsConnectedToServer = false;

        public static PurchaseState currentpurchasestate;

        public InApP()
        {
            iapuser = new IAPUser();
        }

        /// <summary>
        /// Initialises the library with the main activity before registering identifiers, so it
        /// must run before any purchase call.
        /// </summary>
        internal static void Initialize()
        {
            
            SpringIAPManager.Instance.Init(Game1.refmainActivty);

            List<string> allpurchaseIDs = new List<string>();


            // 8 is the number of IPTpe values that ApDta maps; a larger bound would make
            // GetIPTpeToIAPIdentifier throw.
            for (int i = 0; i < 8; i++)
            {

                allpurchaseIDs.Add(ApDta.GetIPTpeToIAPIdentifier((IPTpe)i));
            }
            
            string ApplicationName = "com.sollenex.mobile.tinydicedungeon.google";
            string appnameidentifier = "com.sollenex.mobile.tinydicedungeon.google";

            SpringIAPManager.Instance.SetUpIdentifiers(allpurchaseIDs, ApplicationName, appnameidentifier);
        }
        
        /// <summary>
        /// Set when a purchase is attempted and cleared once the library stops waiting, so the
        /// purchase message is stopped once per attempt.
        /// </summary>
        bool StartedPurchase = false;
        bool playerjustloaded = false;
        /// <summary>
        /// Attempt To Purchase an IAP
        /// </summary>
        /// <param name="IAPTYPE">Which IAP Type</param>
        public void AttemptPurchase(TableEntryType IAP_Type)
        {
            

            // Set even when consumable purchases can't be made, so the next update still runs the
            // wait check at the end of UpdateInApP.
            StartedPurchase = true;

            if (SpringIAPManager.Instance.CanMakePurchase(SpringIAP.Purchase.PurchaseType.Consumable))
            {
                IPTpe tableentrytype;
                bool purchasestarted;

                // The first-time buyer value decides which bargain pack the shop entry buys, as
                // ApDta maps it.
                tableentrytype = ApDta.GetITableEntryTypeToIAPIdentifier(IAP_Type, Player.PlayerHasPurchasedFirstTimeBuyerPack);

                SpringIAPManager.Instance.StartPurchase(ApDta.GetIPTpeToIAPIdentifier(tableentrytype), PurchaseType.Consumable, out purchasestarted, iapuser);
            }
        }


        /// <summary>
        /// Only sets a flag. The history check runs in the next update in which the library reports
        /// that consumable purchases can be made.
        /// </summary>
        public void PlayerJustLoaded()
        {
            playerjustloaded = true;
        }

        /// <summary>
        /// Check For Purchase History
        /// </summary>
        public void CheckForPurchaseHistory()
        {
            // Asks for consumables already bought, then retries the unconsumed ones with an
            // argument of 10.
            SpringIAPManager.Instance.GetAlreadyPurchasedConsumables(iapuser);
            SpringIAPManager.Instance.RetryAllUnconsumedPurchases(iapuser, 10);
        }

        /// <summary>
        /// Get The Cost For An Identifier
        /// </summary>
        /// <param name="Identifier">NNNN</param>
        /// <returns>Cost</returns>
        public string GetProductCost(string Identifier)
        {
            return SpringIAPManager.Instance.GetCost(Identifier);
        }


        /// <summary>
        /// Update InApP
        /// </summary>
        /// <param name="DeltaTime"></param>
        public void UpdateInApP(float DeltaTime, Player player)
        {
            // The nested conditions skip purchase processing on the splash and sign-in change
            // screens and on the options menu. The started-purchase check further down runs on
            // every screen.
            if (Game1.gamestate != GameState.Splash && Game1.gamestate != GameState.SignInChange)
            if (Game1.gamestate != GameState.Menu || Game1.menustate != MenuState.Options)
            {


                //Check for new or old purchases have come thorugh from the server


                if (IsConnectedToServer == false)
                {
                    if (SpringCommManager.Singleton.ConnectedToServer)
                    {
                        CheckForPurchaseHistory();
                        IsConnectedToServer = true;

                    }
                }

                if (playerjustloaded)
                {
                    if (SpringIAPManager.Instance.CanMakePurchase(SpringIAP.Purchase.PurchaseType.Consumable))
                    {
                        CheckForPurchaseHistory();
                        playerjustloaded = false;
                    }
                }

                //springIAP deal with dispencing uncut dice
                SpringIAPManager.Instance.Updatepurchasemanager(DeltaTime, iapuser);

                // Saves the player whenever the library reports it is waiting to save, with 0 as
                // the second argument, as the batch save below also uses.
                if (SpringIAPManager.Instance.GetWaitingToSave() == true)
                {
                    SaveLoad.SaveThisPlayer(player, 0);
                }

                if (iapuser.AreTherePurchasesReadyToConsume() == true)
                {
                    List<PurchaseEntry> purchaseentriesreadytoconsume = iapuser.GetPurchasesThatAreReadyToConsume_byGame();

                    for (int i = 0; i < purchaseentriesreadytoconsume.Count; i++)
                    {
                        // The first purchase data string is taken as the product identifier that
                        // APD matches.
                        string identifier = purchaseentriesreadytoconsume[i].PurchaseData[0];

                        APD iapd = new APD();
                        // Rewards are granted before the entry is consumed locally. Passing true
                        // marks the purchase as server confirmed in the logs.
                        iapd.Gvstf(player, identifier, true);
                        iapuser.GiveStuffToPlayer_localConsume(purchaseentriesreadytoconsume[i]);
                    }

                    // One save after the whole batch rather than one per purchase; the gold and
                    // uncut dice viewer is then told to reset its shown coins.
                    if (purchaseentriesreadytoconsume.Count > 0)
                    {
                        SaveLoad.SaveThisPlayer(player, 0);
                        IAP_GoldUncutDiceViewer.ForceResetCoinsAfterUncutDIcePurchase = true;
                    }
                }
            }





            if(StartedPurchase == true)
            {
                    // The call without arguments tests for waiting; the out overload then supplies
                    // the final purchase state, which is printed and passed to the purchase
                    // message.
                    if (SpringIAPManager.Instance.GetisStillWaiting() == false)
                    {
                        PurchaseState purchasestate = PurchaseState.Default;
                       SpringIAPManager.Instance.GetisStillWaiting(out purchasestate);
                       Console.WriteLine("purchasestate:" + purchasestate );

                        StartedPurchase = false;
                        Game1.PDelay.StopPurchaseMessage(purchasestate);
                    }
            }
        }

        /// <summary>
        /// Save Data
        /// </summary>
        /// <param name="writer"></param>
        public void SaveInApP(System.IO.BinaryWriter writer)
        {
            SpringIAPManager.Instance.SaveSpringIAPManager(writer, iapuser);
        }

        /// <summary>
        /// Load Data
        /// </summary>
        /// <param name="reader"></param>
        public void LoadInApP(System.IO.BinaryReader reader)
        {
            SpringIAPManager.Instance.LoadSpringIAPManager(reader, iapuser);

            // Cleared so that the next update repeats the history check once the server connection
            // is seen.
            IsConnectedToServer = false;

        }
        
    }
}
