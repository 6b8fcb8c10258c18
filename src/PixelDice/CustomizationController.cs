/*
 * Runs the customization screen as a small state machine held in customizationMode. Each *SetUp
 * mode lasts one update: it builds the sub-controller for dice selection, items or capture-dice
 * purchase, cycles the screen heading, and then moves to the working mode.
 * UpdateCustomizationController first lets the dice overlay report taps and maps those taps to a
 * mode change. It then updates whichever sub-screens exist and turns dice-swap button results into
 * assigning or unassigning dice and rebuilding the HUD dice list. Static flags on other classes
 * carry requests across frames and controllers, and DrawCustomization draws only the parts that
 * exist.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	/// <summary>
	/// This class controls the customization screen and all its sub components
	/// </summary>
	internal class CustomizationController
	{
        private bool DiceLerpingOffScreen;

        /// <summary>
        /// Starts as CharacterSelect in the constructor; the *SetUp values never survive past the
        /// update that sees them.
        /// </summary>
        public CustomizationMode customizationMode;//the current mode of this screen

        /// <summary>
        /// Saved just before each mode change in the update; LerpOffRemoveCustomizationHUD reads it
        /// to decide whether the dice-select pieces must lerp off.
        /// </summary>
        public CustomizationMode PreviousCustomizationMode;//the mode you were previously in 

        /// <summary>
        /// Its HudDiceSetForCustomization.DiceList is the slot list that SetUpDiceSelection, the
        /// swap buttons and the assign/unassign steps all index into.
        /// </summary>
        public Customization_DiceOverlayController diceHUDcontroller;

        /// <summary>
        /// Created in the constructor, so it is never null; its LastActivatedDiceSlotTappedIndex is
        /// the index passed to CheckForDiceShopOverlays.
        /// </summary>
        public Customization_DiceSwapButtons DiceSwapButtons;

        /// <summary>
        /// Null until the first DiceSelectSetUp update creates it; the lerp update, the dice-button
        /// update and its drawing are skipped while it is null.
        /// </summary>
        public Customize_SelectDice_Controller SelectDice_Controller;

        /// <summary>
        /// Can be null; it is created on entering dice select and replaced by a new one whenever a
        /// forced exit switches into DiceSelectSetUp.
        /// </summary>
        public Customization_FocuseHeroController FocusedHero;//this displays the character sprites

        /// <summary>
        /// Rebuilt whenever ForceResetOfCaptureDiceScreen is seen while the capture view is active.
        /// </summary>
        public CaptureDiceScreenController capturedicecontroller;//controller for the capture dice screen

        /// <summary>
        /// A new instance is built on each SelectItemsSetUp and kept afterwards, so drawing
        /// continues while it is non-null.
        /// </summary>
        public ItemsScreenController itemsScreenController;//controller for the items screen

        /// <summary>
        /// Static, so any code can request a rebuild; the update clears it in the same pass that
        /// rebuilds the controller.
        /// </summary>
        internal static bool ForceResetOfCaptureDiceScreen;//this is true if you have just hit the buy dice button ie. need to reset this screens for a sale or something
	
        /// <summary>
        /// Sets up the customization controller and its sub components
        /// </summary>
		public CustomizationController(Player localplayer, int SelectedlocalplayerID)
		{
            // Only the swap buttons and the dice overlay are built here; every other
            // sub-controller is created when its mode is first entered.
            DiceSwapButtons = new Customization_DiceSwapButtons();

            diceHUDcontroller = new Customization_DiceOverlayController();

            // The constructor's player and ID parameters play no part in this starting state.
            customizationMode = CustomizationMode.CharacterSelect;
		}
        
        /// <summary>
        /// Called to instantly reset the dice overlay so there's no delays in seeing which dice was pressed
        /// </summary>
        internal void ResetFromTappingMapIcon()
        {
            // Forwards straight to the overlay so its reset happens in the same frame as the tap.
            diceHUDcontroller.ResetFromTappingMapIcon();
        }

        /// <summary>
        /// Brings on a new cusomtization HUD (where you can select an item to customize), where the passed in hero or monster sits at the very end
        /// </summary>
        internal void BringOnNewCustomizationHUD(Game1 Game1Instance, bool IsHero, Player localplayer, int SelectedlocalplayerID, Random Rnd, bool FromLevelSelect)
        {
            // The transition always starts, but the overlay's dice list is filled here only when
            // coming from level select.
            this.diceHUDcontroller.BeginTransition(IsHero, SelectedlocalplayerID);

            //if you're coming from level select, then we already have the required start of the hud dice list, so force it to be set up now once onto this customizationhud
            if (FromLevelSelect)
            { 
                // The pet monster index comes from the static
                // CharacterSelect.SelectedPetMonsterControllerID, not from a parameter.
                this.diceHUDcontroller.SetUpNewDiceOverlayFromStartingCustomizationSCreen(IsHero, SelectedlocalplayerID, CharacterSelect.SelectedPetMonsterControllerID, Rnd, localplayer);
            }
        }

        /// <summary>
        /// This removes the customization HUD
        /// </summary>
        public void LerpOffRemoveCustomizationHUD(Player localplayer)
        {
            // SelectDice_Controller is non-null here, since DiceSelect is reached only after the
            // dice-select block creates it.
            if (this.PreviousCustomizationMode == CustomizationMode.DiceSelect)
            {
                this.DiceSwapButtons.LerpOffScreen();

                this.SelectDice_Controller.LerpOffDice(true);
            }

            // Nothing happens for any other current mode; inside, the mode stays CharacterSelect.
            if (this.customizationMode == CustomizationMode.CharacterSelect)
            {
                if (this.FocusedHero != null)
                {
                    // The third argument is passed as true, as in every other SetLerp call on the
                    // focused hero.
                    this.FocusedHero.SetLerp(false, this.customizationMode, true);
                }

                this.customizationMode = CustomizationMode.CharacterSelect;

                // Brings the OK button back after the customization pieces have been sent off.
                CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
            }
        }

        /// <summary>
        /// AFter you've dragged a new dice to a slot, this checks to see if should bring up any dice overlay screens, ie. cycling off the screen without any processing etc
        /// </summary>
        public void CheckForDiceShopOverlays(Player localplayer, int SelectedLocalPlayerID, int SelectedPetMonsterControllerID, int LastActivatedDiceSlotTappedIndex)
        {
            // The same tapped index addresses both sDiceStatus and AvalableBackUpDiceTypesList of
            // the hero or the selected pet monster. A status other than the two checked leaves the
            // overlay mode unchanged.
            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                // Plans not yet bought: the shop overlay is set up and told which slot the
                // purchase is for.
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    Game1.overlaymode = OverlayMode.DiceShopSetUp;

                    // These static fields on DiceShopController are how the selected slot reaches
                    // the overlay.
                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;

                    return;
                }
                else if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {
                    // Plans already bought: the builder overlay opens for the die type stored at
                    // the same index.
                    Game1.overlaymode = OverlayMode.DiceBuilder_SetUp;

                    DiceShopController.dicetypeforBuilderScreen = localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[LastActivatedDiceSlotTappedIndex];
                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;

                    // Only the hero ID is set for a hero; the monster branch also sets the monster
                    // ID.
                    GivePlayerDice.SelectedHeroIDForDiceReward = SelectedLocalPlayerID;

                    return;
                }
            }
            else
            {
                // Same two checks as the hero branch, read from the selected pet monster's battle
                // data.
                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    Game1.overlaymode = OverlayMode.DiceShopSetUp;

                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;

                    return;
                }
                else if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[LastActivatedDiceSlotTappedIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {
                    Game1.overlaymode = OverlayMode.DiceBuilder_SetUp;

                    DiceShopController.SelectedDiceSlotForPlansPurchase = LastActivatedDiceSlotTappedIndex;

                    GivePlayerDice.SelectedHeroIDForDiceReward = SelectedLocalPlayerID;

                    // Lets the reward go to the pet monster rather than its owning hero.
                    GivePlayerDice.SelectedMonserIDForDiceReward = SelectedPetMonsterControllerID;

                    DiceShopController.dicetypeforBuilderScreen = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[LastActivatedDiceSlotTappedIndex];
                }
            }
        }

        /// <summary>
        /// this updates the customization controller
        /// </summary>
        internal bool UpdateCustomizationController(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, int SelectedLocalPlayerID, ref int SelectedPetMonsterControllerID, SpriteFont GameFont, Game1 Game1Instance, Vector2[] MultitouchTouchLocations)
        {
            // Becomes the return value; true whenever this update switched into a new *SetUp mode,
            // so the caller knows the focused character needs setting.
            bool FocusHeroSetNeedSetting = false;

            bool BackUpDiceSelected = false;

            bool HeroHUDTapped = false;

            bool BackUpDiceTouched = false;

            bool DiceTouched = false;

            // The overlay's return value is the force-exit request; its out parameters report what
            // else was tapped this frame.
            bool ForceExitCustomization = this.diceHUDcontroller.UpdateCustomizationDiceOverlay(DeltaTime, localplayer, MultiTouchTapArray, out BackUpDiceTouched, out HeroHUDTapped, SelectedLocalPlayerID, out DiceTouched);

            // During this tutorial step every overlay tap is dropped, so the player can only
            // assign dice through the swap buttons.
            if (Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
            {
                ForceExitCustomization = false;

                BackUpDiceTouched = false;
                HeroHUDTapped = false;

                DiceTouched = false;
            }

            // DiceTouched on its own does not enter this block. Inside, HeroHUDTapped wins over
            // the dice taps, which win over a bare force exit. For example, ForceExitCustomization
            // and DiceTouched both true leads to the items screen, not dice select.
            if (ForceExitCustomization || BackUpDiceTouched || HeroHUDTapped)
            {
                // Monster swap buttons are sent off for any of the three triggers.
                CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);

                if (HeroHUDTapped)
                {
                    // Leaving the items screen is requested through a static flag that the items
                    // controller reads.
                    if (this.customizationMode == CustomizationMode.SelectItems)
                    {
                        ItemsScreenController.ForceExitItemsScreen = true;
                    }

                    // In CaptureDiceView a repeat HUD tap changes nothing but the deselect flags
                    // below.
                    if (this.customizationMode != CustomizationMode.CaptureDiceView)
                    {
                        if (this.FocusedHero != null)
                        {
                            this.FocusedHero.SetLerp(false, CustomizationMode.None, true);
                        }
                    }

                    if (this.customizationMode != CustomizationMode.CaptureDiceView)
                    {
                        // Marks the mode switch so the caller is told to reset the focused
                        // character.
                        FocusHeroSetNeedSetting = true;

                        this.PreviousCustomizationMode = this.customizationMode;
                        this.customizationMode = CustomizationMode.CaptureDiceViewSetUp;
                    }

                    // Both static flags ask other screens to drop their current dice and item
                    // selections.
                    HUDItems_DisplayAndTaps.DeselectAll = true;

                    CharacterSelect.DeselectHUDDice = true;
                }
                else if (BackUpDiceTouched || DiceTouched)
                {
                    // Already on the items screen means no new setup; otherwise the items screen
                    // is set up on the next block of this same update.
                    if (this.customizationMode != CustomizationMode.SelectItems)
                    {
                        FocusHeroSetNeedSetting = true;

                        this.PreviousCustomizationMode = this.customizationMode;
						this.customizationMode = CustomizationMode.SelectItemsSetUp;
                    }

                    // After the switch above the mode is SelectItemsSetUp, so the hero lerps off
                    // whenever the screen was not already SelectItems.
                    if (this.customizationMode != CustomizationMode.SelectItems)
                    {
                        if (this.FocusedHero != null)
                        {
                            this.FocusedHero.SetLerp(false, CustomizationMode.None, true);
                        }
                    }

                    CharacterSelect.DeselectHUDDice = true;
                }
                else if (ForceExitCustomization)
                {
                    // Any open items screen is told to close before the switch to dice select.
                    if (this.customizationMode == CustomizationMode.SelectItems)
                    {
                        ItemsScreenController.ForceExitItemsScreen = true;
                    }

                    // The reselect flag makes the selection block below run SetUpDiceSelection in
                    // its front-dice path, even though no backup die was chosen.
                    if (this.customizationMode != CustomizationMode.DiceSelect)
                    {
                        Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot = true;

                        FocusHeroSetNeedSetting = true;

                        this.PreviousCustomizationMode = this.customizationMode;
                        this.customizationMode = CustomizationMode.DiceSelectSetUp;

                        // Built with DiceSelectSetUp as its mode, so the null check in the
                        // dice-select block does not rebuild it.
                        this.FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer,this.customizationMode);

                    }
                    else if (this.customizationMode == CustomizationMode.SelectItems)
                    {
                        ItemsScreenController.ForceExitItemsScreen = true;
                    }

                    // Clears item selections once the force-exit path has run.
                    HUDItems_DisplayAndTaps.DeselectAll = true;
                }
			}
            
            //update the dice select dice
            if (this.SelectDice_Controller != null)
            {
                // Runs every frame once the controller exists, so its lerp-off animation finishes
                // after the mode has moved on.
                this.SelectDice_Controller.UpdateCustomizeLerp(DeltaTime);
            }
				
            if (this.customizationMode == CustomizationMode.DiceSelect || this.customizationMode == CustomizationMode.DiceSelectSetUp)
				{

                // The controller is created and the mode becomes DiceSelect in the same frame, so
                // the update call below runs immediately.
                if (this.customizationMode == CustomizationMode.DiceSelectSetUp)
                {
                    this.SelectDice_Controller = new Customize_SelectDice_Controller(localplayer);

                    this.customizationMode = CustomizationMode.DiceSelect;

                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectDice);
                }

                // Covers entry into dice select without the forced-exit path having built a
                // focused hero.
                if (this.FocusedHero == null)
                {
                    this.FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer, this.customizationMode);
                }

                // True when a backup die was picked; the controller can also change
                // SelectedPetMonsterControllerID through the ref.
                BackUpDiceSelected = this.SelectDice_Controller.UpdateCustomizeDIceSelect(DeltaTime, localplayer, SelectedLocalPlayerID, ref SelectedPetMonsterControllerID, MultiTouchTapArray,this.FocusedHero);
			}
			
            //update the items area
            if (ItemsScreenController.ScreenActive || this.customizationMode == CustomizationMode.SelectItemsSetUp || this.customizationMode == CustomizationMode.SelectItems)
            {
                //if this is your first time coming in then set up the items screen
                if (this.customizationMode == CustomizationMode.SelectItemsSetUp)
                { 
                    // A fresh controller per entry, so nothing carries over from an earlier visit.
                    itemsScreenController = new ItemsScreenController();

                    itemsScreenController.SetUpNewItemsScreen(localplayer,GameFont);

                    // The OK button lerps off while the items screen is shown.
                    CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

                    this.customizationMode = CustomizationMode.SelectItems;

                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectItems);
                }

                // ItemsScreenController.ScreenActive is static, so this block can run while the
                // instance is still null; this check covers that case.
                if (itemsScreenController!=null)
                {
                    itemsScreenController.UpdateItemsScreen(DeltaTime, MultitouchTouchLocations, MultiTouchTapArray, GameFont, localplayer, SelectedLocalPlayerID, Game1Instance);
                }
            }

            //update the buydice items area
            if (this.customizationMode == CustomizationMode.CaptureDiceViewSetUp || this.customizationMode == CustomizationMode.CaptureDiceView)
            {
                // Setting the reset flag here makes the block below build the capture controller
                // in this same frame.
                if (this.customizationMode == CustomizationMode.CaptureDiceViewSetUp)
                {
                    ForceResetOfCaptureDiceScreen = true;

                    this.customizationMode = CustomizationMode.CaptureDiceView;

                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.BuyCaptureDice);
                }

                // Also true when other code sets the static flag, which rebuilds the screen for
                // the hero or the selected pet monster.
                if (ForceResetOfCaptureDiceScreen)
                {
                    ForceResetOfCaptureDiceScreen = false;

                  capturedicecontroller = new CaptureDiceScreenController();

                    if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        capturedicecontroller.SetUpCaptureDicePurchaseScreen(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                    }
                    else
                    {
                       capturedicecontroller.SetUpCaptureDicePurchaseScreen(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster, localplayer);
                    }    
                }

                // capturedicecontroller exists here, because CaptureDiceView is reached only
                // through the setup step that forces its creation.
                capturedicecontroller.UpdateCaptureDicePurchaseScreen(DeltaTime, MultiTouchTapArray);
            }


            //now process whether we have touched a backup dice or a front one
            if (BackUpDiceSelected || ForceExitCustomization || Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot)
            {
                // The reselect flag is turned into a forced-exit selection. BackUpDiceSelected is
                // cleared and ForceExitCustomization set, so SetUpDiceSelection takes its
                // front-dice path, and the flag is cleared so this happens once.
                bool ForceReselectDice = false;

                if (Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot)
                {
                    BackUpDiceSelected = false;
                    ForceExitCustomization = true;

                    Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot = false;

                    ForceReselectDice = true;
                }

               // The force-exit value fills the DiceTouched parameter, picking the path that maps
               // a HUD slot back to its backup die.
               this.SetUpDiceSelection(BackUpDiceSelected, ForceExitCustomization, Game1.HeroSelectedForCustomizationRatherThanMonster, SelectedLocalPlayerID, SelectedPetMonsterControllerID, localplayer);

                // Relies on SelectDice_Controller having been created by the dice-select block in
                // this or an earlier frame.
                this.DiceSwapButtons.NewDiceTap_LerpOffScreen(this.diceHUDcontroller.HudDiceSetForCustomization.DiceList, this.SelectDice_Controller.CustomDiceListForSelectedCharacter, BackUpDiceSelected,ForceReselectDice);

                // Only a backup-die pick can open the shop or builder overlays, using the slot
                // index the swap buttons just recorded.
                if (BackUpDiceSelected)
                {
                    this.CheckForDiceShopOverlays(localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, this.DiceSwapButtons.LastActivatedDiceSlotTappedIndex);
                }

			}
			
            //update the dicebuttons
            if (SelectDice_Controller != null)
            {
                int DiceChoice;
                ButtonResult TapResult;

                // Returns true when a button action fired; DiceChoice and TapResult say which die
                // and which action.
                bool UpdateDiceButtonsResult = this.DiceSwapButtons.UpdateButtons(DeltaTime, MultiTouchTapArray,localplayer,SelectedLocalPlayerID,SelectedPetMonsterControllerID, this.diceHUDcontroller.HudDiceSetForCustomization.DiceList, this.SelectDice_Controller.CustomDiceListForSelectedCharacter, out DiceChoice, out TapResult, GameFont);
                
                if (UpdateDiceButtonsResult)
                {
                    // Tutorial gating: swapping is blocked during the assign step, and the
                    // unassign check below blocks unassigning during the other tutorial step.
                    if (TapResult == ButtonResult.Dice_Swap && Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
                    {
                        UpdateDiceButtonsResult = false;//dice swap is false
                    }
                    else if (TapResult == ButtonResult.Dice_Unnasign && Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
                    {
                        UpdateDiceButtonsResult = false;//dice swap is false
                    }
                }

                if (UpdateDiceButtonsResult)
				{
                    // Filled by AssignNewDice with the new die's position in the rebuilt HUD list.
                    int Index=0;
                    bool NewDiceHUDSet = false;

					if (TapResult == ButtonResult.Dice_Unnasign)//unassign dice still lets you reassign it
					{
						// The HUD list is rebuilt after the change so it reflects the new
						// assignment.
						this.SelectDice_Controller.UnassignActiveDice(this.diceHUDcontroller.HudDiceSetForCustomization.DiceList, localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID);
                        
                        this.diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID);

                        NewDiceHUDSet = true;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
					}
					else if (TapResult == ButtonResult.Dice_Swap)
					{
						// The only difference from the PutDice branch is the false passed before
						// DiceChoice.
						this.SelectDice_Controller.AssignNewDice( this.diceHUDcontroller.HudDiceSetForCustomization.DiceList, localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, DiceChoice, false, out Index);

                        // Rebuilding must come before the alpha and timer steps so Index addresses
                        // an entry of the new list, not the old one.
                        this.diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, true);

                        NewDiceHUDSet = true;
						
                        // The new entry's alpha is set and its DiceClrTime starts at 0.3 seconds.
                        this.diceHUDcontroller.HudDiceSetForCustomization.DiceList[Index].SetAlpha(false, 0f, 0f, 1f);

                        this.diceHUDcontroller.HudDiceSetForCustomization.DiceClrTime[Index] = 0.3f;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					}
					else if (TapResult == ButtonResult.PutDice)
					{
						this.SelectDice_Controller.AssignNewDice(this.diceHUDcontroller.HudDiceSetForCustomization.DiceList, localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, DiceChoice, true, out Index);

                        this.diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer, SelectedLocalPlayerID, SelectedPetMonsterControllerID, true);
                        NewDiceHUDSet = true;

                        this.diceHUDcontroller.HudDiceSetForCustomization.DiceList[Index].SetAlpha(false, 0f, 0f, 1f);

                        this.diceHUDcontroller.HudDiceSetForCustomization.DiceClrTime[Index] = 0.3f;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					}

                    // After any action the buttons leave and both dice lists lose their selection,
                    // so the next tap starts fresh.
                    if (NewDiceHUDSet)
                    {
                        this.DiceSwapButtons.LerpOffScreen();

                        this.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();
                        this.SelectDice_Controller.DeselectDice();
                    }
				}
			}

            if (this.FocusedHero != null)
            {
                // The focused character animates last, after any replacement made earlier in this
                // update.
                this.FocusedHero.UpdateFocusedHero(DeltaTime);
            }

            return FocusHeroSetNeedSetting;
		}

        /// <summary>
        /// This checks which dice has been selected for swap
        /// </summary>
        private void SetUpDiceSelection(bool BackUpDiceTouched, bool DiceTouched, bool HeroSelectedRatherThanMonster, int SelectedHeroID, int SelectedMonsterControllerID, Player localplayer)
        {
            // Backup path: every HUD slot selection is cleared, the last marked backup die is
            // found, and the HUD slot it is assigned to is selected. It expects one die in the
            // custom list to be marked.
            if (BackUpDiceTouched)//find the new selected dice
            {
                //work out the unassigned dice that is now activated
                int UnassignedDiceTappedIndex = -1;

                Customization_DiceSwapButtons.BackUpDiceSlotWasTappedRatherThanPrimary = true;

                for (int i = 0; i < this.diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; i++)
                {
                    this.diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].DiceSelectedForSwap = false;
                }
                // If several dice are marked, the last one wins because the loop keeps overwriting
                // the index.
                for (int i = 0; i < this.SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    if (this.SelectDice_Controller.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap)
                    {
                        UnassignedDiceTappedIndex = i;
                    }
                }

                int Index = 0;

                if (HeroSelectedRatherThanMonster)
                {
                    // The lookup reads from the hero's or the selected pet monster's battle data,
                    // according to the customization target.
                    Index = this.IsThisDiceIndexInASlot(UnassignedDiceTappedIndex, localplayer.heroes[SelectedHeroID].battledata);
                }
                else
                {
                    Index = this.IsThisDiceIndexInASlot(UnassignedDiceTappedIndex, localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata);
                }

                if (Index != -1)//first unselect all others incase this dice was adjacent to another slot
                {
                    this.diceHUDcontroller.HudDiceSetForCustomization.DiceList[Index].DiceSelectedForSwap = true;
                    return;
                }
            }
            else if (DiceTouched)
            {
                // Front path, the reverse mapping: custom-list marks are cleared, the last
                // selected HUD slot is found, and the backup die whose SlotAssignedTo equals that
                // slot is marked. For example, HUD slot 2 selected and
                // sDiceStatus[5].SlotAssignedTo == 2 marks custom-list entry 5.
                Customization_DiceSwapButtons.BackUpDiceSlotWasTappedRatherThanPrimary = false;

                for (int i = 0; i < this.SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    this.SelectDice_Controller.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap = false;
                }

                int UnassignedDiceSlot = -1;

                for (int i = 0; i < this.diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; i++)
                {
                    if (this.diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].DiceSelectedForSwap)
                    {
                        UnassignedDiceSlot = i;
                    }
                }

                // No selected HUD slot leaves the custom list with nothing marked.
                if (UnassignedDiceSlot != -1)//if the slot has dice in assigned to it then set a selection on it
                {
                    int SelectedSlotIndex = UnassignedDiceSlot;

                    int IndexOfBackUpDice = -1;

                    if (HeroSelectedRatherThanMonster)
                    { 
                        // Indices of sDiceStatus are used directly as indices into
                        // CustomDiceListForSelectedCharacter; the last matching entry wins.
                        for (int i = 0; i < localplayer.heroes[SelectedHeroID].battledata.sDiceStatus.Length; i++)
                        {
                            if (localplayer.heroes[SelectedHeroID].battledata.sDiceStatus[i].SlotAssignedTo == SelectedSlotIndex)
                            {
                                IndexOfBackUpDice = i;
                            }
                        }
                    }
                    else
                    { 
                        for (int i = 0; i < localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata.sDiceStatus.Length; i++)
                        {
                            if (localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata.sDiceStatus[i].SlotAssignedTo == SelectedSlotIndex)
                            {
                                IndexOfBackUpDice = i;
                            }
                        }
                    }
     
                    // A slot with no backup die assigned marks nothing.
                    if (IndexOfBackUpDice != -1)
                    {
                        this.SelectDice_Controller.CustomDiceListForSelectedCharacter[IndexOfBackUpDice].DiceSelectedForSwap = true;
                    }
                }
            }
        }

        /// <summary>
        /// This checks to see if a given unpressed dice index is assigned to a slot
        /// </summary>
        public int IsThisDiceIndexInASlot(int SelectedBackUpIndex, BattleData battledata)
        {
            // SlotAssignedTo is the HUD slot index, or -1 when the die sits in no slot, which the
            // caller treats as nothing to select.
            int IndexForSlot = battledata.sDiceStatus[SelectedBackUpIndex].SlotAssignedTo;

            return IndexForSlot;
        }

        /// <summary>
        /// This draws the current customization controller
        /// </summary>
        internal void DrawCustomization(Texture2D HUDSheet, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance, Player localplayer, int SelectedPlayerID, int selectedPetMonsterControllerID, bool HeroSelectedRatherThanMonster)
        {
			// Draws while no overlay is up, or while the overlay's alpha is anything but exactly
			// 1, such as during its fade.
			if (Game1.overlaymode == OverlayMode.None || Game1.OverLayAlpha != 1f)
			{
                // The hero at SelectedPlayerID is passed even when a pet monster is being
                // customized.
                this.diceHUDcontroller.DrawDiceHUD(HUDSheet, pointspritebatch, SpriteSheet, GameFont, Game1Instance, localplayer.heroes[SelectedPlayerID], localplayer);

                if (this.SelectDice_Controller != null)
                {
                    this.SelectDice_Controller.DrawCustomizeSelectDiceController(pointspritebatch, SpriteSheet, HUDSheet, GameFont, Game1Instance, localplayer, SelectedPlayerID, selectedPetMonsterControllerID, HeroSelectedRatherThanMonster);
                }

                if (this.FocusedHero != null)
                {
                    this.FocusedHero.DrawFocusedHero(SpriteSheet, pointspritebatch);
                }

                if (this.SelectDice_Controller != null)
                {
                    // The swap buttons are drawn only once dice select has been entered, matching
                    // when they are updated.
                    this.DiceSwapButtons.DrawDiceSwapButtons(pointspritebatch, SpriteSheet, GameFont, HUDSheet, Game1Instance);
                }

                // The inner null check covers ScreenActive being true before an instance exists.
                if (ItemsScreenController.ScreenActive || this.itemsScreenController != null)
                {
                    if (this.itemsScreenController != null)
                    {
                        this.itemsScreenController.DrawItemsScreen(pointspritebatch, SpriteSheet, HUDSheet, GameFont, localplayer);
                    }
				}

                // Drawn only in CaptureDiceView, never during its setup frame, so the controller
                // has been built by then.
                if (this.customizationMode == CustomizationMode.CaptureDiceView)
                {
                    this.capturedicecontroller.DrawCaptureDIcePurchaseScreen(pointspritebatch, SpriteSheet, GameFont, Game1Instance);
                }
			}
        }
    }
}
