/*
 * Runs Game1's full-screen menu overlays and prepares the end-of-round results screen. Each
 * overlay uses two values of overlaymode: a SetUp value that builds its controller and starts a
 * slide-in via CreateScroll, then a running value whose update runs every frame. DrawOverLays
 * draws a fade, the dimmed scrolling background and the one overlay that matches the running
 * value. Most overlays close the same way: their update returns true, OverlayExiting is set,
 * OverLayAlpha fades to zero and overlaymode goes back to None. SetUpResults adds the round's
 * outcome and temporary counters to the hero's and player's lifetime statistics, then configures
 * resultsScreenObject.
 */
using System;
using System.Timers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.AutoHint;
using PixelDice.CloudSaveReminder;
using PixelDice.MonsterHunter;
using PixelDice.Overworld;
using PixelDice.ShopInterirors;
using PixelDice.WebBuild;
using PixelDice.WeeklyMonsters;
using Spring.Comms;

namespace PixelDice
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Called once per frame. It advances OverLayAlpha, updates the active overlay's
        /// controller, and may move overlaymode to another overlay or start the exit fade. Nothing
        /// here runs while overlaymode is None, so a SetUp value must be assigned elsewhere before
        /// any overlay appears.
        /// </summary>
        public void UpdateOverlays()
        {
            if (overlaymode != OverlayMode.None) ///if overlays are active 
            {
                // Fade-in runs at 3 per second and is capped at 1. With DeltaTime 0.016 each frame
                // adds 0.048, so full opacity takes about 21 frames, roughly a third of a second.
                // Alpha is not reset when one overlay switches straight to another, so a chained
                // overlay appears at full opacity.
                if (OverLayAlpha < 1 && OverlayExiting == false)
                {
                    OverLayAlpha += DeltaTime * 3;
                    OverLayAlpha = Math.Min(OverLayAlpha, 1f);
                }
                else if (OverlayExiting == true && OverLayAlpha > 0)
                {
                    // Fade-out is faster, at 4 per second, and is clamped at 0. The overlay's own
                    // update below still runs each frame while it fades out, because none of the
                    // mode blocks check OverlayExiting.
                    OverLayAlpha -= DeltaTime * 4;
                    OverLayAlpha = Math.Max(OverLayAlpha, 0f);
                    // The exact comparison with 0 is reliable here because Math.Max has just
                    // clamped any negative value to 0f.
                    if (OverLayAlpha == 0)
                  {
                        // The reminder's static ready flag is cleared only once the reminder has
                        // fully faded. It is read while overlaymode is still CloudSaveReminder,
                        // before the next line sets it to None.
                        if (overlaymode == OverlayMode.CloudSaveReminder)
                        CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = false;
                        // Returning to None and clearing OverlayExiting together ends the overlay.
                        // Both the next Update and the next DrawOverLays then skip their overlay
                        // work, and the fade-in branch is ready for the next overlay.
                        overlaymode = OverlayMode.None;
                        OverlayExiting = false;
                    }
                }
               
                // The slide offset created by CreateScroll advances here every frame, including
                // during the exit fade. It stays null until the first overlay setup creates one.
                if (lerpmanager != null)
                    lerpmanager.UpdateLerp(DeltaTime);
                // Starts each frame as true and can be turned off by the building interior update,
                // which takes it by ref, or by the fusion town-map exit path. The final check of
                // this method reads it.
                bool valuethattellsthedicebuildertoresetmovebank = true;
                if (overlaymode == OverlayMode.HuntingGroundsIntroSetUp || overlaymode == OverlayMode.HuntingGroundsIntro)
                {
                    // First setup/run pair. On the frame the SetUp value is seen, the block
                    // switches to the running value, starts the scroll and builds a new
                    // controller. Because the same block then calls the update, the new controller
                    // gets its first update on that same frame.
                    if (overlaymode == OverlayMode.HuntingGroundsIntroSetUp)
                    {
                        overlaymode = OverlayMode.HuntingGroundsIntro;
                        CreateScroll();
                        huntinggroundsintro = new HuntingGroundsIntro();
                        huntinggroundsintro.SetUpHuntingGroundsIntro(GameFont, localplayer.heroes[SelectedLocalPlayerID]);
                    }
                    // The returned flag only starts the shared exit fade. overlaymode stays
                    // HuntingGroundsIntro until alpha reaches zero, so the intro keeps updating
                    // and drawing during the fade.
                    bool ProgrammerGeneratedValueToExitThisOVerLay = huntinggroundsintro.UpdateHuintingGroundsIntro(DeltaTime, MultiTouchTapArray, GameFont);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }
                if (overlaymode == OverlayMode.CloudSaveReminderSetUp || overlaymode == OverlayMode.CloudSaveReminder)
                {
                    if (overlaymode == OverlayMode.CloudSaveReminderSetUp)
                    {
                        CreateScroll();
                        overlaymode = OverlayMode.CloudSaveReminder;
                        // A new screen object is built on every setup, so no state carries over
                        // from an earlier showing of the reminder.
                        cloudSaveReminerScreen = new CloudSaveReminderScreen(localplayer, localplayer.heroes[SelectedLocalPlayerID], GameFont);
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = cloudSaveReminerScreen.UpdateCloudSaveReminderScreen(DeltaTime, MultiTouchTapArray, this, localplayer, GameFont);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }
                if (overlaymode == OverlayMode.BuyPremiumMonsterSlotSetUp || overlaymode == OverlayMode.BuyPremiumMonsterSlot)
                {
                    if ((overlaymode == OverlayMode.BuyPremiumMonsterSlotSetUp))
                    {
                        CreateScroll();
                        Buying_PremiumMonsterSlot = new OverlayForBuyingMonsterSlotInDiceCustomizationScreen(localplayer, SelectedLocalPlayerID);
                        overlaymode = OverlayMode.BuyPremiumMonsterSlot;
                    }
                    // Besides the player and the selected hero index, the slot-purchase overlay
                    // also receives the character select object held by
                    // character_monsterSelectScreen.
                    bool HaveWeSelectedPremiumMonsterSlotFlag = Buying_PremiumMonsterSlot.UpdatePremiumMonsterSlotBuy(DeltaTime, MultiTouchTapArray, localplayer, GameFont, SelectedLocalPlayerID,character_monsterSelectScreen.characterselect);
                    if (HaveWeSelectedPremiumMonsterSlotFlag == true)
                    {
                        OverlayExiting = true;
                    }
                }
                // Both internet-error values share errorscreencontroller. Its update returns
                // nothing here and this block never sets OverlayExiting, so leaving this mode is
                // not driven from this method.
                if (overlaymode == OverlayMode.IternetError_TryAgainLaterSetUp || overlaymode == OverlayMode.InernetError_TryAgain)
                {
                    if ((overlaymode == OverlayMode.IternetError_TryAgainLaterSetUp))
                    {
                        CreateScroll();
                        errorscreencontroller = new ErrorScreenController();
                        errorscreencontroller.SetUpErrorSCreen(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer);
                        overlaymode = OverlayMode.InernetError_TryAgain;
                    }
                    errorscreencontroller.UpdateErrorSCreen(DeltaTime, MultiTouchTapArray);
                }
                // Uses the same errorscreencontroller field as the internet-error overlay, set up
                // the same way, so only one error screen can exist at a time.
                if (overlaymode == OverlayMode.Error_LoadFailed_DataRetrieved || overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp)
                {
                    if ((overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp))
                    {
                        CreateScroll();
                        errorscreencontroller = new ErrorScreenController();
                        errorscreencontroller.SetUpErrorSCreen(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer);
                        overlaymode = OverlayMode.Error_LoadFailed_DataRetrieved;
                    }
                    errorscreencontroller.UpdateErrorSCreen(DeltaTime, MultiTouchTapArray);
                }

                if (overlaymode == OverlayMode.BuildingInteriorSetUp || overlaymode == OverlayMode.BuildingInterior)
                {
                    if ((overlaymode == OverlayMode.BuildingInteriorSetUp))
                    {
                        CreateScroll();
                        // The interior is always built with ShopType.RacoonsHouse in this setup
                        // path.
                        shopinteriormanager = new ShopInteriorManager(ShopType.RacoonsHouse, localplayer.heroes[SelectedLocalPlayerID], localplayer, GameFont, SelectedLocalPlayerID);
                        overlaymode = OverlayMode.BuildingInterior;
                    }

                    // The by-ref flag lets the interior stop the input clearing at the end of this
                    // method for the current frame. Like the error screens, this block never sets
                    // OverlayExiting itself.
                    shopinteriormanager.UpdateInterior(DeltaTime, MultiTouchTapArray, GameFont, localplayer, this, ref valuethattellsthedicebuildertoresetmovebank, SelectedLocalPlayerID);
                }

                if (overlaymode == OverlayMode.ResetStaminaSetUp || overlaymode == OverlayMode.ResetStamina)
                {
                    if ((overlaymode == OverlayMode.ResetStaminaSetUp))
                    {
                        CreateScroll();
                        // StaminaResetManager is shared with the multiplayer stamina overlay
                        // below. The BuyThisThingWithUncutDice value passed at setup is the only
                        // thing that tells the two purchases apart.
                        StaminaResetManager = new PurchaseSomethingForUncutDiceManager();
                        StaminaResetManager.SetUpPurchaseSmething(BuyThisThingWithUncutDice.ResetStaminaForThisHero, localplayer, SelectedLocalPlayerID, GameFont);
                        overlaymode = OverlayMode.ResetStamina;
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = StaminaResetManager.UpdatePurchaseSomething(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, GameFont);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }


                

                if (overlaymode == OverlayMode.InfoAboutCaptureDiceSetUp || overlaymode == OverlayMode.InfoAboutCaptureDice)
                {
                    if ((overlaymode == OverlayMode.InfoAboutCaptureDiceSetUp))
                    {
                        CreateScroll();
                        overlaymode = OverlayMode.InfoAboutCaptureDice;
                        infooverlay = new InfoOverlay();
                        infooverlay.SetUpOverLay(GameFont, localplayer);
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = infooverlay.UpdateOverLay(DeltaTime, MultiTouchTapArray, localplayer);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }

                if (overlaymode == OverlayMode.BuyCaptureDiceSetUp || overlaymode == OverlayMode.BuyCaptureDice)
                {
                    if (overlaymode == OverlayMode.BuyCaptureDiceSetUp)
                    {
                        CreateScroll();
                        overlaymode = OverlayMode.BuyCaptureDice;
                        buyCaptureDiceOverLay = new OverlayForBuyingCaptureDice();
                       buyCaptureDiceOverLay.setupBuyingCapturDice(localplayer, GameFont, SelectedLocalPlayerID);
                    }
                    // The update reports a completed purchase through this out value, separately
                    // from its exit result. That lets a purchase and an exit happen on the same
                    // frame.
                    bool playeraquiredcapturedice;
                   bool ProgrammerGeneratedValueToExitThisOVerLay = buyCaptureDiceOverLay.UpdateBuyingCaotureDice(DeltaTime, MultiTouchTapArray, ReleaseTapArray, localplayer, GameFont, out playeraquiredcapturedice);
                    // The purchased die is added here, not inside the overlay. It goes to the
                    // hero's battledata when HeroSelectedForCustomizationRatherThanMonster is
                    // true, otherwise to the selected pet monster.
                    if (playeraquiredcapturedice == true)
                    {
                        //the improtnat thing this block of functinality aims to achieve in totla is to reset the capture dice numbers on the screen when they have just brought a capture dice from the buy thing
                        if (HeroSelectedForCustomizationRatherThanMonster)
                            localplayer.heroes[this.SelectedLocalPlayerID].battledata.CaptureDice++;
                            else
                        {

                            // The pet is chosen with
                            // CharacterSelect.SelectedPetMonsterControllerID, so that index must
                            // point at a valid PetMonsters entry whenever a monster is being
                            // customized.
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CaptureDice++;
                        }
                       // After adding the die, the customization screen is flagged to refresh its
                       // capture dice display. The player is then saved to slot 0 right away, so
                       // the purchase is stored even if the overlay is never closed normally.
                       CustomizationController.ForceResetOfCaptureDiceScreen = true;
                        SaveLoad.SaveThisPlayer(localplayer, 0);
                    }

                        

                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                      OverlayExiting = true;
                }

                if (overlaymode == OverlayMode.ResetMultiPlayerStaminaSetUp || overlaymode == OverlayMode.ResetMultiPlayerStamina)
                {
                    if ((overlaymode == OverlayMode.ResetMultiPlayerStaminaSetUp))
                    {
                        CreateScroll();
                        StaminaResetManager = new PurchaseSomethingForUncutDiceManager();
                        // Same manager and flow as ResetStamina, with only the purchase type
                        // changed.
                        StaminaResetManager.SetUpPurchaseSmething(BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero, localplayer, SelectedLocalPlayerID, GameFont);
                        overlaymode = OverlayMode.ResetMultiPlayerStamina;
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = StaminaResetManager.UpdatePurchaseSomething(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, GameFont);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }

                if ((overlaymode == OverlayMode.DiceSmashingSetUp || overlaymode == OverlayMode.DiceSmashing))
                {
                    if ((overlaymode == OverlayMode.DiceSmashingSetUp))
                    {
                        // The slide-in starts only when the smasher was opened from the town map.
                        // When it comes from another overlay, lerpmanager keeps whatever offset
                        // that overlay had.
                        if (DiceSmasher.CameFromTownMap == true)
                            CreateScroll();
                        overlaymode = OverlayMode.DiceSmashing;
                        diceSmasher = new DiceSmasher();
                        diceSmasher.SetUpDiceSmasher(localplayer, GameFont, SelectedLocalPlayerID);
                    }

                    // This is the only overlay update here that also receives
                    // MultTouchTouchLocations, alongside the tap array.
                    bool ProgrammerGeneratedValueToExitThisOVerLay = diceSmasher.UpdateDiceSmasher(MultiTouchTapArray, DeltaTime, GameFont, MultTouchTouchLocations, localplayer);
                  
                    // When the smasher returns true, the static origin flags choose where control
                    // goes next, checked in this order: dice builder, inventory, capture dice
                    // purchase, town map. If several flags are set, the last matching check
                    // decides overlaymode. Only the town-map route closes the overlay; the others
                    // switch to another overlay's SetUp value with no fade.
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true && DiceSmasher.CameFromDiceBuilder==true && DiceSmasher.CameFromTownMap==false)
                    {
                        // The dice builder block sits later in this same pass, so its setup and
                        // first update run on this frame.
                        overlaymode = OverlayMode.DiceBuilder_SetUp;
                        DiceSmasher.CameFromDiceBuilder = false;
                    }

                    // CameFromInventory is not cleared here; the inventory viewer setup clears it.
                    // The inventory block is also later in this pass, so it is set up on this
                    // frame.
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true && DiceSmasher.CameFromInventory == true)
                    {
                        overlaymode = OverlayMode.InvetoryViewerSetUp; 
                    }
                    // The capture dice purchase block has already been passed this frame, so its
                    // setup runs on the next frame.
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true && DiceSmasher.CameFromCaptureDiceBuilder == true)
                    {
                        overlaymode = OverlayMode.BuyCaptureDiceSetUp;
                        DiceSmasher.CameFromCaptureDiceBuilder = false;
                    }

                    // Only this route starts the exit fade, which ends back at overlaymode None.
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true && DiceSmasher.CameFromTownMap == true)
                    {
                        DiceSmasher.CameFromTownMap = true;
                        OverlayExiting = true;
                    }
                }

                if ((overlaymode == OverlayMode.SignInTypeSelectionSetUp || overlaymode == OverlayMode.SignInTypeSelection))
                {
                    if ((overlaymode == OverlayMode.SignInTypeSelectionSetUp))
                    {
                        CreateScroll();
                        overlaymode = OverlayMode.SignInTypeSelection;
                        // Sign-in uses the shared SignInController.mInstance instead of a new
                        // object, so its state can outlive the overlay. Its update returns nothing
                        // and this block never starts the exit fade.
                        SignInController.mInstance.SetUpSignInCentre(GameFont, localplayer.heroes[SelectedLocalPlayerID],localplayer);

                    }
                    SignInController.mInstance.UpdateSignInCentre(DeltaTime, MultiTouchTapArray,localplayer);
                }

                // This pair only starts the scroll and switches modes. No controller is updated
                // here, and DrawOverLays has no branch for OptionScreenSelection, so only the fade
                // and background are drawn for it.
                if ((overlaymode == OverlayMode.OptionScreenSelectionSetUp || overlaymode == OverlayMode.OptionScreenSelection))
                {
                    if ((overlaymode == OverlayMode.OptionScreenSelectionSetUp))
                    {
                        CreateScroll();
                        overlaymode = OverlayMode.OptionScreenSelection;
                    }
                }

                if ((overlaymode == OverlayMode.DiceShopSetUp || overlaymode == OverlayMode.DiceShop))
                {
                    if ((overlaymode == OverlayMode.DiceShopSetUp))
                    {
                        CreateScroll();
                        // Diceshopcontroller is reused across showings and reconfigured on each
                        // setup, together with the hero-or-monster choice and the status bar.
                        Diceshopcontroller.SetUpDiceShop(localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer, HeroSelectedForCustomizationRatherThanMonster, SelectedLocalPlayerID, menustatusbar);
                        overlaymode = OverlayMode.DiceShop;
                    }
                    Diceshopcontroller.UpdateDiceShop(DeltaTime, MultiTouchTapArray, this, HeroSelectedForCustomizationRatherThanMonster, SelectedLocalPlayerID, localplayer, GameFont);
                }

                if ((overlaymode == OverlayMode.AutoHintSetUp || overlaymode == OverlayMode.AutoHint))
                {
                    if ((overlaymode == OverlayMode.AutoHintSetUp))
                    {
                        CreateScroll();
                        autohintscreen = new AutoHintHintScreen();
                        autohintscreen.SetUpAutoHintScreen(localplayer, GameFont);
                        overlaymode = OverlayMode.AutoHint;
                    }
                    autohintscreen.UpdateAutoHintScreen(DeltaTime, MultiTouchTapArray, localplayer);
                }

                // From here the blocks form one if/else-if chain, so at most one of the remaining
                // overlays updates per frame. Switches made by the dice smasher above can still
                // reach these blocks in the same pass.
                if ((overlaymode == OverlayMode.DiceBuilder_SetUp || overlaymode == OverlayMode.DiceBuilder))
                {
                    if ((overlaymode == OverlayMode.DiceBuilder_SetUp))
                    {
                        CreateScroll();
                        if (HeroSelectedForCustomizationRatherThanMonster)
                        {
                            // DiceShopController.SelectedDiceSlotForPlansPurchase picks the die
                            // slot to edit, for the hero or for the selected pet monster. It must
                            // be a valid index into that owner's sDiceStatus.
                            dicebuilder.CreateNewDiceBuilder(localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase], DiceShopController.dicetypeforBuilderScreen, localplayer, localplayer.heroes[SelectedLocalPlayerID].battledata.ElementType);

                        }
                        else
                        {
                          dicebuilder.CreateNewDiceBuilder(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase
], DiceShopController.dicetypeforBuilderScreen, localplayer,localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ElementType);
                        }

                        overlaymode = OverlayMode.DiceBuilder;

                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = dicebuilder.UpdateDiceBuilder(DeltaTime, MultiTouchTapArray, ReleaseTapArray, localplayer, CharacterSelect.customizationController.DiceSwapButtons.DicopediaButton,this, GameFont);
                    // A true result here runs CheckMenuTutorial instead of starting the exit fade.
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                       CheckMenuTutorial();

                }
                else if ((overlaymode == OverlayMode.InvetoryViewerSetUp || overlaymode == OverlayMode.InventoryViewer))
                {
                    if ((overlaymode == OverlayMode.InvetoryViewerSetUp))
                    {
                        // Clears the origin flag the dice smasher set when it routed here, so the
                        // next smasher exit does not return to the inventory again.
                        DiceSmasher.CameFromInventory = false;
                        CreateScroll();
                        inventoryviewer.SetUpInventoryViewer(localplayer);
                        overlaymode = OverlayMode.InventoryViewer;

                    }
                    inventoryviewer.UpdateInventoryViewer(DeltaTime, MultiTouchTapArray, localplayer, ReleaseTapArray, GameFont);
                }
                else if ((overlaymode == OverlayMode.MonsterHunterScreenSetUp || overlaymode == OverlayMode.MonsterHunterScreen))
                {
                    if ((overlaymode == OverlayMode.MonsterHunterScreenSetUp))
                    {
                        // SelectedLocalPlayerID is passed by ref, so the manager's constructor can
                        // change the selected hero before the first update.
                        monsterhunterscreenmanager = new MonsterHunterScreenManager(localplayer, ref SelectedLocalPlayerID, GameFont);
                        overlaymode = OverlayMode.MonsterHunterScreen;
                        CreateScroll();
                    }
                    monsterhunterscreenmanager.UpdateMonsterHunterScreen(DeltaTime, MultiTouchTapArray, GameFont, localplayer, MultTouchTouchLocations, SelectedLocalPlayerID);
                }
                else if ((overlaymode == OverlayMode.KeyboardControlsSetUp || overlaymode == OverlayMode.KeyboardControls))
                {
                    if ((overlaymode == OverlayMode.KeyboardControlsSetUp))
                    {
                        keyboardcontrols = new KeyboardControlsLayout(localplayer, GameFont);
                        overlaymode = OverlayMode.KeyboardControls;
                        CreateScroll();
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = keyboardcontrols.UpdateWebControlDescription(DeltaTime, MultiTouchTapArray, localplayer);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }
                else if ((overlaymode == OverlayMode.WeeklyMonsterSetUp || overlaymode == OverlayMode.WeeklyMonster))
                {
                    if ((overlaymode == OverlayMode.WeeklyMonsterSetUp))
                    {
                        weeklymonstermanager = new WeeklyMonstersManager(localplayer, GameFont, SelectedLocalPlayerID);
                        overlaymode = OverlayMode.WeeklyMonster;
                        CreateScroll();
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = weeklymonstermanager.UpdateWeeklyMonsterManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, MultTouchTouchLocations, SelectedLocalPlayerID);
                    if (ProgrammerGeneratedValueToExitThisOVerLay == true)
                        OverlayExiting = true;
                }
                else if ( (overlaymode == OverlayMode.Fusion || overlaymode == OverlayMode.FusionSetUp))
                {
                    if ((overlaymode == OverlayMode.FusionSetUp))
                    {
                        fusionmanager = new MonsterPediaFusionManager();
                        // The fusion manager is built fresh and given scrollingbackgroundformenu,
                        // which is also passed to every update below.
                        fusionmanager.SetUpForNewView(localplayer, localplayer.heroes[SelectedLocalPlayerID], GameFont, scrollingbackgroundformenu);
                        CreateScroll();
                        overlaymode = OverlayMode.Fusion;
                    }
                    bool ProgrammerGeneratedValueToExitThisOVerLay = fusionmanager.UpdateFusionManager(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, this, GameFont, scrollingbackgroundformenu);
                    if (ProgrammerGeneratedValueToExitThisOVerLay)
                    {
                        // When fusion was opened through the town-map shortcut, closing it also
                        // flags the overworld to reset hint data and cancel release taps. It
                        // cancels the next tap release here, moves the level bar off screen and
                        // clears the shortcut flag, so this extra work runs only once.
                        if (ForcedStateCameFromTownMapShortCut == true)
                        {
                            PixelDice.Overworld.OverworldManager.ForceResetHintData = true;
                            PixelDice.Overworld.OverworldManager.CancelReleaseTaps = true; 
                            CancelNextTapRelease = true;
                             ForcedStateCameFromTownMapShortCut = false;
                            CharacterSelect.characterlevelbar.LerpOffScreen();
                            // Turning this off skips the input clearing at the end of this frame
                            // for the shortcut exit.
                            valuethattellsthedicebuildertoresetmovebank = false;
                            OverlayExiting = true; 
                        }
                        else
                            OverlayExiting = true;
                    }
                }
                // Runs after all overlay updates whenever an overlay is still active and the flag
                // is true, except during the Menu_DiceSmasher6_Summary tutorial step. The check on
                // None skips it on the frame a fade-out finishes.
                if (valuethattellsthedicebuildertoresetmovebank == true && tutorialmode != ActiveTutorialMode.Menu_DiceSmasher6_Summary && overlaymode != OverlayMode.None)
                    EmaptyAllInput_CancelDrags();
            }
        }

        /// <summary>
        /// Replaces any existing lerpmanager, so every overlay setup restarts the slide from the
        /// beginning.
        /// </summary>
        void CreateScroll()
        {
            lerpmanager = new Lerp_OffsetManager();
            // The offset starts one full reference-screen height above the screen, at (0,
            // -ReferenceScreenRes.Y), and lerps to zero. With a 720-pixel reference height the
            // overlay begins at y = -720 and slides down into place.
            lerpmanager.LerpOnScreenToTargetPointZero(new Vector2(0, -ReferenceScreenRes.Y));
            lerpmanager.SetLerpSpeed(3f);
        }

        /// <summary>
        /// Draws only when an overlay is active, back to front: an optional fade, the dimmed
        /// scrolling background, then the single overlay matching overlaymode. SetUp values have no
        /// branch of their own; UpdateOverlays replaces them with their running values within the
        /// same update.
        /// </summary>
        public void DrawOverLays()
        {
            
            if (overlaymode != OverlayMode.None)
            {
                // The fade is drawn only after the first CreateScroll has created lerpmanager. It
                // uses OverLayAlpha, so it rises and falls with the overlay.
                if (lerpmanager != null) //force the background black nothing this scroll function - to be used when thjere are OVErLAYS DEPLOYMENT SCREEN TIME
                ScreenFade.ForceDrawFade(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, OverLayAlpha, Vector2.Zero);
               
                // The background is tinted to 0.2 grey and fades with OverLayAlpha, so it darkens
                // in step with the overlay.
                scrollingbackgroundformenu.DrawScrollingBackGround(AssetContainer.pointspritebatchtoplayer,AssetContainer. SpriteSheet, true, OverLayAlpha, new Microsoft.Xna.Framework.Color(0.2f, 0.2f, 0.2f));
                
               
                
                if (overlaymode == OverlayMode.AutoHint)
                    autohintscreen.DrawAutoHintScreen(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, Vector2.Zero, HUDSheet);

                // AutoHint is checked on its own just above, and this chain covers the other
                // overlays. Each branch tests a different value of overlaymode, so at most one
                // overlay is drawn.
                if ((overlaymode == OverlayMode.DiceBuilder))
                {
                    dicebuilder.DrawDiceBuilder(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet);
                }
                else if (overlaymode == OverlayMode.InfoAboutCaptureDice)
                    infooverlay.DrawOverlay(AssetContainer.pointspritebatchtoplayer, HUDSheet, GameFont,AssetContainer.SpriteSheet);
                else if (overlaymode == OverlayMode.BuyPremiumMonsterSlot)
                    Buying_PremiumMonsterSlot.DrawPremiumMonsterSlotBuy(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
                else if (overlaymode == OverlayMode.BuildingInterior)
                       shopinteriormanager.DrawInteriorManager(AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer, DungeonTiles, HUDSheet, GameFont, localplayer, SelectedLocalPlayerID,AssetContainer.blendbatch);

                else if (overlaymode == OverlayMode.CloudSaveReminder)
                    cloudSaveReminerScreen.DrawCLoudSaveReminderScreen(AssetContainer.pointspritebatchtoplayer, DungeonTiles, AssetContainer.SpriteSheet, GameFont, HUDSheet);
                else if (overlaymode == OverlayMode.BuyCaptureDice)
                    buyCaptureDiceOverLay.DrawBuyingCaptureDice(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet);

                else if (overlaymode == OverlayMode.ResetStamina || overlaymode == OverlayMode.ResetMultiPlayerStamina)
                    StaminaResetManager.DrawPuchaseSomethingWIthDice(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, localplayer);

                    else if (overlaymode == OverlayMode.HuntingGroundsIntro)
                    huntinggroundsintro.DrawHuntingGroundsIntro(AssetContainer.pointspritebatchtoplayer, DungeonTiles, AssetContainer.SpriteSheet, HUDSheet, GameFont);

                else if (overlaymode == OverlayMode.Error_LoadFailed_DataRetrieved)
                    errorscreencontroller.DrawErrorSCreen(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet);

                else if (overlaymode == OverlayMode.InernetError_TryAgain)
                    errorscreencontroller.DrawErrorSCreen(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet);

                else if ((overlaymode == OverlayMode.SignInTypeSelection))
                {
                    SignInController.mInstance.DrawSignInCentre(GameFont, AssetContainer.pointspritebatchtoplayer, HUDSheet,  AssetContainer.SpriteSheet, Vector2.One);
                }
                else if ((overlaymode == OverlayMode.DiceShop))
                {
                   Diceshopcontroller.DrawDiceShop(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, menustatusbar, localplayer, SelectedLocalPlayerID, DungeonTiles);
                }
                else if (overlaymode == OverlayMode.InventoryViewer)
                {



                   inventoryviewer.DrawInventoryViewer(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, localplayer, HUDSheet, this);
                }
                else if (overlaymode == OverlayMode.DiceSmashing)
                    diceSmasher.DrawDiceSmasher(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, DungeonTiles, localplayer);
                else if ((overlaymode == OverlayMode.MonsterHunterScreen))
                {

                    monsterhunterscreenmanager.DrawMonsterHunterScreen(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, DungeonTiles, localplayer, SelectedLocalPlayerID);

                }
                else if (overlaymode == OverlayMode.KeyboardControls)
                                        keyboardcontrols.DrawWebControlDescription(AssetContainer.pointspritebatchtoplayer, AssetContainer. SpriteSheet, GameFont, HUDSheet);

                                        else if ((overlaymode == OverlayMode.WeeklyMonster))
                                        weeklymonstermanager.DrawWeeklyMonsterManager(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, localplayer, SelectedLocalPlayerID, DungeonTiles);
                    else if (overlaymode == OverlayMode.Fusion)
                                            fusionmanager.DrawFusionManager(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, localplayer.heroes[SelectedLocalPlayerID], DeltaTime);




            }

                
        }

        /// <summary>
        /// Called when a round ends, before the results screen shows. When FromChanceScreen is
        /// true, the outcome and games-played counters are skipped and LevelFailed keeps its
        /// earlier value. The cumulative stat additions further down always run.
        /// </summary>
        public void SetUpResults()
        {
            // Sets the menu background's alpha and colour values for the results screen before
            // anything else.
            scrollingbackgroundformenu.SetAlpha(false, 0.5f, 0.4f, 0.4f);
            scrollingbackgroundformenu.SetColours(false, 0.5f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f);

            // The outcome section below runs only for rounds that did not come from the chance
            // screen.
            if (FromChanceScreen == false)
            {
                

                // A hero with health below 1 counts as a loss, whether health is 0 or negative.
                // For example, health 0 sets LevelFailed and adds one to Stat_TimesDied, while
                // health 1 takes the win path.
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.Health < 1 && FromChanceScreen == false)
                {
                    //end of round statistic adjustments for a LOSS
                    LevelFailed = true;
                    localplayer.Stat_TimesDied += 1;
                }
                else if (FromChanceScreen == false)
                {
                    LevelFailed = false;
                    // Level unlocking, XP and purchased-item effects apply only to normal
                    // dungeons. A daily dungeon that is not PVP gets none of them, and a PVP win
                    // gets only the XP.
                    if (DailyDungeon.DailyDungeonActive == false && PVP_Active == false)
                    {

                        LevelUnlockingCalculator.CheckUnlockedLevels(this.localplayer, ActiveevelNow);
                        localplayer.heroes[SelectedLocalPlayerID].AddXPToPartyForFinishingADungeon(localplayer);
                        Shop_PurchasedItemsWaitingForTransfer.ApplyItemEffects(localplayer.heroes[SelectedLocalPlayerID]);
                    }
                    else if (PVP_Active == true)
                    {
                        // PVP wins give party XP but do not unlock levels or apply shop purchases.
                        localplayer.heroes[SelectedLocalPlayerID].AddXPToPartyForFinishingADungeon(localplayer);
                    }

                }

                //end of round statistic adjustments for games played, won and lost
                if (FromChanceScreen == false)
                    {

                    // Each round adds exactly one games-played count, to either the multiplayer or
                    // the single-player counter. PVP rounds also store the opponent through
                    // PVPStructManager.
                    if (PVP_Active == true)
                    {
                        PVPStructManager.AddEntryToSavedPVPEnemies();
                        Player.Stat_AllTime_MultiplayerGamesPlayed += 1;
                        if (LevelFailed == false)
                            Player.Stat_AllTime_MultiplayerGamesWon += 1;
                        else
                            Player.Stat_AllTime_MultiplayerGamesLost += 1;

                    }
                    else
                    {
                        
                        Player.Stat_AllTime_SinglePlayerGamesPlayed += 1;
                        // A risky tower round adds to the tower completion count instead of the
                        // single-player won or lost counts, whether or not the hero died.
                        if (RiskyTowerActive == true)
                        {
                            Player.Stat_NumberofTimesTowerBattleCompleted += 1;
                        }
                        else if (LevelFailed == false)
                            Player.Stat_AllTime_SinglePlayerGamesWon += 1;
                        else
                            Player.Stat_AllTime_SinglePlayerGamesLost += 1;

                    }
                   
                }

            }



            // Each per-round temporary counter is added to its lifetime total. For example,
            // Stat_DiceRolled 120 plus Stat_Temp_DiceRolledThisRound 15 gives 135. The temporary
            // counters are not reset here.
            localplayer.heroes[SelectedLocalPlayerID].Stat_RollingRoundsCompleted += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_RollingRoundsCompleted_ThisRound;
            localplayer.heroes[SelectedLocalPlayerID].Stat_DiceRolled += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_DiceRolledThisRound;
            localplayer.heroes[SelectedLocalPlayerID].Stat_TotalATtackPointsRolled += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_TotalATtackPointsRolled_ThisRound;
            localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesKilled += localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_EnemiesKilledThisRound;
            // Captures come from Game1's EnemiesCapturedThisRound, not from a per-hero temporary
            // counter.
            localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured += EnemiesCapturedThisRound;


            // The player-wide totals use Game1's round counters, which are separate from the hero
            // temporary counters added above.
            localplayer.Stat_TotalEnemiesKilled += EnemiesKilledThisRound;
            localplayer.Stat_TotalDiceRolled += DiceRolledThisRound;
            // CalculateStats runs after all the hero's counters are updated, so it sees this
            // round's values.
            localplayer.heroes[SelectedLocalPlayerID].CalculateStats();
   
            


            // The results screen gets the final LevelFailed value along with the hero and party
            // data, including SplashMngr and CharacterSheet by ref.
            resultsScreenObject.SetUpResultsScreenObject(localplayer.heroes[SelectedLocalPlayerID].herotype, LevelFailed, ref SplashMngr, ref CharacterSheet, Rnd, localplayer.heroes[SelectedLocalPlayerID], partyportraits, localplayer);
            // Resetting ResultsTimer restarts the results screen's timing from zero for this
            // round.
            ResultsTimer = 0f;

        }

    }
}
