/*
 * Lets the player spend uncut dice to freeze extra trophy dice. A non-cyclic tweak button picks a
 * count, a buy-button manager offers either a freeze purchase or an in-app purchase, and a confirm
 * overlay gates the actual spend. The in-app path slides the page off with VerticalLerperForIAP,
 * opens the shared IAP overlay once the page is past 768, waits for IAPViewerActive to clear, then
 * slides back and picks a buy button. A confirmed purchase deducts dice, raises
 * PVP_GameManager.PlayerNewFrozenDice, uploads, saves, and starts grid and text effects.
 * OverLayConfirm reports a choice only after its exit animation, and TutBoxAndNextButton cycles
 * three tutorial texts.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_Mode.TrophyDiceProgressReveal;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.Metrics;
namespace PixelDice.PVP_Mode.BuyMoreFrozenDice
{
    class FrozenPaymentController
    {
        TweakButton FreezCycleButton;
        UncutDice uncutdice;
        /// <summary>
        /// The chosen count. Total cost is always DiceToBuy times CostForFreezningADice. Update
        /// clamps it to 0 or above and can lower it to the affordable maximum.
        /// </summary>
        public int DiceToBuy;
        /// <summary>
        /// Can be zero or negative. Draw treats a negative value as that many dice already frozen
        /// above the limit, and hides the controls unless it is positive.
        /// </summary>
        int MaxNumberOfDiceThatCanBeFrozen;
        BuyButtonManager buybuttonmanager;
        OverLayConfirm overlayforconfirmpurchase;
        Vector2 OffsetForStuff;
        bool buybuttonActive;
        /// <summary>
        /// Latch that makes the red "Max Affordable" state apply once. It is cleared only when an
        /// affordable count above zero is chosen again.
        /// </summary>
        bool NotEnough = false;
        /// <summary>
        /// Two-phase IAP flow: this flag is set when the slide-off starts. IsWaitingForIAPToExit
        /// takes over once the IAP overlay has been opened.
        /// </summary>
        bool WaitingToStartIAP;
        bool IsWaitingForIAPToExit;
        /// <summary>
        /// Its value becomes OffsetForStuff at the end of each update. The controls only respond
        /// while it is below 10, and exit is blocked while it is above 2.
        /// </summary>
        public LerpHandler_Float VerticalLerperForIAP;
        OKButton CancelButton;
        bool ExitingBackToFrozenDice;
        bool ShowingConfirmOurchasOverLay;
        /// <summary>
        /// Filled through out parameters by the overlay and kept across frames. They are consumed
        /// in the main branch of a later update.
        /// </summary>
        bool ForceExitFromOverLayPurchase = false;
        bool ForceExitFromOverlayCancel = false;
        public FrozenPaymentController(Player localplayer)
        {

            ForceExitFromOverLayPurchase = false;
            ForceExitFromOverlayCancel = false;
            buybuttonmanager = new BuyButtonManager(localplayer);
            ExitingBackToFrozenDice = false;
            WaitingToStartIAP = false;
            VerticalLerperForIAP = new LerpHandler_Float();
            MaxNumberOfDiceThatCanBeFrozen = GameBalancing_PVPDiceVallidator.GetNumberOfExtraTrophyDiceThatCanBeFrozen();
            FreezCycleButton = new TweakButton(new Vector2(512.0f, 450.0f), new Vector2(670.0f, 4.0f));
            // DiceToBuy has not been assigned yet and still holds its default 0, so the initial
            // title always ends in 0.
            FreezCycleButton.SetTitle(TransitionalText.FreezeButtons2 + " " + DiceToBuy);
            // One above the freezable count. Update later narrows it to Min(Max+1,
            // UncutDiceCount+1); for example, Max 3 and 1 uncut die gives a limit of 2.
            FreezCycleButton.mMaxLimit = MaxNumberOfDiceThatCanBeFrozen + 1;
            FreezCycleButton.mMinLimit = 0.0f;
            FreezCycleButton.mStepValue = 1.0f;
            FreezCycleButton.mCurrentValue = 0.0f;
            // Update switches cycling off on the first frame the controls are active, so the
            // cyclic setting only lasts until then.
            FreezCycleButton.SetCyclicflag(true);
            overlayforconfirmpurchase = new OverLayConfirm(localplayer);
            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            uncutdice.vLocation = new Vector2(512.0f, 600.0f);
            DiceToBuy = 0;
            CancelButton = new OKButton();
            CancelButton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X - 150.0f, 700.0f), false);
            CancelButton.BackButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1371), "");
            CancelButton.BackButton.scale *= 0.75f;
            CancelButton.BackButton.DrawRect.Width = 45;
            // With room to freeze but no uncut dice at all, the screen opens straight onto the
            // in-app purchase button.
            if (MaxNumberOfDiceThatCanBeFrozen > 0 && localplayer.UncutDiceCount == 0)
            {
                FreezCycleButton.SetTitle("Not Enough Uncut Dice");
                buybuttonmanager.ActivateIAPBuutton();
            }
        }
        public bool UpdateFrozenPaymentScreen(float DeltaTime, Vector2[] _multiTouchTouchLocations, Player localplayer, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Vector2 OffsetForBuyPage, DiceGrid dicegrid, RevealTextController textcontroller)
        {
            bool ExitToFrozenUpdate = false;

            // While the overlay is up, only the overlay runs. The slide, the controls, the cancel
            // button and the purchase handling all wait until it reports.
            if (ShowingConfirmOurchasOverLay)
            {
                overlayforconfirmpurchase.UpdateOverLayConfirm(out ForceExitFromOverlayCancel, out ForceExitFromOverLayPurchase, DeltaTime, MultiTouchTapArray, localplayer);

                // Hiding the overlay leaves the flags set, so the else-branch of the next update
                // sees and consumes them.
                if (ForceExitFromOverlayCancel || ForceExitFromOverLayPurchase) { ShowingConfirmOurchasOverLay = false; }

            }
            else
            {
                VerticalLerperForIAP.UpdateLerpHandler(DeltaTime);
                // The controls respond only while the page is near rest, not while it is sliding
                // to or from the IAP screen.
                if (VerticalLerperForIAP.Value < 10.0f)
                {
                    FreezCycleButton.SetCyclicflag(false);
                    FreezCycleButton.mMaxLimit = Math.Min(MaxNumberOfDiceThatCanBeFrozen + 1, localplayer.UncutDiceCount + 1);
                    TweakButton.BUTTON_TYPE ReturnedButton = FreezCycleButton.UpdateOption(DeltaTime, _multiTouchTouchLocations);
                    if (ReturnedButton != TweakButton.BUTTON_TYPE.NONE)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        if (ReturnedButton == TweakButton.BUTTON_TYPE.LEFT)
                        {
                            // Stepping down to zero hides every buy button.
                            if ((int)FreezCycleButton.mCurrentValue == 0) { buybuttonmanager.LerpOffAll(); }
                        }
                        else if (ReturnedButton == TweakButton.BUTTON_TYPE.RIGHT)
                        {
                            // Stepping up from zero to one picks the freeze button if one die is
                            // affordable, otherwise the IAP button.
                            if ((int)FreezCycleButton.mCurrentValue == 1)//try to fill out all to purchase for FreezCycleButton.mCurrentValue;
                            {

                                if (GameBalancing_PVPDiceVallidator.CostForFreezningADice <= localplayer.UncutDiceCount)
                                {
                                    buybuttonmanager.ActivateBuyFrozenDiceButton();
                                }
                                else
                                {
                                    buybuttonmanager.ActivateIAPBuutton();
                                }

                            }
                        }
                        // The count comes from the tweak button's value, truncated to an int and
                        // never negative.
                        DiceToBuy = (int)FreezCycleButton.mCurrentValue;
                        if (DiceToBuy < 0) { DiceToBuy = 0; }
                        // The normal title is set only when the count is affordable. Otherwise the
                        // next block sets a different title.
                        if (DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice <= localplayer.UncutDiceCount)
                        {
                            FreezCycleButton.SetTitle(TransitionalText.FreezeButtons2 + " " + DiceToBuy);
                        }

                        // Example: cost 5, 12 uncut dice, 3 chosen gives 15 > 12, so DiceToBuy
                        // becomes 12 / 5 = 2 by integer division, the title reads "Max Affordable
                        // 2", the button turns red and the IAP button is shown.
                        if (DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice > localplayer.UncutDiceCount && NotEnough == false)
                        {
                            DiceToBuy = (localplayer.UncutDiceCount / GameBalancing_PVPDiceVallidator.CostForFreezningADice);
                            NotEnough = true;
                            FreezCycleButton.SetTitle("Max Affordable" + " " + DiceToBuy);
                            ActivateNewBuyButton(localplayer);
                            FreezCycleButton.SetButtorColor(UIObject.BUTTON_COLOR.RED);
                        }
                        else
                        {
                            // This branch runs when the count is affordable or the latch is
                            // already set. Counts at or above the max are clamped to it.
                            // Otherwise, a latched state with an affordable positive count goes
                            // back to the blue title and the freeze button.
                            if (DiceToBuy >= MaxNumberOfDiceThatCanBeFrozen) { DiceToBuy = MaxNumberOfDiceThatCanBeFrozen; FreezCycleButton.SetTitle("Max!"); }
                            else if (NotEnough == true && DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice <= localplayer.UncutDiceCount && DiceToBuy > 0)
                            {
                                FreezCycleButton.SetTitle(TransitionalText.FreezeButtons2 + " " + DiceToBuy);
                                FreezCycleButton.SetButtorColor(UIObject.BUTTON_COLOR.BLUE);
                                NotEnough = false;
                                buybuttonmanager.ActivateBuyFrozenDiceButton();
                            }

                        }

                        // Runs last, so with room left but zero uncut dice this title and the IAP
                        // button override whatever the branches above chose.
                        if (MaxNumberOfDiceThatCanBeFrozen > 0 && localplayer.UncutDiceCount == 0)
                        {
                            FreezCycleButton.SetTitle("Not Enough Uncut Dice");
                            buybuttonmanager.ActivateIAPBuutton();
                        }
                    }
                    uncutdice.UpdateUncutDice(DeltaTime);
                    bool ActivateIAP, ShowOverlay;
                    // The buy buttons are offset by both the caller's page offset and the current
                    // IAP slide.
                    buybuttonmanager.UpdateBuyButtonManager(MultiTouchTapArray, DeltaTime, out ActivateIAP, out ShowOverlay, OffsetForBuyPage + OffsetForStuff);
                    if (ActivateIAP)
                    {
                        Shop_Purchase_CancelButtons.blockBackButton = false;

                        WaitingToStartIAP = true;
                        // Starts sliding the page toward 1024. The IAP overlay opens in a later
                        // frame, once the value passes 768.
                        VerticalLerperForIAP.SetLerp(true, 1024.0f, 0.0f, 3.0f);

                    }
                    else if (ShowOverlay)
                    {
                        Shop_Purchase_CancelButtons.blockBackButton = false;
                        ShowingConfirmOurchasOverLay = true;
                        // A fresh overlay is built each time, so its animations and remembered
                        // button start over.
                        overlayforconfirmpurchase = new OverLayConfirm(localplayer);
                    }
                }


                if (WaitingToStartIAP)
                {
                    // The IAP overlay opens only after the page has slid most of the way off, and
                    // the buy buttons are hidden while it is open.
                    if (VerticalLerperForIAP.Value > 768.0f)
                    {

                        Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                        WaitingToStartIAP = false;
                        IsWaitingForIAPToExit = true;
                        buybuttonmanager.LerpOffAll();
                    }
                }
                if (IsWaitingForIAPToExit)
                {
                    // When the IAP viewer has closed, the page slides back to 0 and a button is
                    // chosen from the new uncut dice count. For example, cost 5, DiceToBuy 2 and
                    // 15 uncut dice gives 10 ≤ 15, so the freeze button is shown.
                    if (IAP_OverLayController.IAPViewerActive == false)
                    {
                        IsWaitingForIAPToExit = false;
                        VerticalLerperForIAP.SetLerp(false, 0.0f, 0.0f, 3.0f);
                        if (GameBalancing_PVPDiceVallidator.CostForFreezningADice * DiceToBuy <= localplayer.UncutDiceCount && DiceToBuy > 0)
                        {

                            buybuttonmanager.ActivateBuyFrozenDiceButton();

                        }
                        else if (GameBalancing_PVPDiceVallidator.CostForFreezningADice * DiceToBuy > localplayer.UncutDiceCount || (localplayer.UncutDiceCount == 0 && DiceToBuy < MaxNumberOfDiceThatCanBeFrozen))
                        {
                            buybuttonmanager.ActivateIAPBuutton();
                        }
                    }
                }





                bool ExitFrozenTingy = CancelButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

                // The hardware back button counts like the cancel button, but only while that
                // button is clickable.
                if (localplayer.playerinput.BackbuttonPressed && CancelButton != null && CancelButton.BackButton.CanClick) { ExitFrozenTingy = true;  } 


                // A cancel from the overlay just clears its flag, and the screen stays open.
                if (ForceExitFromOverlayCancel) { ForceExitFromOverlayCancel = false; }
                // A confirm from the overlay requests an exit. Dice are deducted only if
                // AttemptToUseUncutDice succeeds for the full cost.
                if (ForceExitFromOverLayPurchase)
                {
                    ExitFrozenTingy = true;
                    if (UncutDice.AttemptToUseUncutDice(DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice, localplayer))
                    {
                        //freeze the dice
                        PVP_GameManager.PlayerNewFrozenDice += DiceToBuy;
                        // Upload data is prepared from the player before it is written to the
                        // network and before the local save.
                        GameBalancing_PVPDiceVallidator.SetUpPlayerDiceDataForUploadAfterBattle(localplayer);
                        PVP_NetworkEvents.WriteMultiPlayerDiceStruct(SignInController.mInstance.GetPlayerID(), SignInController.PlayerDiceData);
                        SaveLoad.SaveThisPlayer(localplayer, 0);
                        ForceExitFromOverLayPurchase = false;
                        textcontroller.AddFrozenDiceFromPurchase(DiceToBuy);
                        dicegrid.StartDefrostFromPurchaseNewFrozenDice(DiceToBuy);
                        PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrency_FreezeExtraDice, LootType.UncutDice, DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice, localplayer);
                    }
                }


                // Exit is suppressed while an IAP is pending or the page has not settled back near
                // 0.
                if (IsWaitingForIAPToExit || WaitingToStartIAP || VerticalLerperForIAP.Value > 2.0f) { ExitFrozenTingy = false; }

                // ExitingBackToFrozenDice is set only here and cleared only in the constructor, so
                // each instance returns true at most once.
                if (ExitFrozenTingy == true && ExitingBackToFrozenDice == false)
                {
                    ExitToFrozenUpdate = true;
                    ExitingBackToFrozenDice = true;
                }

                // Set at the end of the update, so drawing and the next frame's button hit-tests
                // use this frame's slide position.
                OffsetForStuff = new Vector2(0.0f, VerticalLerperForIAP.Value);
            }
            return ExitToFrozenUpdate;
        }


        /// <summary>
        /// Ignores localplayer and only shows the IAP button.
        /// </summary>
        void ActivateNewBuyButton(Player localplayer)
        {
            buybuttonmanager.ActivateIAPBuutton();
        }

        public void DrawFrozenPaymentController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 OffsetForBuyPage)
        {
            //lets draw the controller

            TextFunctions.DrawTextWithDropShadow("Current Frozen Dice: " + PVP_GameManager.PlayerNewFrozenDice, 4f, new Vector2(20.0f, 25.0f) + OffsetForBuyPage + OffsetForStuff, Color.White, 1.0f, GameFont, pointspritebatch, Game1.ReferenceScreenRes,false, false);

            // A positive value shows how many more can be added. Zero or negative shows the "above
            // maximum" message.
            if (MaxNumberOfDiceThatCanBeFrozen > 0)
            {
                TextFunctions.DrawTextWithDropShadow("Add " + MaxNumberOfDiceThatCanBeFrozen + " More To reach 90% Maximum", 4f, new Vector2(20.0f, 65.0f) + OffsetForBuyPage + OffsetForStuff, Color.White, 1.0f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow("Dice already frozen above 90% Maximum", 4f, new Vector2(20.0f, 65.0f) + OffsetForBuyPage + OffsetForStuff, Color.White, 1.0f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }

            if (MaxNumberOfDiceThatCanBeFrozen > 0)
            {
                FreezCycleButton.DrawTweakButton(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage + OffsetForStuff);
                TextFunctions.DrawJustifiedText(TransitionalText.FreezeButtonCost + GameBalancing_PVPDiceVallidator.CostForFreezningADice, 3f, new Vector2(512, 515f) + OffsetForBuyPage + OffsetForStuff, Color.White, 1.0f, GameFont, pointspritebatch, true, true);
                uncutdice.DrawUncutDice(pointspritebatch, OffsetForBuyPage + OffsetForStuff, SpriteSheet,false);
                // Shows the total cost, for example 2 dice at cost 5 gives "COST x10".
                TextFunctions.DrawTextWithDropShadow("COST x" + DiceToBuy * GameBalancing_PVPDiceVallidator.CostForFreezningADice, 6f, new Vector2(452.0f, 580.0f) + OffsetForBuyPage + OffsetForStuff, Color.White, 1.0f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
                // This runs after the draw, so the constructor's (512, 600) position is used only
                // on the first draw.
                uncutdice.vLocation = new Vector2(400.0f, 600.0f);
                buybuttonmanager.DrawBuyButtonManager(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage + OffsetForStuff);
            }
            else
            {
                //lets draw a reason for being a disabled option!
                float MultBaseOnFlash = 0.5f + (0.5f * CharacterSelect.FastFlashingLessExtreme.fRed);
                // MultBaseOnFlash scales the text's colour argument by 0.5 plus half of the
                // flashing red value.
                if (MaxNumberOfDiceThatCanBeFrozen == 0)
                {
                    TextFunctions.DrawJustifiedText("Already at 90% Maximum", 3f, new Vector2(512.0f, 515.0f) + OffsetForBuyPage + OffsetForStuff, Color.Goldenrod, MultBaseOnFlash, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    // The negative max is negated for display, so -2 reads as "Already 2 frozen
                    // dice".
                    TextFunctions.DrawJustifiedText("Already " + (-MaxNumberOfDiceThatCanBeFrozen) + " frozen dice Above 90% Maximum", 3f, new Vector2(512.0f, 515.0f) + OffsetForBuyPage + OffsetForStuff, Color.Goldenrod, MultBaseOnFlash, GameFont, pointspritebatch, true, true);
                }
                TextFunctions.DrawJustifiedText("Find More Dice To enable additional freezing", 3f, new Vector2(512.0f, 560.0f) + OffsetForBuyPage + OffsetForStuff, Color.Goldenrod, MultBaseOnFlash, GameFont, pointspritebatch, true, true);
            }


            CancelButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage + OffsetForStuff);

            // The overlay is drawn last so that it sits over the whole page.
            if (ShowingConfirmOurchasOverLay)
            {
                overlayforconfirmpurchase.DrawOverlayConfirm(pointspritebatch, GameFont, SpriteSheet, DiceToBuy, GameBalancing_PVPDiceVallidator.CostForFreezningADice * DiceToBuy);
            }
        }

    }

    /// <summary>
    /// Confirmation popup: text slides in from above while the confirm and cancel buttons run. A
    /// press plays a sound and starts the fade and slide-out. Confirm or Cancel is reported only
    /// after the exit finishes, and then on every later update, because the pressed button is
    /// remembered.
    /// </summary>
    class OverLayConfirm
    {
        AlphaManager alphamanager;
        Shop_Purchase_CancelButtons conformcancel;
        LerpHandler_Float lerpforexit;
        LerpHandler_Float TextLerper;
        ButtonResult buttonthatplayerpressed;
        public OverLayConfirm(Player localplayer)
        {
            TextLerper = new LerpHandler_Float();
            // Text starts 512 above its resting place and slides down to 0.
            TextLerper.SetLerp(true, 0.0f, -512.0f, 3.0f);

            lerpforexit = new LerpHandler_Float();
            alphamanager = new AlphaManager();
            conformcancel = new Shop_Purchase_CancelButtons();
            conformcancel.setUpNewPurchaseCancel(true, false, localplayer, 680.0f, false);
            buttonthatplayerpressed = ButtonResult.None;
        }
        public void UpdateOverLayConfirm(out bool Cancel, out bool Confirm, float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            TextLerper.UpdateLerpHandler(DeltaTime);
            lerpforexit.UpdateLerpHandler(DeltaTime);
            Cancel = false;
            Confirm = false;
            alphamanager.UpdateAlphaManager(DeltaTime);
            ButtonResult Temp;
            conformcancel.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out Temp, localplayer, new Vector2(0.0f, lerpforexit.Value));
            // Presses are ignored until the text has almost finished sliding in.
            if (Temp != ButtonResult.None && TextLerper.Value > -1.0f)
            {
                if (Temp == ButtonResult.PurchaseScreeb_Confirm)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }

                buttonthatplayerpressed = Temp;
                TextLerper.SetLerp(false, -512.0f, 0.0f, 3.0f);
                alphamanager.BeginExit();
                // During the exit the buttons slide 512 down while the text slides back up.
                lerpforexit.SetLerp(false, 512.0f, 0.0f, 3.0f);
            }
            // The result waits until the text is past -500 and the fade alpha is nearly zero, so
            // the exit animation always finishes before the caller acts.
            if (buttonthatplayerpressed != ButtonResult.None && TextLerper.Value < -500.0f && alphamanager.fAlpha < 0.0001f)
            {
                if (buttonthatplayerpressed == ButtonResult.PurchaseScreeb_Confirm)
                {

                    Confirm = true;
                }
                else
                {
                    Cancel = true;
                }
            }
        }
        public void DrawOverlayConfirm(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, int DiceToFreeze, int Cost)
        {
            alphamanager.DrawAlphaManager(SpriteSheet, pointspritebatch, 1.5f);
            TextFunctions.DrawJustifiedText(TransitionalText.ConfirmPurchaseForFreezingDice1 + DiceToFreeze + TransitionalText.ConfirmPurchaseForFreezingDice2, 4.0f, new Vector2(512.0f, 200.0f + TextLerper.Value), Color.White, 1.0f, GameFont, pointspritebatch, false, true);
            TextFunctions.DrawJustifiedText(TransitionalText.ConfirmPurchaseForFreezingDice3 + Cost + TransitionalText.ConfirmPurchaseForFreezingDice4, 4.0f, new Vector2(512.0f, 250.0f + TextLerper.Value), Color.White, 1.0f, GameFont, pointspritebatch, false, true);
            conformcancel.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, new Vector2(0.0f, lerpforexit.Value) );
        }
    }

    /// <summary>
    /// Three-page tutorial box with a "&gt;" button. Pressing the button slides the box left
    /// off-screen, then rebuilds it with the next text and slides it in from the right. The button
    /// enters on its own lerper and also follows the box's offset.
    /// </summary>
    class TutBoxAndNextButton
    {
        TutorialBox tutbox;
        int TextIndex;
        OKButton buybutton;
        LerpHandler_Float ButtonOnlyLerper;
        LerpHandler_Float lerper;
        bool LerpingOff;
        public TutBoxAndNextButton(SpriteFont GameFont, Player localplayer)
        {
            TextIndex = 0;
            SetUpTutBox(GameFont);
            lerper = new LerpHandler_Float();
            buybutton = new OKButton();
            buybutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X - 100.0f, 200.0f), true);
            buybutton.BackButton.SetButtonText(false, ">", "");
            buybutton.BackButton.scale *= 0.75f;
            buybutton.BackButton.DrawRect.Width = 20;
            ButtonOnlyLerper = new LerpHandler_Float();
            // The button starts 1024 to the right and slides to 0.
            ButtonOnlyLerper.SetLerp(true, 0.0f, 1024.0f, 3.0f);
        }
        /// <summary>
        /// Slides the box toward -1024 and advances the index, wrapping 2 back to 0. The text
        /// itself is rebuilt in Update once the slide has finished.
        /// </summary>
        void Cycle()
        {
            lerper.SetLerp(false, -1024.0f, 0.0f, 3.0f);
            LerpingOff = true;
            TextIndex += 1;
            if (TextIndex > 2) { TextIndex = 0; }
        }
        void SetUpTutBox(SpriteFont GameFont)
        {
            string BoxText = TransitionalText.FreezeInformation;
            if (TextIndex == 1) { BoxText = TransitionalText.FreezeInformation2; }
            else if (TextIndex == 2) { BoxText = TransitionalText.FreezeInformation3; }
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(BoxText, GameFont, ActiveTutorialMode.None, true, new Vector2(100.0f, 160.0f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.0f, false);

        }
        public void UpdateTutorialBoxAndButton(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            ButtonOnlyLerper.UpdateLerpHandler(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            // The box updates while its offset is below 10. This includes negative offsets while
            // it is leaving, but not while it is still arriving from the right.
            if (lerper.Value < 10.0f)
            {
                tutbox.UpdateTutorialBox(DeltaTime);
            }


            //only update the button if its box is not lerping offscreen!
            if (Math.Abs( ButtonOnlyLerper.Value + lerper.Value) < 10.0f)
            {
                    // The button's combined offset must be within 10 of rest, so it cannot be
                    // pressed while it is entering or while the box is moving.
                    bool NextButtonPressed = buybutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
                    if (NextButtonPressed == true)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        Cycle();
                    }
            }
            // Once the box is nearly all the way off to the left, it restarts from 1024, sliding
            // to 0, with the text for the new index.
            if (LerpingOff == true && lerper.Value < -1020.0f)
            {
                lerper.SetLerp(true, 0.0f, 1024.0f, 3.0f);
                SetUpTutBox(GameFont);
            }
        }
        public void DrawTutorialBoxAndButton(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet)
        {
           tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset + new Vector2( lerper.Value, 0.0f));
           // The button is offset by the box's lerper as well as its own, so it moves together
           // with the box.
           buybutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(ButtonOnlyLerper.Value + lerper.Value, 0.0f) + Offset);
        }


    }
}
