/*
 * Runs the game's world map screen: it builds the islands and area icons, then each frame turns
 * taps, scrolling and the Android back button into area selection, the zoom into an area's quest
 * view and the zoom back out. ScrollOffestForMap is shared static state: its X value slides the
 * overworld town in from the left and decides whether area icons take taps. ViewingMapNotQuests
 * records which view is shown, and most update and draw branches read it. Selecting an area runs
 * PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect, and GoBackFromMissionsToMap with
 * ReverseZoom undoes it and saves the player.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using PixelDice.WorldMapNewAreaReveal;
using PixelDice.WeeklyMonsters;
using PixelDice.Overworld;
using PixelDice.SpiritWorld.SpiritWorldMenu;
using static PixelDice.Game1;

namespace PixelDice
{
    class WorldMap
    {
        /// <summary>
        /// Exists only once CheckButton sees area 1 with a completed level and no tutorial running;
        /// until then the weekly button is neither updated nor drawn.
        /// </summary>
        WeeklyMonstersButtonManager weeklymonstersbuttonmanager;

        internal static int MaxIslands = 2; //Note: This count always includes the "front" island!
        internal static int NumberOfAreas = 9;
        internal static bool ForceZoomBackToMap = false;
        internal static bool ResetSpiritWorldMenu = false;

        /// <summary>
        /// Horizontal offset shared by the map, islands and town view. Area icons accept taps only
        /// while X is below 10, and the town is updated and drawn only while X is above 0.
        /// </summary>
        internal static Vector2 ScrollOffestForMap = Vector2.Zero;

        SpiritWorldMenuManager spiritworldmenumanager;

        /// <summary>
        /// Static and replaced by a new instance on construction, on returning from quests and in
        /// ResetForMenu, which drops its scroll state.
        /// </summary>
        internal static WorldMapHorizontalLocationManager horizontalmanager;

        WorldMapReveal worldmaprevealer;

        public MapIconButton[] MapIcons;

        internal static FramedButton BackToMapButton;   // [WORLD]: Only for when at Quests

        internal static FramedButton BackToTownButton = null;  // [WORLD]: Only for when main Town screen is locked

        /// <summary>
        /// Its Value is added to the town button's vertical position in UpdateWorldMap;
        /// CreateTownButton and MoveBackToTownButtonVertically set it up.
        /// </summary>
        static LerpHandler_Float BackToTownButtonVerticalLerper;

        ScrollBahviour scrollactionformap;

        public GameObject[] Island;

        /// <summary>
        /// Zone of the icon last tapped; CheckGoldenButton and the zoom-in actions compare against
        /// it.
        /// </summary>
        internal static WorldMapZone ActiveAreainWorldMap;

        internal static bool ViewingMapNotQuests = false;  // [WORLD]: Main Town menu is shown

        internal static bool ViewingOverWorldTown = false;

        /// <summary>
        /// One-shot request: UpdateWorldMap clears it after switching to the town view and building
        /// a fresh Overworld_ModeManager.
        /// </summary>
        internal static bool ForceToTownMap = false;

        Overworld_ModeManager overworldmanager;

        internal static int CurrentWorldPage = 0;

        public WorldMap(Game1 Game1Instance)
        {
            BackToTownButtonVerticalLerper = new LerpHandler_Float();
            horizontalmanager = new WorldMapHorizontalLocationManager(Game1Instance);
            worldmaprevealer = new WorldMapReveal();

            ForceZoomBackToMap = false;

            // Sized by MaxIslands, while the constructor fills slots 0 and 1 by hand.
            Island = new GameObject[MaxIslands];

            Island[0] = new GameObject();
            Island[0].DrawtoRectangle = true;
            Island[0].DrawRect = new Rectangle(514, 319, 355, 141);
            Island[0].SetDrawOriginToCentre();
            // Placed at half the reference width and 46.4% of its height; the draw scale of 2.5
            // enlarges the DrawRect region from HUDSheet.
            Island[0].vLocation = new Vector2(ReferenceScreenRes.X * 0.500f, ReferenceScreenRes.Y * 0.464f);
            Island[0].scale = 2.5f;
            Island[0].SetAlpha(false, 0, 0.8f, 0.8f);
            Island[0].SetAlpha(false, 0, 0.4f, 0.4f);

            Island[1] = new GameObject(); // [WORLD]: Red Island
            Island[1].DrawtoRectangle = true;
            Island[1].DrawRect = new Rectangle(549,477,269,160);
            Island[1].SetDrawOriginToCentre();
            // Sits 1024 units to the right of island 0, so it only comes into view as the map
            // offset scrolls.
            Island[1].vLocation = new Vector2(ReferenceScreenRes.X * 0.500f + 1024f, ReferenceScreenRes.Y * 0.464f);
            Island[1].scale = 2.5f;
            Island[1].SetAlpha(false, 0, 0.8f, 0.8f);
            Island[1].SetAlpha(false, 0, 0.4f, 0.4f);

            // One icon per area index, 0 to NumberOfAreas - 1; each icon's constructor gets that
            // index.
            MapIcons = new MapIconButton[NumberOfAreas];
            for (int i = 0; i < NumberOfAreas; i++)
            {
                MapIcons[i] = new MapIconButton(i);
            }

            scrollactionformap = new ScrollBahviour(true, false, new Vector2(-512, 0), Vector2.Zero, new Vector2(90, 90));

            // Static flag from Game1; clearing it here lets the Android back button leave the map
            // again.
            inOptionsOrMonstersPage = false;

            // Decides right away whether the weekly monsters button exists.
            CheckButton(Game1Instance);
        }

        public void CheckButton(Game1 Game1Instance)
        {
            // Both conditions must hold; otherwise the field stays as it was and stays null on the
            // first call.
            if (Player.CompletedLevelsPerArea[1] > 0 && tutorialmode == ActiveTutorialMode.None)
            {
                weeklymonstersbuttonmanager = new WeeklyMonstersButtonManager(Game1Instance.localplayer);
            }
        }

        //------------------------------------------------------------------------
        //UPDATE
        //----------------------------------------------------------------------

        public void CheckWorldMapNewAreaReveal(SpriteFont GameFont)
        {
            // One-shot: the flag is cleared as soon as the reveal is set up, so a later call does
            // nothing until the flag is raised again.
            if (WorldMapReveal.ShowingNewAreaUnlocked == true)
            {
                worldmaprevealer.SetUpShowNewAreaReval(GameFont, MapIcons);
                WorldMapReveal.ShowingNewAreaUnlocked = false;
            }
        }

        // [UPDATE]:  WorldMap
        public bool UpdateWorldMap(bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultitouchTapArray, float DeltaTime, Game1 Game1Instance, Player localplayer, PartyPortraits partyportraits, ref int SelectedPlayerID, ScreenFade screenfade, SpriteFont GameFont, Vector2[] ReleaseTapArray, Vector2[] MultTouchTouchLocations, Vector2 TouchStartLocation, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            //Android Backbutton Handling Getting out of Map
            if (localplayer.playerinput.BackbuttonPressed && ViewingMapNotQuests == true && ViewingOverWorldTown == false && menustate == MenuState.Quests && inOptionsOrMonstersPage == false && DiceSmasher.DiceExplosionActive == false && IAP_OverLayController.IAPViewerActive == false && overlaymode == OverlayMode.None)
            {
                // Passes the press on to the Android activity only when the plain island map is
                // shown in the Quests menu state and no options page, dice explosion, purchase
                // viewer or overlay is open.
                Microsoft.Xna.Framework.Game.Activity.OnBackPressed();
            }

            // Becomes true only when an area tap starts the zoom into that area; it is the
            // method's return value.
            bool SelectArea_TapRegistered = false;

            // The new-area reveal updates every frame before any input is read, and its
            // ScreenIsActive flag is passed to the horizontal manager below.
            worldmaprevealer.UpdateNewAreaReveal(DeltaTime, Game1Instance, MapIcons, Game1Instance.menustatusbar, MultitouchTapArray);

            if (SpiritWorldActive == true && FlagSettings.Feature_SpiritWorldDisabled == false)
            {
                // Raising ResetSpiritWorldMenu replaces the menu manager with a new one before it
                // is updated this frame.
                if (ResetSpiritWorldMenu == true)
                {
                    spiritworldmenumanager = new SpiritWorldMenuManager();
                    ResetSpiritWorldMenu = false; // [SPIRIT]: Only set this value to false after the manager has been reset.
                }

                spiritworldmenumanager.UpdateSpiritWorldMenuManager();
            }

            if (!Feature_TownMapDisabled) //Override this entire barrel of methods
            {
                // The horizontal manager returns true when the town is chosen; ForceToTownMap
                // takes the same path and first switches the view itself, and both build a fresh
                // Overworld_ModeManager.
                if (horizontalmanager.UpdateHorizontalScrollManager(MultitouchTapArray, DeltaTime, Game1Instance.menustatusbar, ViewingMapNotQuests, WorldMapReveal.ScreenIsActive, ref MusicMngr, localplayer) || ForceToTownMap)
                {
                    if (ForceToTownMap)
                    {
                        ForceToTownMap = false;

                        horizontalmanager.ActivateTownView(Game1Instance.menustatusbar, ref MusicMngr);
                    }

                    overworldmanager = new Overworld_ModeManager(localplayer, GameFont, ref SelectedPlayerID);  // [WORLD]: Town Selected.
                }

                if (weeklymonstersbuttonmanager != null)
                {
                    // The scroll offset is passed so the button's hit area follows the map as it
                    // slides.
                    bool ActivateWeeklyMonstersScreen = weeklymonstersbuttonmanager.UpdateWeeklyMonstersButton(MultitouchTapArray, DeltaTime, ScrollOffestForMap);

                    if (ActivateWeeklyMonstersScreen == true)
                    {
                        PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        // Opening the weekly monsters screen only raises an overlay mode here; the
                        // overlay code elsewhere handles it.
                        overlaymode = OverlayMode.WeeklyMonsterSetUp;
                    }
                }
            }
            
            if (ViewingMapNotQuests == true)
            {
                //Update Scrolling for Overworld
                if (ScrollOffestForMap.X > 0)
                {
                    // The town sits one 1024-wide screen to the left: with X = 512 it is drawn and
                    // hit-tested at -512, and with X = 1024 at 0, fully in view.
                    overworldmanager.UpdateOverworld(DeltaTime, new Vector2(-(1024f - ScrollOffestForMap.X),0), MultitouchTapArray,localplayer,GameFont,DragActive,ref DragVectorThisFrame,ReleaseTapArray, MultTouchTouchLocations, ref SelectedPlayerID,TouchStartLocation, Game1Instance);
                }
            }
            else
            {
                // While an area's quest view is shown, the horizontal scroller is kept at rest.
                horizontalmanager.EnsureReset();
            }

            for (int i = 0; i < NumberOfAreas; i++)
            {
                // The daily dungeon icon turns on once and stays on: after the event flag is seen
                // it gets its rectangle, full colour and full opacity, and Enabled stops this
                // block from running again.
                if (MapIcons[i].worldmapzone == WorldMapZone.DailyDungeon)
                {
                    if (MapIcons[i].Enabled == false)
                    {
                        if (GameFlags.IsnewEventDungeonUnlocked() == true)
                        {
                            //Pop in deeper fog island and unfog me
                            MapIcons[i].SetDrawRectangleAndPosition();

                            MapIcons[i].SetAllColours(1f, 1f, 1f);
                            MapIcons[i].SetAlpha(false, 0, 1f, 1f);

                            MapIcons[i].Enabled = true;
                        }
                    }
                }

                if (MapIcons[i].worldmapzone == WorldMapZone.Arena)
                {
                    if (MapIcons[i].Enabled == false)
                    {
                        string UnusedLine1 = "";
                        string UnusedLine2 = "";

                        // The two text lines are filled by the call and not used here; only the
                        // returned flag is read.
                        bool HasUnlocked = LevelUnlockingCalculator.GetAreaUnlocked(out UnusedLine1, out UnusedLine2, WorldMapZone.Arena);

                        if (HasUnlocked == false)
                        {
                            //Pop in deeper fog island and unfog me
                            MapIcons[i].SetDrawRectangleAndPosition();

                            MapIcons[i].SetAllColours(1f, 1f, 1f);
                            MapIcons[i].SetAlpha(false, 0, 1f, 1f);

                            MapIcons[i].Enabled = true;
                        }
                    }
                    else if (MapIcons[i].Enabled == true)
                    {
                        // Keeps an enabled arena icon at full colour every frame.
                        MapIcons[i].SetAllColours(1f, 1f, 1f);
                    }
                }

                bool MapIconTapReg = false;

                //Update Scrolling for Map Icons
                if (ScrollOffestForMap.X < 10)
                {
                    // Above 10 the map is treated as mid-scroll, so the icon is not updated for
                    // taps at all this frame.
                    MapIconTapReg = MapIcons[i].UpdateWorldIconButton(DeltaTime,scrollactionformap.Offset, MultitouchTapArray);
                }

                // A tap is dropped whenever the offset is not exactly 0: with X = 0 both parts are
                // false and the tap stands, with X = 5 the second part clears it.
                if (MapIconTapReg == true && ScrollOffestForMap.X >= 15 || ScrollOffestForMap.X != 0)
                {
                    MapIconTapReg = false;  // [WORLD]: Horizontal Scroll activated, cancelling all other taps.
                }

                if (MapIconTapReg == true && MapIcons[i].worldmapzone == WorldMapZone.Arena)
                {
                    if (MapIcons[i].Enabled == true)
                    {
                        if (ViewingMapNotQuests == true)
                        {
                            // A player ID of the text "NULL" means no sign-in, so the sign-in
                            // choice overlay opens and the arena is not entered.
                            if (SignInController.mInstance.GetPlayerID() == "NULL")
                            {
                                overlaymode = OverlayMode.SignInTypeSelectionSetUp;

                                MapIconTapReg = false;
                            }
                            else
                            {
                                // Hunting grounds are entered through a screen fade to the
                                // first-run setup state, with both mode fields set to the mode
                                // selection setup.
                                nextgamestate = GameState.HuntingGroundsFirstRunSetUp;

                                PleaseWaitMessage.DrawMessage = true;
                            
                                HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
                                HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
                                screenfade.BeginFade(true);
                            }
                        }
                    }
                }

                if (MapIconTapReg == true && MapIcons[i].worldmapzone == WorldMapZone.DailyDungeon)
                {
                    // A daily dungeon tap counts only when a new dungeon string was found or the
                    // debug flag is set, the same test that hides the icon in DrawWorldMap.
                    if (DailyDungeon.NewDialyDungeonStringFound == false && DebugFlags.HaveNewLevelsForDailyDungeon == false)
                    {
                        MapIconTapReg = false;
                    }
                }

                if (MapIconTapReg == true && MapIcons[i].worldmapzone == WorldMapZone.MonsterIsland)
                {
              
                    if (ViewingMapNotQuests == true)
                    {
                        // Monster Island starts its own game state by fade; the tap still goes on
                        // to the general zoom block below.
                        nextgamestate = GameState.MonsterIslandSetUp;
                        screenfade.BeginFade(true);
                
                    }

                }//if (MapIconTapReg == true && MapIcons[i].worldmapzone == WorldMapZone.MonsterIsland)


                if (MapIconTapReg == true && ViewingMapNotQuests == true)
                {
                    // During tutorials only the town-reveal step that waits for an area click may
                    // open an area.
                    if ((Game1.tutorialmode == ActiveTutorialMode.None) || (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName))
                    {
                        // Stored in a static field on MapIconButton so the icons can zoom relative
                        // to the tapped one.
                        MapIconButton.PositionOfrOriginalObject = MapIcons[i].vLocation;

                        //Zoom Map Icon/Everything Else out
                        for (int k = 0; k < NumberOfAreas; k++)
                        {
                            // Every icon, the tapped one included, starts zooming out, and every
                            // island fades, before the area's own view takes over.
                            MapIcons[k].SetZoomIn(false);
                        }

                        for (int v = 0; v < Island.Length; v++)
                        {
                            Island[v].SetAlpha(true, 0.2f, 0, 0);
                        }

                        ActiveAreainWorldMap = MapIcons[i].worldmapzone;

                        if (ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                        {
                            // Set for each area tap so character select knows whether this zoom
                            // came into the risky tower.
                            CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
                        }
                        else
                        {
                            CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
                        }
                        
                        PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(Game1Instance, localplayer);
                        
                        SelectArea_TapRegistered = true;
                        PVP_Active = false;
                        RiskyTowerActive = false;
                        PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);

                        // Only in the tutorial case with exactly two levels done in area 0 and the
                        // monster assignment tutorial not finished, the back button's active
                        // target is pinned to where it stands now.
                        if (Player.CompletedLevelsPerArea[0] == 2)
                        {
                            if (Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)] == false)
                            {
                                BackToMapButton.ActiveTargetLocation = BackToMapButton.vLocation;
                            }
                        }
                    }
                }//if (MapIconTapReg == true)
            }

            if (ViewingMapNotQuests == false)
            {
                // Runs in the quest view; the Android back button counts as a press only while the
                // button's X is above 0, that is while it has slid on screen.
                bool PressButton = BackToMapButton.UpdateButton(MultitouchTapArray, DeltaTime);

                if (localplayer.playerinput.BackbuttonPressed && BackToMapButton.vLocation.X > 0f)
                {
                    PressButton = true;
                }

                if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
                {
                    // This tutorial step blocks leaving the area, whatever the source of the
                    // press.
                    PressButton = false;
                }

                // A forced return waits until the button has reached its target location, then
                // fires once and turns the customization and character-select features back on.
                if (WorldMap.ForceZoomBackToMap == true && BackToMapButton.vLocation == BackToMapButton.TargetLocation)
                {
                    PressButton = true;
                    WorldMap.ForceZoomBackToMap = false;

                    Feature_Customization_ItemCustomiation_Disabled = false;
                    Feature_Customization_DiceCustomizationDisabled = false;
                    Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = false;
                }

                if (PressButton == true)
                {
                    // The back press is consumed here so the same press does not also leave the
                    // map next frame.
                    localplayer.playerinput.BackbuttonPressed = false;
                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    GoBackFromMissionsToMap(Game1Instance, localplayer, partyportraits);

                    // Saving comes after GoBackFromMissionsToMap, so the saved state is taken on
                    // the way back to the map.
                    SaveLoad.SaveThisPlayer(localplayer); //Save this player as they are going from a area menu back to world map
                }
            }
            else if (BackToMapButton != null)
            {
                // On the map the back button is still updated so its slide off screen keeps
                // animating; its press result is ignored.
                BackToMapButton.UpdateButton(MultitouchTapArray, DeltaTime);

                if (BackToTownButton != null)
                {
                    BackToTownButtonVerticalLerper.UpdateLerpHandler(DeltaTime); 
                    // The lerper value is passed as an extra vertical offset, so the town button
                    // slides up or down without moving its stored position.
                    BackToTownButton.UpdateButton(MultitouchTapArray, DeltaTime, new Vector2(0, BackToTownButtonVerticalLerper.Value));
                }
            }

            if (WorldMapReveal.ScreenIsActive == false)
            {
                // Island colours freeze while the new-area reveal screen is active.
                for (int i = 0; i < Island.Length; i++)
                {
                    Island[i].UpdateColours(DeltaTime);
                }
            }

            if (ViewingMapNotQuests == false)
            {
                for (int k = 0; k < NumberOfAreas; k++)
                {
                    // In the quest view any icon still fully opaque with a non-zero target alpha
                    // gets a new SetAlpha call, so icons that finished appearing fade again.
                    if (MapIcons[k].fTargetAlpha != 0 && MapIcons[k].fAlpha == 1)
                    {
                        MapIcons[k].SetAlpha(true, 0.3f, 1f, 0);
                    }
                }
            }
            return SelectArea_TapRegistered;
        }

        /// <summary>
        /// Static, so it runs without a WorldMap instance and reaches the map through
        /// Game1Instance.worldmap. It switches to the quest view, sets up the first submenu page,
        /// checks the internet for the arena, rebuilds the town and back buttons, runs the menu
        /// tutorial unless hunting grounds are next, and sends the daily dungeon straight to the
        /// content hub by setting both the current and next game state.
        /// </summary>
        internal static void PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(Game1 Game1Instance, Player localplayer)
        {
            ViewingMapNotQuests = false;
            Game1Instance.setupsubmenubuttons(0);

            if (ActiveAreainWorldMap == WorldMapZone.Arena)
            {
                PlatformState.Checkinternet();
            }

            CreateTownButton(localplayer, true);
            CreateMapButton(localplayer, true);
            Game1Instance.worldmap.CheckGoldenButton();

            if (Game1.nextgamestate != GameState.HuntingGroundsSetUp)
            {
                Game1Instance.CheckMenuTutorial();
            }

            if (WorldMapReveal.ShowingNewAreaUnlocked == true && ViewingOverWorldTown == false)
            {
                // A pending new-area reveal forces the menu back to the map view, but not from the
                // overworld town.
                Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
            }

            if (ActiveAreainWorldMap == WorldMapZone.DailyDungeon)
            {
                nextgamestate = GameState.ContentHUBSetUp;
                gamestate = GameState.ContentHUBSetUp;
            }
        }

        internal static void CreateTownButton(Player localplayer, bool CreateForIslandMap)
        {
            // Builds no button: the lerp is aimed at its target and the value snapped to it, so
            // the button jumps there with no animation. For the island map it is aimed at 0,
            // otherwise at 100.
            MoveBackToTownButtonVertically(!CreateForIslandMap);
            BackToTownButtonVerticalLerper.Value = BackToTownButtonVerticalLerper.TargetValue;
        }

        internal static void MoveBackToTownButtonVertically(bool MoveDown)
        {
            if (MoveDown == true)
            {
                // The 100 becomes the town button's vertical offset in UpdateWorldMap; MoveDown
                // false uses 0, its drawn position.
                BackToTownButtonVerticalLerper.SetLerp(false, 100f, 0f, 2f);
            }
            else
            {
                BackToTownButtonVerticalLerper.SetLerp(false, 0f, 0f, 2f);
            }
        }

        internal static void CreateMapButton(Player localplayer, bool SetText)
        {
            // Each call replaces the static button with a new one at (100, 550); the localized
            // label is set only when SetText is true, and the width is fixed at 25.
            BackToMapButton = new FramedButton(ButtonResult.GoBack, new Vector2(100, 550), false, 1, 1, true, 0, true, false, false, true, localplayer);
            if (SetText == true) BackToMapButton.SetButtonText(false, SEngine.Localization.Localization.GetText(927), "");
            BackToMapButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            BackToMapButton.DrawRect.Width = 25;
        }

        //called by update --> when back at island
        public void GoBackFromMissionsToMap(Game1 Game1Instance, Player localplayer, PartyPortraits partyportraits)
        {
            // Order matters: the weekly button is checked again and the horizontal manager rebuilt
            // before ReverseZoom sets ViewingMapNotQuests back to true, then the submenu buttons
            // return and the portraits fade.
            CheckButton(Game1Instance);

            horizontalmanager = new WorldMapHorizontalLocationManager(Game1Instance);

            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
            
            BackToMapButton.LerpOffScreen();

            ReverseZoom(localplayer);
            
            Game1Instance.TransitionButtonsBakToOrigin(Game1Instance.submenubuttons);

            partyportraits.FadeOut();
        }

        public void ResetForMenu(Player localplayer, PartyPortraits partyportraits, Game1 Game1Instance)
        {
            inOptionsOrMonstersPage = false;

            // Starts the menu from a plain map: horizontal manager rebuilt, scroll offset zeroed
            // and stopped, portraits hidden at once.
            horizontalmanager = new WorldMapHorizontalLocationManager(Game1Instance);

            scrollactionformap.Offset = Vector2.Zero;
            scrollactionformap.ScrollingIsActive = false;

            partyportraits.SetAlpha(false, 0f, 0f, 0f);

            for (int i = 0; i < MapIcons.Length; i++)
            {
                // Each icon waits 0.4 before its name colour updates, and its name fades in
                // through SetAlpha.
                MapIcons[i].UpdateNameCol_Delay = 0.4f;
                MapIcons[i].Name_GameObject.SetAlpha(false, 0.8f, 0f, 1f);
                MapIcons[i].ResestForMenuStart(localplayer);
            }

            SetIslandAlpha();

            // Set before CheckGoldenButton so the back button's flashing text is switched off.
            ViewingMapNotQuests = true;

            CheckGoldenButton();

            if (BackToMapButton != null)
            {
                // Both buttons leave the screen only if they have been created.
                BackToMapButton.LerpOffScreen();
            }

            if (BackToTownButton != null)
            {
                BackToTownButton.LerpOffScreen();
            }
        }

        private void CheckGoldenButton()
        {
            if (BackToMapButton != null)
            {
                // On the map the flashing text is turned off; in an area's view it turns on if any
                // other area's icon shows an exclamation mark.
                if (ViewingMapNotQuests == true)
                {
                    BackToMapButton.GoldenFlashingText = false;
                }
                else
                {
                    for (int i = 0; i < MapIcons.Length; i++)
                    {
                        if (MapIcons[i].DrawExclaim == true)
                        {
                            if (ActiveAreainWorldMap != MapIcons[i].worldmapzone)
                            {
                                BackToMapButton.GoldenFlashingText = true;
                            }
                        }
                    }
                }
            }
        }

        private void SetIslandAlpha()
        {
            for (int i = 0; i < Island.Length; i++)
            {
                // Fades every island back in from 0 to 1 through the same SetAlpha call.
                Island[i].SetAlpha(false, 1.4f, 0f, 1f);
            }
        }

        public void ReverseZoom(Player localplayer)
        {
            for (int k = 0; k < MapIcons.Length; k++)
            {
                // Every icon returns to normal size from its zoomed-out state before the view flag
                // flips.
                MapIcons[k].ZoomBackToNormalFromNothing(localplayer);
            }

            // Must come before CheckGoldenButton, which only clears the flashing text in map view.
            ViewingMapNotQuests = true;

            CheckGoldenButton();

            SetIslandAlpha();

            if (BackToMapButton.GoldenFlashingText == true)
            {
                BackToMapButton.GoldenFlashingText = false;
            }
        }

        public void CheckNewUnlockedArea_FromResults(Player localplayer,Game1 Game1Instance, PartyPortraits partyportraits)
        {
            for (int i = 0; i < MapIcons.Length; i++)
            {
                // Each icon checks the player for a newly unlocked level after a results screen.
                MapIcons[i].CheckForUnlckedLevel(localplayer);
            }

            if (MapIconButton.ForceZoomOut == true)
            {
                // Only clears the icon zoom-out flag; no zoom is started from here.
                MapIconButton.ForceZoomOut = false;
            }

            CheckGoldenButton();
        }

        public void ZoomoutForMenuStartFromResults()
        {
            // Switching to the quest view first makes CheckGoldenButton flash the back button when
            // other areas have news.
            ViewingMapNotQuests = false;
            CheckGoldenButton();
        }

        internal static string GetWorldMapZoneToString(WorldMapZone worldmapzone)
        {
            // Returns an empty string for any zone not listed below.
            string text = "";
            if (worldmapzone == WorldMapZone.Arena)
            {
                // Most names join two localized parts with a space; the risky tower uses one part
                // and Monster Island takes its name parts from TransitionalText.
                text = SEngine.Localization.Localization.GetText(1091) + " " + SEngine.Localization.Localization.GetText(1092);
            }
            else if (worldmapzone == WorldMapZone.DailyDungeon)
            {
                text = SEngine.Localization.Localization.GetText(1407) + " " + SEngine.Localization.Localization.GetText(1408);
            }
            else if (worldmapzone == WorldMapZone.RiskyTower)
            {
                text = SEngine.Localization.Localization.GetText(1090);
            }
            else if (worldmapzone == WorldMapZone.NearbyVillage)
            {
                text = SEngine.Localization.Localization.GetText(1080) + " " + SEngine.Localization.Localization.GetText(1081);
            }
            else if (worldmapzone == WorldMapZone.ValleyofTombs)
            {
                text = SEngine.Localization.Localization.GetText(1082) + " " + SEngine.Localization.Localization.GetText(1083);
            }
            else if (worldmapzone == WorldMapZone.CavesofHotFire)
            {
                text = SEngine.Localization.Localization.GetText(1084) + " " + SEngine.Localization.Localization.GetText(1085);
            }
            else if (worldmapzone == WorldMapZone.ForestofTrees)
            {
                text = SEngine.Localization.Localization.GetText(1086) + " " + SEngine.Localization.Localization.GetText(1087);
            }
            else if (worldmapzone == WorldMapZone.Lake)
            {
                text = SEngine.Localization.Localization.GetText(1088) + " " + SEngine.Localization.Localization.GetText(1089);
            }
            else if (worldmapzone == WorldMapZone.MonsterIsland)
            {
                text = TransitionalText.MonsterIslandName01 + " " + TransitionalText.MonsterIslandName02;
            }
            return text;
        }

        //---------------------------------------------------------------------
        //DRAW
        //----------------------------------------------------------------------

        // [DRAW]: Entire World Map Draw.
        public void DrawWorldMap(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet,SpriteBatch pointspritebatchtoplayer, Texture2D OverWorldSheet)
        {
            //Draw OverWorld Town
            if (ViewingMapNotQuests == true && ScrollOffestForMap.X > 0)
            {
                // Drawn first so the islands and icons lie on top; it uses the same -(1024 - X)
                // offset as in the update.
                overworldmanager.DrawOverWorldManager(pointspritebatch, OverWorldSheet, new Vector2(-(1024f - ScrollOffestForMap.X), 0), pointspritebatchtoplayer,SpriteSheet,GameFont,HUDSheet);
            }

            //Draw Islands
            for (int i = 0; i < Island.Length; i++)
            {
                Vector2 scrollforthisframe = ScrollOffestForMap;

                float XLocation = Island[i].vLocation.X + scrollforthisframe.X;

                // An island is drawn only when its scrolled X lies between -512 and 1536: at X
                // 1200 with an offset of 400 it would be at 1600 and skipped.
                if (XLocation > -512f && XLocation < 1536f)
                {
                    // Every island is drawn with Island[0]'s scale.
                    Island[i].Draw(pointspritebatch, HUDSheet, Island[i].vLocation + scrollforthisframe, Island[0].scale, 0, true);
                }
            }

            //Draw Map-Icons
            for (int i = 0; i < NumberOfAreas; i++)
            {
                if (MapIcons[i].worldmapzone == WorldMapZone.DailyDungeon)
                {
                    // Hidden under the same condition that makes its taps ignored in
                    // UpdateWorldMap.
                    if (DailyDungeon.NewDialyDungeonStringFound == false && DebugFlags.HaveNewLevelsForDailyDungeon == false)
                    {
                    }
                    else
                    {
                        // Icons use the scroll behaviour's offset plus the shared map offset, so
                        // they move with the islands.
                        MapIcons[i].DrawMapIcons(pointspritebatch, HUDSheet, scrollactionformap.Offset + ScrollOffestForMap, GameFont, SpriteSheet);
                    }
                }
                else
                {
                    MapIcons[i].DrawMapIcons(pointspritebatch, HUDSheet, scrollactionformap.Offset + ScrollOffestForMap, GameFont, SpriteSheet);
                }
            }

            //Draw BackButton
            if (BackToMapButton != null)
            {
                BackToMapButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
            
            //Draw new movement
            if (worldmaprevealer != null)
            {
                // The reveal is drawn through the second sprite batch, above the map.
                worldmaprevealer.DrawNewAreaReval(pointspritebatchtoplayer, HUDSheet, GameFont, MapIcons);
            }

            //Draw Spirit World Menu
            if (SpiritWorldActive == true)
            {
                spiritworldmenumanager.DrawSpiritWorldMenuManager();
            }

            // Draw world map in here
            if (!Feature_TownMapDisabled)
            {
                // The horizontal manager and the weekly button are drawn last on the second batch,
                // so they sit on top of the map.
                horizontalmanager.DrawHorizontalScrollManager(pointspritebatchtoplayer, HUDSheet, ViewingMapNotQuests, GameFont);

                if (weeklymonstersbuttonmanager != null)
                {
                    weeklymonstersbuttonmanager.DrawWeeklyMonstersButton(pointspritebatchtoplayer, SpriteSheet, GameFont, ScrollOffestForMap);
                }
            }
        }
    }
}
