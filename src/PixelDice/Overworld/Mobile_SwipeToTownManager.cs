/*
 * Turns horizontal swipes into moves between the town and the world map, and into paging across
 * world-map islands, using static state kept across frames. Each frame, swipes are first discarded
 * in many blocking situations. WaitForDragToReset then holds off new swipes until every touch is
 * lifted, and after that an allowed swipe starts a transition. Two LerpHandler_Float instances
 * animate the town slide and the island pages, and while they run, LerpIsActive blocks further
 * swipes and clears input. ResetLerperNextFrame replaces both lerpers one frame after the town
 * slide finishes.
 */
using Microsoft.Xna.Framework;
using PixelDice.WorldMapNewAreaReveal;

namespace PixelDice.Overworld
{
    class Mobile_SwipeToTownManager
    {
        internal static LerpHandler_Float lerperForSwipingBackToWorldMap = new LerpHandler_Float();
        internal static bool LerpIsActive = false;
        internal static float SwipeTime = 0;
        private static bool WaitForDragToReset = true;
        internal static LerpHandler_Float lerperforpagesonMap = new LerpHandler_Float();
        internal static bool ResetLerperNextFrame = false;
        static bool RevertToWorldMap = false;
        internal static bool SwitchingBackToTower = false;

       internal static void Reset()
        {
        }

