/*
 * Runs the per-frame tutorial steps for several menu walkthroughs of the partial Game1 class:
 * assigning a monster, revealing the eco house, building dice, building capture dice, dice
 * smashing, items, and the town-reveal chain. Each Update method branches on the shared
 * tutorialmode field. In the active step it disables or hides menu controls, filters or overwrites
 * the frame's tap arrays, writes the caller's EmptyInputs flag, and watches for the game state
 * that ends the step, at which point it calls DeactivateMenuTutorial. DeactivateGoToTownTutorial
 * works differently: it advances tutorialmode itself and calls SetUpMenuTutorial. Most steps also
 * pass the frame's taps to tutorialbox.CheckForTapToSkipText.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelDice.Overworld;
using PixelDice.DiceOPedia;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Handles the assign-monster steps reached through the town. Only the branch that matches
        /// tutorialmode runs in a frame. The caller's EmptyInputs keeps whatever value it came in
        /// with unless a branch writes it.
        /// </summary>
        public void UpdateAssignMonsterTutorial_ViaTown(ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
            {
                // The back-to-map button is pushed off screen while it, or its target, still lies
                // at a positive X. Copying the target into vLocation makes it jump there this
                // frame instead of waiting for the lerp.
                if (WorldMap.BackToMapButton.vLocation.X > 0 || WorldMap.BackToMapButton.ActiveTargetLocation.X > 0)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                }
                EmptyInputs = false;
                // Keeps only taps inside the band X <= 200 and 500 <= Y <= 600, and parks every
                // other entry at (-10000, -10000). For example, a tap at (150, 550) survives,
                // while (250, 550) or (150, 650) is moved off screen. Entries already at the
                // parked value also fail Y < 500, so they are simply rewritten.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X > 200 || MultiTouchTapArray[i].Y < 500 || MultiTouchTapArray[i].Y > 600)
                    {
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                }
                // This step ends once the world map reports it is showing the overworld town. The
                // skip-text check below still runs in the same frame.
                if (WorldMap.ViewingOverWorldTown)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
            {
                // Drag is cancelled and its per-frame vector zeroed on every frame of this step,
                // so the map cannot be panned while the pen step is active.
                DragActive = false;
                DragVectorThisFrame = Vector2.Zero;
                EmptyInputs = false;
                // Skipping the text is only offered while the paragraph is still being shown and
                // TutorialTimer has gone below -0.4. A tap before that threshold is not passed to
                // the skip check.
                if (tutorialbox.paragraph.ParagraphIsComplete == false && TutorialTimer < -0.4f)
                {
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                }
                // The step ends only when both flags are false: the overworld hint manager is
                // inactive and the map is not in its map-rather-than-quests view. The return keeps
                // anything later in the method from running this frame.
                if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == false && WorldMap.ViewingMapNotQuests == false)
                {
                    DeactivateMenuTutorial();
                    return;
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot)
            {
                DrawTutorialArrow = true;
                
                // EmptyInputs is only written false once TutorialTimer is below -1. Before that,
                // the caller's incoming value stands.
                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                }
                bool Proceed = false;
                // Scans the first hero's party assignment slots. Any entry above -1 counts as an
                // assigned pet monster, so one assigned slot is enough to finish the step.
                for (int i = 0; i < localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        Proceed = true;
                    }
                }
                if (Proceed == true)
                {
                    // There is no return after deactivation, so the arrow placement below still
                    // runs in this same frame.
                    DeactivateMenuTutorial();
                    
                }
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    // The condition reads grid icons 0 and 1 directly rather than icon i. It holds
                    // when either of those two icons is hot-selected and is of type
                    // BackUpMonster_Full.
                    if ((character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].HotSelected == true &&
                        character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].IconType == CharacterSelectIconType.BackUpMonster_Full)
                        || (character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].HotSelected == true &&
                        character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].IconType == CharacterSelectIconType.BackUpMonster_Full))
                    {
                        DrawTutorialArrow = true;
                        bool NoConflicts = true;

                        // The arrow is identified by its exact X position. The one built below
                        // uses the same expression, 390 + 65 * ScreenRatioUpwardsMultiplier.Y,
                        // starting from zero. With a multiplier of 1 that gives X = 455, so the
                        // float comparison matches and the list is not rebuilt on later frames.
                        foreach (TutorialArrow ta in tutorialarrows)
                        {
                            if (ta.vLocation.X == 390 + (65 * ScreenRatioUpwardsMultiplier.Y))
                            {
                                NoConflicts = false;
                            }
                        }
                        if (NoConflicts == true)
                        {
                            // Replacing the list discards any other tutorial arrows, so after this
                            // only the single upward arrow is drawn.
                            tutorialarrows = new List<TutorialArrow>();
                            TutorialArrow ta1 = new TutorialArrow(false);
                            ta1.vLocation = new Vector2(0, 0);
                            // Draw origin Y 9 and half of PixelScale set how the arrow sprite is
                            // anchored and sized. The arrow sits at Y 245 below, pointing up.
                            ta1.DrawOrigin.Y = 9;
                            ta1.scale = PixelScale * 0.5f;
                            ta1.vLocation.X += 390 + (65 * ScreenRatioUpwardsMultiplier.Y); ;
                            ta1.vLocation.Y += 245;
                            ta1.ArrowPointsUp = true;
                            tutorialarrows.Add(ta1);
                        }
                    }
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster05_Summary)
            {
                // Arrows stay enabled but the list is emptied every frame, so no arrow is actually
                // listed during the summary.
                DrawTutorialArrow = true;
                tutorialarrows = new List<TutorialArrow>();
                // The summary closes only after the paragraph has finished. It then needs either a
                // first tap with X > 0 (a tap at X 0 does not count, unlike the >= 0 tests used
                // elsewhere) or the back button.
                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        DeactivateMenuTutorial();
                    }
                    else
                    {
                        if (localplayer.playerinput.BackbuttonPressed == true)
                        {
                            DeactivateMenuTutorial();
                        }
                    }
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
        }
        /// <summary>
        /// Runs an alternative set of assign-monster steps keyed on different tutorialmode values.
        /// The steps are independent if blocks, not an else-if chain, so each one tests
        /// tutorialmode as it stands after the blocks above it have run.
        /// </summary>
        public void UpdateAssignMonsterTutorialold(ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
            {
                // Every submenu and framed button is disabled each frame, which leaves only the
                // character select icons to interact with.
                foreach (FramedButton fb in submenubuttons)
                {
                    fb.SetDisabled();
                }

                foreach (FramedButton fb in framedbuttons)
                {
                    fb.SetDisabled();
                }

                // Icons 0 and 2 of the non-grid row are null-checked before their taps are
                // blocked, so a missing icon is skipped instead of throwing.
                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[0] != null)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[0].DisableTaps = true;
                }
                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2] != null)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2].DisableTaps = true;
                }

                if (TutorialTimer < 0)
                {
                    EmptyInputs = false;
                }

                // Here the button is null-checked before use, whereas the via-town method reads it
                // without a check.
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                    WorldMap.BackToMapButton.SetDisabled();
                }
                // This step ends once the character select screen has switched into MonsterSelect
                // mode.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                {
                    DeactivateMenuTutorial();
                }
            }
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot)
            {
                DrawTutorialArrow = true;
                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                }
                bool Proceed = false;
                // Same rule as the town version: any party slot of hero 0 holding an index of -1
                // or less counts as empty, and any larger value ends the step.
                for (int i = 0; i < localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        Proceed = true;
                    }
                }
                if (Proceed == true)
                {
                    DeactivateMenuTutorial();
                    
                }
                for(int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    if ( (character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].HotSelected == true && 
                        character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].IconType == CharacterSelectIconType.BackUpMonster_Full) 
                        || (character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].HotSelected == true &&
                        character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[1].IconType == CharacterSelectIconType.BackUpMonster_Full))
                    {
                        DrawTutorialArrow = true;
                        bool NoConflicts = true;

                        foreach (TutorialArrow ta in tutorialarrows)
                        {
                            if (ta.vLocation.X == 390 + (65 * ScreenRatioUpwardsMultiplier.Y))
                            {
                                NoConflicts = false;
                            }
                        }
                        if (NoConflicts == true)
                        {
                            tutorialarrows = new List<TutorialArrow>();
                            TutorialArrow ta1 = new TutorialArrow(false);
                            ta1.vLocation = new Vector2(0, 0);
                            ta1.DrawOrigin.Y = 9;
                            ta1.scale = PixelScale * 0.5f;
                            ta1.vLocation.X += 390 + (65 * ScreenRatioUpwardsMultiplier.Y);;
                            ta1.vLocation.Y += 245;
                            ta1.ArrowPointsUp = true;
                            tutorialarrows.Add(ta1);
                        }
                    }
                    
                }
            }
            // Unlike the newer summary step, this one also requires TutorialTimer below -1 before
            // a tap or the back button can close it, and it does not call the skip-text check.
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_Summary)
            {
                DrawTutorialArrow = true;
                tutorialarrows = new List<TutorialArrow>();
                if (TutorialTimer < -1 && tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        DeactivateMenuTutorial();
                    }
                    else
                    {
                        if (localplayer.playerinput.BackbuttonPressed == true)
                        {
                            DeactivateMenuTutorial();
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Drives the eco-house reveal steps in order: swipe to the map, scroll to the house, build
        /// it, wait for the build, then two summaries. Several steps return right after
        /// deactivating so nothing else runs that frame.
        /// </summary>
        public void UpdateRevealEcoHouseTutorial(ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
            {
                EmptyInputs = false;
                // Uses the same tap filter as the zoom-out step: only taps with X <= 200 and Y
                // between 500 and 600 are kept, and all others are parked at (-10000, -10000).
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X > 200 || MultiTouchTapArray[i].Y < 500 || MultiTouchTapArray[i].Y > 600)
                    {
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                }
                DrawTutorialArrow = false;
                if (WorldMap.BackToMapButton.vLocation.X > 0 || WorldMap.BackToMapButton.ActiveTargetLocation.X > 0)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                }
                // The first step ends as soon as the map view is showing instead of quests.
                if (WorldMap.ViewingMapNotQuests == true)
                {
                    DeactivateMenuTutorial();
                    return;
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {
                // The first release tap is discarded every frame of this step. HintActivated is
                // set on the horizontal location manager at the same time.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);
                WorldMapHorizontalLocationManager.HintActivated = true;
                // Worked example: with TownDefaultVerticalOffset 200, WorldOriginandScale.Z 2 and
                // a multiplier of 1, the threshold is 200/2 + 416*1*2 = 932. With
                // ReferenceScreenRes.Y 1280, the step ends when drag.Y + 200 < -932 + 640, i.e.
                // when drag.Y < -492.
                float VertThreshhold = ((MobileDragController.TownDefaultVerticalOffset / WorldOriginandScale.Z) + ((416 * ScreenRatioUpwardsMultiplier.Y) * WorldOriginandScale.Z));
                if (MobileDragController.WorldMapOffsetDrag.Y + MobileDragController.TownDefaultVerticalOffset < -VertThreshhold + (ReferenceScreenRes.Y * 0.5f))
                {
                    DeactivateMenuTutorial();
                    return;
                }
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
            {
                EmptyInputs = false;

                // Any release tap at a non-negative X with Y < 350 is moved off screen. Only
                // releases in the lower part of the screen reach the rest of the frame during the
                // build step.
                for (int i = 0; i < ReleaseTapArray.Length; i++)
                {
                    if (ReleaseTapArray[i].X >= 0 && ReleaseTapArray[i].Y < 350)
                    {
                        ReleaseTapArray[i] = new Vector2(-10000, -10000);
                    }
                }
                // The build step ends when the overworld hint manager becomes active. The wait
                // step that follows ends when it turns inactive again.
                if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == true)
                {
                    DeactivateMenuTutorial();
                    return;
                }

            }

            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild)
            {
                EmptyInputs = false;
                if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == false)
                {
                    DeactivateMenuTutorial();
                    return;
                }

            }

            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse05_Summary)
            {
                // Both summaries keep the first release tap cleared and HintActivated set. They
                // close on a first tap with X > 0 or the back button, and only once the paragraph
                // is complete.
                ReleaseTapArray[0] = new Vector2(-1000, -1000);
                WorldMapHorizontalLocationManager.HintActivated = true;
                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        DeactivateMenuTutorial();
                    }
                    else
                    {
                        if (localplayer.playerinput.BackbuttonPressed == true)
                        {
                            DeactivateMenuTutorial();
                        }
                    }
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2)
            {
                ReleaseTapArray[0] = new Vector2(-1000, -1000);
                WorldMapHorizontalLocationManager.HintActivated = true;
                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        DeactivateMenuTutorial();
                    }
                    else
                    {
                        if (localplayer.playerinput.BackbuttonPressed == true)
                        {
                            DeactivateMenuTutorial();
                        }
                    }
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            
        }

        /// <summary>
        /// Steps the dice-building tutorial from opening a hero through the dice slot, the dice
        /// shop, the recipe, the builder and finally assigning the built die. Each region matches
        /// one tutorialmode value.
        /// </summary>
        public void UpdateBuildDIceTutorial(ref bool EmptyInputs)
        {
            #region Build Dice 01
            if (tutorialmode == ActiveTutorialMode.MenuBuildDice01)
            {
                foreach (FramedButton fb in submenubuttons)
                {
                    fb.SetDisabled();
                }

                foreach (FramedButton fb in framedbuttons)
                {
                    fb.SetDisabled();
                }
                // In this tutorial non-grid icons 1 and 2 are blocked, leaving icon 0 as the one
                // the player can tap.
                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[1] != null)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[1].DisableTaps = true;
                }
                if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2] != null)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[2].DisableTaps = true; 
                }
                if (TutorialTimer < 0)
                {
                    EmptyInputs = false;
                }
                // No null check is made on BackToMapButton here. It is moved to its off-screen
                // target and disabled every frame.
                WorldMap.BackToMapButton.LerpOffScreen();
                WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                WorldMap.BackToMapButton.SetDisabled();
                // The first step is finished once the character select screen is in HeroSelect
                // mode.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                {
                    DeactivateMenuTutorial();
                }
                // Dice customization is re-enabled on every frame of this step, so the
                // customization screens reached next are usable.
                Game1.Feature_Customization_DiceCustomizationDisabled = false;
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            #endregion
            #region Build Dice 02
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot)
            {
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                // Starts at index 1, so every grid icon except the first has taps blocked. Icon 0
                // is also un-hot-selected every frame until the controller enters DiceSelect mode.
                for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }
                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[0].HotSelected = false;
                
                if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect)
                {
                    DeactivateMenuTutorial();
                }
                EmptyInputs = false;
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);

            }
            #endregion
            #region Build Dice 03
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
            {
                EmptyInputs = false;
                // Dice 0 is never allowed to stay selected for swapping. If the player selects it,
                // the flag is cleared on the next frame.
                if (CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[0].DiceSelectedForSwap == true)
                {
                    CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[0].DiceSelectedForSwap = false;
                }

                DrawTutorialArrow = true;
                // The arrows are updated here with the frame's DeltaTime; other steps in this file
                // do not update them.
                foreach (TutorialArrow ta in tutorialarrows)
                {
                    ta.UpdateTutorialArrow(this.DeltaTime);
                }
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                // Blocks taps on every custom die except index 1. The player can then only open
                // the slot the tutorial points to, which leads to the dice shop overlay that ends
                // this step.
                for (int i = 0; i < CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    if (i != 1)
                    {
                        CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[i].BlockTaps = true;
                    }
                }
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                if (overlaymode == OverlayMode.DiceShop)
                {
                    DeactivateMenuTutorial();
                }
                // The skip check requires three things together: the paragraph still running,
                // TutorialTimer below -0.5, and a first tap with X > 0.
                if (tutorialbox.paragraph.ParagraphIsComplete == false && TutorialTimer < -0.5f && MultiTouchTapArray[0].X > 0)
                {
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                }
            }

            #endregion
            #region Build Dice 04
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice4_BuyPlans)
            {
                EmptyInputs = false;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                // Buying plans is considered done once no overlay is showing. The return stops
                // further work this frame.
                if (overlaymode == OverlayMode.None)
                {
                    DeactivateMenuTutorial();
                    return;
                }
            }
            #endregion

            #region Build Dice 05
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen)
            {
                CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[1].BlockTaps = false;
                EmptyInputs = false;
                // This step ends once the dice builder overlay opens. The next step waits for the
                // builder to stop drawing the builder view.
                if (overlaymode == OverlayMode.DiceBuilder)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            #endregion
            #region Build Dice 06
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild)
            {
                // The smash-uncut button is lerped off screen each frame, so it cannot be used
                // during this step.
                dicebuilder.smashuncutbutton.LerpOffscreen();
                if (dicebuilder.DrawingBuilder_Not_BuiltRewardsScreen == false)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }

            #endregion
            #region Build Dice 07
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
            {
                // Keeps a copy of tap 0 and runs the skip check, then clears taps 1 and up so only
                // tap 0 can reach swap button 1. When that button reports a press, tap 0 is put
                // back to its saved value before the step ends, undoing anything the skip check
                // did to it.
                if (CharacterSelect.customizationController.DiceSwapButtons != null)
                {
                    Vector2 playertapstorage = MultiTouchTapArray[0];
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                    for (int i = 1; i < MultiTouchTapArray.Length; i++)
                    {
                        MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                    }
                    // Swap button index 1 is only read when the array has at least two entries, so
                    // a shorter array leaves the step waiting.
                    if (CharacterSelect.customizationController.DiceSwapButtons.DiceSwapButtons.Length > 1)
                    {
                        if (CharacterSelect.customizationController.DiceSwapButtons.DiceSwapButtons[1].UpdateButton(MultiTouchTapArray, DeltaTime, DicopediaButton.VerticalDiceopediaOffset) == true)
                        {
                            MultiTouchTapArray[0] = playertapstorage;
                            EmptyInputs = false;
                            DeactivateMenuTutorial();
                        }
                    }

                }

            }           
            #endregion
             
        }


        /// <summary>
        /// Handles the capture-dice steps. AllowTextSkip and EmptyInputs are written true and false
        /// on entry, before any branch, so every mode, and any tutorialmode not listed here,
        /// reports those values to the caller.
        /// </summary>
        public void UpdateBuldCapturDiceTutorial(ref bool EmptyInputs, ref bool AllowTextSkip)
        {
            AllowTextSkip = true;
            EmptyInputs = false;
            #region Capture Dice 02
            if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
            {
                // The customization-disabled flag is set true at the start of this branch and
                // false at its end, so it is left false when this step's frame finishes.
                Feature_Customization_DiceCustomizationDisabled = true;
                for(int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {
                    // Blocks taps on every non-grid icon except backup monster slots (full or
                    // empty), leaving those as the icons the player can tap.
                    if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType !=  CharacterSelectIconType.BackUpMonster_Full &&
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.BackUpMonster_Empty)
                    {
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
                    }
                }

                foreach (FramedButton fb in submenubuttons)
                {
                    fb.SetDisabled();
                }

                foreach (FramedButton fb in framedbuttons)
                {
                    fb.SetDisabled();
                }
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                    WorldMap.BackToMapButton.SetDisabled();
                }
                // Either HeroSelect or MonsterSelect mode ends this step, so opening any hero or
                // monster counts.
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect || CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                Feature_Customization_DiceCustomizationDisabled = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
            {
                // Unlike step 01, this branch leaves customization disabled for the whole step.
                Feature_Customization_DiceCustomizationDisabled = true;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    EmptyInputs = false;
                }
                for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }
                // Reaching CaptureDiceView alone is not enough: the paragraph must also be
                // complete before the step ends, so the player sees the full text first.
                if (CharacterSelect.customizationController.customizationMode == CustomizationMode.CaptureDiceView)
                {
                    if (tutorialbox.paragraph.ParagraphIsComplete == true)
                    {
                        DeactivateMenuTutorial();
                    }
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice)
            {
                // Needs TutorialTimer below 0 and a finished paragraph. After that, the back
                // button or any tap with X >= 0 ends the step.
                if (TutorialTimer < 0)
                {
                    if (tutorialbox.paragraph.ParagraphIsComplete == true)
                    {
                        if (localplayer.playerinput.BackbuttonPressed == true)
                        {

                            DeactivateMenuTutorial();
                        }
                        else
                        {
                            for (int i = 0; i < MultiTouchTapArray.Length; i++)
                            {
                                if (MultiTouchTapArray[i].X >= 0)
                                {
                                    DeactivateMenuTutorial();
                                }
                            }
                        }
                    }
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary)
            {
                // The summary has no timer gate. It closes on the back button or on any tap with
                // non-negative X once the text is complete.
                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (localplayer.playerinput.BackbuttonPressed == true)
                    {

                        DeactivateMenuTutorial();
                    }
                    else
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {
                            if (MultiTouchTapArray[i].X >= 0)
                            {
                                DeactivateMenuTutorial();
                            }
                        }
                    }
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
            
            #endregion
        }


        /// <summary>
        /// Runs the dice-smashing steps: open the inventory, go to the smasher, add dice, smash,
        /// wait, then summarize. Most steps hold the menu fade at alpha 0.5.
        /// </summary>
        public void UpdateDiceSmashingTutorial(ref bool EmptyInputs)
        {
            #region Dice Smashing 02
            if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
            {
                // The heading is forced off screen and every non-grid icon blocked, so only the
                // inventory route stays usable.
                ScreenHeading.ForceOffScreen();
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
                }
                DisableAllTheShitOnTheMenu();
                // Set after the call on the previous line, so any value that call writes to this
                // flag is replaced with false.
                Feature_MenuStatusBarFullyDisabled = false;
                if (TutorialTimer < 0)
                {
                    EmptyInputs = false;
                }
                if (overlaymode == OverlayMode.InventoryViewer)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
                // Inventory viewer buttons and coin adding are disabled through their static
                // tutorial flags while the player is guided to the smasher.
                InventoryViewerButtons.DisableButtonsForTutorial = true;
                CoinViewer.DisableCoinAddForTutorial = true;
                if (overlaymode == OverlayMode.DiceSmashing)
                {
                    DeactivateMenuTutorial();
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                // Ends once the shared smash count is above zero, i.e. once at least one die has
                // been added.
                if (DiceMachineClass.NumberOfDiceToSmash > 0)
                {
                    DeactivateMenuTutorial();
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher4_TapSmash)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                if (DiceSmasher.justPressedSmash == true)
                {
                    DeactivateMenuTutorial();
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                // This is the only branch here that null-checks tutorialbox.paragraph. Either
                // returning to the inventory viewer or a finished paragraph ends the wait.
                if ((overlaymode == OverlayMode.InventoryViewer || (tutorialbox.paragraph != null && tutorialbox.paragraph.ParagraphIsComplete == true)))
                {
                    DeactivateMenuTutorial();
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
            {
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
                // EmptyInputs is written true on each frame and switched to false only once
                // TutorialTimer is below -1. Only then can the back button or any non-negative tap
                // close the summary.
                EmptyInputs = true;
                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                    if (localplayer.playerinput.BackbuttonPressed == true)
                    {
                        DeactivateMenuTutorial();
                    }
                    else
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {
                            if (MultiTouchTapArray[i].X >= 0)
                            {
                                DeactivateMenuTutorial();
                            }
                        }
                    }
                    
                }
            }
            #endregion
        }

        /// <summary>
        /// Handles the item steps. EmptyInputs is written false on entry, so the timer checks
        /// inside the branches set a value it already holds.
        /// </summary>
        public void UpdateItemsSelection(ref bool EmptyInputs)
        {
            EmptyInputs = false;
            if (tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter)
            {
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
                // Every non-grid icon except index 0 has taps blocked, so the first character is
                // the one the player can open.
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {
                    if (i != 0)
                    {
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
                    }
                }

                foreach (FramedButton fb in submenubuttons)
                {
                    fb.SetDisabled();
                }

                foreach (FramedButton fb in framedbuttons)
                {
                    fb.SetDisabled();
                }
                WorldMap.BackToMapButton.LerpOffScreen();
                WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                WorldMap.BackToMapButton.SetDisabled();

                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                }
                if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                {
                    DeactivateMenuTutorial();
                }
                Feature_MenuStatusBarFullyDisabled = true;
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems)
            {
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
                // The stamina feature is only disabled when stamina is enabled globally. Otherwise
                // the flag is left as it was.
                if (g_isStaminaEnabled)
                {
                    Feature_SP_Stamina_Disabled = true;
                }
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                // Both the non-grid and grid icons are fully blocked, so the items entry is the
                // path left open, and reaching SelectItems mode ends the step.
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
                }
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }
                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                }
                if (CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
            {
                if (TutorialTimer < -1)
                {
                    EmptyInputs = false;
                }
                // The OK button is forced off screen immediately here, whereas earlier steps lerp
                // it off.
                CharacterSelect_Customization_OKButton.ForceOffScreen();
                if (ItemsScreenController.ShowingFF_View == true)
                {
                    DeactivateMenuTutorial();
                }
                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            }
        }

        /// <summary>
        /// Advances the town-reveal chain itself: each step sets tutorialmode to the next value,
        /// calls SetUpMenuTutorial, and reports false through ResetTutorialToNone. The last step
        /// leaves ResetTutorialToNone as passed in.
        /// </summary>
        public void DeactivateGoToTownTutorial(ref bool ResetTutorialToNone)
        {
            if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
            {
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_IntroduceTown;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
            {
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_IntroduceTown2;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2)
            {
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
            {
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair)
            {
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_Repaired;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired)
            {
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
            {
                // The town map feature is re-enabled before moving to the final step of clicking
                // an area name.
                Feature_TownMapDisabled = false;
                tutorialmode = ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName;
                SetUpMenuTutorial();
                ResetTutorialToNone = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName)
            {
                // The final step records the town-reveal tutorial as completed in the player's
                // array, at the index that TutorialArrayConverter gives for TownRevealInMenu. It
                // does not set another tutorialmode.
                Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.TownRevealInMenu)] = true;
            }
        }
    }
}
