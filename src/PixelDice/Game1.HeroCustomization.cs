/*
 * Runs the hero and pet-monster customization screen of the game's menu, as one part of the Game1
 * class. UpdateHeroCustomization is the per-frame entry point: it fades text, handles the back and
 * confirm buttons, upgrade buttons, the monster party, coins and dice-slot taps, and then updates
 * any open upgrade overlay. The upgradeoverlay field is the shared state between these steps: a
 * button or a dice tap replaces it with a new overlay, and the back-button handler reads its type
 * to decide how to close monster selection, bond a new monster or assign a bonded one. Taps come
 * from MultiTouchTapArray, and handled taps are moved off-screen so later checks ignore them.
 * DrawHeroCustomization and DrawCustomizationDiceHUD render the same state, and SetUpHeroesPage
 * resets the heroes before customization is set up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Spring.Comms;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Handles presses on the PerksButtons row, which acts as back, confirm or cancel depending
        /// on each button's result. Where the screen is in its transition decides the path. If the
        /// scroller offset is at or left of one screen width, the screen returns to the previous
        /// menu. Otherwise it enters or stays in customization, and then closes any monster-swap or
        /// bonding flow that the upgrade overlay started. At most one button press is acted on per
        /// call.
        /// </summary>
        public void CheckBackButtonsOnCharacterCustomizeScreen(int SelectedLocalPlayerID)
        {
            // Set once a button claims a tap and never reset inside the loops, so after the first
            // hit every later tap and button is skipped for this frame.
            bool HandledtapForPress;
            
            // Colours are advanced every frame before any tap test, so fades started by earlier
            // presses keep running even when nothing is touched.
            for (int i = 0; i < PerksButtons.Length; i++)
            {
                PerksButtons[i].UpdateColours(DeltaTime);
            }



            HandledtapForPress = false;
            // Each slot in MultiTouchTapArray holds a tap position, and a slot whose X is zero or
            // negative counts as empty.
            for (int j = 0; j < MultiTouchTapArray.Length; j++)
            {
                if (MultiTouchTapArray[j].X > 0)
                {
                    for (int i = 0; i < PerksButtons.Length; i++)
                    {
                        // Only a button that is visible (alpha above zero) and enabled can take a
                        // tap.
                        if (HandledtapForPress == false && PerksButtons[i].fAlpha > 0 && PerksButtons[i].enabled)
                        {

                            // The button's position is shifted by ScrollerOffsetForTransitions, so
                            // a button sliding in with the screen is hit-tested where it is drawn
                            // rather than at its resting location.
                            HandledtapForPress = MathStuff.CheckPointCollision(true, PerksButtons[i].vLocation + ScrollerOffsetForTransitions, PerksButtons[i].scale, PerksButtons[i].DrawRect.Width, PerksButtons[i].DrawRect.Height, MultiTouchTapArray[j]);
                            if (HandledtapForPress == true)
                            {
                                // Consumes the tap by moving it to a negative position, which
                                // fails the X > 0 test here and in the later tap checks that read
                                // the same array.
                                MultiTouchTapArray[j] = new Vector2(-1000, -1000);
                                if (ScrollerOffsetForTransitions.X <= ReferenceScreenRes.X) //if can allow acccess to previous screen.
                                {
                                    // Returns to the previous screen: it rebuilds the painted
                                    // character from the selected hero's type, slides the sub-menu
                                    // off, hides the customization HUD and restores the hero's
                                    // menu scale and offset.
                                    paintedcharacter.SetUpPaintedCharacter(localplayer.heroes[SelectedLocalPlayerID].herotype, false);
                                    LerpSubMenuOffScreen(false, false, false, false);
                                    SetCustomizationHUD(false, false, false);
                                    SetMenuHero_ScaleAndOffset(true, false, UpgradeBtnResult.none, false, SelectedLocalPlayerID, false);
                                    // Upgrade buttons faded out during customization are brought
                                    // back in both branches, so they are visible again whichever
                                    // way the screen goes.
                                    for (int u = 0; u < upgradebuttons.Length; u++)
                                    {
                                        upgradebuttons[u].FadeAlphaBackUp();
                                    }
                                }
                                else
                                {
                                    //THIS BIT PROCEEDS TO THE CUSTOMIZATION SCREEN!
                                                                      

                                    GameobjectsForTextAlpha[1].SetAlpha(true, 0.2f, 0f, 1f);
                                    // Text objects 1 and 2 fade in from 0 to 1. Object 2's alpha
                                    // multiplies the name and stat text in DrawHeroCustomization,
                                    // so that text appears together with the customization view.
                                    GameobjectsForTextAlpha[2].SetAlpha(true, 0.2f, 0f, 1f);
                                    LerpSubMenuOffScreen(false, true, false, false);
                                    SetCustomizationHUD(true,false,false);

                                    // Coming back from the add-health result fades PerksButtons[0]
                                    // out and, if the items overlay is open, cancels its item
                                    // viewer page so it does not stay active underneath.
                                    if (PerksButtons[i].buttonresult == ButtonResult.OK_FromAddHealth)
                                    {
                                        //fade in upgrades
                                        PerksButtons[0].SetAlpha(false, 0, 1f, 1f);
                                        // upgradeoverlay is null until an upgrade button or dice
                                        // tap creates one, so it is checked before its type is
                                        // read.
                                        if(upgradeoverlay!=null)
                                            if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.Items)
                                            {
                                                upgradeoverlay.itemviewerpage.CancelItemsScreen();
                                            }
                                            
                                                
                                    }
                                    for (int u = 0; u < upgradebuttons.Length; u++)
                                    {
                                        upgradebuttons[u].FadeAlphaBackUp();
                                    }

                                    // Any result other than confirming or cancelling a monster
                                    // switch is treated as a plain back out of an overlay, and
                                    // that path returns focus to the hero or the monster being
                                    // customized.
                                    if (PerksButtons[i].buttonresult != ButtonResult.ConfirmSwitchMonster && PerksButtons[i].buttonresult != ButtonResult.CancelSwitchMonster)
                                    {
                                        // Reads the field version of this flag, not a parameter,
                                        // to choose between re-centring the hero and refocusing
                                        // the monster controller.
                                        if (HeroSelectedForCustomizationRatherThanMonster == true)
                                        {
                                            SetMenuHero_ScaleAndOffset(false, true, UpgradeBtnResult.none, false, SelectedLocalPlayerID, false);
                                        }
                                        else
                                        {
                                            // For a monster, the monster screen is closed without
                                            // the confirm path, the first customization controller
                                            // lerps back into focus and swap button 0 is reset
                                            // with its normal spawn delay.
                                            upgradeoverlay.DeactivateMonsterScreen(this, false);
                                            monstercustomizationControler[0].LerpToFocus(true);

                                            ResetMonsterSwapButtons(0, false);

                                            
                                            
                                        }
                                        // Clears every dice swap mark so no dice slot stays picked
                                        // once the overlay closes.
                                        for (int k = 0; k < Gamedice.Length; k++)
                                        {
                                            Gamedice[k].DiceSelectedForSwap = false;
                                        }

                                    }
                                    else if (PerksButtons[i].buttonresult == ButtonResult.ConfirmSwitchMonster || PerksButtons[i].buttonresult == ButtonResult.CancelSwitchMonster)
                                    {
                                        // Both outcomes of a monster switch put swap button 0 back
                                        // at its start position before their own handling.
                                        ResetMonsterSwapButtons(0, false);
                                        if (PerksButtons[i].buttonresult == ButtonResult.ConfirmSwitchMonster)
                                        {
                                            // On confirm, upgrade button 0 fades in with a 0.7
                                            // second colour delay, and the controller is flagged
                                            // as showing a monster.
                                            upgradebuttons[0].SetAlpha(false, 0.3f, 0f, 1f);
                                            upgradebuttons[0].ClrUpdateDelay = 0.7f;
                                            monstercustomizationControler[0].IsMonster = true;
                                            SetCustomizationHUD(false, false, true);

                                        }
                                        else if (PerksButtons[i].buttonresult == ButtonResult.CancelSwitchMonster)
                                        {
                                            // On cancel, the dice stop lerping toward the
                                            // monster-select layout and lerp back to the selected
                                            // player's or monster's layout instead.
                                            DiceLerpingToChangeDiceForMonsterInPartySelect = false;
                                            DiceLerpingToChangeToSelectedPlayerOrMonsterInParty = true;
                                            // The HUD is only re-enabled on cancel when the active
                                            // menu dice mode is 2.
                                            if (ActiveMenuDice_Player_Monster_MonsterSelect == 2)
                                            {
                                                SetCustomizationHUD(false, false, true);
                                            }
                                            // While assigning bonded monsters, upgrade button 0 is
                                            // shown at 0.3 alpha only if a pet monster controller
                                            // is selected (ID above -1). In every other case it
                                            // stays hidden.
                                            if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                            {
                                                if (CharacterSelect.SelectedPetMonsterControllerID > -1)
                                                {
                                                    upgradebuttons[0].SetAlpha(false, 0.3f, 0f, 1f);
                                                }
                                                else
                                                {
                                                    upgradebuttons[0].SetAlpha(false, 0f, 0f, 0f);
                                                }

                                            }
                                            else
                                            {
                                                upgradebuttons[0].SetAlpha(false, 0f, 0f, 0f);
                                            }
                                        }
                                        // Both outcomes then spawn the selected player's monster
                                        // into focus at scale 2.331 from the zero position.
                                        monstercustomizationControler[0].SpawnMonsterInToFocus(SelectedLocalPlayerID, Vector2.Zero, 2.331f,false,false);
                                    }

                                    // Second stage for the same two results: it applies a
                                    // confirmed choice to the player's data and then closes the
                                    // monster screen. A cancel skips straight to the close.
                                    if (PerksButtons[i].buttonresult == ButtonResult.CancelSwitchMonster || PerksButtons[i].buttonresult == ButtonResult.ConfirmSwitchMonster)
                                    {
                                        // Guards the bonding loop so that only one grid monster is
                                        // turned into a pet per confirm. It is also passed to
                                        // SwitchToBondedMonsterView to report whether one was
                                        // made.
                                        bool CreatedAnotherMonster = false;
                                        if (PerksButtons[i].buttonresult == ButtonResult.ConfirmSwitchMonster)
                                        {
                                            
                                            //Used for the event of confirming the change of monster.

                                            if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                            {
                                                // Scans the whole monster selection grid. If more
                                                // than one cell is marked as selected, the last one
                                                // scanned in row order decides the result.
                                                for (int k = 0; k < MonsterGridY; k++)
                                                {
                                                    for (int l = 0; l < MonsterGridX; l++)
                                                    {
                                                        if (Monsters[l, k].MonsterSelected)
                                                        {
                                                            // The grid cell is flattened to one index, column
                                                            // plus row times MonsterGridX. For example, with a
                                                            // grid 5 wide, cell (2, 1) gives 2 + 1 × 5 = 7, and
                                                            // that index is stored in the party slot
                                                            // SelectedMonsterSlot.
                                                            localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot] = l + (k * MonsterGridX);
                                                            monstercustomizationControler[0].MonsterIDFromHeroList = l + (k * MonsterGridX);

                                                            for (int m = 0; m < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; m++)
                                                            {
                                                                //THIS WIPES ALL FROM THE LIST!
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[m].SelectedForSwap = false;
                                                            }

                                                                // After every pet's swap mark is cleared, only the
                                                                // pet at the newly assigned index is marked.
                                                                // SetMonsterDiceForMenu and the dice-tap checks look
                                                                // for this single marked pet.
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot]].SelectedForSwap = true;

                                                            // The selected pet controller ID becomes that same
                                                            // pet index, so the draw code shows this pet's name
                                                            // and items.
                                                            CharacterSelect.SelectedPetMonsterControllerID = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedMonsterSlot];

                                                        }
                                                    }
                                                }
                                            }
                                            // Starts at -1 so it stays -1 when no monster is
                                            // bonded on this confirm.
                                            MonsterSlotThatMonsterWasJustBondedTo = -1;
                                            for (int p = 0; p < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; p++)
                                            {
                                                // Bonding only happens in the bond-new-monster
                                                // overlay, and only into a pet slot whose bonding
                                                // slot is marked for swap.
                                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].BondingSlotSelectedForSwap && upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
                                                {

                                                    for (int k = 0; k < MonsterGridY; k++)
                                                    {
                                                        for (int l = 0; l < MonsterGridX; l++)
                                                        {
                                                            // Because CreatedAnotherMonster is never reset, only
                                                            // the first marked pet slot receives the first
                                                            // selected grid monster. Any further marked slots
                                                            // are left unchanged.
                                                            if (CreatedAnotherMonster == false && Monsters[l, k].MonsterSelected)
                                                            {
                                                                MonsterSlotThatMonsterWasJustBondedTo = p;

                                                                // Bonding uses up one seen-or-captured count of that
                                                                // template, indexed by the template's array ID.
                                                                localplayer.MonstersSeenOrCaptured[Monsters[l, k].TemplateCharacterArrayIndexID]--;

                                                                // The pet's monster ID and its capture dice are both
                                                                // set to the template index of the chosen grid
                                                                // monster.
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].MonsterID = Monsters[l, k].TemplateCharacterArrayIndexID;
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.CaptureDice = Monsters[l, k].TemplateCharacterArrayIndexID;

                                                                // Max health is reset to the template's starting
                                                                // health. Current health is not changed here.
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.MaxHealth = MonsterData.monstersdataobjects[Monsters[l, k].TemplateCharacterArrayIndexID].StartingHealth;

                                                                // A new four-slot dice list is filled with Locked
                                                                // first, so any slot past the template's list stays
                                                                // locked. For example, a template with 2 active dice
                                                                // gives two template dice followed by two Locked
                                                                // slots.
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.ActiveDiceList = new DiceType[4];
                                                                for (int o = 0; o < 4; o++)
                                                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.ActiveDiceList[o] = DiceType.Locked;

                                                                for (int o = 0; o < MonsterData.monstersdataobjects[Monsters[l, k].TemplateCharacterArrayIndexID].ActiveDiceList.Length; o++)
                                                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.ActiveDiceList[o] = MonsterData.monstersdataobjects[Monsters[l, k].TemplateCharacterArrayIndexID].ActiveDiceList[o];

                                                                // Runs after all battle data is written, so the pet
                                                                // is rebuilt from the new monster ID, health and
                                                                // dice.
                                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].SetMonstersUpAfterDataLoad();

                                                                CreatedAnotherMonster = true;

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Both overlay types close the monster screen through the
                                        // confirm path. Only the bonding type also switches to the
                                        // bonded monster view, passing whether a pet was just
                                        // created.
                                        if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                                        {
                                            upgradeoverlay.DeactivateMonsterScreen(this, true);
                                            
                                        }
                                        else
                                        {
                                            
                                            upgradeoverlay.DeactivateMonsterScreen(this, true);
                                            SwitchToBondedMonsterView(CreatedAnotherMonster);


                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Overload for callers that pass a template monster ID, not a pet index.
        /// </summary>
        public void SetMonsterDiceForMenu(int MonsterID, bool PlayerSelectedMonsterNotOther)
        {
            SetMonsterDiceForMenu(MonsterID, PlayerSelectedMonsterNotOther, false);
        }
        /// <summary>
        /// Loads up to four monster dice into Gamedice[0..3] for the menu. All four are first reset
        /// to empty slots and given a 1 to 6 roll, so unused slots show empty. Then dice are copied
        /// from one of three sources, each re-rolled 1 to 6: a pet of the selected hero by index, a
        /// template from MonsterData by ID, or, when PlayerSelectedMonsterNotOther is true, every
        /// pet marked SelectedForSwap.
        /// </summary>
        public void SetMonsterDiceForMenu(int MonsterID, bool PlayerSelectedMonsterNotOther, bool MonsterID_isIndexfromPetMonsters)
        {
            for (int i = 0; i < 4; i++)
            {
                Gamedice[i].dicetype = DiceType.EmptySlot;
                Gamedice[i].SetUpRoll(Rnd, 1, 6);
            }
            if (PlayerSelectedMonsterNotOther == false)
            {
                if (MonsterID_isIndexfromPetMonsters == true)
                {
                    // Here MonsterID is read as an index into the selected hero's PetMonsters, not
                    // as a template ID.
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterID].petmonster.battledata.ActiveDiceList.Length; i++)
                    {
                        Gamedice[i].dicetype = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterID].petmonster.battledata.ActiveDiceList[i];

                        Gamedice[i].SetUpRoll(Rnd, 1, 6);
                    }
                }
                else
                {
                    // Here MonsterID indexes the template table in MonsterData.
                    for (int i = 0; i < MonsterData.monstersdataobjects[MonsterID].ActiveDiceList.Length; i++)
                    {
                        Gamedice[i].dicetype = MonsterData.monstersdataobjects[MonsterID].ActiveDiceList[i];
                        Gamedice[i].SetUpRoll(Rnd, 1, 6);
                    }
                }
            }
            else if (PlayerSelectedMonsterNotOther == true)
            {
                // Every pet marked for swap is copied in turn, so if several were marked the last
                // one's dice would remain. The back-button handler marks only one.
                for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; j++)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].SelectedForSwap == true && Gamedice!=null)
                    {
                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].petmonster.battledata.ActiveDiceList.Length; i++)
                        {
                            Gamedice[i].dicetype = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].petmonster.battledata.ActiveDiceList[i];

                            Gamedice[i].SetUpRoll(Rnd, 1, 6);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Puts a monster swap button back at its start position and sends it toward its target.
        /// Only index 0 is handled, and any other index does nothing.
        /// </summary>
        public void ResetMonsterSwapButtons(int ButtonIndex, bool FastScroll)
        {
            if (ButtonIndex == 0)
            {
               
                // Both speeds use the same 2.3 multiplier. The non-fast path differs only by
                // adding a 0.3 second spawn delay before the button moves.
                if (FastScroll == true)
                {
                    MonsterSwapButtons[0].LerpSpeedMultiplier = 2.3f;
                }
                else
                {
                    MonsterSwapButtons[0].LerpSpeedMultiplier = 2.3f;
                    MonsterSwapButtons[0].spawndelay = 0.3f;
                }
                // Start position is 10% of the reference screen width at a fixed height of 375,
                // before setTargetLocation computes where it lerps to.
                MonsterSwapButtons[0].vLocation = new Vector2(ReferenceScreenRes.X * 0.1f, 375);
                MonsterSwapButtons[0].setTargetLocation(ReferenceScreenRes, true, false, false, true);
            }
        }

        /// <summary>
        /// Per-frame update of the customization screen. The order matters: text fades, back
        /// buttons, upgrade buttons, the monster party, menu heroes, coins, the health effect and
        /// dice taps run first, and the upgrade overlay updates last. That way an overlay created
        /// by a tap this frame also gets its first update this frame. The parameter chooses whether
        /// health purchases and dice taps apply to the hero or to the selected pet monster.
        /// </summary>
        public void UpdateHeroCustomization(bool HeroSelectedForCustomizationRatherThanMonster)
        {
            Dice.UpdateHighlight(DeltaTime);

            int RandomInt;

            bool HandledTap;
            for (int i = 0; i < GameobjectsForTextAlpha.Length; i++)
            {
                GameobjectsForTextAlpha[i].UpdateColours(DeltaTime);
            }

            //Back Buttons.

            CheckBackButtonsOnCharacterCustomizeScreen(SelectedLocalPlayerID);           

            //Upgrade buttons

            for (int i = 0; i < upgradebuttons.Length; i++)
            {
                bool AContactWasmade;
                // Returns true when a tap hit this button. The vertical customization offset and
                // the transition scroll are passed so the hit test matches the drawn position.
                AContactWasmade = upgradebuttons[i].updateUpgradeButtons(DeltaTime, ScrollerOffsetForTransitions, MultiTouchTapArray, Customization_VerticalOffset);
                if (AContactWasmade == true)
                {

                    bool AllowedToAddExtraSupplies;
                    AllowedToAddExtraSupplies = true;
                    // During the dice-selection tutorial no upgrade button does anything. Every
                    // other tutorial mode allows them.
                    if (tutorialmode != ActiveTutorialMode.None)
                    {
                        if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
                            AllowedToAddExtraSupplies = false;
                    }
                    if (AllowedToAddExtraSupplies == true)
                    {
                        if (upgradebuttons[i].upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
                        {
                            if (HeroSelectedForCustomizationRatherThanMonster == true)
                            {
                                // Health costs coins equal to the new health after the +5, and
                                // needs strictly more coins than that. For example, at 20 health
                                // it needs more than 25 coins; health becomes 25, max health rises
                                // by 5 and 25 coins are removed.
                                if (localplayer.Coins > localplayer.heroes[SelectedLocalPlayerID].battledata.Health + 5)
                                {
                                    SpawnMoneySpent(upgradebuttons[i].vLocation + ScrollerOffsetForTransitions, 10, 3);
                                    localplayer.heroes[SelectedLocalPlayerID].battledata.characterhealthbar.CharacterCustomizationMenu_BuyHealth(5);
                                    localplayer.heroes[SelectedLocalPlayerID].battledata.MaxHealth += 5;
                                    localplayer.heroes[SelectedLocalPlayerID].battledata.Health += 5;
                                    localplayer.AddOrRemoveCoins(localplayer.heroes[SelectedLocalPlayerID].battledata.Health * -1);
                                }
                            }
                            else
                            {
                                // The monster version uses the selected pet controller ID as the
                                // pet index, so it expects a pet to be selected.
                                if (localplayer.Coins > localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.Health + 5)
                                {
                                    SpawnMoneySpent(upgradebuttons[i].vLocation + ScrollerOffsetForTransitions, 10, 3);
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.characterhealthbar.CharacterCustomizationMenu_BuyHealth(5);
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.MaxHealth += 5;
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.Health += 5;
                                    localplayer.AddOrRemoveCoins(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.Health * -1);
                                }
                            }
                        }
                        else
                        {
                            // Every other upgrade button replaces the current overlay with a new
                            // one of that button's type. The old overlay is dropped without a
                            // close call here.
                            upgradeoverlay = new UpgradeOverlay(upgradebuttons[i].upgradebtnresult, this, localplayer, Gamedice, GameFont, upgradebuttons, GameobjectsForTextAlpha, PerksButtons, purchasescreen, HeroSelectedForCustomizationRatherThanMonster, monstercustomizationControler, tutorialmode, SelectedLocalPlayerID, MonsterSwapButtons, false);
                        }
                    }
                }

            }

           

            #region UpdateMonsterSelectButtonsAndSpawnMonsters

            // The monster party is not updated while the items tutorial is active.
            if (!TutoialForItemsActive)
            {
                UpdateMonsterParty();
            }


            #endregion

            // Only heroes with Selected set are animated. SetUpHeroesPage clears this flag for all
            // heroes.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].Selected == true)
                {
                    localplayer.heroes[i].UpdateMenuHero(DeltaTime);


                }
            }

            RandomInt = Rnd.Next(0, 100000);

            // Coins get the tap array too, so coin taps are checked after the dice and upgrade
            // buttons have already consumed theirs.
            foreach (Coins theseCoins in coins)
            {
                theseCoins.UpdateCoins(DeltaTime, false, MultiTouchTapArray, localplayer);
            }

            healthupeffect.UpdateHealthEffect(DeltaTime);

            HandledTap = false;
            // Dice are tested in order, and the first dice that reports a tap stops testing for
            // the rest.
            for (int i = 0; i < Gamedice.Length; i++)
            {
                if (HandledTap == false)
                {
                    HandledTap = Gamedice[i].CheckDiceTaps(MultiTouchTapArray, Customization_VerticalOffset, false, null, -1);

                    if (HandledTap == true)
                    {
                        // A tapped dice opens the dice selection overlay only if no rule below
                        // clears this flag.
                        bool DoAFullOpen;
                        DoAFullOpen = true;
                        // In the dice-selection tutorial only a Locked slot may open the overlay.
                        if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
                        {
                            if (Gamedice[i].dicetype != DiceType.Locked)
                                DoAFullOpen = false;
                        }

                        if (BlockTapsOnDiceSlots == true)
                            DoAFullOpen = false;

                        // For a monster, a pet that is marked for swap but has no monster (ID -1)
                        // blocks the open.
                        if (HeroSelectedForCustomizationRatherThanMonster == false)
                        {
                            for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; j++)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].SelectedForSwap == true)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].MonsterID == -1)
                                    {
                                        DoAFullOpen = false;
                                    }
                                }
                            }
                        }

                        // Another open view or the items tutorial also blocks the open, and so
                        // does an existing swap-existing-monster overlay.
                        if (UpgradeOverlay.MonsterSelectionViewActive == true)
                            DoAFullOpen = false;
                        if (TutoialForItemsActive == true)
                            DoAFullOpen = false;
                        if (upgradeoverlay != null)
                        {
                            if (upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster)
                            {
                                DoAFullOpen = false;
                            }
                        }

                        // For a monster, a pet controller must be selected and the pet in
                        // SelectedMonsterSlot must hold a monster. With no controller selected
                        // (-1), the overlay never opens.
                        if (HeroSelectedForCustomizationRatherThanMonster == false)
                        {
                            if (CharacterSelect.SelectedPetMonsterControllerID != -1)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedMonsterSlot].MonsterID == -1)
                                {
                                    DoAFullOpen = false;
                                }
                            }
                            else
                            {
                                DoAFullOpen = false;
                            }
                            

                        }

                        if (DoAFullOpen == true)
                        {
                            // Builds the list of dice this player can unlock before the overlay
                            // that shows it is created.
                            SetUpUnlockableDiceList(SelectedLocalPlayerID);
                            HandledTap = true;
                            // All swap marks are cleared first, so exactly one dice, the tapped
                            // one, is marked for swap when the SelectedDice overlay opens.
                            for (int j = 0; j < Gamedice.Length; j++)
                            {
                                Gamedice[j].DiceSelectedForSwap = false;
                            }
                            Gamedice[i].DiceSelectedForSwap = true;

                            upgradeoverlay = new UpgradeOverlay(UpgradeBtnResult.SelectedDice, this, localplayer, Gamedice, GameFont, upgradebuttons, GameobjectsForTextAlpha, PerksButtons, purchasescreen, HeroSelectedForCustomizationRatherThanMonster, monstercustomizationControler, tutorialmode, SelectedLocalPlayerID, MonsterSwapButtons, false);

                            if (!HeroSelectedForCustomizationRatherThanMonster)
                            {

                                // In monster mode both swap buttons slide away while the dice
                                // overlay is open.
                                MonsterSwapButtons[0].LerpOffScreen();
                                MonsterSwapButtons[1].LerpOffScreen();
                            }
                        }
                    }
                }
            }


            // Passes BlockDiceSwapTaps and the perks buttons so the overlay can react to taps left
            // unclaimed by the checks above.
            if (upgradeoverlay != null)
                upgradeoverlay.UpdateUpgradeOverlay(DeltaTime,CustomDiceListForSelectedCharacter, localplayer, MultiTouchTapArray, ScrollerOffsetForTransitions, Gamedice, Rnd, GameFont, purchasescreen, this, HeroSelectedForCustomizationRatherThanMonster, BlockDiceSwapTaps, PerksButtons);

           

        }

    

        /// <summary>
        /// Draws the customization screen back to front, so each later call appears on top of the
        /// earlier ones. The order is upgrade buttons, coins, monster slots, item slots, the tinted
        /// base character, titles, name and stats, dice, the coin count, perks buttons, the upgrade
        /// overlay, and finally the focused monster party.
        /// </summary>
        public void DrawHeroCustomization()
        {
            // Upgrade buttons fade with the HUD frame's alpha, so they appear and vanish with the
            // HUD.
            for (int i = 0; i < upgradebuttons.Length; i++)
            {
                upgradebuttons[i].DrawUpgradeButtons(
                    AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,
                    ScrollerOffsetForTransitions,
                    HUDFrame.fAlpha,
                    Customization_VerticalOffset, AttackButtonHighLight, HUDSheet, Customization_VerticalOffset, GameFont);

            }
            //coins
           

            foreach (Coins theseCoins in coins)
            {
                theseCoins.DrawCoins(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, true);
            }

            //Monster Slot 

            for (int i = 0; i < menumonsterslots.Length; i++)
            {
                menumonsterslots[i].DrawMonsterSLot(MiniDiceFrame, AssetContainer.pointspritebatch, HUDSheet, ScrollerOffsetForTransitions, AssetContainer.SpriteSheet, 
                    localplayer, 
                    SelectedLocalPlayerID,
                    monstercustomizationControler, MiniDiceFrame_ScaleModifierForMonsters, GameFont);
            }

            // Once the hero is selected and the transition is done, the hero's held items are
            // shown. Otherwise the selected pet's items are shown, and nothing is shown when no
            // pet is selected.
            if (HeroSelectedAndTransitionComplete == true)
            {
                //Items : Draw Item Slots AS Last Thing
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
                {
                    localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].DrawItemInSlot(AssetContainer.pointspritebatch,
                        HUDSheet, DiceHudOffset + Customization_VerticalOffset, i, false, true);
                }
            }
            else
            {
                if (CharacterSelect.SelectedPetMonsterControllerID >= 0)
                {
                    //Items : Draw Item Slots AS Last Thing
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[i].DrawItemInSlot(AssetContainer.pointspritebatch,
                            HUDSheet,DiceHudOffset + Customization_VerticalOffset, i, false, true);
                    }
                }
                
            }

            // The base character is drawn twice: first an 18 by 18 part of its sprite, taken 18
            // pixels to the right of its draw rectangle and tinted with the upgrade colour at 0.7
            // alpha, then its normal sprite on top.
            BlandCharacter.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, BlandCharacter.vLocation + DiceHudOffset + Customization_VerticalOffset, BlandCharacter.scale, 0f, true, new Rectangle(BlandCharacter.DrawRect.Left + 18, BlandCharacter.DrawRect.Top, 18, 18), 0.7f, CustomizationUpgradeColour.UpgradeColour.GetColour());
            
                BlandCharacter.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, BlandCharacter.vLocation + DiceHudOffset + Customization_VerticalOffset, BlandCharacter.scale, 0f, true);

            Color ChangeFontCol = new Color(1f, 1f, 1f);

            // The title is placed by ScrollerOffsetForTransitions alone, with its anchor half a
            // screen to the left, so it slides with the screen transition.
            TextFunctions.DrawJustifiedText(Localization.GetText(1529), 5, new Vector2(-0.5f * ReferenceScreenRes.X, ReferenceScreenRes.Y * 0.17f) + ScrollerOffsetForTransitions, Color.Goldenrod, 1f, GameFont, AssetContainer.pointspritebatch, true, true);


            float MonsterTapOffSet;
            // Name and stats sit at 70% of the screen width. All their text alpha is HUD alpha
            // times the fade of text object 2.
            MonsterTapOffSet = 0.7f;

            if (HeroSelectedAndTransitionComplete == true)
            { 


                if (localplayer.heroes[SelectedLocalPlayerID].Selected == true)
                {
                   
                    // The hero is only drawn here when the hero is marked Selected, even after the
                    // transition has completed.
                    localplayer.heroes[SelectedLocalPlayerID].DrawOnCustomizationScreen(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ScrollerOffsetForTransitions, GameFont, 1f, false, HUDSheet);

                    // The name is drawn at y 430 and the stat lines at 465, 495, 525 and 555. Each
                    // stat line is a localized label followed by the hero's counter.
                    TextFunctions.DrawTextWithDropShadow(localplayer.heroes[SelectedLocalPlayerID].CharacterName, 3.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 430) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1530) + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesKilled, 2.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 465) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1531) + localplayer.heroes[SelectedLocalPlayerID].Stat_DiceRolled, 2.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 495) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1532) + localplayer.heroes[SelectedLocalPlayerID].Stat_AveragePower, 2.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 525) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1533) + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured, 2.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 555) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);

                }
            }
            else
            {
                // Without a selected pet (-1), no monster name or stats are drawn.
                if (CharacterSelect.SelectedPetMonsterControllerID != -1)
                {
                    
                    // The pet's name is shown, but both stat lines below it read the owning hero's
                    // captured-enemy count.
                    TextFunctions.DrawTextWithDropShadow(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.CharacterName, 3.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 430) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1534) + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured, 2.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 465) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
                    TextFunctions.DrawTextWithDropShadow(Localization.GetText(1532) + localplayer.heroes[SelectedLocalPlayerID].Stat_EnemiesCaptured, 2.5f, new Vector2(ReferenceScreenRes.X * MonsterTapOffSet, 525) + Customization_VerticalOffset, ChangeFontCol, HUDFrame.fAlpha * GameobjectsForTextAlpha[2].fAlpha, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);

                }
            }

            #region Draw Active Dice Starts Here
                            // All dice are drawn, and only those with an index below the hero's
                            // locked-dice count are marked active. For example, a count of 3 makes
                            // dice 0, 1 and 2 active.
                            for (int i = 0; i < Gamedice.Length; i++)
                            {
                                
                                bool DiceActive;
                                
                                    DiceActive = false;
                                    if (i < localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter)
                                        DiceActive = true;
                                   
                                Gamedice[i].DrawDice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, Customization_VerticalOffset, HUDFrame.fAlpha, true, DiceActive,this, 60f, true);
                            }

            #endregion


            // The coin figure subtracts the amount still being added, so the shown total lags the
            // real balance while that amount is still above zero.
            TextFunctions.DrawJustifiedText(Localization.GetText(1535) + (localplayer.Coins - (int)localplayer.CoinsStillBeingAdded), 3f, new Vector2(-125, ReferenceScreenRes.Y * 0.16f) + ScrollerOffsetForTransitions, localplayer.CoinsColour.GetColour(), 1f, GameFont, AssetContainer.pointspritebatch, true, true);
            //Show Me The Money!
            TextFunctions.DrawJustifiedText(Localization.GetText(1536), 3f, new Vector2(-ReferenceScreenRes.X + 125, ReferenceScreenRes.Y * 0.16f) + ScrollerOffsetForTransitions, Color.Goldenrod, 1f, GameFont, AssetContainer.pointspritebatch, true, true);



            for (int i = 0; i < PerksButtons.Length; i++)
            {
                PerksButtons[i].DrawButton(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,GameFont,AssetContainer.SpriteSheet,spriteBatch, ScrollerOffsetForTransitions, 1f);
            }

            // The overlay is drawn near the end, so it covers the dice and buttons it works with.
            if (upgradeoverlay != null)
            {

                upgradeoverlay.DrawUpgradeOverLayScreen(
                    ScrollerOffsetForTransitions,
                    AssetContainer.pointspritebatch,
                    GameFont, localplayer,
                    AssetContainer.SpriteSheet,
                    CustomDiceListForSelectedCharacter, MiniDiceFrame, MiniDiceSwapTextBox,
                    HUDSheet, this,HeroSelectedForCustomizationRatherThanMonster);

            }


            // The focused monster party is drawn last, on top of everything else on this screen.
            DrawFocusedMonsterParty();
            
        }

        /*
   * Draw Hud On Customization Hero Screen Only
   */

        public void DrawCustomizationDiceHUD()
        {
            // Skips drawing only when the screen is settled at zero scroll and the HUD frame is
            // fully transparent. While sliding or fading, the HUD is still drawn.
            if (ScrollerOffsetForTransitions != Vector2.Zero || HUDFrame.fAlpha!=0)
            {

                // The dice HUD is drawn at 0.765 of its normal scale on this screen.
                float OverallHudScale = 0.765f;

                // The frame is drawn first as the background, and the dice HUD for customization
                // is drawn over it.
                HUDFrame.Draw(AssetContainer.pointspritebatch, HUDSheet, HUDFrame.vLocation + Customization_VerticalOffset, new Vector2(HUDFrame.scale, HUDFrame.scale), 0f, true, HUDFrame.DrawRect, HUDFrame.fAlpha, HUDFrame.GetColour());
                //Backround
                DiceRollingHUD.DrawDiceHUDForCustomization(GameFont, AssetContainer.pointspritebatch, HUDSheet, DiceHudOffset, Customization_VerticalOffset, HUDFrame, OverallHudScale, HeroCustomizationDiceHudOffset);
            }
        }

        /// <summary>
        /// Resets the heroes page: the hero location and scale lerp starts again from zero, and the
        /// first TotalNumberOfHeroes heroes are set to menu draw rectangles at 70% of the small
        /// button scale and marked unselected. Customization setup runs last, after every hero is
        /// reset.
        /// </summary>
        public void SetUpHeroesPage()
        {
            HeroLocationandScaleLerpTimer = 0;

            HeroLocationAndScale = Vector3.Zero;
            HeroTargetLocationandScale = Vector3.Zero;
            for (int i = 0; i < TotalNumberOfHeroes; i++)
            {
                localplayer.heroes[i].SetDrawRectangleForMenu();
                localplayer.heroes[i].scale = HeroSmallButtonScale * 0.7f;
                localplayer.heroes[i].Selected = false;

            }
            SetUpHeroCustomization();
        }
    }

}