        internal static void UpdateDragSwapToMap(bool DragActive, Vector2 DragVectorThisFrame, bool SwipeRight, bool SwipeLeft, float DeltaTime, Game1 Game1Instance, Vector2[] MultiTouchTouchArray)
        {
            // Blocking rules: any true condition below clears both swipe flags, but the wait,
            // reset and lerp logic further down still runs.
            if (SwipeRight || SwipeLeft)
            {
                if (OverWorldQuestRewardsManager.OverWorldQuestRewardActive) { SwipeRight = false; SwipeLeft = false; }
                if (Game1.menustate == MenuState.TitleScreen) { SwipeRight = false; SwipeLeft = false; }
                if (Game1.menustate == MenuState.Options) { SwipeRight = false; SwipeLeft = false; }
                if (WorldMapReveal.ScreenIsActive) { SwipeRight = false; SwipeLeft = false; }
                if (TutorialArrayConverter.ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(Game1Instance)) { if (Game1.tutorialmode == ActiveTutorialMode.None) { SwipeRight = false; SwipeLeft = false; } }
                // Before the first level of area 0 is completed, or during any tutorial, swipes
                // are allowed only in the four tutorial steps listed here.
                if (Player.CompletedLevelsPerArea[0] < 1 || Game1.tutorialmode != ActiveTutorialMode.None)
                {   
                    if (Game1.tutorialmode != ActiveTutorialMode.Menu_TownRevealGoBackToMap && Game1.tutorialmode != ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView && Game1.tutorialmode != ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap && Game1.tutorialmode != ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap) { 
                        SwipeLeft = false; SwipeRight = false; }

                }
                if (WorldMap.ViewingOverWorldTown)
                { if (OverworldAutoHintUI.AutoHintUIManager.UI_IsBeingDragged) { SwipeLeft = false; SwipeRight = false; } }
                if (Game1.overlaymode == OverlayMode.DiceSmashing || Game1.overlaymode == OverlayMode.WeeklyMonster ||  Game1.overlaymode == OverlayMode.BuildingInterior ||Game1.overlaymode == OverlayMode.DiceBuilder ||Game1.overlaymode == OverlayMode.DiceBuilderReturn ) { SwipeLeft = false; SwipeRight = false; }
                if (Game1.forcemenustatetoThis != CustomizationMode.None || WaitForDragToReset || LerpIsActive || OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive) { SwipeLeft = false; SwipeRight = false; }
                if (Diceopedia.isPediaActive) { SwipeLeft = false; SwipeRight = false; }
                if (Game1.overlaymode == OverlayMode.MonsterHunterScreen || MonsterHunter.MonsterHunterScreenManager.isCurrentlyHunting) { SwipeLeft = false; SwipeRight = false; }
                // OverlayMode.None also blocks swiping, so swipes pass only under overlay modes
                // that none of these lines exclude.
                if (Game1.overlaymode == OverlayMode.BuyPremiumMonsterSlot || Game1.overlaymode == OverlayMode.None) { SwipeLeft = false; SwipeRight = false; }
                if (Game1.nextgamestate == GameState.HuntingGroundsFirstRunSetUp || Game1.nextgamestate == GameState.HuntingGrounds || Game1.nextgamestate == GameState.HuntingGroundsSetUp) { SwipeLeft = false; SwipeRight = false; }
           
            }
            //waitfordragtoreset is for blocking when changing from World Map to Town
            if (WaitForDragToReset && !DragActive)
            {
                // A touch slot counts as released when its X is negative, and the wait is lifted
                // only when every slot is released.
                bool AllIsUnTapped = true; for (int I = 0; I < MultiTouchTouchArray.Length; I++) { if (MultiTouchTouchArray[I].X >= 0) { AllIsUnTapped = false; } }

                if (AllIsUnTapped) { WaitForDragToReset = false; }

            }

            // This flag is set when the town slide completes. Fresh lerpers drop the finished
            // animation state, and the wait is cleared so the next swipe is not held back.
            if (ResetLerperNextFrame)
            {
                ResetLerperNextFrame = false;
                lerperForSwipingBackToWorldMap = new LerpHandler_Float();
                lerperforpagesonMap = new LerpHandler_Float();
                WaitForDragToReset = false;
            }

            if (!WaitForDragToReset)
            {
                // Going from map page 0 to the town requires page scrolling to have settled at 0.
                // The view change is requested through forcemenustatetoThis, while
                // RevertToWorldMap and SwitchingBackToTower record which view was left.
                if (SwipeRight && !WorldMap.ViewingOverWorldTown && !LerpIsActive && Game1.forcemenustatetoThis == CustomizationMode.None && WorldMap.CurrentWorldPage == 0 && lerperforpagesonMap.Value == 0)
                {
                    if (!IAP_OverLayController.IAPViewerActive)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;

                        if (!WaitForDragToReset)
                        {
                            if (WorldMap.ViewingMapNotQuests == true)
                            {
                                RevertToWorldMap = true;
                                WaitForDragToReset = true;
                            }
                            else
                            {
                                // SwitchingBackToTower is true only if the active zone is
                                // RiskyTower when leaving for the town.
                                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower) { SwitchingBackToTower = true; } else { SwitchingBackToTower = false; }
                                RevertToWorldMap = false;
                                WaitForDragToReset = true;
                            }
                            Game1.PlaySpecificSoundEffect(SoundEffectType.SwipeToTown);
                        }
                    }
                }
                else if (SwipeRight && !WorldMap.ViewingOverWorldTown && !LerpIsActive && Game1.forcemenustatetoThis == CustomizationMode.None && WorldMap.CurrentWorldPage > 0)
                {
                    if (!FlagSettings.Feature_SpiritWorldDisabled) 
                    { 
                    PageDown();
                    }
                }
                else if (SwipeLeft && WorldMap.ViewingOverWorldTown && Game1.forcemenustatetoThis == CustomizationMode.None)
                {
                    if (!IAP_OverLayController.IAPViewerActive)
                    {
                        // Swiping left in town starts the slide back with a new lerper. The view
                        // switch happens below, once its value falls past -1000.
                        lerperForSwipingBackToWorldMap = new LerpHandler_Float();
                        LerpIsActive = true;
                        lerperForSwipingBackToWorldMap.SetLerp(true, -1024, 0, SpeedMult:3);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.SwipeToTown);
                    }
                }
                else if (SwipeLeft && !WorldMap.ViewingOverWorldTown && !FlagSettings.Feature_SpiritWorldDisabled)
                {
                    PageUp();
                }
            }

            if (LerpIsActive)
            {
                // While animating, all input is emptied and drags are cancelled every frame, so no
                // tap or drag acts mid-slide.
                Game1Instance.EmaptyAllInput_CancelDrags();
                lerperForSwipingBackToWorldMap.UpdateLerpHandler(DeltaTime);
                lerperforpagesonMap.UpdateLerpHandler(DeltaTime);

                // Past -1000 the town slide counts as done. RevertToWorldMap chooses the map view,
                // otherwise level select is chosen, and the town flag is cleared.
                if (lerperForSwipingBackToWorldMap.Value < -1000)
                {
                    if (RevertToWorldMap) { Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView; }
                    else { CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps = false;
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToLevelSelect; }

                    WorldMap.ViewingOverWorldTown = false;
                    LerpIsActive = false;
                    ResetLerperNextFrame = true;
                }

                // Ends the animation once both lerpers have reached their targets, which also
                // covers page slides that never cross -1000.
                if (lerperForSwipingBackToWorldMap.Value == lerperForSwipingBackToWorldMap.TargetValue && lerperforpagesonMap.Value == lerperforpagesonMap.TargetValue)
                { LerpIsActive = false; }
            }
        }
        /// <summary>
        /// Moves one island forward unless the current page is already the last. The lerper targets
        /// -1024 times the new page, so page 2 targets -2048. Reaching the last page (MaxIslands -
        /// 1) turns the spirit world on and requests its menu reset.
        /// </summary>
        static void PageUp()
        {
            if (WorldMap.CurrentWorldPage < WorldMap.MaxIslands - 1)
            {
                WaitForDragToReset = true;
                WorldMap.CurrentWorldPage++;
                LerpIsActive = true;
                lerperforpagesonMap.SetLerp(false, -1024 * WorldMap.CurrentWorldPage, 0, 3);
                Game1.PlaySpecificSoundEffect(SoundEffectType.SwipeToTown);
                if (WorldMap.CurrentWorldPage == WorldMap.MaxIslands-1) { WorldMap.ResetSpiritWorldMenu = true; Game1.SpiritWorldActive = true; }
            }
        }

        static void PageDown()
        {
            if (WorldMap.CurrentWorldPage > 0)
            {
                // This check runs before the decrement, so it fires when leaving the last page and
                // switches the spirit world off.
                if (WorldMap.CurrentWorldPage == WorldMap.MaxIslands - 1)
                { Game1.SpiritWorldActive = false;
                }

                WaitForDragToReset = true;
                LerpIsActive = true;
                WorldMap.CurrentWorldPage--;
                lerperforpagesonMap.SetLerp(false, -1024 * WorldMap.CurrentWorldPage, 0, 3);
                Game1.PlaySpecificSoundEffect(SoundEffectType.SwipeToTown);
            }
        }

    }
}
