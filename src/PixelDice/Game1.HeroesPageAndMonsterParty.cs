/*
 * Runs the main-menu heroes page and the monster-party screen. Each frame it places hero sprites
 * beside their submenu buttons, eases the selected hero toward a packed position-and-scale target,
 * and turns taps on monster slots into purchase, swap-in or swap-out flows. Setter methods such as
 * SetMenuHero_ScaleAndOffset, SetCustomizationHUD, SetLogoLerp and LerpSubMenuOffScreen only pick
 * a new target and reset the matching lerp timer. The Update methods then move the current values
 * toward those targets using DeltaTime. The monster-pedia half toggles between a pedia page and a
 * hunter screen through the SHowingMonsterHunterScreen flag, and update and draw both read that
 * flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;
using Spring.UI;
using System.Linq;
using System.Xml.Linq;

namespace PixelDice
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// MM - Heroes Page
        /// </summary>
        public void UpdateHeroesPage()
        {
            // Running Y used to lay out the heroes. Each HeroSelect button resets it to that
            // button's Y, and each following CustomizeCharacter button pulls it halfway toward its
            // own Y, so the list order of submenubuttons decides where each hero lands.
            float HeroeslocationOffset = 0f;

            // Heroes are laid out only once the scroll target is zero, meaning this page is the
            // settled destination. While another target is set, heroes keep their last positions.
            if (ScrollerOffsetForTransitionsTarget == Vector2.Zero)
            {
                foreach (FramedButton b in submenubuttons)
                {
                    if (b.buttonresult == ButtonResult.HeroSelect)
                    {
                        HeroeslocationOffset = b.vLocation.Y;
                    }
                    else if (b.buttonresult == ButtonResult.CustomizeCharacter)
                    {
                        // Worked example: with the HeroSelect button at Y 200 and this button at Y
                        // 300, the offset becomes 200 + (300 - 200) * .5 = 250. The hero sits
                        // midway between the two, and a later customize button continues from 250.
                        HeroeslocationOffset += (b.vLocation.Y - HeroeslocationOffset) * .5f;

                        // The selected hero's target Y follows the layout only while its target X
                        // still equals the column X that Reset writes (.45 of the reference
                        // width). Once it has been sent to the focus, slot or item positions, the
                        // layout no longer moves it.
                        if (localplayer.heroes[b.HeroIndex].Selected == true &&
                            ReferenceScreenRes.X * .45f == HeroTargetLocationandScale.X)
                        {
                            HeroTargetLocationandScale.Y = HeroeslocationOffset;
                        }

                        // Unselected heroes snap straight to the column position. Only the
                        // selected hero is eased by the lerp below.
                        if (localplayer.heroes[b.HeroIndex].Selected == false)
                        {
                            localplayer.heroes[b.HeroIndex].vLocation = new Vector2(ReferenceScreenRes.X * .45f,
                            HeroeslocationOffset);
                        }



                    }
                }
            }

            // X and Y hold the position and Z holds the scale, so one comparison covers both. The
            // lerp block stops running once the current value reaches the target.
            if (HeroLocationAndScale != HeroTargetLocationandScale)
            {
                for (int i = 0; i < localplayer.heroes.Length; i++)
                {

                    if (localplayer.heroes[i].Selected)
                    {

                        // Advances the shared HeroLocationAndScale and its timer toward the
                        // target. The elapsed time is scaled by HeroLerpMultiplier, which
                        // SetMenuHero_ScaleAndOffset sets to 2 or 5, so a multiplier of 5 moves
                        // the timer further each frame.
                        MathStuff.LerpVector3(DeltaTime * HeroLerpMultiplier, .5f, .5f, ref HeroLocationandScaleLerpTimer, HeroTargetLocationandScale, ref HeroLocationAndScale);

                        // The lerped X and Y become the sprite location, and the Z component
                        // becomes its draw scale on the next line.
                        localplayer.heroes[i].vLocation = new Vector2(HeroLocationAndScale.X, HeroLocationAndScale.Y);
                        localplayer.heroes[i].scale = HeroLocationAndScale.Z;

                    }

                }
            }




            // A nonzero current scroll offset means the page is at or moving toward customization.
            // The flag chooses whether the hero or the monster is the subject being customized.
            if (ScrollerOffsetForTransitions != Vector2.Zero)
            {
                // Monsterparty, update monster party stuff

                UpdateHeroCustomization(HeroSelectedForCustomizationRatherThanMonster);

            }
        }
        /// <summary>
        /// Draws every hero with the page's scroll offset so they slide with page transitions. The
        /// customization view is drawn afterwards, and only while the page is scrolled.
        /// </summary>
        public void DrawHeroesPage()
        {
            // Iterates TotalNumberOfHeroes rather than heroes.Length, so the heroes array must
            // hold at least that many entries.
            for (int i = 0; i < TotalNumberOfHeroes; i++)
            {
                localplayer.heroes[i].DrawMenuHero(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ScrollerOffsetForTransitions);
            }


            // Monsterparty
            if (ScrollerOffsetForTransitions != Vector2.Zero)
            {
                DrawHeroCustomization();
            }
        }

        /// <summary>
        /// MM - Monster Party
        /// </summary>
        public void UpdateMonsterParty()
        {
            // Monster in party buttons
            bool MonsterSlotTrue = false;
            // MonsterSlotTrue latches on the first slot that reports true. Later slots skip their
            // update for the rest of this frame, so at most one slot reacts per frame.
            for (int i = 0; i < menumonsterslots.Length; i++)
            {
                if (!MonsterSlotTrue)
                {
                    // A true result is treated as a tap on slot i. It receives the tap array, the
                    // frame time, the mini dice frame and the scroll offset.
                    MonsterSlotTrue = menumonsterslots[i].UpdateMonsterSlots(MultiTouchTapArray, DeltaTime, MiniDiceFrame, ScrollerOffsetForTransitions);

                    // A tap is acted on only when both customization controllers have finished
                    // lerping and the dice-select tutorial step is not active. Indexing 0 and 1
                    // requires the controller array to hold at least two entries.
                    if (MonsterSlotTrue && monstercustomizationControler[0].LerpComplete && monstercustomizationControler[1].LerpComplete && tutorialmode != ActiveTutorialMode.Menu_SelectDice)
                    {
                        // Swap player in slot with monster

                        // Check if this slot is unlocked, show purchase screen if not
                        if (menumonsterslots[i].Locked)
                        {
                            // A locked slot opens the monster-slot purchase screen and does not
                            // start a swap.
                            purchasescreen.SpawnPurchaseScreen(0, PurchaseUpgradeType.MonsterSlot, localplayer);
                        }


                        // else unlocked, swap monster for hero, or open monster party pageif empty
                        else
                        {
                            // make sure all unselected first
                            for (int p = 0; p < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; p++)
                            {
                                // Clears SelectedForSwap on every pet of the current hero so that
                                // the next step leaves at most one pet marked.
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[p].SelectedForSwap = false;
                            }

                            // Select any Assigned monsters
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                            {
                                // PetMonstersAssignToParty_IndexFromPetMonsters maps a slot index
                                // to an index into PetMonsters, with -1 meaning the slot is empty.
                                // For example, an entry of 2 for slot 1 marks PetMonsters[2].
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].SelectedForSwap = true;
                            }

                            // Stays true until both controllers report LerpComplete. At that point
                            // the block further down clears it and flips the dice lerp flags.
                            Menu_MonsterPartyCharacterSwapActive = true;

                            // Sends the vertical customization HUD off screen (target Y 600, alpha
                            // toward 0) and allows it to return automatically.
                            SetCustomizationHUD(false, false, true);

                            // if this is the first time swapping a hero for monster, set tag in monsterslots
                            int tempint = 0;
                            // Counts slots already holding the hero. A count of zero means the
                            // hero is entering a slot; otherwise the branch below checks whether
                            // the tapped slot is the one it occupies.
                            for (int j = 0; j < menumonsterslots.Length; j++)
                            {
                                if (menumonsterslots[j].PlayerInThisSlot == true)
                                {
                                    tempint++;
                                }
                            }

                            if (tempint == 0)
                            {
                                // Changes the alpha of the hero's menu health bar. The leaving
                                // branch restores it by passing true.
                                localplayer.heroes[SelectedLocalPlayerID].SetAlphaFormenuHealthBar(false);

                                // keep track of what slot we're in
                                SelectedMonsterSlot = i;

                                // setback back to hero first
                                CharacterSelect.SelectedPetMonsterControllerID = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i];


                                // From here the monster, not the hero, is the customization
                                // subject, as read by UpdateHeroCustomization.
                                HeroSelectedForCustomizationRatherThanMonster = false;
                                // GetHeroSLotLocation looks for this flag, so it must be set
                                // before SetMenuHero_ScaleAndOffset computes the slot target on
                                // the next line.
                                menumonsterslots[i].PlayerInThisSlot = true;
                                // With SwapPlayerWithMonsterSlot and no Focus, the target becomes
                                // the slot position shifted one reference width right, with scale
                                // 6 * .7 = 4.2 and lerp multiplier 5.
                                SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapPlayerWithMonsterSlot, false,
                                        SelectedLocalPlayerID, false);

                                upgradebuttons[0].FadeOutAllButThis(UpgradeBtnResult.none);

                                // if this slot has no monster, they are swapping to become the monster of this slot, so add a bond button
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == -1)
                                {
                                    // For an empty slot, every upgrade button's alpha target is
                                    // set to 0.
                                    for (int k = 0; k < upgradebuttons.Length; k++)
                                    {
                                        upgradebuttons[k].SetAlpha(true, .2f, 1f, 0);
                                    }


                                    // Controller 0 spawns the question-mark monster (index -1).
                                    // Its scale makes the sprite match the mini dice frame: frame
                                    // height divided by sprite height, times the modifier and the
                                    // frame scale. For example, a 64-pixel frame, a 32-pixel
                                    // sprite and a product of 1 give scale 2.
                                    monstercustomizationControler[0].SpawnMonsterInToFocus(
                                        localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i], // set as -1 to be a ? mark monster
                                        menumonsterslots[i].vLocation, MiniDiceFrame.DrawRect.Height / (float)Hero_PetMonsterController.QuestionMark.DrawRect.Height * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale),
                                        true, false);

                                    // The result is assigned before GetButtonString so the label
                                    // text matches the SelectMonster action.
                                    MonsterSwapButtons[0].buttonresult = ButtonResult.SelectMonster;
                                    ResetMonsterSwapButtons(0, true);

                                    MonsterSwapButtons[0].GetButtonString(localplayer);
                                }
                                // else normal monster swap
                                else
                                {
                                    // Same scale formula as the empty case, but based on the draw
                                    // height of the pet assigned to this slot, so the slot's
                                    // IndexFromPlayerHeroMonsterList must be a valid PetMonsters
                                    // index.
                                    monstercustomizationControler[0].SpawnMonsterInToFocus(
                                        menumonsterslots[i].IndexFromPlayerHeroMonsterList, // set as -1 to be a ? mark monster
                                        menumonsterslots[i].vLocation, MiniDiceFrame.DrawRect.Height / (float)localplayer.heroes[SelectedLocalPlayerID].PetMonsters[menumonsterslots[i].IndexFromPlayerHeroMonsterList].petmonster.DrawRect.Height * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale),
                                        true, true);

                                    // make the master monster bar clear
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SetAlphaFormenuHealthBar(true);

                                    // Here the reset runs before the result is set to SwapMonster.
                                    // The label is still fetched last, so it reflects SwapMonster.
                                    ResetMonsterSwapButtons(0, true);
                                    MonsterSwapButtons[0].buttonresult = ButtonResult.SwapMonster;
                                    MonsterSwapButtons[0].GetButtonString(localplayer);

                                    // Upgrade button 0 is forced to fade, unlike the empty-slot
                                    // case, which only lowers the alpha targets.
                                    upgradebuttons[0].ForceFade();
                                }
                            }
                            else if (menumonsterslots[i].PlayerInThisSlot)
                            {
                                // Remove monster from slot and place back with party

                                upgradebuttons[0].FadeAlphaBackUp();

                                // show other buttons in case they are locked away by previous screen
                                for (int k = 0; k < upgradebuttons.Length; k++)
                                {
                                    // Restores every upgrade button's alpha target to 1, undoing
                                    // the 0 set when the hero entered an empty slot.
                                    upgradebuttons[k].SetAlpha(true, .2f, 1f, 1f);
                                }

                                // The swap button leaves the screen because no slot swap is
                                // pending any more.
                                MonsterSwapButtons[0].LerpOffScreen();

                                // The hero becomes the customization subject again before its
                                // target is recomputed.
                                HeroSelectedForCustomizationRatherThanMonster = true;
                                // With Focus true, the hero is marked Selected and sent to the
                                // screen centre: X at .5 width, Y 300, scale 16 * .7 = 11.2. The
                                // multiplier is 5 because the result is SwapPlayerWithMonsterSlot.
                                SetMenuHero_ScaleAndOffset(false, true, UpgradeBtnResult.SwapPlayerWithMonsterSlot, false,
                                        SelectedLocalPlayerID, false);

                                // Cleared after the target call. The Focus branch does not read
                                // slot flags, so this order does not change the target.
                                menumonsterslots[i].PlayerInThisSlot = false;

                                // Latches after the first controller found lerping into focus, so
                                // only that controller returns its monster and forces the button
                                // fade.
                                bool DefenseScreenActivatedForItems = false;

                                for (int m = 0; m < monstercustomizationControler.Length; m++)
                                {
                                    if (!DefenseScreenActivatedForItems && monstercustomizationControler[m].LerpingInToFocus)
                                    {
                                        DefenseScreenActivatedForItems = true;
                                        monstercustomizationControler[m].ReturnMonsterToMonsterParty(menumonsterslots[i].vLocation,
                                            localplayer, SelectedLocalPlayerID);

                                        upgradebuttons[0].ForceFade();
                                    }
                                }

                                // Retrun master monster bar transparency
                                if (CharacterSelect.SelectedPetMonsterControllerID != -1)
                                {
                                    // Only runs when a pet is focused; -1 stands for the
                                    // question-mark monster and has no PetMonsters entry.
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].
                                    SetAlphaFormenuHealthBar(false);
                                }
                                // Restores the hero's health bar alpha that was changed when it
                                // entered the slot.
                                localplayer.heroes[SelectedLocalPlayerID].SetAlphaFormenuHealthBar(true);
                            }
                        }

                    }
                }
            }

            // Same first-tap-wins latch as the slot loop, applied to the swap buttons.
            bool tempswapbutton = false;
            // Button 0 is recoloured every frame from the current upgrade colour, so colour
            // changes elsewhere show up immediately.
            MonsterSwapButtons[0].SetAllColours(CustomizationUpgradeColour.UpgradeColour.fRed, CustomizationUpgradeColour.UpgradeColour.fGreen, CustomizationUpgradeColour.UpgradeColour.fBlue);
            for (int i = 0; i < MonsterSwapButtons.Length; i++)
            {
                if (!tempswapbutton)
                {
                    tempswapbutton = MonsterSwapButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                    if (tempswapbutton)
                    {
                        // A tap on any swap button opens the bonded-monster selection view as a
                        // fresh visit, which clears the just-bonded slot marker.
                        SwitchToBondedMonsterView(false);
                    }
                }
            }


            // Controler active while selected monster is moving to focus and/or become active
            for (int i = 0; i < monstercustomizationControler.Length; i++)
            {
                // Every controller is updated every frame, whether or not it is active.
                monstercustomizationControler[i].UpdateMonsterCustomizationController(DeltaTime, localplayer, SelectedLocalPlayerID, MultiTouchTapArray);

                if (monstercustomizationControler[i].bActive == true && monstercustomizationControler[i].LerpingInToFocus && monstercustomizationControler[i].MonsterIDFromHeroList != -1)
                {
                    int t = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[monstercustomizationControler[i].MonsterIDFromHeroList].MonsterID;
                }
            }

            // Ends the swap once both controllers have settled. The dice stop the party-select
            // lerp and start lerping toward the selected player or monster.
            if (Menu_MonsterPartyCharacterSwapActive && monstercustomizationControler[0].LerpComplete && monstercustomizationControler[1].LerpComplete)
            {
                Menu_MonsterPartyCharacterSwapActive = false;

                DiceLerpingToChangeDiceForMonsterInPartySelect = false;
                DiceLerpingToChangeToSelectedPlayerOrMonsterInParty = true;

            }

            // Update monster in party particle emitter
            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
            {
                // Updates every pet of the selected hero each frame, not only those placed in
                // slots.
                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].UpdatePetMonsterForMenu(DeltaTime);
            }




        }
        /// <summary>
        /// Opens the bonded-monster selection overlay. Unless the call comes back from bonding a
        /// new monster, the just-bonded slot marker is cleared to -1. Controller 0 lerps back
        /// toward the selection screen, and every swap button slides off.
        /// </summary>
        public void SwitchToBondedMonsterView(bool ReturningFromBondScreenWIthNewMonsterBonded)
        {
            if (!ReturningFromBondScreenWIthNewMonsterBonded)
            {
                MonsterSlotThatMonsterWasJustBondedTo = -1;
            }

            // switch monster back to in party
            monstercustomizationControler[0].LerpMonsterToSelectionSCreen();

            // Enable SelectScreen for Bonded Monsters
            UpgradeOverlay.MonsterSelectionViewActive = true;



            // Builds a new overlay on each call, replacing the previous instance. It receives the
            // current subject flag, tutorial mode, hero index and shared button arrays.
            upgradeoverlay = new UpgradeOverlay(UpgradeBtnResult.AssignBondedMonsters, this, localplayer, Gamedice, GameFont, upgradebuttons, GameobjectsForTextAlpha, PerksButtons, purchasescreen,
            HeroSelectedForCustomizationRatherThanMonster, monstercustomizationControler, tutorialmode, SelectedLocalPlayerID, MonsterSwapButtons, ReturningFromBondScreenWIthNewMonsterBonded);

            for (int j = 0; j < MonsterSwapButtons.Length; j++)
            {
                MonsterSwapButtons[j].LerpOffScreen();
            }

        }
        /// <summary>
        /// Draws controller 0 for the current hero and SelectedMonsterSlot, then swap button 0 with
        /// zero offset and scale 1, so the button is not shifted by the page scroll.
        /// </summary>
        public void DrawFocusedMonsterParty()
        {
            monstercustomizationControler[0].DrawCustomizationController(localplayer, SelectedLocalPlayerID,
            0, AssetContainer.SpriteSheet, AssetContainer.pointspritebatch,
            ScrollerOffsetForTransitions, MiniDiceFrame, MiniDiceFrame_ScaleModifierForMonsters,
            GameFont, ScrollerOffsetForTransitions, true, SelectedMonsterSlot, HUDSheet);


            MonsterSwapButtons[0].DrawButton(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, AssetContainer.SpriteSheet,
            AssetContainer.pointspritebatch, Vector2.Zero, 1f);
        }


        /// <summary>
        /// MM - Customization Script, Heroes and monsters both use it
        /// </summary>
        /// 
        public void SetCustomizationHUD(bool MoveOnToScreen, bool Instant, bool AllowAutoReturnToScreen)
        {
            // Stored so the vertical HUD knows whether it may come back on screen by itself later.
            AllowVerticalHUDToAutoReturn = AllowAutoReturnToScreen;

            Vector2 TempVector = Customization_VerticalOffsetTarget;

            if (!MoveOnToScreen)
            {
                // Off-screen state: alpha target 0 over a .15 step, with the vertical target 600
                // units down.
                HUDFrame.SetAlpha(true, .15f, 0, 0);

                TempVector = new Vector2(0, 600);
            }
            else
            {
                HUDFrame.SetAlpha(true, .15f, 0, 1f);
                TempVector = new Vector2(0, 0f);
            }

            if (Instant)
            {
                // Instant snaps only the alpha. The vertical offset still lerps from its current
                // value.
                HUDFrame.fAlpha = HUDFrame.fTargetAlpha;
            }

            // The timer restarts only when the target actually changes, so repeated calls with the
            // same arguments do not restart a running slide.
            if (TempVector != Customization_VerticalOffsetTarget)
            {
                Customization_VerticalOffsetTarget = TempVector;
                Customization_VerticalOffsetLerpTimer = 0f;
            }
        }
        /// <summary>
        /// Both branches make the same target call. SetMenuHero_ScaleAndOffset checks
        /// HeroSelectedAndTransitionComplete itself to choose between moving the hero to the upper
        /// right and sliding it left off screen.
        /// </summary>
        public void ItemScreenActivated()
        {
            if (HeroSelectedAndTransitionComplete)
            {
                // move selected characters off to the right
                SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.Items, false, SelectedLocalPlayerID, false);
            }
            else
            {
                SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.Items, false, SelectedLocalPlayerID, false);

                // Only when no hero transition has completed are both swap buttons slid off;
                // indexes 0 and 1 must exist.
                MonsterSwapButtons[0].LerpOffScreen();
                MonsterSwapButtons[1].LerpOffScreen();
            }
        }
        /// <summary>
        /// Chooses a new hero target in priority order: Reset, then Focus, then the first matching
        /// result value. An unmatched result leaves the target and timer untouched.
        /// </summary>
        public void SetMenuHero_ScaleAndOffset(bool Reset, bool Focus, UpgradeBtnResult result, bool instant, int HeroIndex, bool CameFromCustomizeButton)
        {

            // Starts from the current target so the change check at the end skips branches that
            // compute the same value.
            Vector3 TempTargV3 = HeroTargetLocationandScale;
            // Defaults to 2 on each call. Only the Focus-with-swap and SwapPlayerWithMonsterSlot
            // paths raise it to 5.
            HeroLerpMultiplier = 2f;

            if (Reset)
            {
                // Reset returns the hero to the layout column at .45 width with the small button
                // scale. UpdateHeroesPage's column check then lets the layout drive the Y again.
                TempTargV3 = new Vector3(ReferenceScreenRes.X * .45f,
                OriginalHeroLocationAndScale.X, HeroSmallButtonScale);

                MonsterSwapButtons[0].LerpOffScreen();
                MonsterSwapButtons[1].LerpOffScreen();
            }
            else
             if (Focus)
            {

                // Marking Selected is what makes UpdateHeroesPage apply the lerp to this hero.
                localplayer.heroes[HeroIndex].Selected = true;

                if (result == UpgradeBtnResult.SwapPlayerWithMonsterSlot)
                {
                    HeroLerpMultiplier = 5f;
                }

                if (CameFromCustomizeButton)
                {
                    // Seeds the current value from the hero's actual sprite so the lerp starts
                    // where the hero is drawn. The same value is saved as the original used by
                    // Reset.
                    HeroLocationAndScale = new Vector3(localplayer.heroes[HeroIndex].vLocation.X,
                    localplayer.heroes[HeroIndex].vLocation.Y, localplayer.heroes[HeroIndex].scale);

                    OriginalHeroLocationAndScale = HeroLocationAndScale;
                }


                TempTargV3 = new Vector3(ReferenceScreenRes.X * .5f,
                300, 16);

            }
            else
              if (result == UpgradeBtnResult.difficulty)
            {
                TempTargV3 = new Vector3(ReferenceScreenRes.X * .5f,
                400, 20);
            }
            else
             if (result == UpgradeBtnResult.Items)
            {
                // After a completed transition the hero goes to the upper right (X .9 width, Y
                // 135, scale 5). Otherwise it keeps its Y and Z and slides to -.2 width. Because Z
                // is multiplied by .7 again at the end, a target Z of 11.2 becomes 7.84.
                if (HeroSelectedAndTransitionComplete)
                {
                    TempTargV3 = new Vector3(ReferenceScreenRes.X * .9f,
                    135, 5f);

                }
                else
                {
                    // slide left off screen
                    TempTargV3 = new Vector3(ReferenceScreenRes.X * -.2f,
                    HeroTargetLocationandScale.Y, HeroTargetLocationandScale.Z);
                }
            }
            else
              if (result == UpgradeBtnResult.SelectedDice)
            {
                // Parks the hero at the right edge (.94 width) at Y 270, with scale 7 * .7 = 4.9.
                TempTargV3 = new Vector3(ReferenceScreenRes.X * .94f,
                270, 7);
            }
            else
             if (result == UpgradeBtnResult.SwapPlayerWithMonsterSlot)
            {
                // The slot location already includes a shift of one reference width, as added by
                // GetHeroSLotLocation.
                Vector2 TempVector = GetHeroSLotLocation();

                TempTargV3 = new Vector3(TempVector.X,
               TempVector.Y, 6f);

                HeroLerpMultiplier = 5f;
            }
            else
              if (result == UpgradeBtnResult.SwapExistingMonster || result == UpgradeBtnResult.AssignBondedMonsters)
            {
                // Moves the target one full reference width right of where it is now, taking the
                // hero off with the page. The scale becomes 6 * .7.
                TempTargV3 = new Vector3(HeroTargetLocationandScale.X + ReferenceScreenRes.X,
                HeroTargetLocationandScale.Y, 6f);
                HeroLerpMultiplier = 2f;
            }
            else
              if (result == UpgradeBtnResult.ReturnFromMonsterSelect)
            {
                Vector2 TempVector = GetHeroSLotLocation();
                TempTargV3 = new Vector3(TempVector.X,
               TempVector.Y, 6f);
                HeroLerpMultiplier = 2f;


                // Uses the same slot target as the swap but at the slower multiplier 2, and resets
                // swap button 0 without the true flag the swap paths pass.
                ResetMonsterSwapButtons(0, false);
            }

            // Example: the Focus target (X, 300, 16) is stored as (X, 300, 11.2) and the timer
            // restarts. An identical request leaves both untouched, so the scale is not shrunk
            // twice.
            if (TempTargV3 != HeroTargetLocationandScale)
            {
                HeroTargetLocationandScale = TempTargV3;
                HeroTargetLocationandScale.Z *= .7f;
                HeroLocationandScaleLerpTimer = 0f;
            }
        }
        /// <summary>
        /// Returns the location of the last slot flagged PlayerInThisSlot, shifted one reference
        /// width right. For example, a slot at (120, 500) with a width of 720 gives (840, 500).
        /// With no flagged slot it returns Vector2.Zero without the shift.
        /// </summary>
        public Vector2 GetHeroSLotLocation()
        {
            Vector2 TempVector = Vector2.Zero;

            for (int i = 0; i < menumonsterslots.Length; i++)
            {
                if (menumonsterslots[i].PlayerInThisSlot)
                {
                    TempVector = menumonsterslots[i].vLocation;

                    TempVector += new Vector2(ReferenceScreenRes.X, 0f);
                }
            }

            return TempVector;
        }
        public void SetLogoLerp(bool ontoscreen, bool instant)
        {
            // On-screen logo position. The off-screen target keeps this Y and moves X to -600.
            Vector2 TargLogoPos = new Vector2(50, 130);
            Vector2 TempTarg = Vector2.Zero;


            if (ontoscreen)
            {
                TempTarg = TargLogoPos;
            }
            else
            {
                TempTarg = new Vector2(-600, TargLogoPos.Y);
            }

            // The timer resets only on a real target change, so a logo already sliding keeps its
            // progress.
            if (TempTarg != LogoPosTarget)
            {
                LogoPosTarget = TempTarg;
                LogoLerpTimer = 0f;
            }

            if (instant)
            {
                LogoPosTarget = TempTarg;
            }
        }
        public void updatelogolerp()
        {
            // Skips when no logo is loaded and stops lerping once the logo reaches its target.
            if (Logo != null && Logo.vLocation != LogoPosTarget)
            {
                MathStuff.LerpVector(DeltaTime, .6f, .6f, ref LogoLerpTimer, LogoPosTarget, ref Logo.vLocation);
            }
        }
        public void LerpSubMenuOffScreen(bool ResetScrollToZero, bool MoveButtomsToPage1, bool Forcetozero, bool MoveRighttoPage2)
        {
            // Flags are checked in order: reset gives minus one width, page 1 gives plus one
            // width, page 2 gives two widths, and anything else gives zero. UpdateHeroesPage lays
            // out heroes only when this target is zero.
            Vector2 TempTarg = ScrollerOffsetForTransitionsTarget;

            if (ResetScrollToZero)
            {
                TempTarg = new Vector2(-ReferenceScreenRes.X, 0);
            }
            else
             if (MoveButtomsToPage1)
            {
                TempTarg = new Vector2(ReferenceScreenRes.X, 0);
            }
            else
             if (MoveRighttoPage2)
            {
                TempTarg = new Vector2(ReferenceScreenRes.X * 2, 0);
            }
            else
            {
                TempTarg = Vector2.Zero;
            }

            // Restarting the timer only on change keeps an ongoing scroll smooth when the same
            // page is requested again.
            if (ScrollerOffsetForTransitionsTarget != TempTarg)
            {
                ScrollerOffsetForTransitionsTarget = TempTarg;
                ScrollerOffsetForLerpTimer = 0f;
            }


            // Forcetozero overrides any flag above and sets both the target and the current offset
            // to zero, so the page jumps without a transition.
            if (Forcetozero)
            {
                ScrollerOffsetForTransitionsTarget = Vector2.Zero;
                ScrollerOffsetForTransitions = Vector2.Zero;
            }

        }


        /// <summary>
        /// MM - Monster Bonding
        /// </summary>


        public float SetUpMonstersForMenu(int AllMonsters_SeenMonstersOrBetter_CapturedMonsters,
        bool MonsterPediaPage, bool ShowingBondedMonsters)
        {

            // Always starts on the pedia rather than the hunter screen and rebuilds the
            // MonsterPedia on the AllMonsters page at index 0. The method returns the constant 100
            // whatever its arguments.
            SHowingMonsterHunterScreen = false;

            monsterpedia = new MonsterPedia();
            monsterpedia.SetUpMonsterPedia(localplayer, MonsterPediaPageType.AllMonsters, 0, true, scrollingbackgroundformenu);

            return 100;
        }
        /// <summary>
        /// Refreshes the pedia colours of every grid cell. Monsters is indexed [x, y] and must be
        /// at least MonsterGridX by MonsterGridY.
        /// </summary>
        public void SetetAllAlphaValuesPerMonster()
        {
            for (int y = 0; y < MonsterGridY; y++)
            {
                for (int x = 0; x < MonsterGridX; x++)
                {
                    Monsters[x, y].SetUpMonsterPediaColours(Monsters[x, y].TemplateCharacterArrayIndexID, localplayer);
                }
            }
        }
        /// <summary>
        /// Recounts party assignments from scratch: every counter is zeroed, then each pet with
        /// MonsterID above -1 on any hero adds one to that ID's counter. For example, two heroes
        /// each holding ID 3 give a count of 2. Every ID must be below the counter array's length.
        /// </summary>
        public void LockMonstersThatAlreadyAreAssigned()
        {
            // get number of monsters assigned first
            for (int i = 0; i < localplayer.NumberOfThisMonsterAssignedToParty.Length; i++)
            {
                localplayer.NumberOfThisMonsterAssignedToParty[i] = 0;
            }


            for (int j = 0; j < localplayer.heroes.Length; j++)
            {
                for (int k = 0; k < localplayer.heroes[j].PetMonsters.Length; k++)
                {
                    if (localplayer.heroes[j].PetMonsters[k].MonsterID > -1)
                    {
                        localplayer.NumberOfThisMonsterAssignedToParty[localplayer.heroes[j].PetMonsters[k].MonsterID]++;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the selection flag on every cell of the monster grid.
        /// </summary>
        public void DeselectMonstersForMonsterSCreen()
        {
            for (int y = 0; y < MonsterGridY; y++)
            {
                for (int x = 0; x < MonsterGridX; x++)
                {
                    Monsters[x, y].MonsterSelected = false;
                }
            }
        }
        /// <summary>
        /// Always restarts the timer and sets MonstersLerping. Lerping on starts one width to the
        /// right (pedia) or left and targets 0. Lerping off keeps the current offset and targets
        /// the matching side.
        /// </summary>
        public void LerpMosnstersOnOrOffSCreen(bool LerpOn, bool MonsterPedia)
        {
            MonstersLerping = true;
            MonsterMenuOffsetLerpTimer = 0f;

            if (LerpOn == true)
            {
                if (MonsterPedia)
                {
                    MonsterMenuOffsetX = ReferenceScreenRes.X;
                }
                else
                {
                    MonsterMenuOffsetX = -ReferenceScreenRes.X;
                }

                MonsterMenuTargetX = 0;
            }
            else
            {
                if (MonsterPedia)
                {
                    MonsterMenuTargetX = ReferenceScreenRes.X;
                }
                else
                {
                    MonsterMenuTargetX = -ReferenceScreenRes.X;
                }

            }

        }

        public void UpdateMonstersForMenu(bool MonsterPedia, out bool TappedNullMonster,
            out int LowestNullMonsterPressed, out bool TappedSomething, out int MonsterIndexTapped, Vector2 InputOffset)
        {


            // The pedia and the hunter screen take turns. A true result from the pedia opens a new
            // hunter manager for its selected monster, and a true result from the hunter rebuilds
            // the pedia on its previous page type and page.
            if (SHowingMonsterHunterScreen == false)
            {

                int TempMonsterInteger = 0;

                bool HuntButton;
                bool A = monsterpedia.UpdateMOnsterPediaPage(DeltaTime,
                MultiTouchTapArray, localplayer, SelectedLocalPlayerID,
                this, out TempMonsterInteger, out HuntButton, GameFont, SelectedLocalPlayerID, scrollingbackgroundformenu);


                if (A)
                {
                    SHowingMonsterHunterScreen = true;
                    monsterhuntermanager = new MonsterHunterManager();
                    // Passes the pedia's selected monster and its random-hunt flag, which were
                    // both set during the update just made.
                    monsterhuntermanager.SetUpNewMonsterHunterManager(GameFont, monsterpedia.SelectedMonsterID,
                     SelectedLocalPlayerID, localplayer, monsterpedia.RandomHuntButtonPressed);
                }

            }
            else
            {
                bool A = monsterhuntermanager.UpdateMonsterHunterManager(DeltaTime, MultiTouchTapArray, this);

                if (A)
                {
                    // The rebuild keeps the page type and page index the player was on, passing
                    // false where the initial setup passes true.
                    monsterpedia.SetUpMonsterPedia(localplayer, monsterpedia.monsterpediapageType, monsterpedia.CurrentMonsterPage, false, scrollingbackgroundformenu);

                    SHowingMonsterHunterScreen = false;
                }

            }




            // The out values are assigned unconditionally after the screen logic, so callers
            // always receive false and zero whatever was tapped.
            TappedNullMonster = false;
            TappedSomething = false;
            LowestNullMonsterPressed = 0;
            MonsterIndexTapped = 0; // not referenced

        }
        public void DrawBondingScreenMonstersformenu()
        {
            // Draws the pedia or hunter page at full alpha without skipping small monsters.
            DrawMonstersformenu(false, true, true, 1f, false);
        }
        public void DrawMonstersforBondingScreen(bool DrawMonsterPedia_notMonsterSwitch, bool ReplaceNullMonstersWithBondButton, bool BondedMonsterPage, ScrollBar Thisscrollbar)
        {
            float Alpha = 1f;

            // The scrollbar's offset shifts every grid cell so the drawn monsters follow the
            // scroll position.
            Vector2 MonsterPositionOffset = Thisscrollbar.OffsetForInputsAndDrawingOfScrolledObjects;

            for (int y = 0; y < MonsterGridY; y++)
            {
                for (int x = 0; x < MonsterGridX; x++)
                {
                    // Per-cell alpha comes from the scrollbar's fade-out area, so cells near the
                    // scroll edges fade by position.
                    Alpha = Thisscrollbar.GetAlphaFromFadeOutArea(Monsters[x, y].vLocation);

                    Monsters[x, y].DrawMenuMonsters(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.pointspritebatch,
                    GameFont, false, DrawMonsterPedia_notMonsterSwitch,
                    false, MiniDiceFrame, ReplaceNullMonstersWithBondButton, HUDSheet, false,
                    BondedMonsterPage, Alpha, MonsterPositionOffset);
                }
            }

            // After the grid, the pedia or hunter page is also drawn, passing true for
            // SkipSmallMonsterDrawOnBondScreen.
            DrawMonstersformenu(DrawMonsterPedia_notMonsterSwitch, ReplaceNullMonstersWithBondButton, BondedMonsterPage, 1f, true);
        }
        public void DrawMonstersformenu(bool DrawMonsterPedia_notMonsterSwitch, bool ReplaceNullMonstersWithBondButton,
            bool BondedMonsterPage, float AlphaMultiplierForMonsterBonding, bool SkipSmallMonsterDrawOnBondScreen)
        {

            // Uses the same flag as UpdateMonstersForMenu, so the screen being drawn is the one
            // receiving input.
            if (!SHowingMonsterHunterScreen)
            {
                monsterpedia.DrawMonsterPediaPage(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,
                GameFont, Vector2.Zero, HUDSheet);
            }
            else
            {
                monsterhuntermanager.DrawMonsterHunterManager(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, HUDSheet);
            }


        }

        private void SetUpOptions(Player player)
        {
            // Buttons are reset before being lerped in, so each visit to the options screen starts
            // from the same state.
            ResetButtons();
            LerpInButtons();

            // GOOGLE STUFF
            if (player.socialmanager.GetIsSignedIn(SocialType.Google) == true && !bringExtraButtonsOnFirstTime)
            {
                // The extra Google buttons slide in only when the player is signed in to Google
                // and bringExtraButtonsOnFirstTime is false.
                lerpForGoogleExtraButtons.SetLerp(false, 200f, 0, 2f);
            }
        }
    }
}
