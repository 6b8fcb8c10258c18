/*
 * Runs the dice customization overlay, which is made of a frame, a row of selectable dice, stored
 * items and a capture-dice control. All of these are positioned by two offset managers plus
 * DicopediaButton.VerticalDiceopediaOffset. ResetFromTappingMapIcon creates those managers, so it
 * has to run before the update, draw and transition methods, which dereference them. Switching to
 * another character's dice takes two stages: BeginTransition records the next set and lerps the
 * dice offscreen, then UpdateLerpAndCallForNewDice, run every update, sees that the lerp finished
 * and calls SetUpNewDiceOverLay to build the new set and lerp it back in. Feature flags on Game1
 * suppress taps and change what is drawn.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    class Customization_DiceOverlayController
    {
        private UpgradeOverlay upgradeoverlay;
        private HudFrame HUDFrame_Customization;
        /// <summary>
        /// Drives the dice and item rows; null until ResetFromTappingMapIcon runs.
        /// </summary>
        public Customization_DiceHudOffsetManager diceoffsetmanager;
        /// <summary>
        /// Drives the frame; null until ResetFromTappingMapIcon runs.
        /// </summary>
        public Customization_DiceHUDFrameOffsetManager DiceFrameOffsetManager;
        /// <summary>
        /// True between BeginTransition and SetUpNewDiceOverLay, telling the update that a finished
        /// dice lerp was the outward one.
        /// </summary>
        public bool LerpingOffScreen = false;
        public HUD_DiceSet HudDiceSetForCustomization;
        private DiceRolling_HUD DiceRollingHUD_ForCustomization;
        private DiceFrame_ForCustomization DiceRollingHUD_Customization;

        public CustomizationItems_Controller itemscutomizationcontroller;
        public CaptureDiceForCustomizationHUDController capturedicehudcontroller;


        /// <summary>
        /// Parameters of the set to build once the outward lerp ends, stored by BeginTransition or
        /// by the start-screen setup.
        /// </summary>
        bool NextSet_IsHero = false;
        int NextSet_HeroIndex;
        int NextSet_PetMonsterControllerID;

        #region Buttons
        private ItemsCollectionHUDButton itemscoverbutton;

        #endregion Buttons

        public Customization_DiceOverlayController()
        {
            itemscoverbutton = new ItemsCollectionHUDButton();  //change Collection button has to be created before the hud button, because the drawrect of the inventory slot is pulled from the collections button

            HUDFrame_Customization = new PixelDice.HudFrame();
            HudDiceSetForCustomization = new PixelDice.HUD_DiceSet();
            DiceRollingHUD_ForCustomization = new DiceRolling_HUD();
            DiceRollingHUD_Customization = new DiceFrame_ForCustomization();

            itemscutomizationcontroller = new CustomizationItems_Controller();
            capturedicehudcontroller = new CaptureDiceForCustomizationHUDController();
        }

        internal void ResetFromTappingMapIcon() //adding offsets here to calls that occur while going from camera to mapselectionscreen
        {
            // Fresh managers start parked at (0, 200), so the overlay begins offscreen and needs a
            // BeginLerp(false, ...) to appear.
            diceoffsetmanager = new Customization_DiceHudOffsetManager();
            diceoffsetmanager.LerpSpeedMultiplier = 3f;
            DiceFrameOffsetManager = new Customization_DiceHUDFrameOffsetManager();
            DiceFrameOffsetManager.LerpSpeedMultiplier = 3f;
        }

        /// <summary>
        /// Returns true only when a HUD die was tapped, dice customization is enabled, and the
        /// frame's Y offset is at most 100. That offset is read through
        /// CharacterSelect.customizationController.diceHUDcontroller. Item and capture taps are
        /// reported through the out parameters instead. The lerps advance first, so hit tests use
        /// this frame's offsets.
        /// </summary>
        internal bool UpdateCustomizationDiceOverlay(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, out bool ItemTapped, out bool CaptureDiceTouched, int SelectedPlayerID, out bool AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot)
        {

            UpdateLerpAndCallForNewDice(DeltaTime, localplayer);

            ItemTapped = false;
            CaptureDiceTouched = false;
            AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = false;

            if (itemscutomizationcontroller != null)
            {
                // The dice-row offset plus the Dicopedia vertical offset is the same position
                // DrawDiceHUD draws the items at, which keeps hits aligned with what is drawn.
                ItemTapped = itemscutomizationcontroller.UpdateCustomizationItemsController(MultiTouchTapArray, diceoffsetmanager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, DeltaTime, SelectedPlayerID, localplayer, out AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot);

                if (ItemTapped && CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
                {

                    // In SelectItems mode outside the FF view, an item tap either opens the FF
                    // view or, when item customization is disabled, is cancelled.
                    if (ItemsScreenController.ShowingFF_View == false)
                    {
                        if (Game1.Feature_Customization_ItemCustomiation_Disabled == false)
                        {
                            ItemsScreenController.ForceToFFView_FromTappingInventroryStoredItemSlot = true;


                            // -1 counts as no grid selection; item 1 is then selected and
                            // NoItemSelectedOnGrid is set to mark that the selection was forced.
                            if (ItemsScreen_ItemGrid.SelectedItemID == -1)
                            {
                                ItemsScreen_ItemGrid.SelectedItemID = 1;  //force to be selected
                                ItemSelect_ffNewItem.NoItemSelectedOnGrid = true;
                            }
                        }
                        else
                        {
                            ItemTapped = false; // tapping the item in the inventory
                        }
                    }

                }
            }

            if (capturedicehudcontroller != null)
            {
                // The capture HUD still updates when the feature is disabled; only the reported
                // touch is cleared.
                CaptureDiceTouched = capturedicehudcontroller.UpdateCaptureDiceHUD(MultiTouchTapArray);

                if (Game1.Feature_Customization_CaptureDiceDisabled)
                {
                    CaptureDiceTouched = false;
                }
            }

            bool DiceTapped = HudDiceSetForCustomization.UpdateHUDDice(DeltaTime, MultiTouchTapArray, diceoffsetmanager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);

            if (Game1.Feature_Customization_DiceCustomizationDisabled)
            {
                DiceTapped = false;
            }

            bool Result = false;

            if (DiceTapped)
            {
                Result = true;
            }

            // Checked after the tap, so a die tap while the frame sits below Y 100 is dropped.
            // With the default offscreen value of 200, a frame parked offscreen never yields a
            // tap.
            if (CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.Offset.Y > 100f)
            {
                Result = false;
            }


            return Result;
        }

        /// <summary>
        /// Advances both lerps, but only the dice manager's completion matters here. When it
        /// finishes while LerpingOffScreen is set, the queued set is built.
        /// </summary>
        internal void UpdateLerpAndCallForNewDice(float DeltaTime, Player localplayer)
        {
            DiceFrameOffsetManager.UpdateLerp(DeltaTime);
            bool FinishedLerpingDice = diceoffsetmanager.UpdateLerp(DeltaTime);

            if (FinishedLerpingDice)
            {
                if (LerpingOffScreen)
                {
                    FinishedLerpingDice = false;
                    // If the flag is false, this one completion is used up without building a set,
                    // and the flag goes back to true for the next transition.
                    if (SpecialBooleanForBug_DefaultDhouldBeTrue)
                    {
                        SetUpNewDiceOverLay(Game1.Rnd, localplayer);
                    }
                    else
                    {
                        if (SpecialBooleanForBug_DefaultDhouldBeTrue == false)
                        {
                            SpecialBooleanForBug_DefaultDhouldBeTrue = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Only the dice row lerps out; the frame manager is not touched, so the frame stays in
        /// place during the swap. The pet monster ID is read now, and SetNextMonserIDToSelected can
        /// refresh it before the lerp completes.
        /// </summary>
        internal void BeginTransition(bool IsHero, int SelectedlocalplayerID)
        {

            diceoffsetmanager.BeginLerp(true, false);
            LerpingOffScreen = true;
            NextSet_IsHero = IsHero;
            NextSet_HeroIndex = SelectedlocalplayerID;
            NextSet_PetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
        }

        public void SetNextMonserIDToSelected()
        {
            NextSet_PetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
        }

        /// <summary>
        /// Sets up the overlay directly instead of through a transition: the frame is forced
        /// offscreen and lerps in, and the dice set is built straight away.
        /// </summary>
        public void SetUpNewDiceOverlayFromStartingCustomizationSCreen(bool IsHero, int SelectedlocalplayerID, int MonsterID_FromPetMonsterControllers, Random Rnd, Player localplayer)
        {

            NextSet_IsHero = IsHero;
            NextSet_HeroIndex = SelectedlocalplayerID;
            NextSet_PetMonsterControllerID = MonsterID_FromPetMonsterControllers;

            DiceRollingHUD_ForCustomization.SetDiceRollingHUDFrameDrawRect(false, false, false, localplayer, SelectedlocalplayerID);
            // ForceToLerpStartPoint puts the frame at its offscreen point first, so it always
            // slides in from there.
            DiceFrameOffsetManager.BeginLerp(false, true);

            CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = false;
            SetUpNewDiceOverLay(Rnd, localplayer);
            itemscutomizationcontroller.SetUpNewItemsForHUD(IsHero, localplayer, SelectedlocalplayerID, MonsterID_FromPetMonsterControllers);

            capturedicehudcontroller.SetUpNewCaptureDiceHUD();
        }

        /// <summary>
        /// LerpingOffScreen is cleared first, so that UpdateLerpAndCallForNewDice does not rebuild
        /// again when the inward lerp ends. The dice start offscreen and target Zero, and the new
        /// dice and items use the stored NextSet values.
        /// </summary>
        private void SetUpNewDiceOverLay(Random Rnd, Player localplayer)
        {
            LerpingOffScreen = false;
            diceoffsetmanager.BeginLerp(false, true);
            HudDiceSetForCustomization.CreateNewDiceList(Rnd, NextSet_IsHero, localplayer, NextSet_HeroIndex, NextSet_PetMonsterControllerID);
            itemscutomizationcontroller.SetUpNewItemsForHUD(NextSet_IsHero, localplayer, NextSet_HeroIndex, NextSet_PetMonsterControllerID);
        }


        internal void DrawDiceHUD(Texture2D HUDSheet, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance, Hero hero, Player localplayer)
        {

            // With the default offscreen offset of 200, nothing is drawn once the frame reaches
            // its parked position; any value below that, including negative custom offsets, is
            // drawn.
            if (DiceFrameOffsetManager.Offset.Y < 200f)
            {
                DiceRollingHUD_Customization.DrawDiceFrame(pointspritebatch, HUDSheet, DiceFrameOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, GameFont, Customization_FocuseHeroController.customizationMode);


                // The items cover button is drawn in place of the item row when item customization
                // is disabled; the item row itself is drawn only when it is enabled.
                if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                {
                    itemscoverbutton.DrawItemsCollectionButton(pointspritebatch, DiceFrameOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, HUDSheet, GameFont);
                }

                // While this flag is set, the dice follow the frame offset instead of their own.
                // The flag clears once the frame rests at Y 0 with a target of 0, and from the
                // next draw on the dice use their own offset again.
                if (ItemsScreenController.ForceOverrideForDiceSwapHack)
                {
                    if (DiceFrameOffsetManager.Offset.Y == 0 && DiceFrameOffsetManager.TargetHUDOffset.Y == 0)
                    {
                        ItemsScreenController.ForceOverrideForDiceSwapHack = false;
                    }

                    HudDiceSetForCustomization.DrawHUD_Dice(pointspritebatch, SpriteSheet, GameFont, DiceFrameOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Game1Instance, localplayer);
                }
                else
                {
                    HudDiceSetForCustomization.DrawHUD_Dice(pointspritebatch, SpriteSheet, GameFont, diceoffsetmanager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Game1Instance, localplayer);
                }

                if (itemscutomizationcontroller != null && Game1.Feature_Customization_ItemCustomiation_Disabled == false)
                {
                    itemscutomizationcontroller.DrawItemsCustomization(pointspritebatch, SpriteSheet, diceoffsetmanager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);

                }

                if (capturedicehudcontroller != null && Game1.Feature_Customization_CaptureDiceDisabled == false)
                {
                    capturedicehudcontroller.DrawCaptureDiceHUD(GameFont, pointspritebatch, SpriteSheet, diceoffsetmanager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, hero);
                }
            }
        }

        /// <summary>
        /// Static, so every controller instance shares it; UpdateLerpAndCallForNewDice sets it back
        /// to true after one skipped swap.
        /// </summary>
        internal static bool SpecialBooleanForBug_DefaultDhouldBeTrue = true;
    }
}
