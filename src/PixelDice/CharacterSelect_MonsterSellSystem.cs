/*
 * Runs the monster release view that slides in beside the monster select screen: an open button
 * shows it, a grid picks one backup monster, a remove button raises a confirmation overlay, and a
 * confirmed release strips the monster, empties its slot and saves the player.
 * SetScreenForNormalMonsteSelect must run before UpdateMonsterSellSystem or DrawMonsterSellSystem,
 * since both use the open button it builds. SwitchToSellView must run before
 * SwitchBackFromSellView, which uses its back button. Two float lerpers drive the slide, and the
 * main view's value is copied each update into a static offset that the draw code reads.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class CharacterSelect_MonsterSellSystem
    {
        /// <summary>
        /// Opens the release view; rebuilt by every SetScreenForNormalMonsteSelect call, so it is
        /// null until the first one.
        /// </summary>
        CharacterSelect_MonsterSellNavButton GoToMonsterSellButton;
        /// <summary>
        /// Created only in SwitchToSellView; UpdateMonsterSellSystem skips all back handling while
        /// it is null.
        /// </summary>
        CharacterSelect_MonsterSellNavButton BackButton;

        /// <summary>
        /// Level bar owned by this view, separate from the static CharacterSelect.characterlevelbar
        /// that is slid away and brought back around it; every use of this one is null-checked.
        /// </summary>
        CharacterSelect_CharacterLevelBar characterlevelbar_forFreedomRoom;

        
        /// <summary>
        /// Small figure drawn on top of the open button; its scale is set again at every draw.
        /// </summary>
        GameObject MiniCharacter;

        /// <summary>
        /// True while the release grid, info box, overlay and remove button are updated; set by
        /// SwitchToSellView and cleared by SetScreenForNormalMonsteSelect or by the lerp check at
        /// the end of the update.
        /// </summary>
        public bool SellMonsterViewActive;

        /// <summary>
        /// Static copy of the main view's lerp value, written each update; the draw code shows the
        /// back button, heading, grid and info only while it is nonzero.
        /// </summary>
        public static float LateralOffsetForEntireCharacterSelectMenu;
        /// <summary>
        /// Slides the main monster select view; its value becomes the shared offset above.
        /// </summary>
        public LerpHandler_Float StandardMonsterViewerLateralLerper;
        /// <summary>
        /// Slides the release view; its value is the horizontal draw offset for the grid, info box
        /// and remove button.
        /// </summary>
        LerpHandler_Float SellMonstersLateralLerper;

        CharacterSelect_MonsterSellSystem_MonsterGrid characterSellGrid;

        CharacterSelect_MonsterSell_Info TutorialBox_Info;
        CharacterSelect_MonsterSell_RemoveMonsterButton_Info RemoveMonsterButtons;

        /// <summary>
        /// Monster chosen for release, set when the remove button is pressed and read again from
        /// the selected slot when the release is confirmed.
        /// </summary>
        internal static Monster MonsterBeingSetFree;

        /// <summary>
        /// Static so the grid can read it and ignore taps while it is active; every constructor
        /// call replaces it.
        /// </summary>
        public static PixelDice.FreedomRoom.ConfirmMonsterReleaseOverLay confirmMonsterRelaseOverLay;

        /// <summary>
        /// On leaving the release view through the back path, the first of these two flags that is
        /// true picks the forced menu state and is then cleared.
        /// </summary>
        internal static bool CameFromTownMap;
        internal static bool CameFromMonsterHunter;

        /// <summary>
        /// Set true on construction and false when the release view is left through the back path.
        /// </summary>
        public static bool isViewingMonsterFusion;


        /// <summary>
        /// Builds the parts that live for the whole object; the grid, both navigation buttons and
        /// the mini figure are made later by the setup and switch methods.
        /// </summary>
        public CharacterSelect_MonsterSellSystem()
        {
            confirmMonsterRelaseOverLay = new FreedomRoom.ConfirmMonsterReleaseOverLay();
            characterlevelbar_forFreedomRoom = new CharacterSelect_CharacterLevelBar();
            StandardMonsterViewerLateralLerper = new LerpHandler_Float();
            SellMonstersLateralLerper = new LerpHandler_Float();
            TutorialBox_Info = new CharacterSelect_MonsterSell_Info();
            RemoveMonsterButtons = new CharacterSelect_MonsterSell_RemoveMonsterButton_Info();

            isViewingMonsterFusion = true;
        }

        /// <summary>
        /// Returns the screen to plain monster select: the release flag is cleared, a fresh open
        /// button replaces any old one, the owned level bar is pointed at a pet monster with -1 as
        /// its index argument, and a new mini figure is built.
        /// </summary>
        public void SetScreenForNormalMonsteSelect(Player localplayer, int SelectedLocalPlayerID)
        {
            SellMonsterViewActive = false;
            GoToMonsterSellButton = new CharacterSelect_MonsterSellNavButton();
            GoToMonsterSellButton.SetUpButtonsForMonsterSelectPrimarySCreen(localplayer, true);

            SellMonsterViewActive = false;


            if (characterlevelbar_forFreedomRoom != null)
            {
                characterlevelbar_forFreedomRoom.CycleNewBar(localplayer.heroes[0].PetMonsters[5].petmonster, -1, localplayer.heroes[SelectedLocalPlayerID], false);
            }

            MiniCharacter = new GameObject();
            MiniCharacter.DrawRect = CharacterRectangles.GetActivistMRect();
            MiniCharacter.scale = 2f *  Game1.ScreenRationReductionMultiplier.Y;
            MiniCharacter.SetDrawOriginToCentre();

            // DiceSmasher's flag, not this class's own CameFromTownMap, decides whether the
            // overworld hint data and release taps are reset.
            if (DiceSmasher.CameFromTownMap)
            {
                Overworld.OverworldManager.ForceResetHintData = true;
                Overworld.OverworldManager.CancelReleaseTaps = true;
            }
        }

        /// <summary>
        /// Opens the release view. SolleviaButton presses are switched off until the back path
        /// turns them on again, the grid is rebuilt from the hero's current slots, which also
        /// clears any selection, and both lerpers, the dice HUD offsets, the open button and the
        /// shared level bar all start moving in the same call.
        /// </summary>
        public void SwitchToSellView(Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            SolleviaButton.canPress = false;

            TutorialBox_Info.SetUpMonsterSell(GameFont);

            characterSellGrid = new CharacterSelect_MonsterSellSystem_MonsterGrid();
            characterSellGrid.SetUpMonsterGridForSellScreen(localplayer, SelectedLocalPlayerID);

            StandardMonsterViewerLateralLerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0f, 2.5f);  /// move main menu off screen
            SellMonsterViewActive = true;

            GoToMonsterSellButton.LerpOffScreen();

            BackButton = new CharacterSelect_MonsterSellNavButton();
            BackButton.SetUpButtonsForMonsterSelectPrimarySCreen(localplayer, false);

            SellMonstersLateralLerper.SetLerp(true, 0f, 1024f, 2.5f);  // bring in this new view

            CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(true, false);
            CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(true, false);

            CharacterSelect.characterlevelbar.LerpOffScreen();
        }


        /// <summary>
        /// Reverses the slides started by SwitchToSellView and brings back the shared level bar; it
        /// neither clears SellMonsterViewActive nor makes a new open button, so the back path
        /// follows it with SetScreenForNormalMonsteSelect.
        /// </summary>
        public void SwitchBackFromSellView()
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAMonster);
            
            CharacterSelect.characterlevelbar.BringBackOnExistingBar();

            StandardMonsterViewerLateralLerper.SetLerp(false, 0f, 0f, 2.5f);
            SellMonstersLateralLerper.SetLerp(false, 1024f, 0f, 2.5f);

            BackButton.LerpOffScreen();


            CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(false, false);
            CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, false);
        }

        /// <summary>
        /// Per-frame update that does nothing outside MonsterSelect screen mode. It returns true
        /// only when the open button was pressed this frame, the release feature is enabled and the
        /// customization mode is CharacterSelect; back handling, the lerpers, the grid, the remove
        /// button and a confirmed release are all dealt with inside.
        /// </summary>
        public bool UpdateMonsterSellSystem(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer,
            ScreenFade screenfade, int SelectedLocalPlayerID, CharacterSelect characterselect, Game1 Game1Instance)
        {
            bool Flip = false;

            if(CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
            {
                // Flip carries the open button's press out as the return value, so the caller
                // decides what to do with it.
                Flip = GoToMonsterSellButton.UpdateNavigationButton(DeltaTime, MultiTouchTapArray , SellMonsterViewActive);

                if (Game1.Feature_MonsterFreedom_releasesystemDisabled)
                {
                    Flip = false;
                }

                bool SellViewPressed = false;
                if (BackButton != null)
                {
                    SellViewPressed = BackButton.UpdateNavigationButton(DeltaTime, MultiTouchTapArray, SellMonsterViewActive);


                    // The hardware back key counts as a back press only when no confirmation
                    // overlay is open, and then only if TestButton.canPressBackButton allows it
                    // for this button.
                    if (localplayer.playerinput.BackbuttonPressed && CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                    {
                        if (!confirmMonsterRelaseOverLay.Active)
                        {
                            SellViewPressed = TestButton.canPressBackButton(BackButton);
                        }
                    }

                    // An open overlay cancels any back press, tap or key, so the view cannot be
                    // left while a release is pending.
                    if (confirmMonsterRelaseOverLay.Active)
                    {
                        SellViewPressed = false;
                    }


                    // Back press in the open view: the key flag is consumed so later code does not
                    // see it again, the remove button leaves without returning, the view slides
                    // back and the normal screen is rebuilt. If both arrival flags are set, the
                    // town map wins and the monster hunter flag stays set.
                    if (SellMonsterViewActive && SellViewPressed)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        SolleviaButton.canPress = true;
                        localplayer.playerinput.BackbuttonPressed = false;
                        isViewingMonsterFusion = false;

                        RemoveMonsterButtons.CycleOffScreen(false);
                        SwitchBackFromSellView();
                        SetScreenForNormalMonsteSelect(localplayer, SelectedLocalPlayerID);

                        if (CameFromTownMap)
                        {
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                            CameFromTownMap = false;
                        }
                        else if (CameFromMonsterHunter)
                        {
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToHuntersHouse;
                            CameFromMonsterHunter = false;
                        }
                    }
                }



                // The lerpers advance even when the view is closed, so a slide started by a switch
                // method finishes over the following frames.
                StandardMonsterViewerLateralLerper.UpdateLerpHandler(DeltaTime);
                LateralOffsetForEntireCharacterSelectMenu = StandardMonsterViewerLateralLerper.Value;
                SellMonstersLateralLerper.UpdateLerpHandler(DeltaTime);

                if (characterlevelbar_forFreedomRoom != null)
                {
                    characterlevelbar_forFreedomRoom.UpdateBar(DeltaTime);
                }

                if (SellMonsterViewActive)
                {
                    bool ConfirmRelease = false;

                    if (confirmMonsterRelaseOverLay.Active)
                    {
                        // Read before the grid and remove button run, so a confirmation made this
                        // frame is acted on further down in the same update.
                        ConfirmRelease = confirmMonsterRelaseOverLay.UpdateReleaseOverLay(MultiTouchTapArray, Game1Instance, DeltaTime, screenfade, localplayer);
                    }
                    

                    bool MonsterDelelected = false;

                    // The dice HUD offsets started by the switch methods are advanced only here,
                    // while the release flag is set.
                    CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.UpdateLerp(DeltaTime);
                    CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.UpdateLerp(DeltaTime);

                    // UpdateAppearance is true when a new monster became selected,
                    // MonsterDelelected when the selected one was tapped again; two taps in one
                    // frame can set both, and the branch below then acts only on the new
                    // selection.
                    bool UpdateAppearance = characterSellGrid.UpdateMonsterSelectGrid(MultiTouchTapArray, DeltaTime, out MonsterDelelected);

                    TutorialBox_Info.UpdateMonsterSellCharacterCustomization_Sell_Info(DeltaTime , UpdateAppearance, MultiTouchTapArray, localplayer);

                    // A new selection sends the remove button off with a return request, so a
                    // fresh button appears once the old one is off screen, and the owned level bar
                    // shows the selected monster with its index.
                    if (UpdateAppearance)
                    {
                        RemoveMonsterButtons.CycleOffScreen(true);

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                        if (characterlevelbar_forFreedomRoom != null)
                        {
                            characterlevelbar_forFreedomRoom.CycleNewBar(
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster,
                                CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID,
                                localplayer.heroes[SelectedLocalPlayerID], false);
                        }
                    }
                    else if (MonsterDelelected)
                    {
                        // A deselection sends the remove button off for good and points the level
                        // bar back at slot 0 with index -1.
                        RemoveMonsterButtons.CycleOffScreen(false);

                        if (characterlevelbar_forFreedomRoom != null)
                        {
                            characterlevelbar_forFreedomRoom.CycleNewBar(
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[0].petmonster, -1,
                                localplayer.heroes[SelectedLocalPlayerID], false);
                        }
                    }

                    // A press records the selected slot's monster and opens the confirmation
                    // overlay unless it is already open.
                    bool RemoveMonsterSelected = RemoveMonsterButtons.UpdateRemoveMonsterButton(DeltaTime, MultiTouchTapArray , localplayer);

                    if(RemoveMonsterSelected)
                    {
                        MonsterBeingSetFree = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster;

                        if (!confirmMonsterRelaseOverLay.Active)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            confirmMonsterRelaseOverLay.ActivateReleaseOverLay(localplayer, MonsterBeingSetFree, Game1Instance);
                        }                       
                    }

                    // Confirmed release. Every step that reads the grid's selectedMonsterID must
                    // stay above the grid rebuild further down, because that rebuild resets the
                    // index to -1.
                    if (ConfirmRelease)
                    {
                       

                        // Static counter, so it totals releases across players.
                        Player.StatNumberOfMonstersSetFree_Released++;

                        if (characterlevelbar_forFreedomRoom != null)
                        {
                            characterlevelbar_forFreedomRoom.CycleNewBar(
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster,
                                -1,
                                localplayer.heroes[SelectedLocalPlayerID], false);
                        }

                        // Read again from the selected slot so every step below works on the
                        // monster still selected.
                        MonsterBeingSetFree = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster;

                        // remove monster from party
                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                        {
                            // Any party slot pointing at the released PetMonsters index is set to
                            // -1; a monster listed in two party slots is cleared from both.
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] = -1;
                            }
                        }


                        // add seen count
                        if (MonsterBeingSetFree.TemplateCharacterArrayIndexID > -1)
                        {
                            // A template index of -1 or less skips the seen count; otherwise the
                            // count is kept under the index TryToGetUnevolveMonsterIndex returns
                            // for it.
                            localplayer.MonstersSeenOrCaptured[GameFlags.TryToGetUnevolveMonsterIndex(MonsterBeingSetFree.TemplateCharacterArrayIndexID)]++;
                        }


                        // return monster to original state
                        for (int i = 0; i < MonsterBeingSetFree.battledata.ActiveDiceList.Length; i++)
                        {
                            // Active dice are set to None and capture dice to zero so the slot
                            // keeps no battle setup.
                            MonsterBeingSetFree.battledata.ActiveDiceList[i] = DiceType.None;
                        }

                        MonsterBeingSetFree.battledata.CaptureDice = 0;

                        for (int i = 0; i < MonsterBeingSetFree.battledata.itemsheld.items.Length; i++)
                        {
                            // Held items with an ID above zero go back into the player's
                            // unassigned counts by ID before the slot's ID is zeroed, so each item
                            // is returned once and ID 0 counts as empty.
                            if (MonsterBeingSetFree.battledata.itemsheld.items[i].ItemID > 0)
                            {
                                localplayer.ItemsCollected_Unassigned[MonsterBeingSetFree.battledata.itemsheld.items[i].ItemID]++;
                                MonsterBeingSetFree.battledata.itemsheld.items[i].ItemID = 0;
                            }
                        }
                        // Evolution and affinity are reset on the slot's controller as well as on
                        // the monster itself.
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].ResetEvo();
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].Affinity.ForceSetNewValue(0);

                        // Swap buttons and the remove button leave the screen, the remove button
                        // without a return request.
                        CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);


                        RemoveMonsterButtons.CycleOffScreen(false);
                        // The customization HUD is brought back with the hero chosen rather than a
                        // monster, since the released monster's slot is about to be emptied.
                        Game1.HeroSelectedForCustomizationRatherThanMonster = true;
                        CharacterSelect.customizationController.BringOnNewCustomizationHUD(Game1Instance, true,
                            localplayer, SelectedLocalPlayerID, Game1.Rnd, false);


                        CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, true);
                        CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(true, false);

                        CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(true, true);
                        CharacterSelect.customizationController.diceHUDcontroller.LerpingOffScreen = false;

                        
                        // The shared level bar is switched off at once, and the block call stops
                        // it from being brought back after the release.
                        CharacterSelect.characterlevelbar.ForceInstantDeactivate();
                        CharacterSelect.characterlevelbar.BlockExistingBarReturn_AfterMonsterSell();


                        characterselect.CharacterSelectIconsNOTGRID[0].HotSelected = true;

                        for (int i = 0; i < characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                        {
                            // Icons bound to the released index become empty active-monster slots,
                            // and every icon loses both selection flags.
                            if (characterselect.CharacterSelectIconsNOTGRID[i].PetMonsterControllerID == CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID)
                            {
                                characterselect.CharacterSelectIconsNOTGRID[i].SetToEmptyActiveMonsterSlot();
                            }

                            characterselect.CharacterSelectIconsNOTGRID[i].Selected = false;
                            characterselect.CharacterSelectIconsNOTGRID[i].HotSelected = false;
                        }

                        // delete monster from save data
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].petmonster.CharacterName = "null";
                        // MonsterID -1 is what marks the slot empty: the rebuild on the next line
                        // gives it a BackUpMonster_Empty icon, which ignores taps.
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID].MonsterID = -1;
                        characterSellGrid.SetUpMonsterGridForSellScreen(localplayer, SelectedLocalPlayerID);

                        // A copy is passed by ref so SetUpCharacterSelectGrid cannot change this
                        // method's SelectedLocalPlayerID.
                        int tempnum = SelectedLocalPlayerID;
                        characterselect.SetUpCharacterSelectGrid(localplayer, ref tempnum, CharacterSelect.SelectedPetMonsterControllerID);

                        Game1.FreedomRoomActive = true;
                        Game1.ActiveevelNow = 0;
                        Game1.gamestate = GameState.GameSetUp;

                        
                        // The character select grid icons also lose both selection flags, so
                        // nothing stays highlighted after the release.
                        for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                        {
                            characterselect.CharacterSelectGridIcons[i].HotSelected = false;
                            characterselect.CharacterSelectGridIcons[i].Selected = false;

                        }

                        HUD_DiceSet.FoceDiceSetToNone = true;

                        // Saving comes last, after every change to the hero, party, items and
                        // statistics above, so the finished release is what gets written.
                        SaveLoad.SaveThisPlayer(localplayer, 0);

                        
                    }

                    if (StandardMonsterViewerLateralLerper.TargetValue == 0 && StandardMonsterViewerLateralLerper.Value < 15)
                    {
                        SellMonsterViewActive = false;
                    }
                }

                // The open button's press is dropped while another customization mode is showing,
                // matching the draw code, which hides that button then.
                if(CharacterSelect.customizationController.customizationMode != CustomizationMode.CharacterSelect)
                {
                    Flip = false;
                }
            }

            return Flip;
        }

        /// <summary>
        /// Slides the open button away; does nothing if SetScreenForNormalMonsteSelect has not
        /// built it yet.
        /// </summary>
        public void Deactivate_LerpOffScreen_SingleButtonView()
        {
            if(GoToMonsterSellButton != null)
            {
                GoToMonsterSellButton.LerpOffScreen();
            }
        }


        /// <summary>
        /// Draws the owned level bar first, then, only in MonsterSelect mode with CharacterSelect
        /// customization, the open button, the release view and the overlay. The overlay goes to
        /// the top-layer batch so it covers everything else.
        /// </summary>
        public void DrawMonsterSellSystem(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Hero hero, Texture2D HUDSheet, Player localplayer, int selectedHeroID, SpriteBatch pointspritebatchTopLayer)
        {
            if (characterlevelbar_forFreedomRoom != null)
            {
                characterlevelbar_forFreedomRoom.DrawBar(pointspritebatch, HUDSheet, GameFont, SpriteSheet);
            }

                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                {
                    if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CharacterSelect)
                    {
                        if (!Game1.Feature_MonsterFreedom_releasesystemDisabled)
                        {
                            // The open button and its figure are hidden while the release feature
                            // is disabled, matching the update, which drops the press then.
                            GoToMonsterSellButton.DrawNavigationButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);

                            // Scale is reset here every frame, overriding the value set in
                            // SetScreenForNormalMonsteSelect.
                            MiniCharacter.scale = 3f *  SEngine.Sengine.UltraWideSreenDownardsMultiplier;
                            MiniCharacter.vLocation = GoToMonsterSellButton.NavigationButton.vLocation + new Vector2(0, 0);
                            MiniCharacter.Draw(pointspritebatch, SpriteSheet);
                        }

                        // The release view parts are drawn only while the main view is displaced
                        // from zero.
                        if (LateralOffsetForEntireCharacterSelectMenu != 0)
                        {
                            if (BackButton != null)
                            {
                                BackButton.DrawNavigationButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
                            }

                            // The heading sits at 1.55 screen widths plus the offset; with the
                            // main view moved one full width left, an offset of minus one width,
                            // it lands at 0.55 of the width, and it slides in from the right as
                            // the offset grows more negative.
                            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1404), 5f * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 1.55f +
                                LateralOffsetForEntireCharacterSelectMenu, 107), Color.Goldenrod, 1f, GameFont, pointspritebatch, false, true);

                           

                            if (characterSellGrid != null)
                            {
                                // The grid, info box and remove button all take the release
                                // lerper's value as a horizontal offset so they slide as one.
                                characterSellGrid.DrawMonsterGrid(pointspritebatch, SpriteSheet, hero, new Vector2(SellMonstersLateralLerper.Value, 0), GameFont, localplayer, selectedHeroID);
                            }
                            TutorialBox_Info.DrawMonsterSellInfo(GameFont, pointspritebatch, HUDSheet, new Vector2(SellMonstersLateralLerper.Value, 0), SpriteSheet);
                            RemoveMonsterButtons.DrawRemoveMonsterButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(SellMonstersLateralLerper.Value, 0));
                        }

                        if (confirmMonsterRelaseOverLay.Active)
                        {
                            confirmMonsterRelaseOverLay.DrawReleaseOverLay(pointspritebatchTopLayer, SpriteSheet, GameFont);
                        }
                    }
            }
            
        }



    }
}
