/*
 * Runs a modal overlay that asks the player to spend uncut dice on one in-game purchase, then
 * hands control back. Another screen first calls one Enable method, which clears every purchase
 * flag and sets one, and may store previousgamestate. SetUpInGamePremiumPurchase then reads those
 * static flags to pick the cost, the OK button's look and the text. Each frame,
 * UpdateInGamePremiumPurchase animates the panel, reads the Cancel and OK buttons and spends dice
 * through UseDice, while DrawInGamePremiumPurchase renders everything shifted by the slide offset.
 * When leaving, the panel slides off and Exit either closes the popup or detours into the IAP
 * overlay and rebuilds the popup afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Metrics;
using PixelDice.Overworld;
using PixelDice.Quests;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// Inscreen Buy Uncut Dice Overlay.
    /// </summary>
    class InGamePremiumPurchase
    {
        //#Step 1#: set up premium purchases to accept input from other game screen objects.
        internal static bool PremiumPopUpActive = false;
        /// <summary>
        /// Purchase-mode flags shared by every instance. After any Enable call at most one is true.
        /// SetUp, UseDice and Exit test them in fixed if/else chains, so the first true flag in
        /// each chain decides the branch.
        /// </summary>
        static bool BuyingMonsterCatcher = false;
        static bool BuyingArcadeCoins = false;
        static bool BuyingRewardMonsterSlot = false;
        static bool BuyingQuestCycle = false;
        static bool BuyingCostume = false;
        static bool BuyingCryoFreezeDuringLevel = false;
        static bool FreezingMonsterInCryoInBuilding = false;
        static bool BuyingAlchemistEvoCubes = false;
        /// <summary>
        /// Dice price supplied by EnableAlchemistEvoCubes. It is copied into DiceCost during setup
        /// only when the alchemist flag is set.
        /// </summary>
        static int AlchemistEvoCubesDiceCost = 0;

        /// <summary>
        /// Enables the buy monster catcher.
        /// </summary>
        internal static void EnableBuyMonsterCatcher()
        {
            // Clearing first is what keeps a single purchase mode active; every Enable method
            // follows the same clear-then-set order.
            SetAllFalse();
            BuyingMonsterCatcher = true;
        }

        /// <summary>
        /// Enables the buying rewardmonsterslots.
        /// </summary>
        internal static void EnableBuyingRewardMonsterSlots()
        {
            SetAllFalse();
            BuyingRewardMonsterSlot = true;
        }

        /// <summary>
        /// Enables the buying set quest.
        /// </summary>
        internal static void EnableBuyingSetQuest()
        {
            SetAllFalse();
            BuyingQuestCycle = true;
        }

        /// <summary>
        /// Enables the buy costume.
        /// </summary>
        internal static void EnableBuyCostume()
        {
            SetAllFalse();
            BuyingCostume = true;
        }

        /// <summary>
        /// Enables the buying cryo in building freeze.
        /// </summary>
        internal static void EnableBuyingCryoInBuilding()
        {
            SetAllFalse();
            FreezingMonsterInCryoInBuilding = true;
        }

        /// <summary>
        /// Enables the alchemist's evolution cube conversion at the given uncut dice cost; the
        /// alchemist hands out the cubes once the dice are spent.
        /// </summary>
        internal static void EnableAlchemistEvoCubes(int DiceCostForCubes)
        {
            SetAllFalse();
            BuyingAlchemistEvoCubes = true;
            // Stored now and read only by the next setup call; it is not applied to DiceCost here.
            AlchemistEvoCubesDiceCost = DiceCostForCubes;
        }

        /// <summary>
        /// Enables the buy cryo in game freze.
        /// </summary>
        internal static void EnableBuyCryoreezeInGame()
        {
            SetAllFalse();
            BuyingCryoFreezeDuringLevel = true;
            // Must come after SetAllFalse, because that call also clears DrawEvenText. This is the
            // only mode that turns on the evenly spaced body lines.
            DrawEvenText = true;
        }

        /// <summary>
        /// Sets all purchase options false.
        /// </summary>
        private static void SetAllFalse()
        {
            BuyingMonsterCatcher = false;
            BuyingArcadeCoins = false;
            BuyingRewardMonsterSlot = false;
            BuyingQuestCycle = false;
            BuyingCostume = false;
            FreezingMonsterInCryoInBuilding = false;
            BuyingCryoFreezeDuringLevel = false;
            BuyingAlchemistEvoCubes = false;
            DrawEvenText = false;
        }

        //#Step 2#: Create objects for UI, setup objects
        LerpHandler_Float lerper, alphalerper;
        /// <summary>
        /// Static so the static Enable methods can set it. DrawInGamePremiumPurchase reads it to
        /// choose the spacing of the second and third body lines.
        /// </summary>
        static bool DrawEvenText = false;

        /// <summary>
        /// The previousgamestate.--> So that our purchase overlay
        /// can return to the overlay from the gamestate that was active prior to the overlay.
        /// </summary>
        internal static GameRoundState previousgamestate;
        /// <summary>
        /// Negative Y offset that puts the panel above the visible area. The exit slide heads here,
        /// and Update calls Exit only once the lerper's value equals it.
        /// </summary>
        private float OffSCreenLoc = -768;
        /// <summary>
        /// Instance fields filled by setup for the current mode and drawn every frame. A line the
        /// current mode does not assign keeps its earlier value.
        /// </summary>
        string HeadingString = "";
        string BodyString = "";
        string BodyString2 = "";
        string BodyString3 = "";
        string BodyString4 = "";

        /// <summary>
        /// Index 0 is Cancel and index 1 is OK; the button loop in Update and the back-button
        /// mapping rely on these positions.
        /// </summary>
        FramedButton[] framedbuttons;
        UncutDice uncutdice;

        /// <summary>
        /// If the iap is starting.
        /// </summary>
        bool IAPStarted = false;

        /// <summary>
        /// The dice cost.
        /// </summary>
        int DiceCost = 1;

        /// <summary>
        /// Sets up in game premium purchase.
        /// </summary>
        /// <param name="localplayer">Localplayer.</param>
        public void SetUpInGamePremiumPurchase(Player localplayer, int SelectedLocalPlayer)
        {
            // Clears the exit state from a previous run, including when Exit calls this again
            // after the IAP overlay closes.
            Exiting = false;
            // Default price. Quest cycling and the monster catcher keep 1, because no branch below
            // changes it for them.
            DiceCost = 1;

            //GetThecost of current purchase
            if (BuyingQuestCycle)
            {
                DiceCost = 1;
            }
            else
                if (BuyingRewardMonsterSlot)
                {

                    var pmu = localplayer.heroes[SelectedLocalPlayer].PremiumMonsterSlotsPurchased;
                    // Looks up the price of the next slot from how many premium slots this hero,
                    // chosen by SelectedLocalPlayer, has already bought.
                    DiceCost = GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(pmu);
                }
                else
                    if (BuyingCostume)
                    {
                        DiceCost = GameBalanceStats.CostumeCost;
                    }
                    else
                        if (FreezingMonsterInCryoInBuilding)
                        {
                            DiceCost = GameBalanceStats.CryoFreezeCostInCryo;
                        }
                        else
                            if (BuyingCryoFreezeDuringLevel)
                            {
                                DiceCost = GameBalanceStats.CryoFreezeCostInGame;
                            }
                            else
                                if (BuyingAlchemistEvoCubes)
                                {
                                    DiceCost = AlchemistEvoCubesDiceCost;
                                }

            // Both buttons are rebuilt on every setup, so the OK button matches the player's
            // current dice count, including when setup reruns after the IAP detour.
            framedbuttons = new FramedButton[2];
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2((float)Game1.ReferenceScreenRes.X * 0.3f, 510), false, 0, 1, false, 0, false, false, false, false, localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2((float)Game1.ReferenceScreenRes.X * 0.7f, 510), false, 0, 1, false, 0, false, false, false, false, localplayer);


            // Applies the same scale, text scale and DrawRect width to both buttons after
            // construction.
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].scale = 4.2f;
                framedbuttons[i].ButtonText.scale = 3.3f;
                framedbuttons[i].DrawRect.Width = 60;
            }

            framedbuttons[0].SetButtonText(false, Localization.GetText(1371), "");

            // A shortfall outranks every mode: OK becomes an error-styled button that stays
            // enabled, and Update sends its press to GetMoreDice. Example: 3 dice against a cost
            // of 5 shows this button; 5 against 5 falls through to the mode branches.
            if (localplayer.UncutDiceCount < DiceCost)
            {
                framedbuttons[1].SetToError();
                framedbuttons[1].enabled = true;
                framedbuttons[1].SetButtonText(true, Localization.GetText(1592), Localization.GetText(1593));
            }
            else
                if (BuyingQuestCycle)
                {
                    framedbuttons[1].SetToGreen();
                    framedbuttons[1].FlashingText = true;
                    framedbuttons[1].enabled = true;
                    framedbuttons[1].SetButtonText(true, Localization.GetText(2413), Localization.GetText(2414));
                }
                else
                    if (BuyingMonsterCatcher)
                    {
                        framedbuttons[1].SetToGreen();
                        framedbuttons[1].FlashingText = true;
                        framedbuttons[1].enabled = true;
                        framedbuttons[1].SetButtonText(true, Localization.GetText(1594), Localization.GetText(1595));
                    }
                    else
                        if (BuyingRewardMonsterSlot)
                        {
                            framedbuttons[1].SetToGreen();
                            framedbuttons[1].FlashingText = true;
                            framedbuttons[1].enabled = true;
                            framedbuttons[1].SetButtonText(true, Localization.GetText(1592), Localization.GetText(1596));
                        }
                        else
                            if(BuyingCostume)
                            {
                            framedbuttons[1].SetToGreen();
                            framedbuttons[1].FlashingText = true;
                            framedbuttons[1].enabled = true;
                            framedbuttons[1].SetButtonText(true, Localization.GetText(1592), Localization.GetText(2294));
                            }

                            else
                                if(FreezingMonsterInCryoInBuilding)
                                {
                                framedbuttons[1].SetToGreen();
                                framedbuttons[1].FlashingText = true;
                                framedbuttons[1].enabled = true;
                                framedbuttons[1].SetButtonText(true, Localization.GetText(2260),Localization.GetText(1480));
                                }
                                else
                                    if(BuyingCryoFreezeDuringLevel)
                                    {
                                    framedbuttons[1].SetToGreen();
                                    framedbuttons[1].FlashingText = true;
                                    framedbuttons[1].enabled = true;
                                    framedbuttons[1].SetButtonText(true, Localization.GetText(2242),Localization.GetText(2243));
                                    framedbuttons[1].SetToError();
                                    framedbuttons[1].enabled = true;
                                    }

            // Marks the popup as open for other screens; Exit clears it.
            PremiumPopUpActive = true;

            lerper = new LerpHandler_Float();
            // The panel slide restarts on every setup. Its value is the vertical offset added to
            // every element drawn.
            lerper.SetLerp(true, 0, this.OffSCreenLoc, 2);
            // After the IAP detour, ExitingToIAP is still true and the existing fade lerper is
            // kept, so the dim background carries on. BeginExit(true) in GetMoreDice left that
            // fade untouched. The null check creates the lerper on the first setup.
            if (!ExitingToIAP || alphalerper == null)
            {
                alphalerper = new LerpHandler_Float();

                alphalerper.SetLerp(true, 0.7f, 0f, 2);
            }
            // Cleared only after the check above has read it.
            ExitingToIAP = false;

            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();

            uncutdice.scale = 4 * Game1.ScreenRationReductionMultiplier.Y;


            // Gives Y 190, above the body text block, whose first line draws at Y 300.
            uncutdice.vLocation = new Vector2(512, 390 - 200);

            // Each branch fills the heading and body lines for its mode and returns early. The
            // branch order matches the cost and button chains above.
            if (BuyingQuestCycle)
            {
                HeadingString = Localization.GetText(2410);
                BodyString = "  ";
                BodyString2 = Localization.GetText(2411);
                BodyString3 = Localization.GetText(2412);
                BodyString4 = "  ";
                return;
            }
            else

                if (BuyingMonsterCatcher)
                {
                    HeadingString = Localization.GetText(1597);
                    BodyString = Localization.GetText(1598);
                    BodyString2 = Localization.GetText(1599);
                    BodyString3 = Localization.GetText(1600);
                    BodyString4 = Localization.GetText(1601);
                    return;
                }
                else
                    if (BuyingRewardMonsterSlot)
                    {
                        // The heading embeds the computed slot price between two localized
                        // fragments.
                        HeadingString = Localization.GetText(1602) + DiceCost.ToString() + Localization.GetText(1603);
                        BodyString = Localization.GetText(1604);
                        BodyString2 = Localization.GetText(1605);
                        BodyString3 = Localization.GetText(1606);
                        BodyString4 = Localization.GetText(1607);
                        return;
                    }
                    else
                        if (BuyingCostume)
                        {
                            HeadingString =Localization.GetText(2290);
                            // Appends the balance constant directly. It equals DiceCost in this
                            // mode, because setup read the same constant.
                            BodyString = Localization.GetText(2291) + GameBalanceStats.CostumeCost;
                            BodyString2 = Localization.GetText(2292);
                            BodyString3 = Localization.GetText(2293);
                            return;
                        }
                        else
                            if (FreezingMonsterInCryoInBuilding)
                            {
                                HeadingString = Localization.GetText(2282);
                                BodyString = Localization.GetText(2283) + GameBalanceStats.CryoFreezeCostInCryo;
                                BodyString2 = Localization.GetText(2292);
                                BodyString3 = Localization.GetText(2284);
                                BodyString4 = Localization.GetText(2285);
                                return;
                            }
                            else
                                if (BuyingCryoFreezeDuringLevel)
                                {
                                    HeadingString = Localization.GetText(2286);
                                    // The in-level cryo text appends its cost and one more
                                    // localized word. BodyString2 is a blank placeholder for the
                                    // evenly spaced layout.
                                    BodyString = Localization.GetText(2287)+GameBalanceStats.CryoFreezeCostInGame +" "+ Localization.GetText(964);
                                    BodyString2 = " ";
                                    BodyString3 = Localization.GetText(2288);
                                    BodyString4 = Localization.GetText(2289);
                                }

        }

        /// <summary>
        /// True from BeginExit until the next setup. While it is set, button presses are ignored
        /// and each update checks whether the slide-off has finished.
        /// </summary>
        bool Exiting = false;
        /// <summary>
        /// Marks an exit that should open the IAP overlay and later rebuild this popup, instead of
        /// closing it.
        /// </summary>
        bool ExitingToIAP = false;
        //#Step 3#: Create Update Loop
        /// <summary>
        /// Updates the in game premium purchase.
        /// </summary>
        /// <returns><c>true</c>, if in game premium purchase was updated, <c>false</c> otherwise.</returns>
        /// <param name="DeltaTime">Delta time.</param>
        /// <param name="MultiTouchTapArray">Multi touch tap array.</param>
        /// <param name="localplayer">Localplayer.</param>
        /// <param name="GameFont">Game font.</param>
        /// <param name="SelectedLocalPlayerID">Selected local player I.</param>
        public bool UpdateInGamePremiumPurchase(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer,
            SpriteFont GameFont, int SelectedLocalPlayerID, bool BlockPurchase = false)
        {

            // Returned to the caller. It is true only on the frame OK is pressed while the player
            // holds at least DiceCost dice.
            bool ReceivedCost = false;

            // Both lerpers and the dice icon advance once per update, whatever the input.
            alphalerper.UpdateLerpHandler(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            uncutdice.UpdateUncutDice(DeltaTime);

            // Once any button reports a press, the remaining buttons are not updated for the rest
            // of this frame.
            bool ButtonResult = false;

            //Step 3b: Process button for close / purchase.
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                if (!ButtonResult)
                {
                    // With BlockPurchase set, OK is never polled, so only Cancel or the back
                    // button can act.
                    if (!(i == 1 && BlockPurchase))
                    {
                        ButtonResult = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                    }
                    // The hardware back button counts as Cancel, but only at index 0 and only if
                    // canPressBackButton allows it for the Cancel button.
                    if (localplayer.playerinput.BackbuttonPressed)
                {
                    if (i == 0)
                    {
                            ButtonResult = TestButton.canPressBackButton(framedbuttons[0]);
                        }
                    }

                    // Presses during an exit slide are ignored. Clearing BackbuttonPressed
                    // consumes the back press once it has been handled.
                    if (ButtonResult && !Exiting)
                    {
                        localplayer.playerinput.BackbuttonPressed = false;
                        if (i == 0)
                        {
                            BeginExit(false);
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }

                        if (i == 1)
                        {
                            // The balance is checked again at press time. Enough dice spends
                            // through UseDice; otherwise the press starts the IAP detour with a
                            // confirm sound.
                            if (localplayer.UncutDiceCount >= DiceCost)
                            {
                                UseDice(localplayer);
                                ReceivedCost = true;
                            }
                            else
                                if (localplayer.UncutDiceCount < DiceCost)
                                {
                                    GetMoreDice();
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                }
                        }
                    }
                }
            }

            // Exit runs only when the slide value equals OffSCreenLoc exactly. It keeps running on
            // later updates for as long as Exiting stays true.
            if (Exiting)
            {
                if (lerper.Value == OffSCreenLoc)
                {
                    Exit(localplayer, GameFont, SelectedLocalPlayerID);
                }
            }
            return ReceivedCost;
        }

        /// <summary>
        /// Called on each update after the slide-out finishes. On the IAP path it opens the IAP
        /// overlay once, waits while that overlay is active, then reruns setup so the cost check
        /// and OK button reflect the new dice count. Otherwise it closes the popup, with per-mode
        /// handling of where control returns.
        /// </summary>
        private void Exit(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            if (ExitingToIAP)
            {
                // IAPStarted separates the first call, which opens the overlay, from later ones.
                // While the overlay is active neither branch matches and the call does nothing.
                if (!IAP_OverLayController.IAPViewerActive && !IAPStarted)
                {
                    IAPStarted = true;
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                    return;
                }
                else
                    if (!IAP_OverLayController.IAPViewerActive && IAPStarted)
                    {
                        // ExitingToIAP is still true here, so setup keeps the current fade lerper
                        // before it clears the flag.
                        SetUpInGamePremiumPurchase(localplayer, SelectedLocalPlayerID);
                        return;
                    }
            }
            else
            {

                if (BuyingRewardMonsterSlot)
                {
                    PremiumPopUpActive = false;
                    // Tells the slot overlay to resume; the round state is not restored in this
                    // branch.
                    OverlayForBuyingMonsterSlotInDiceCustomizationScreen.ForceReturnFromIAP = true;
                }
                else
                    if (BuyingCryoFreezeDuringLevel)
                    {
                        PremiumPopUpActive = false;
                    }
                else
                    {
                        PremiumPopUpActive = false;
                        Game1.gameroundstate = previousgamestate;
                    }
            }
        }

        /// <summary>
        /// Each branch spends through UncutDice.AttemptToUseUncutDice. Only if that succeeds does
        /// it play the confirm sound, apply any effect and start the exit; a failed attempt leaves
        /// the popup open. The quest, catcher and slot branches set their own flags, while the
        /// costume, cryo and alchemist branches apply no effect here.
        /// </summary>
        private void UseDice(Player localplayer)
        {
            //We spend the dice, we then do one of the UI messages or we exit back to the game. 
            // This is our purchase completion thing.
            if (BuyingQuestCycle)
            {
                if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    QuestDetail_Manager.CycleQuest = true;
                    BeginExit(false);
                    economy_transactions.SetEconomyTransaction(economytransaction_type.spend_hardcurrency_to_cyclequest, LootType.UncutDice, (int)DiceCost, localplayer);
                }


            }
            else
                if (BuyingMonsterCatcher)
                {
                    // If the catcher is already active, nothing is spent and the popup stays open.
                    if (Player.ShopItems_MonsterCatcherActive == false)
                    {
                        if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                            Player.ShopItems_MonsterCatcherActive = true;
                            BeginExit(false);
                            // Converts the shop's locked catcher entry into a live one alongside
                            // setting the static player flag.
                            ShopController.shopinventorystatus.UpgradeLockedCatcher_to_LiveCatcher();
                            economy_transactions.SetEconomyTransaction(economytransaction_type.spendhardcurrency_for_monstercatcher, LootType.UncutDice, DiceCost, localplayer);
                        }
                    }
                }
                else
                    if (BuyingRewardMonsterSlot)
                    {
                        // Blocks a spend while an exit slide is running.
                        if (!Exiting)
                        {
                            if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                                OverlayForBuyingMonsterSlotInDiceCustomizationScreen.PlayerPurchasedMonsterSlot = true;
                                BeginExit(false);
                                economy_transactions.SetEconomyTransaction(economytransaction_type.spend_premiummonsterslot, LootType.UncutDice, DiceCost, localplayer);
                            }
                        }
                    }
                    else
                        if (BuyingCostume)
                        {
                            if (!Exiting)
                            {
                                if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                                    // The costume store grants the costume on the button press; the
                                    // transaction logged is the monster slot branch's type.
                                    BeginExit(false);
                                    economy_transactions.SetEconomyTransaction(economytransaction_type.spend_premiummonsterslot, LootType.UncutDice, DiceCost, localplayer);
                                }
                            }
                        }
                        else
                            if (FreezingMonsterInCryoInBuilding)
                            {
                                if (!Exiting)
                                {
                                    if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                                    {
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                                        BeginExit(false);
                                        economy_transactions.SetEconomyTransaction(economytransaction_type.FreezeMonsterInCryoRoom, LootType.UncutDice, DiceCost, localplayer);
                                    }
                                }
                            }
                            else
                                if (BuyingCryoFreezeDuringLevel)
                                {
                                    if (!Exiting)
                                    {
                                        if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                                        {
                                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                                            BeginExit(false);
                                            economy_transactions.SetEconomyTransaction(economytransaction_type.FreezeMonsterInCryoRoom, LootType.UncutDice, DiceCost, localplayer);
                                        }
                                    }
                                }
                                else
                                    if (BuyingAlchemistEvoCubes)
                                    {
                                        if (!Exiting)
                                        {
                                            // Spends the alchemist's price and starts the exit;
                                            // this branch logs no economy transaction.
                                            if (UncutDice.AttemptToUseUncutDice(DiceCost, localplayer))
                                            {
                                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                                                BeginExit(false);
                                            }
                                        }
                                    }

        }


        /// <summary>
        /// BeginExit(true) keeps the background fade but clears ExitingToIAP, so the flag has to be
        /// set after it. Resetting IAPStarted makes Exit open the IAP overlay exactly once.
        /// </summary>
        private void GetMoreDice()
        {
            IAPStarted = false;
            BeginExit(true);
            ExitingToIAP = true;
        }

        /// <summary>
        /// Starts the slide toward OffSCreenLoc and records that an exit is underway.
        /// SkipAlphaReset leaves the dim fade running for the IAP detour, where the popup comes
        /// back.
        /// </summary>
        private void BeginExit(bool SkipAlphaReset)
        {
            Exiting = true;
            ExitingToIAP = false;
            if (!SkipAlphaReset)
            {
                alphalerper.SetLerp(false, 0f, 0, 1);
            }
            lerper.SetLerp(false, OffSCreenLoc, 0, 3);
        }

        //#Step 4#: Create Draw Loop
        /// <summary>
        /// Draws the in game premium purchase.
        /// </summary>
        /// <param name="pointspritebatchtoplayer">Pointspritebatchtoplayer.</param>
        /// <param name="SpriteSheet">Sprite sheet.</param>
        /// <param name="GameFont">Game font.</param>
        public void DrawInGamePremiumPurchase(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            // The fade is drawn first; every panel element then uses the same offset built from
            // the slide lerper's value.
            ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, alphalerper.Value);
            Vector2 offset = new Vector2(0, lerper.Value);

            SEngine.TextFunctions.DrawJustifiedText(HeadingString, 5, new Vector2(512, 80) + offset, Color.White, 1, GameFont,pointspritebatchtoplayer);
            uncutdice.DrawUncutDice(pointspritebatchtoplayer, offset, SpriteSheet);

            // Shifts the body block up by 70, so BodyString draws at Y 300 and BodyString4 at Y
            // 410.
            float YOffset = -70f;

            SEngine.TextFunctions.DrawJustifiedText(BodyString, 3, new Vector2(512, 370 + YOffset) + offset, Color.White, 1, GameFont, pointspritebatchtoplayer);

            // Even spacing splits the 110 pixels between the first and last body lines into
            // thirds: 300, 336.66, 373.33, 410. Otherwise lines two and three sit at 330 and 380.
            if (DrawEvenText)
            {
                SEngine.TextFunctions.DrawJustifiedText(BodyString2, 3, new Vector2(512, 406.66f + YOffset) + offset, Color.White, 1, GameFont, pointspritebatchtoplayer);
                SEngine.TextFunctions.DrawJustifiedText(BodyString3, 3, new Vector2(512, 443.333f+YOffset) + offset, Color.White, 1, GameFont, pointspritebatchtoplayer);
            }
            else
            {
                SEngine.TextFunctions.DrawJustifiedText(BodyString2, 3, new Vector2(512, 400 + YOffset) + offset, Color.White, 1, GameFont, pointspritebatchtoplayer);
                SEngine.TextFunctions.DrawJustifiedText(BodyString3, 3, new Vector2(512, 450+YOffset) + offset, Color.White, 1, GameFont, pointspritebatchtoplayer);
            }
        
                SEngine.TextFunctions.DrawJustifiedText(BodyString4, 3, new Vector2(512, 480 + YOffset) + offset, Color.White, 1, GameFont, pointspritebatchtoplayer);

            // Buttons are drawn last, with the slide offset and the ultrawide scale multiplier.
            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
