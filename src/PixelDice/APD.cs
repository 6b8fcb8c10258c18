/*
 * Credits a completed in-app purchase to the player. InApP.UpdateInApP creates an APD for each
 * purchase entry that is ready to consume, calls Gvstf with the entry's product identifier, and
 * then marks the entry consumed. Gvstf records the purchase on the player's stats and picks the
 * rewards by identifier. It then raises the player's spend total and the metrics cost, submits a
 * count for the product and passes the transaction to the metrics log. Last, it flags the cloud
 * save reminder. The identifier strings are the same ones ApDta maps to and from IPTpe, so a
 * string changed in one place must change in the other.
 */
using System;

namespace PixelDice
{
    /// <summary>
    /// Holds no state of its own: each call works only on the player passed in and on static game,
    /// metrics and save fields. A fresh instance per purchase, as InApP creates, therefore behaves
    /// the same as a shared one.
    /// </summary>
    class APD
    {
        /// <summary>
        /// Dollar prices of the six uncut dice packs, in the order of the t02 to t60 identifiers.
        /// Gvstf adds matching literal amounts to the spend total, so the two must agree.
        /// </summary>
        private const float IdentifierUncutDice_Pack_hardcoded_price1 = 1.99f;
        private const float IdentifierUncutDice_Pack_hardcoded_price2 = 4.99f;
        private const float IdentifierUncutDice_Pack_hardcoded_price3 = 9.99f;
        private const float IdentifierUncutDice_Pack_hardcoded_price4 = 19.99f;
        private const float IdentifierUncutDice_Pack_hardcoded_price5 = 49.99f;
        private const float IdentifierUncutDice_Pack_hardcoded_price6 = 99.99f;
        /// <summary>
        /// Prices of the two Monster Bargain packs, matching the 4.99 and 6.99 that Gvstf adds for
        /// t05_nbp and t07_nbp.
        /// </summary>
        private const float Identifier_MonsterBargain_01_price = 4.99f;
        private const float Identifier_MonsterBargain_02_price = 6.99f;

        /// <summary>
        /// Set up
        /// </summary>
        /// <param name="Identifier"></param>
        /// <param name="AldezoServerConfirmedThisPurchase"></param>
        public void Gvstf(Player localplayer, string Identifier, bool AldezoServerConfirmedThisPurchase)
        {
            // Set to false and passed unchanged to every transaction log call. The
            // server-confirmed flag, by contrast, comes from the caller, and InApP passes true.
            bool ValidatedByServerOnly = false;

            // Bonus factor for the six dice packs only. At 1.0 it leaves the base amount as it is;
            // at 1.4, when the table sale flag is set, it gives 40 percent more dice. The Monster
            // Bargain packs ignore it and use their own sale check.
            float SaleMultiplyUncutDice = 1.0f;

            if (TableDisplay.SaleActiveThirtyPercent)
            {
                SaleMultiplyUncutDice = 1.40f;
            }

            // Recorded before the identifier is matched, so it also runs for an identifier that no
            // case handles. Such a call grants nothing but still sets the cloud save reminder at
            // the end.
            localplayer.stats.MadeIAP();

            int uncutdicebuyoutput = 0;

            switch (Identifier)
            {
                case "com.sollenex.mobile.tinydicedungeon.google.t02_hard":

                    // Base amount times the sale factor, rounded up and cast to int: a base of 7
                    // stays 7 with no sale, and becomes 9.8, rounded up to 10, with the 1.4
                    // factor. The same rounded value is granted, added to the lifetime stat and
                    // logged, so those three stay equal.
                    uncutdicebuyoutput = (int)System.Math.Ceiling(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl1 * SaleMultiplyUncutDice);

                    
                    UncutDice.AddUncutDice(uncutdicebuyoutput, localplayer);
                    Player.Stat_UncutDicePurchasedWithIAP += uncutdicebuyoutput;

                    // The spend total adds up across purchases, while the metrics cost is
                    // overwritten with this purchase's price each time.
                    Player.stat_total_spent_in_usd += 1.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 1.99f;

                    // Submits the short product suffix with a count of one; each case passes its
                    // own suffix.
                    SollenexApple.mInstance.SubmitNumOfUncutDice("t02_hard", 1);
                    
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, uncutdicebuyoutput, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);
                    break;

                case "com.sollenex.mobile.tinydicedungeon.google.t05_hard":

                    uncutdicebuyoutput = (int)System.Math.Ceiling(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl2 * SaleMultiplyUncutDice);

                    
                    UncutDice.AddUncutDice(uncutdicebuyoutput, localplayer);
                    Player.Stat_UncutDicePurchasedWithIAP += uncutdicebuyoutput;

                    Player.stat_total_spent_in_usd += 4.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 4.99f;

                    SollenexApple.mInstance.SubmitNumOfUncutDice("t05_hard", 1);
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, uncutdicebuyoutput, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);

                    break;

                case "com.sollenex.mobile.tinydicedungeon.google.t10_hard":
                    
                    uncutdicebuyoutput = (int)System.Math.Ceiling(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl3 * SaleMultiplyUncutDice);
                    
                    UncutDice.AddUncutDice(uncutdicebuyoutput, localplayer);
                    Player.Stat_UncutDicePurchasedWithIAP += uncutdicebuyoutput;
                    
                    Player.stat_total_spent_in_usd += 9.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 9.99f;
                    
                    SollenexApple.mInstance.SubmitNumOfUncutDice("t10_hard", 1);
                    
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, uncutdicebuyoutput, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);
                    break;

                case "com.sollenex.mobile.tinydicedungeon.google.t20_hard":
                    
