/*
 * Builds, updates and draws a two-tab purchase screen. One tab converts the player's uncut dice
 * into coins; the other lists store packs that sell uncut dice. AddEntriesForIAP must run after
 * the constructor and before UpdateTable or DrawTable, because it creates both entry arrays and
 * the bargain sticker manager that those methods use. Each frame, UpdateTable routes the first
 * tapped coin row to ConvetDiceToCoins and the first tapped dice row to Game1.AttemptPurchase. A
 * sale flag read once in the constructor changes the dice pack labels, adds a flashing banner and
 * hides the bargain stickers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using PixelDice.IAP;
using PixelDice.SaleSystem;

namespace PixelDice
{
    /// <summary>
    /// Holds the layout constants, both tabs' rows and the sale state. The dice tab is drawn and
    /// hit-tested at the same origin as the coin tab, shifted right by DiceTabOrigin.
    /// </summary>
    class TableDisplay
    {
        /// <summary>
        /// Static, so every instance shares it and each constructor call resets it. Every row is
        /// created with this column count.
        /// </summary>
        static int TableColumns;
        /// <summary>
        /// Static and shared in the same way as TableColumns. The constructor fills it with 100,
        /// 620 and 100, a total row width of 820 that is passed to every entry.
        /// </summary>
        static float[] ColumnWidths;
        /// <summary>
        /// Passed with each row's index to CreateIAPTableEntry, which lays out the rows.
        /// </summary>
        float RowHeight;

        /// <summary>
        /// Rows of the coin tab: five dice-to-coin conversions. A row's array index is the
        /// PurchaseLevel that UpdateTable passes to ConvetDiceToCoins, so the order of the rows
        /// must match the Lvl1 to Lvl5 branches there.
        /// </summary>
        Table_Entry[] Tableentries;

        /// <summary>
        /// Offset of the dice tab, one reference screen width to the right with no vertical shift.
        /// It is added to the origin in both UpdateTable and DrawTable so taps and drawing line up.
        /// </summary>
        Vector2 DiceTabOrigin = new Vector2(Game1.ReferenceScreenRes.X, 0);
        /// <summary>
        /// Static and set in every constructor call, so the latest TableDisplay built decides it
        /// for all instances. It controls the bonus labels, the banner and whether bargain stickers
        /// are drawn.
        /// </summary>
        static internal bool SaleActiveThirtyPercent;
        /// <summary>
        /// Created from the dice tab rows at the end of AddEntriesForIAP and null before that. It
        /// is updated every frame in UpdateTable but drawn only when no sale is active.
        /// </summary>
        BargainStrickerManager bargainstickers;
        /// <summary>
        /// Rows of the dice tab: six store packs, in Lvl1 to Lvl6 order. Each row's entrytype is
        /// what AttemptPurchase receives when the row is tapped.
        /// </summary>
        Table_Entry[] TableentriesUncutDiceTab;
        /// <summary>
        /// The sale bonus factor. A pack of BaseCount dice is labelled BaseCount + (ceil(BaseCount
        /// * 1.4) - BaseCount). For example, 3 gives ceil(4.2) = 5, shown as "3 + 2".
        /// </summary>
        float saleMultiplier = 1.4f;

        // constructor
        public TableDisplay(Player localplayer)
        {
            // The sale check happens only here, so a sale that starts or ends later is not
            // reflected until a new TableDisplay is built.
            SaleActiveThirtyPercent = SaleManager.CheckSaleActive(localplayer);

            // Assigned before any row is created, because AddEntriesForIAP passes these statics to
            // every row.
            TableColumns = 3;

            // A fresh array each time, so rows built by an earlier instance keep a reference to
            // the array they were given.
            ColumnWidths = new float[3];
            ColumnWidths[0] = 100;
            ColumnWidths[1] = 620;
            ColumnWidths[2] = 100;

            // Each row receives this height together with its index.
            RowHeight = 75;
        }

        // this creates the tables, the entries that are in the tables
        public void AddEntriesForIAP(Player localplayer, Game1.InAppRetrieveObserver retrieveObserver, SpriteFont GameFont)
        {
            // first one is actually an in-game purchase!
            Tableentries = new Table_Entry[5];

            // Used as both the array slot and the row index passed to CreateIAPTableEntry, so the
            // two stay equal on each tab.
            int whichentry; // just here to allow me to add entries with whichentry++

            // add entries for the first tab
            whichentry = 0;
            Tableentries[whichentry] = new Table_Entry();
            // The label combines localized text with the dice cost and the coin return for this
            // level. The final argument marks the row buyable only if the player's uncut dice
            // count, read at build time, reaches the Lvl1 cost. The list is not rebuilt here when
            // the count changes.
            Tableentries[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl1,
                whichentry, RowHeight, "",
                Localization.GetText(65) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl1)
                + " " + Localization.GetText(66) + " " +
                GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl1) +
                Localization.GetText(68),
                "", localplayer.UncutDiceCount >= GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1, GameFont);
            whichentry++;
            Tableentries[whichentry] = new Table_Entry();
            Tableentries[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl2,
                whichentry, RowHeight, "",
                Localization.GetText(65) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl2)
                + " " + Localization.GetText(67) + " " +
                GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl2) +
                Localization.GetText(68),
                "", localplayer.UncutDiceCount >= GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl2, GameFont);
            whichentry++;
            Tableentries[whichentry] = new Table_Entry();
            Tableentries[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl3,
                whichentry, RowHeight, "",
                Localization.GetText(65) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl3)
                + " " +
                Localization.GetText(67) + " " +
                GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl3) +
                Localization.GetText(68),
                "", localplayer.UncutDiceCount >= GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl3, GameFont);
            whichentry++;
            Tableentries[whichentry] = new Table_Entry();
            Tableentries[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl4,
                whichentry, RowHeight, "",
                Localization.GetText(65) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl4)
                + " " +
                Localization.GetText(67) + " " +
                GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl4)
                + Localization.GetText(68),
                "", localplayer.UncutDiceCount >= GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl4, GameFont);
            whichentry++;
            Tableentries[whichentry] = new Table_Entry();
            // The row index is the literal 4 here, which equals whichentry at this point. If a row
            // is added before this one, the literal must change with it.
            Tableentries[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.Gold_FromUncutDice_Lvl5,
                4, RowHeight, "",
                Localization.GetText(65) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCostForThisButton(TableEntryType.Gold_FromUncutDice_Lvl5)
                + " " +
                Localization.GetText(67) + " " +
                GameBalancing_UncutDiceToGold.GetGoldReturnForThisButton(TableEntryType.Gold_FromUncutDice_Lvl5) +
                Localization.GetText(68),
                "", localplayer.UncutDiceCount >= GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl5, GameFont);

            // add entries for the dice tab
            TableentriesUncutDiceTab = new Table_Entry[6];
            // Restarts at 0 so the dice tab rows are indexed from the top of their own tab. The
            // tab's offset comes from DiceTabOrigin, not from the row index.
            whichentry = 0;
            TableentriesUncutDiceTab[whichentry] = new Table_Entry();
            // Dice packs pass true for the buyable flag, so they are offered whatever the player
            // holds. The label adds the pack's dice count to a price from the player's IAP
            // container, looked up by this row's product id.
            TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl1,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl1)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t02_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            // disable/enable real 40% extra offer, 5th february:
            if (SaleActiveThirtyPercent)
            {
                // The unboosted count from the balancing table, used to work out the displayed
                // bonus.
                int BaseCount = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl1);
                // Calls CreateIAPTableEntry again on the row just made, replacing its label with
                // the "base + bonus" form. Only the label text differs, so the pack type, index
                // and price lookup stay the same as in the non-sale call above.
                TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl1,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                BaseCount + " + " +
                    ((int)Math.Ceiling((BaseCount * saleMultiplier)) - BaseCount)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t02_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            }

            // The same build-then-optionally-relabel pattern repeats for each pack. Each pack
            // pairs its own TableEntryType with its own product id for the price.
            whichentry++;
            TableentriesUncutDiceTab[whichentry] = new Table_Entry();
            TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl2,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl2)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t05_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);

            if (SaleActiveThirtyPercent)
            {
                int BaseCount = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl2);

                TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl2,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                BaseCount + " + " +
                    ((int)Math.Ceiling((BaseCount * saleMultiplier)) - BaseCount)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t05_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            }

            whichentry++;
            TableentriesUncutDiceTab[whichentry] = new Table_Entry();
            TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl3,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl3)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t10_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);

            if (SaleActiveThirtyPercent)
            {
                int BaseCount = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl3);

                TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl3,
                whichentry, RowHeight, "",
                Localization.GetText(69) + 
                BaseCount + " + " +
                    ((int)Math.Ceiling((BaseCount * saleMultiplier)) - BaseCount)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t10_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            }

            whichentry++;
            TableentriesUncutDiceTab[whichentry] = new Table_Entry();
            TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl4,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl4)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t20_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);

            if (SaleActiveThirtyPercent)
            {
                int BaseCount = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl4);

                TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl4,
                whichentry, RowHeight, "",
                Localization.GetText(69) + 
                BaseCount + " + " +
                    ((int)Math.Ceiling((BaseCount * saleMultiplier)) - BaseCount)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t20_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            }

            whichentry++;
            TableentriesUncutDiceTab[whichentry] = new Table_Entry();
            TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl5,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl5)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t50_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);

            if (SaleActiveThirtyPercent)
            {
                int BaseCount = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl5);

                TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl5,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                BaseCount + " + " +
                    ((int)Math.Ceiling((BaseCount * saleMultiplier)) - BaseCount)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t50_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            }

            // The sixth and last pack; the array was sized 6 to hold exactly these rows.
            whichentry++;
            TableentriesUncutDiceTab[whichentry] = new Table_Entry();
            TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl6,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl6)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t60_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);

            if (SaleActiveThirtyPercent)
            {
                int BaseCount = GameBalancing_UncutDiceToGold.GetUncutDiceCountForThisIAP(TableEntryType.UncutDice_Pack_Lvl6);

                TableentriesUncutDiceTab[whichentry].CreateIAPTableEntry(TableColumns, ColumnWidths, TableEntryType.UncutDice_Pack_Lvl6,
                whichentry, RowHeight, "",
                Localization.GetText(69) +
                BaseCount + " + " +
                    ((int)Math.Ceiling((BaseCount * saleMultiplier)) - BaseCount)
                + " " + Localization.GetText(70)
                + Localization.GetText(1591) +
                localplayer.iapusercontainer.GetProductCost("com.sollenex.mobile.tinydicedungeon.google.t60_hard")
                ,
                "", true /*bAlwaysBuyable*/, GameFont);
            }

            // Built only after every dice row, including any sale relabel, exists, because it
            // takes the finished array.
            bargainstickers = new BargainStrickerManager(TableentriesUncutDiceTab);

        }

        // update the table, i.e. allow buying upgrades
        public bool UpdateTable(Vector2 TableOrigin, Vector2[] MultiTouchTapArray, float DeltaTime, Game1 game1instance, Player localplayer
            , out bool PlayerPurchedCoins, out bool PlayerPressedNotEnoughCoins)
        {
            // Runs every frame even during a sale, when the stickers are not drawn.
            bargainstickers.UpdateBargainSticker(DeltaTime);
            PlayerPurchedCoins = false;
            PlayerPressedNotEnoughCoins = false;
            // Set to true when a dice-tab row triggers AttemptPurchase. It is the method's return
            // value; the coin tab never sets it.
            bool AffectedByCrash = false;
            bool buttonclicked;

            // update for first tab
            buttonclicked = false;
            // For each tab, only the first row that reports a click this frame is handled. Rows
            // after it are not updated at all until the next frame.
            for (int a = 0; a < Tableentries.Length; a++)
            {
                // Skips both updating and handling once a click has been found, so one tap cannot
                // trigger two rows on the same tab.
                if (!buttonclicked)
                {
                    buttonclicked = Tableentries[a].UpdateTableEntry(DeltaTime, MultiTouchTapArray, TableOrigin);
                    // While Game1.PDelay is active a click is ignored, but it still stops the
                    // later rows from being updated this frame.
                    if (buttonclicked && !Game1.PDelay.bActive)
                    {
                        // The loop index is the purchase level, 0 to 4, which ConvetDiceToCoins
                        // maps to Lvl1 to Lvl5.
                        ConvetDiceToCoins(a, localplayer);
                        // The output flags come from the row's CanBuy after the conversion call.
                        // Only the true branch plays the confirm sound.
                        if (Tableentries[a].CanBuy)
                        {
                            PlayerPurchedCoins = true;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                        else
                        {
                            PlayerPressedNotEnoughCoins = true;
                        }
                        
                    }
                }
            }


            // update for dice tab
            buttonclicked = false;
            // Same first-click rule as the coin tab, checked separately, so one tap can register
            // on each tab in the same frame.
            for (int a = 0; a < TableentriesUncutDiceTab.Length; a++)
            {
                if (!buttonclicked)
                {
                    // Hit-tested at the tab's shifted origin, matching where DrawTable places
                    // these rows.
                    buttonclicked = TableentriesUncutDiceTab[a].UpdateTableEntry(DeltaTime, MultiTouchTapArray, TableOrigin + DiceTabOrigin);
                    // Nothing changes locally for a dice pack; the purchase is handed to Game1
                    // with the row's entrytype.
                    if (buttonclicked && !Game1.PDelay.bActive)
                    {
                        game1instance.AttemptPurchase(TableentriesUncutDiceTab[a].entrytype, localplayer);
                        AffectedByCrash = true;
                    }
                }
            }

            // True only if a dice pack tap started AttemptPurchase this frame.
            return AffectedByCrash;
        }

        // this actually converts the dice to coins. There will be 5 options to purchase.
        // we are dealing with 5 levels. note: levels are stored in a zero based scheme.
        // purchase level is zero based as well.
        public void ConvetDiceToCoins(int PurchaseLevel, Player localplayer)
        {
            // Levels 0 to 4 each have a branch; any other value falls through every check and does
            // nothing. Each branch follows the same steps: spend that level's dice count, and only
            // if that succeeds add the matching coins, raise both purchase statistics by the coin
            // amount, and record a metrics transaction with the dice spent.
            if (PurchaseLevel == 0)
            {
                // have to make sure we actually have the required number of uncut dice
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1, localplayer) == true)
                {
                    // Runs only after the dice were taken, so coins and statistics never rise
                    // without the matching dice cost.
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1);
                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1;
                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins1
                        , LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1, localplayer);
                }
            }
            // Separate if statements rather than else-if, but PurchaseLevel can equal only one of
            // these values, so at most one conversion happens per call.
            if (PurchaseLevel == 1)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl2, localplayer) == true)
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl2);
                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl2;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl2;
                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins2
                        , LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl2, localplayer);
                }
            }
            if (PurchaseLevel == 2)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl3, localplayer) == true)
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl3);
                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl3;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl3;
                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins3
                        , LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl3, localplayer);
                }
            }
            if (PurchaseLevel == 3)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl4, localplayer) == true)
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl4);
                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl4;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl4;
                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins4
                        , LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl4, localplayer);
                }
            }
            // The highest level, matching the fifth coin-tab row at index 4.
            if (PurchaseLevel == 4)
            {
                if (UncutDice.AttemptToUseUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl5, localplayer) == true)
                {
                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl5);
                    Player.Stat_SoftCurrencyPurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl5;
                    Player.Stat_AllTimeSoftCurrencypurchased += GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl5;
                    Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_hardcurrency_to_coins5
                        , LootType.UncutDice, GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl5, localplayer);
                }
            }
        }

        // Draw
        public void DrawTable(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 OriginAndOffset)
        {

            // During a sale, three flashing lines are drawn centred at x = 512, at 100, 55 and 20
            // pixels above OriginAndOffset.Y.
            if (SaleActiveThirtyPercent)
            {
                // The alpha of the top line is 0.3 plus 0.7 times a shared flashing value, so it
                // never fades below 0.3. The two lines below use the flashing value directly.
                TextFunctions.DrawJustifiedText("!!!!!!SALE!!!!!!", 5.0f, new Vector2(512.0f
                        , 50.0f + OriginAndOffset.Y - 150.0f), Color.Goldenrod, 0.3f + CharacterSelect.FastFlashingForSelect.fRed * 0.7f, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText("40% extra uncut dice!", 4.0f, new Vector2(512.0f
                ,95.0f + OriginAndOffset.Y - 150.0f), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText("offer lasts until February 5th!", 3.0f, new Vector2(512.0f
            , 130.0f + OriginAndOffset.Y - 150.0f), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
            }

            // Coin rows are drawn at the unshifted origin, the same one UpdateTable hit-tests them
            // at.
            for (int a = 0; a < Tableentries.Length; a++)
            {
                Tableentries[a].DrawTableEntry(pointspritebatch, SpriteSheet, OriginAndOffset, GameFont);
            }


            // Drawn at OriginAndOffset + DiceTabOrigin. The caller's origin must be the same point
            // used as TableOrigin in UpdateTable, or taps will not line up with what is drawn.
            for (int a = 0; a < TableentriesUncutDiceTab.Length; a++)
            {
                TableentriesUncutDiceTab[a].DrawTableEntry(pointspritebatch, SpriteSheet, OriginAndOffset + DiceTabOrigin, GameFont);
            }
            // During a sale the stickers are hidden, leaving the banner and the relabelled rows in
            // their place.
            if (!SaleActiveThirtyPercent)
            {
                bargainstickers.DrawBargainStrickerManager(pointspritebatch, SpriteSheet, OriginAndOffset + DiceTabOrigin, GameFont);
            }

            
        }
    }
}
