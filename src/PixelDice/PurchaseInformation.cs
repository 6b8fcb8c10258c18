/*
 * Runs a shop panel for one item. BringOnNewPurchasInfo works out the price from the base cost, an
 * event adjustment and any sale cut, then builds the text lines, confirm and cancel buttons, icon
 * and question mark. UpdatePurchaseInformation and DrawOurchaseInformation do nothing until that
 * has run once, because they check ministatusbar for null. Each frame the update handles a return
 * from in-app purchases, forced refreshes after coins were bought, and confirm or cancel, and it
 * returns true when the panel starts leaving. MoneyNoEnough is shared by the update and the draw:
 * it sends a confirm to in-app purchases instead of a coin purchase, and it turns the text red.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// Shop panel for a single item: it shows the price and description, buys with coins, or opens
    /// in-app purchases when coins are short.
    /// </summary>
    class PurchaseInformation
    {
        /// <summary>
        /// Created anew by each BringOnNewPurchasInfo. The update and draw use its null state to
        /// tell that no item has been brought on yet.
        /// </summary>
        MenuStatusBar_MiniStatusBar ministatusbar;
        /// <summary>
        /// Fixed when the panel opens, after event and sale adjustments. The later coin checks and
        /// the deduction all use this value, and a forced refresh does not recompute it.
        /// </summary>
        int CostOfThisItem;
        ShopButtonType purchasetype;

        Shop_Purchase_CancelButtons PurchaseButtons;
        LerpHandler_Float lerper;
        /// <summary>
        /// Added to the draw offsets of the buttons, icon, text and question mark, so one lerp
        /// moves the whole panel off together.
        /// </summary>
        LerpHandler_Float OffScreenLerper;
        Shop_ItemIconButton shopIcon;

        string PurchaseInformationDescription;
        string PurchaseInformationDescription2;
        string PurchaseInformationDescription3;
        /// <summary>
        /// Set by SetPurchaseString or SetUpAffinity. When true, confirm opens in-app purchases
        /// instead of buying, and the text is drawn red unless BlockRedTextForAffinity is set.
        /// </summary>
        bool MoneyNoEnough;
        public bool LerpingOffScreen;
        /// <summary>
        /// Set from outside after an in-app purchase. The next update then rebuilds the buttons and
        /// text against the new coin balance.
        /// </summary>
        internal static bool ForceResetButtonsFromMoneyIAP;

        /// <summary>
        /// True only for the revive item. It is passed to the button setup each time the buttons
        /// are built.
        /// </summary>
        bool InventoryItemItemPurchse;

        #region 17/11/2019
        PixelDice.Shop_Equip.QuestionMarkButton questionmark;

        /// <summary>
        /// Suppresses the red tint when the Affinity multiplier is already owned, even though
        /// MoneyNoEnough stays true.
        /// </summary>
        bool BlockRedTextForAffinity;
        #endregion

        /// <summary>
        /// Set when confirm opens the in-app purchase overlay. It stays set until the overlay
        /// reports it has closed.
        /// </summary>
        bool WentToIAP;
        public PurchaseInformation()
        {
            // Only this lerper exists after construction. The status bar, buttons and
            // OffScreenLerper are created by BringOnNewPurchasInfo, which must run before
            // CycleOffPurchaseInfo.
            lerper = new LerpHandler_Float();
        }
        /// <summary>
        /// Slides the panel off to the right, from 0 to the reference width, over 2.5 time units.
        /// </summary>
        public void CycleOffPurchaseInfo()
        {
            // The status bar runs its own exit, because it is not drawn with OffScreenLerper's
            // offset.
            ministatusbar.LerpOffScreen();
            OffScreenLerper.SetLerp(false,Game1.ReferenceScreenRes.X,0,2.5f);
            LerpingOffScreen = true;


        }



        public void BringOnNewPurchasInfo(ShopButtonType _purchasetype, Player localplayer, Game1 Game1Instance)
        {
            #region 17/11/2019
            BlockRedTextForAffinity = false;
            #endregion
            LerpingOffScreen = false;
            purchasetype = _purchasetype;


            // A fresh status bar each time, so no state from the previous item carries over.
            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(false, false, true);

            // During a sale the price is cut to 40% and truncated toward zero. For example, 250
            // becomes 100, and 99 becomes 39.
            CostOfThisItem = GetItemCost(localplayer, Game1Instance, purchasetype);

            // The sale check runs after GetItemCost, so the 40% cut applies to the price after any
            // event adjustment.
            if (SaleSystem.SaleManager.CheckSaleActive(localplayer))
            {
                CostOfThisItem = (int)((float)CostOfThisItem * 0.4f);
            }
            
            // The price text is built after the discount is applied, so the price shown matches
            // the price charged.
            SetPurchaseString(localplayer);

            // The buttons are rebuilt for every item, because whether purchase is allowed depends
            // on this item's price.
            PurchaseButtons = new Shop_Purchase_CancelButtons();

            InventoryItemItemPurchse = false;
            if (purchasetype == ShopButtonType.PheonixUp)
            {
                InventoryItemItemPurchse = true;
            }

            // For the Affinity Bonus, the purchase is allowed by owning the multiplier, not by
            // having enough coins.
            bool allowpurchaase = CostOfThisItem <= localplayer.Coins;
            if (purchasetype == ShopButtonType.AffinityBonus)
            {
                allowpurchaase = localplayer.stats.HasAffinityMultiplier();
            }
            PurchaseButtons.setUpNewPurchaseCancel(allowpurchaase,
                 InventoryItemItemPurchse, localplayer, 680,purchasetype==ShopButtonType.AffinityBonus);

            // Replaces the constructor's lerper, so each item's slide-in starts over.
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true,0,Game1.ReferenceScreenRes.X,2.5f);

            // Made without SetLerp here. CycleOffPurchaseInfo sets its lerp when the panel leaves.
            OffScreenLerper = new LerpHandler_Float();

            shopIcon = new Shop_ItemIconButton();
            shopIcon.SetUpShopIconButton(_purchasetype, new Vector2(150, 580), localplayer);

            //11/07/2019 should be no hide exclamation
            questionmark = new PixelDice.Shop_Equip.QuestionMarkButton(localplayer, true);
            // Shown for every item at first. SetUpAffinity below hides it again for the Affinity
            // Bonus.
            ministatusbar.bActive = true;
            #region 17/11/2019
            // This reset is needed because SetPurchaseString above already ran SetUpAffinity for
            // the Affinity Bonus and may have set the flag. The call below then sets it again from
            // the same ownership check.
            BlockRedTextForAffinity = false;
            #endregion
            if (purchasetype == ShopButtonType.AffinityBonus)
            {
                SetUpAffinity(localplayer);
            }
            
        }

        /// <summary>
        /// The Affinity Bonus cannot be bought with coins. MoneyNoEnough is always set here, so
        /// confirming opens in-app purchases; only the red tint is suppressed when the multiplier
        /// is already owned.
        /// </summary>
        private void SetUpAffinity(Player localplayer)
        {
            // The coin status bar is hidden, since the Affinity Bonus is not paid for with coins.
            ministatusbar.bActive = false;
            if(localplayer.stats.HasAffinityMultiplier())
            {
                PurchaseInformationDescription = "Affinity Bonus";
                PurchaseInformationDescription2 = "X2";
                PurchaseInformationDescription3 = "";
                
                #region 17/11/2019
                BlockRedTextForAffinity = true;
                #endregion
            }
            else
            {
                PurchaseInformationDescription = "Make a Purchase";
                PurchaseInformationDescription2 = "To activate";
                PurchaseInformationDescription3 = "Affinity Bonus X2";
            }
            // Set in both branches, so for this item confirm always leads to the in-app purchase
            // overlay.
            MoneyNoEnough = true;
        }


        /// <summary>
        /// Returns true once the panel has begun leaving after a purchase or a cancel.
        /// </summary>
        public bool UpdatePurchaseInformation(float DeltaTime, Vector2[] MultiTouchTapArray,
            bool MakingPurchase, Player localplayer, bool AllowPurchases, SpriteFont GameFont, out bool PressedQuestionmark)
        {



            PressedQuestionmark = false;


            // Runs once per raised flag. The buttons are rebuilt against the new coin balance, the
            // flag is cleared, and SetPurchaseString recomputes MoneyNoEnough and the text lines.
            if (ForceResetButtonsFromMoneyIAP)
            {
                bool allowpurchase2 = CostOfThisItem <= localplayer.Coins;
                if (purchasetype == ShopButtonType.AffinityBonus)
                {
                    allowpurchase2 = localplayer.stats.HasAffinityMultiplier();
                    PurchaseButtons.setUpNewPurchaseCancel(allowpurchase2,
                 InventoryItemItemPurchse, localplayer, 680, true);
                }
                else
                {
                    PurchaseButtons.setUpNewPurchaseCancel(allowpurchase2,
                 InventoryItemItemPurchse, localplayer, 680, false);
                }
                ForceResetButtonsFromMoneyIAP = false;
                SetPurchaseString(localplayer);
            }









            // Becomes true only on a coin purchase or a cancel. Opening in-app purchases leaves it
            // false, so the panel stays open.
            bool ItemInventotyWasUsed = false;

            // The panel is idle until BringOnNewPurchasInfo has created the status bar.
            if (ministatusbar != null)
            {
                if (WentToIAP)
                {
                    // Once the in-app purchase viewer closes, the Affinity icon is rebuilt so that
                    // it reflects a newly gained multiplier.
                    if (IAP_OverLayController.IAPViewerActive == false)
                    {
                        WentToIAP = false;
                        if (purchasetype == ShopButtonType.AffinityBonus)
                        {
                            shopIcon.SetUpShopIconButton(ShopButtonType.AffinityBonus, shopIcon.vLocation, localplayer);
                        }
                    }
                }

                // Checked every frame, even when AllowPurchases is false.
                if (questionmark.UpdateQuestionMarkButton(DeltaTime, MultiTouchTapArray))
                {
                    PressedQuestionmark = true;
                }

                // Both lerpers are advanced before the buttons are handled, so this frame's
                // offsets are already current for the icon update below.
                OffScreenLerper.UpdateLerpHandler(DeltaTime);

                lerper.UpdateLerpHandler(DeltaTime);
            ministatusbar.UpdateMenuStatusBar(DeltaTime);

            ButtonResult result = ButtonResult.None;

            // The buttons are always updated. A press counts only when AllowPurchases is also
            // true, so while purchases are blocked taps are consumed without effect.
            bool ButtonPressed = PurchaseButtons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime,
                                        out result, localplayer, Vector2.Zero);
                if (ButtonPressed && AllowPurchases)
                {
                    if (result == ButtonResult.PurchaseScreeb_Confirm)
                    {
                        // When coins are short, confirming opens in-app purchases instead of
                        // buying.
                        if (MoneyNoEnough)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            
            // The second argument is true for every item except the Affinity Bonus.
            Game1.iapoverlay.ActivateIAP(localplayer, purchasetype!=ShopButtonType.AffinityBonus,GameFont);
            // A static flag set for the in-app purchase viewer. It is not cleared here.
            IAP_GoldUncutDiceViewer.FromRacconShop = true;
            WentToIAP = true;
                        }
                        else
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Kaching);
                            
                            // Records the purchase and adds it to the inventory list, then takes
                            // the coins. The price used is the discounted one fixed when the panel
                            // opened.
                            Shop_PurchasedItemsWaitingForTransfer.PurchaseItem(localplayer, purchasetype, CostOfThisItem);

                            // Uses the icon's button type, which BringOnNewPurchasInfo set from
                            // the same purchase type.
                            ShopController.shopinventorystatus.AddItemToList(shopIcon.ButtonType, localplayer);

                                // A negative amount removes coins. For example, a 100-coin item on
                                // sale costs 40, so 40 is taken.
                                localplayer.AddOrRemoveCoins(-CostOfThisItem);
                        // Starts the exit. The caller sees true returned from this same frame.
                        CycleOffPurchaseInfo();

                        ItemInventotyWasUsed = true;
                    }
                }
                else if (result == ButtonResult.PurchaseScreen_Cancel)
                {
                    // A cancel also returns true, so the caller treats it the same as a completed
                    // purchase for closing the panel.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    CycleOffPurchaseInfo();
                    ItemInventotyWasUsed = true;
                }
            }



            // The icon update gets only the slide-in offset. The draw adds OffScreenLerper as
            // well.
            shopIcon.UpdateShopIconButton(MultiTouchTapArray, new Vector2(lerper.Value,0), DeltaTime, false);
                
            }


         
            return ItemInventotyWasUsed;
        }

        public void DrawOurchaseInformation(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer)
        {
            if (ministatusbar != null)
            {
                if (ministatusbar.bActive)
                {
                    ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont,localplayer);
                }
                PurchaseButtons.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, new Vector2(OffScreenLerper.Value,0));
                // The icon is scaled by 1.5 times the engine's ultra-wide multiplier, and it moves
                // with both lerpers.
                shopIcon.DrawShopIconButton(pointspritebatch, SpriteSheet, new Vector2(lerper.Value + OffScreenLerper.Value, 0), 1.5f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, false, 1, false);

                Color coloureofdescriptiontext = Color.White;
                // A plain coin shortfall gives the red tint. For the Affinity Bonus, the tint
                // appears only when the multiplier is not owned.
                if (MoneyNoEnough)
                {
                    #region 17/11/2019
                    if (BlockRedTextForAffinity == false)
                    {
                        coloureofdescriptiontext = new Color(1, .3f, .3f);
                    }
                    #endregion
                }

                // The three lines are centred at x 512, 30 units apart from y 560, and they move
                // with both lerpers.
                TextFunctions.DrawJustifiedText(PurchaseInformationDescription, 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512 + lerper.Value + OffScreenLerper.Value, 560), coloureofdescriptiontext, 1, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(PurchaseInformationDescription2, 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512 + lerper.Value + OffScreenLerper.Value, 590), coloureofdescriptiontext, 1, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(PurchaseInformationDescription3, 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512 + lerper.Value + OffScreenLerper.Value, 620), coloureofdescriptiontext, 1, GameFont, pointspritebatch, true, true);

                questionmark.DrawQuestionMarkButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerper.Value + OffScreenLerper.Value, 0));
            }
        }


        /// <summary>
        /// Builds the three text lines. Lines that are not set here are blanked to a single space.
        /// </summary>
        private void SetPurchaseString(Player localplayer)
        {
            // Line two is not blanked here, because every path below either returns after
            // SetUpAffinity or sets it.
            PurchaseInformationDescription = " ";
            PurchaseInformationDescription3 = " ";

            bool SpecialDescriptions=false;
            if (purchasetype == ShopButtonType.AffinityBonus)
            {
                // For the Affinity Bonus, the text and MoneyNoEnough come only from SetUpAffinity,
                // so the price is never shown.
                SetUpAffinity(localplayer);
                return;
            }
            if (purchasetype == ShopButtonType.MonsterCatcherUpgrade)
            {
                SpecialDescriptions = true;
                // Shows the level the upgrade will reach, which is the current level plus one.
                string morecatchingpowerlevel = ""+(Player.ShopItems_MonsterCatcher_UpgradeLevelLevel+1);
                // For example, at catcher level 2 the line ends in "3".
                PurchaseInformationDescription3 = SEngine.Localization.Localization.GetText(1366) + morecatchingpowerlevel;
            }

            if (purchasetype == ShopButtonType.PheonixUp_Upgrade)
            {
                SpecialDescriptions = true;
                // This line shows the current upgrade level, without the plus one used for the
                // catcher. Level 0 is shown as "0".
                string phoenixlevel = ""+(Player.ShopItems_PheonixUp_UpgradeLevelLevel);
                if (Player.ShopItems_PheonixUp_UpgradeLevelLevel == 0)
                {
                    phoenixlevel = "0";
                }
                PurchaseInformationDescription3 =  SEngine.Localization.Localization.GetText(1365) + phoenixlevel;
            }

            // The check is strict. With a price of 100 and exactly 100 coins the item is
            // affordable, which matches the button check, where a cost less than or equal to the
            // coins is allowed.
            if (CostOfThisItem > localplayer.Coins)
            {
                MoneyNoEnough = true;
                if (SpecialDescriptions)
                {
                    // When coins are short, the level line moves to the top so the "not enough"
                    // text and the price fit below it.
                    PurchaseInformationDescription = PurchaseInformationDescription3;
                }
                PurchaseInformationDescription2 = SEngine.Localization.Localization.GetText(1355); 
                // In the short case, the bottom line is the price followed by localized text.
                PurchaseInformationDescription3 = ""+CostOfThisItem+SEngine.Localization.Localization.GetText(1941);
            }
            else
            {
                if (SpecialDescriptions)
                {
                    // For upgrades that can be afforded, the lines are the item name, then the
                    // price, then the level line, which was already set above and is kept.
                    PurchaseInformationDescription =GetShopButtonTypeToString(purchasetype);
                    PurchaseInformationDescription2 = SEngine.Localization.Localization.GetText(1942) + CostOfThisItem+SEngine.Localization.Localization.GetText(1943);
                }
                else
                {
                PurchaseInformationDescription = SEngine.Localization.Localization.GetText(1353); 


                if (purchasetype == ShopButtonType.MonsterCatcher)
                {
                    // The Monster Catcher gets its own heading instead of the shared one.
                    PurchaseInformationDescription = SEngine.Localization.Localization.GetText(1354); 
                }


                PurchaseInformationDescription2 = GetShopButtonTypeToString(purchasetype);
                PurchaseInformationDescription3 = (SEngine.Localization.Localization.GetText(1942) + CostOfThisItem+SEngine.Localization.Localization.GetText(1943));
                }
                
                // Cleared only on this affordable path. The short path and SetUpAffinity set it
                // true.
                MoneyNoEnough = false;
            }

        }


        /// <summary>
        /// Uses the field purchasetype, not the argument passed in. Types without a matching branch
        /// return "NULL".
        /// </summary>
        private string GetShopButtonTypeToString(ShopButtonType _shopBtnType)
        {
            string returnstring="NULL";

            if (purchasetype == ShopButtonType.XPBoostSmall)
            {
                returnstring = SEngine.Localization.Localization.GetText(1356);
            }
            else if (purchasetype == ShopButtonType.XPBoostMedium)
            {
                returnstring = SEngine.Localization.Localization.GetText(1357); 
            }
            else if (purchasetype == ShopButtonType.XPBoostLarge)
            {
                returnstring = SEngine.Localization.Localization.GetText(1358); 
            }
            else if ( purchasetype == ShopButtonType.XPShield)
            {
                returnstring = SEngine.Localization.Localization.GetText(1360); 
            }
            else if (purchasetype == ShopButtonType.XPFocus)
            {
                returnstring = SEngine.Localization.Localization.GetText(1359); 
            }

            else if (purchasetype == ShopButtonType.MonsterCatcher)
            {
                returnstring = SEngine.Localization.Localization.GetText(1361); 
            }
            else if (purchasetype == ShopButtonType.PheonixUp)
            {
                returnstring = SEngine.Localization.Localization.GetText(1362); 
            }
            else if (purchasetype == ShopButtonType.MonsterCatcherUpgrade)
            {
                returnstring = SEngine.Localization.Localization.GetText(1363); 
            }
            else if (purchasetype == ShopButtonType.PheonixUp_Upgrade)
            {
                returnstring = SEngine.Localization.Localization.GetText(1364);
            }


            return returnstring;
        }


        /// <summary>
        /// Starts at -1 for types without a branch, then applies any event adjustment to the base
        /// price.
        /// </summary>
        internal static int GetItemCost(Player localplayer, Game1 Game1Instance, ShopButtonType purchasetype)
        {
            // A type with no branch, such as the Affinity Bonus, reaches the event checker with
            // -1.
            int CostOfCurrentItem = -1;
            if (purchasetype == ShopButtonType.XPBoostSmall)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCost_XPBoost_Light;
            }
            else if (purchasetype == ShopButtonType.XPBoostMedium)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCost_XPBoost_Medium;
            }
            else if (purchasetype == ShopButtonType.XPBoostLarge)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCost_XPBoost_HIGH;
            }
            else if (purchasetype == ShopButtonType.XPShield)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCost_XPProtectorForMonsters;
            }
            else if (purchasetype == ShopButtonType.XPFocus)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCost_XPFocus;
            }
            else if (purchasetype == ShopButtonType.MonsterCatcher)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCosts_MonsterCatcher; ;
            }
            else if (purchasetype == ShopButtonType.PheonixUp)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCosts_PheonixUp;
            }
            else if (purchasetype == ShopButtonType.BuildingMaterials)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.ItemCosts_BuildingMaterials;
            }
            else if (purchasetype == ShopButtonType.MonsterCatcherUpgrade)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel();
            }
            else if (purchasetype == ShopButtonType.PheonixUp_Upgrade)
            {
                CostOfCurrentItem = GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp();
            }
            // The event checker's result is the final base price. BringOnNewPurchasInfo then
            // applies any sale cut on top.
            CostOfCurrentItem = PixelDice.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.GetShopItemCost(purchasetype, localplayer, Game1Instance, CostOfCurrentItem);

            return CostOfCurrentItem;
        }
    }
}