                    uncutdicebuyoutput = (int)System.Math.Ceiling(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl4 * SaleMultiplyUncutDice);
                    
                    
                    UncutDice.AddUncutDice(uncutdicebuyoutput, localplayer);
                    Player.Stat_UncutDicePurchasedWithIAP += uncutdicebuyoutput;
                   
                    Player.stat_total_spent_in_usd += 19.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 19.99f;
                    
                    SollenexApple.mInstance.SubmitNumOfUncutDice("t20_hard", 1);
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, uncutdicebuyoutput, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);
                    break;

                case "com.sollenex.mobile.tinydicedungeon.google.t50_hard":
                   
                    uncutdicebuyoutput = (int)System.Math.Ceiling(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl5 * SaleMultiplyUncutDice);
                   
                    UncutDice.AddUncutDice(uncutdicebuyoutput, localplayer);
                    Player.Stat_UncutDicePurchasedWithIAP += uncutdicebuyoutput;
                   
                    Player.stat_total_spent_in_usd += 49.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 49.99f;
                    
                    SollenexApple.mInstance.SubmitNumOfUncutDice("t50_hard", 1);
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, uncutdicebuyoutput, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);
                    break;

                case "com.sollenex.mobile.tinydicedungeon.google.t60_hard":
                    
                    // The suffix t60 only names the product; the amount comes from the level 6
                    // base and the price added below is 99.99.
                    uncutdicebuyoutput = (int)System.Math.Ceiling(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl6 * SaleMultiplyUncutDice);
                   
                    UncutDice.AddUncutDice(uncutdicebuyoutput, localplayer);
                    Player.Stat_UncutDicePurchasedWithIAP += uncutdicebuyoutput;
                   
                    Player.stat_total_spent_in_usd += 99.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 99.99f;
                    
                    SollenexApple.mInstance.SubmitNumOfUncutDice("t60_hard", 1);
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, uncutdicebuyoutput, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);
                    break;

                #region Monster Bargain Packs 01 & 02
                // Monster Bargain pack 1. Setting the first-time buyer value to 1 makes ApDta map
                // the shop's MonsterBargainPack1 entry to pack 2 on the next purchase, because it
                // picks pack 1 only while the value is 0.
                case "com.sollenex.mobile.tinydicedungeon.google.t05_nbp":

                    Player.PlayerHasPurchasedFirstTimeBuyerPack = 1;

                    // Phoenix Ups are added to a static counter, coins go through the player's
                    // coin method, and Ultra Rare shards go into the player's shard inventory.
                    Player.ShopItems_PhoenixUpItemsStored += GameBalancing_UncutDiceToGold.MonsterBargain01_PhoenixUps; 
                    localplayer.AddOrRemoveCoins( GameBalancing_UncutDiceToGold.MonsterBargain01_coins ); 
                    localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.Ultra_Rare, GameBalancing_UncutDiceToGold.MonsterBargain01_Ultra);

                    Player.stat_total_spent_in_usd += 4.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 4.99f;

                    // Called once with true and once with false, so stamina is reset for both
                    // values of that flag.
                    StaminaManager.ForceResetStamina(true, localplayer);
                    StaminaManager.ForceResetStamina(false, localplayer);
                    // This sale check is the sale manager's, not the table flag used for the dice
                    // packs. During a sale, 7 dice are added on top of the pack's amount, both to
                    // the stat and to the player; for example, a base of 20 becomes 27.
                    if (SaleSystem.SaleManager.CheckSaleActive(localplayer))
                    {
                        Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice + 7;
                        UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice + 7, localplayer); //7 extra uncut for the sale
                    }
                    else
                    {
                        Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice;
                        UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice, localplayer);
                    }

                    SollenexApple.mInstance.SubmitNumOfUncutDice("t05_nbp", 1);
                    // Logs the pack's base dice amount whether or not the sale bonus was given.
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);
                    
                    break;
                case "com.sollenex.mobile.tinydicedungeon.google.t07_nbp":

                    // Pack 2 sets the value to 2. Any nonzero value keeps ApDta returning pack 2,
                    // so after the first bargain purchase that shop entry always buys pack 2.
                    Player.PlayerHasPurchasedFirstTimeBuyerPack = 2;

                    Player.ShopItems_PhoenixUpItemsStored += GameBalancing_UncutDiceToGold.MonsterBargain02_PhoenixUps;
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.MonsterBargain02_coins);
                    // Unlike pack 1, pack 2 also adds building pieces to a static store.
                    Player.NumberOfBuildingPiecesStored += GameBalancing_UncutDiceToGold.MonsterBargain02_buildingMeterials;
                    localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.Ultra_Rare, GameBalancing_UncutDiceToGold.MonsterBargain02_Ultra);

                    Player.stat_total_spent_in_usd += 6.99f;
                    Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 6.99f;

                    StaminaManager.ForceResetStamina(true, localplayer);
                    StaminaManager.ForceResetStamina(false, localplayer);
                    // The sale bonus for pack 2 is 10 extra dice instead of 7.
                    if (SaleSystem.SaleManager.CheckSaleActive(localplayer))
                    {
                        Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice + 10;
                        UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice + 10, localplayer); //10 extra uncut for the sale
                    }
                    else
                    {
                        Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice;
                        UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice, localplayer);
                    }

                    SollenexApple.mInstance.SubmitNumOfUncutDice("t07_nbp", 1);
                    Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice, localplayer, AldezoServerConfirmedThisPurchase, ValidatedByServerOnly);

                    break;
                #endregion
            }
            // Runs after every call, matched or not, so each call leaves the cloud save reminder
            // ready.
            CloudSaveReminder.CloudSaveReminder.

                CloudSaveReminderReadyToDeploy = true;
        }
    }
}
