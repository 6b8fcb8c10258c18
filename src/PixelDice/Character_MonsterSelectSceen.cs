/*
 * Runs the hero and monster customization screen each frame by coordinating a CharacterSelect
 * instance, a static monster-sell subsystem and the static OK button. Setup builds both objects
 * and records which hero was selected. The sell system updates every frame, but character
 * selection, the OK button and back handling run only while its sell view is inactive. A confirmed
 * back step either zooms out to the map and rebuilds the screen through setup, or returns from the
 * dice, item or capture views to level select with the edited hero or monster refocused. Drawing
 * layers the selection screen, the OK button shifted by the sell menu's slide, and the sell
 * overlay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PixelDice
{
    class Character_MonsterSelectSceen
    {
        public CharacterSelect characterselect;

        /// <summary>
        /// Hero index captured at setup. When backing out to the map, a locked hero at the current
        /// index is swapped back to this value.
        /// </summary>
        int OriginallySelectedHeroAtStartOfCustomization = 0;

        /// <summary>
        /// This field is static, so every instance shares it and each setup call replaces it.
        /// Update and Draw dereference it and rely on setup having run first; until then it holds
        /// the default null.
        /// </summary>
        static internal CharacterSelect_MonsterSellSystem monstersellsystem;

        /// <summary>
        /// The sell system and CharacterSelect are built before the hero index is recorded.
        /// SetUpScreenForMenu_MissionSelect takes the index by ref, so the stored original is
        /// whatever value it leaves. The unlock percent array is rebuilt last for the given player.
        /// </summary>
        public void SetUpCaharacterMonsterSelectScreen(PartyPortraits partyportraits, MenuState menustate, Player localplayer, Hero currenthero, 
ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            monstersellsystem = new CharacterSelect_MonsterSellSystem();
            monstersellsystem.SetScreenForNormalMonsteSelect(localplayer, SelectedLocalPlayerID);

            characterselect = new CharacterSelect(localplayer, SelectedLocalPlayerID);
            characterselect.SetUpScreenForMenu_MissionSelect(localplayer, ref SelectedLocalPlayerID, GameFont);

            OriginallySelectedHeroAtStartOfCustomization = SelectedLocalPlayerID;

            CharactersUnlockedCalculator.CreatePercentArray(localplayer);
        }

        /// <summary>
        /// The return value starts as CharacterSelect's own result. It is forced to true when a
        /// back step leaves the dice, item or capture views for level select. While the sell view
        /// is active the method returns false.
        /// </summary>
        public bool UpdateCharacterMonsterSelectSCreen(MenuState menustate, float DeltaTime, PartyPortraits partyportraits, Vector2[] MultiTouchTapArray, Game1 Game1Instance,
 Hero currenthero, Player localplayer, ref int SelectedLocalPlayerID, Random Rnd, SpriteFont GameFont, Vector2[] MultitouchTouchLocations, ScreenFade screenfade)
        {
            bool backtomapnowcheck = false;

            // This runs before the sell-view check below, so the sell system can raise its own
            // entry request even while character selection is in control.
            bool CanEnterSellMonstersScreen = monstersellsystem.UpdateMonsterSellSystem(DeltaTime, MultiTouchTapArray, localplayer, screenfade, SelectedLocalPlayerID, characterselect, Game1Instance);

            // The single | evaluates both operands. Either a request from the sell system or the
            // global force flag switches to sell view. The force flag is cleared so the forced
            // switch happens once.
            if (CanEnterSellMonstersScreen | Game1.ForceToMonsterSell)
            {
                if (Game1.ForceToMonsterSell == true)
                {
                    Game1.ForceToMonsterSell = false;
                }

                Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.FreeMonsters);
                monstersellsystem.SwitchToSellView(localplayer, SelectedLocalPlayerID, GameFont);
            }

            //makes hp bar visible
            CharacterSelect.characterlevelbar.UpdateBar(DeltaTime);

            // While selling, nothing below runs, so backtomapnowcheck stays false and back presses
            // are ignored by this screen.
            if (!monstersellsystem.SellMonsterViewActive)
            {
                backtomapnowcheck = characterselect.UpdateCharacterSelect(ref SelectedLocalPlayerID, MultiTouchTapArray, DeltaTime, localplayer, Game1Instance, Rnd, GameFont, MultitouchTouchLocations, screenfade);

                // When CharacterSelect reports a return, the OK button is activated only if it
                // does not exist yet or is currently disabled. An already enabled button is left
                // as it is.
                if (backtomapnowcheck)
                {
                    bool con = false;

                    if (CharacterSelect_Customization_OKButton.OKButton != null)
                    {
                        if (CharacterSelect_Customization_OKButton.OKButton.enabled == false)
                        {
                            con = true;
                        }
                    }
                    else
                    {
                        con = true;
                    }

                    if (con)
                    {
                        CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
                    }


                }

                //test for backbutton / XCross

                bool backstep2check = CharacterSelect_Customization_OKButton.UpdateOKButton(MultiTouchTapArray, DeltaTime, localplayer);

                // The OK button's press result doubles as the back trigger. In this tutorial step
                // it is cancelled so the player cannot leave before dice are assigned.
                if (Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
                {
                    backstep2check = false;
                }

                // A hardware back press replaces the OK result only when the menu is not slid
                // sideways and the equipment page is closed. With a negative slide offset the
                // press is ignored. With the equipment page open the OK result stands.
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    if (CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu >= 0f)
                    {
                        if (ff_ItemAssignScreen.isViewingEquipmentPage == false)
                        {
                            backstep2check = TestButton.canPressBackButton(CharacterSelect_Customization_OKButton.OKButton);
                        }
                    }
                    else
                    {
                        backstep2check = false;
                    }

                }
                //prevent backbutton acting if sell monster screen is on and sliding into view.
                if (CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu < 0f)
                {
                    backstep2check = false;
                }

                // A confirmed back step plays the cancel sound and clears the hardware back flag,
                // so the same press is not processed again.
                if (backstep2check == true)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    localplayer.playerinput.BackbuttonPressed = false;

                    // Each shortcut flag is cleared once used. The town-map shortcut forces the
                    // town view, and the results shortcut switches the game state straight back to
                    // Results.
                    if (Game1.ForcedStateCameFromTownMapShortCut)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                        Game1.ForcedStateCameFromTownMapShortCut = false;
                        Overworld.OverworldManager.CancelReleaseTaps = true;
                    }
                    if (Game1.ForcedStateCameFromResultsShortCut)
                    {
                        Game1.ForcedStateCameFromResultsShortCut = false;
                        Game1.gamestate = GameState.Results;
                    }

                    // Coming from the town map, the next tap release is cancelled both globally
                    // and in the overworld, and overworld hint data is set to reset.
                    if (DiceSmasher.CameFromTownMap)
                    {
                        Game1.ForcedStateCameFromTownMapShortCut = false;

                        Game1.CancelNextTapRelease=true;
                        Overworld.OverworldManager.CancelReleaseTaps = true;
                        Overworld.OverworldManager.ForceResetHintData = true;

                    }

                    CharacterSelect_MonsterSwapButtons.BlockLerpBackOn = false;

                    // The current customization mode chooses where back leads. CharacterSelect
                    // with no overlay zooms out to the map. DiceSelect, SelectItems and
                    // CaptureDiceView go to level select and mark the hero or the monster
                    // depending on which was being customized. CharacterSelect with an overlay
                    // open leaves all three flags false and falls through to the monster path
                    // below.
                    bool TriggerZoomOut = false;
                    bool heroselectedICHECK = false;
                    bool diceselectedcheck = false;
                    if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CharacterSelect && Game1.overlaymode == OverlayMode.None)
                    {
                        TriggerZoomOut = true;
                        heroselectedICHECK = false;
                    }
                    else if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect)
                    {
                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            heroselectedICHECK = true;
                        }
                        else
                        {
                            diceselectedcheck = true;
                        }
                        Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAMonster);
                    }
                    else if (CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
                    {
                        TriggerZoomOut = false;

                        // With item customization disabled, the dice frame offset lerp is started
                        // when leaving the item view.
                        if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                        {
                            if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                            {
                                CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, false);
                            }
                        }


                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            heroselectedICHECK = true;
                        }
                        else
                        {
                            diceselectedcheck = true;
                        }

                    }
                    else if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CaptureDiceView)
                    {
                        TriggerZoomOut = false;
                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            heroselectedICHECK = true;
                        }
                        else
                        {
                            diceselectedcheck = true;
                        }
                        Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAHero);

                    }

                    // The mode is recorded before it is overwritten below, so the controller keeps
                    // the view it came from.
                    CharacterSelect.customizationController.PreviousCustomizationMode = CharacterSelect.customizationController.customizationMode;


                    // Zoom-out and hero cases deselect dice, reset the mode to CharacterSelect,
                    // start the OK-button transition, slide the status bar off and rebuild the
                    // menu buttons. The monster case only deselects, starts the transition, slides
                    // the bar and reactivates the OK button.
                    if (TriggerZoomOut || heroselectedICHECK)
                    {
                        CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();
                        Game1.HeroSelectedForCustomizationRatherThanMonster = Game1.HeroSelectedForCustomizationRatherThanMonster;
                        CharacterSelect.customizationController.customizationMode = CustomizationMode.CharacterSelect;

                        CharacterSelect.BeginTransition_ForcedFromOKButton = true;

                        Game1Instance.menustatusbar.LerpStatusBarOffScreen(false);

                        Game1Instance.SetUpMenuButtons(0);
                    }
                    else if (diceselectedcheck)
                    {
                        CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();

                        CharacterSelect.BeginTransition_ForcedFromOKButton = true;

                        Game1Instance.menustatusbar.LerpStatusBarOffScreen(false);

                        CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
                    }



                    // Zoom-out path: it hands control back to the world map and parks the OK
                    // button disabled at its target location. It then rebuilds this screen from
                    // scratch. A pending zoom from the dice builder is converted into a forced
                    // world-map zoom.
                    if (TriggerZoomOut)
                    {
                        if (DiceBuilder.ZoomBackToMapFromBuildDice)
                        {
                            DiceBuilder.ZoomBackToMapFromBuildDice = false;
                            WorldMap.ForceZoomBackToMap = true;
                        }

                        CharacterSelect.customizationController.customizationMode = CustomizationMode.CharacterSelect;
                        CharacterSelect.BeginTransition_ForcedFromOKButton = true;
                        CharacterSelect_MonsterSwapButtons.BlockLerpBackOn = false;
                        TriggerZoomOut = false;
                        heroselectedICHECK = false;

                        if (CharacterSelect_Customization_OKButton.OKButton != null)
                        {
                            CharacterSelect_Customization_OKButton.OKButton.LerpOffScreen();
                        }


                        
                        WorldMap.PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(Game1Instance, localplayer);


                        // For example, if the index now points at a locked hero, it reverts to the
                        // hero recorded at the last setup, before the screen is rebuilt with it.
                        if (localplayer.heroes[SelectedLocalPlayerID].IsUnlocked == false)
                        {
                            SelectedLocalPlayerID = OriginallySelectedHeroAtStartOfCustomization;
                        }
                        CharacterSelect_Customization_OKButton.OKButton.vLocation = CharacterSelect_Customization_OKButton.OKButton.ActiveTargetLocation;
                        CharacterSelect_Customization_OKButton.OKButton.enabled = false;
                        // Rebuilding replaces characterselect and the static sell system and
                        // records the original hero index again.
                        SetUpCaharacterMonsterSelectScreen(partyportraits, MenuState.Quests, localplayer, currenthero, ref SelectedLocalPlayerID, GameFont);
                    }
                    else
                    {
                        // Level-select path: the customization HUD is lerped off and the hero or
                        // monster that was being edited is refocused.
                        CharacterSelect.characterSelectScreenMode = CharacterSlectScreenMode.LevelSelect;
                        CharacterSelect.customizationController.LerpOffRemoveCustomizationHUD(localplayer);

                        if (heroselectedICHECK)
                        {
                            characterselect.FocusToHero(localplayer, ref SelectedLocalPlayerID, Game1Instance, true);
                        }
                        else
                        {
                            int NewSelectedMonsterID = -1;
                            CharacterSelect.SelectedPetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;

                            // Every grid highlight is cleared, then the selected pet monster's own
                            // grid entry is highlighted when its index is above -1.
                            for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                            {
                                characterselect.CharacterSelectGridIcons[i].HotSelected = false;
                            }
                            if (CharacterSelect.SelectedPetMonsterControllerID > -1)
                            {
                                characterselect.CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;

                            }
                            // This finds the party slot holding the selected pet and maps slot i
                            // to icon index i + 1. For example, the pet in slot 0 gives
                            // NewSelectedMonsterID 1. It stays -1 if the pet is in no slot or i +
                            // 1 is past the grid. If the pet appears in several slots, the last
                            // one wins.
                            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == CharacterSelect.SelectedPetMonsterControllerID)
                                {
                                    if (i + 1 < characterselect.CharacterSelectGridIcons.Length)
                                    {
                                        characterselect.CharacterSelectGridIcons[i + 1].HotSelected = false;
                                        NewSelectedMonsterID = i + 1;
                                    }

                                }
                            }
                            // The monster is focused with the derived index, then the swap buttons
                            // are cycled for it with the final flag false.
                            characterselect.FocusToMonster(localplayer, ref SelectedLocalPlayerID, Game1Instance, NewSelectedMonsterID, true);
                            CharacterSelect.monsterSwapButtons.CycleNewButtons(NewSelectedMonsterID, characterselect.CharacterSelectIconsNOTGRID, characterselect.CharacterSelectGridIcons, localplayer.heroes[SelectedLocalPlayerID], false);

                            // Both icon sets are scanned for their last highlighted entry. The
                            // non-grid index minus one is read as a party slot. For example,
                            // non-grid icon 2 reads slot 1, and if that slot holds the highlighted
                            // grid entry, the swap buttons are cycled again with the final flag
                            // true.
                            int CharacterSelect_NOT_v = -1;

                            for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                            {
                                if (characterselect.CharacterSelectIconsNOTGRID[i].HotSelected)
                                {
                                    CharacterSelect_NOT_v = i;
                                }
                            }

                            int CharacterSelect_GRID_v = -1;

                            for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                            {
                                if (characterselect.CharacterSelectGridIcons[i].HotSelected)
                                {
                                    CharacterSelect_GRID_v = i;
                                }
                            }

                            if (CharacterSelect_NOT_v != -1 & CharacterSelect_GRID_v != -1)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[CharacterSelect_NOT_v - 1] == CharacterSelect_GRID_v)
                                {
                                    CharacterSelect.monsterSwapButtons.CycleNewButtons(NewSelectedMonsterID, characterselect.CharacterSelectIconsNOTGRID, characterselect.CharacterSelectGridIcons, localplayer.heroes[SelectedLocalPlayerID], true);
                                }
                            }




                        }



                        // The mode is set back to CharacterSelect and the caller is told the back
                        // step completed.
                        CharacterSelect.customizationController.customizationMode = CustomizationMode.CharacterSelect;
                        backtomapnowcheck = true;
                    }

                }
            }
            return backtomapnowcheck;
        }

        /// <summary>
        /// Drawn in this order: the selection screen, then the OK button offset horizontally by the
        /// sell menu's lateral slide plus the Dicopedia vertical offset, then the sell system using
        /// both sprite batches.
        /// </summary>
        public void DrawCharacterMonsterSelectScreenAndItems(PartyPortraits partyportraits, Hero currenthero, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,
 Player localplayer, Texture2D HUDSheet, Game1 Game1Instance, int SelectedHeroID, SpriteBatch pointspritebatchtoplayer)
        {
            characterselect.DrawCharacterSelect(pointspritebatch, SpriteSheet, HUDSheet, GameFont, Game1Instance, localplayer, SelectedHeroID);

            CharacterSelect_Customization_OKButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0f) + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);

            monstersellsystem.DrawMonsterSellSystem(pointspritebatch, SpriteSheet, GameFont, localplayer.heroes[SelectedHeroID], 
HUDSheet, localplayer, SelectedHeroID, pointspritebatchtoplayer);
        }
    }
}
