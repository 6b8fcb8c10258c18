/*
 * Builds and runs one page of the monster encyclopedia as an 8 by 5 grid of monster cells. The
 * cells are filled from the player's seen-or-captured array, skipping entries that the current
 * page type filters out and every boss. SetUpMonsterPedia must run before the update or draw
 * methods, since it creates the grid, the slide-in offset manager and the button sets they use; it
 * is also called again to change page or page type. Each frame, UpdateMOnsterPediaPage moves the
 * slide offset, passes taps to the cells and buttons, and reports when the monster hunter screen
 * should take over. Per-page skip counts persist between builds so that a later page starts where
 * the filtered list left off.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using static PixelDice.DiceBuilder_FramedButtons;

namespace PixelDice
{
    class MonsterPedia
    {
        /// <summary>
        /// Top-left point of the grid, added to the slide offset both when cells are hit-tested and
        /// when they are drawn.
        /// </summary>
        private Vector2 DrawOriginForGrid = new Vector2(40, 240);

        public int MonsterGridX;

        public int MonsterGridY;

        public MonsterPediaPageType monsterpediapageType;

        private Lerp_OffsetManager lerpoffsetmanager;

        /// <summary>
        /// Raw array offset of the page's first cell before any filtered skips: cells per page
        /// times page number, e.g. 8 * 5 * 2 = 80 on the third page.
        /// </summary>
        public int MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy;

        public int CurrentMonsterPage;

        /// <summary>
        /// Indexed [column, row]; every cell is created with its grid coordinate, but only cells
        /// whose search found an entry are set up with a monster.
        /// </summary>
        public MonsterPediaMonster[,] pediamonsters;

        private MonsterPediaButtons monsterpediaButtons;

        private MonsterPedia_BuyRandomMonsterButton MonsterHunter_HuntRandomMonsterButton;

        private MonsterPediaSelectedMonsterContextButtons monsterpediaContextButtons;

        /// <summary>
        /// Static, so one pulsing colour object is shared across page builds;
        /// UpdateMOnsterPediaPage advances it each frame.
        /// </summary>
        static internal GameObject WhiteAlphaForSelectedMonster;

        public bool MonsterFusionScreen;

        /// <summary>
        /// Both static scales are set in SetUpMonsterPedia to 80% of the framed-button defaults and
        /// are read by MonsterPediaButtons when it builds its buttons.
        /// </summary>
        static internal float ButtonSacleForConstrictor;

        static internal float Buttonscale;

        /// <summary>
        /// Set when the hunt button starts the slide-off; ShowingMonsterHunterScreen then makes
        /// sure the hand-over is reported only once.
        /// </summary>
        bool ChangingToHunterScreen;

        bool ShowingMonsterHunterScreen;

        /// <summary>
        /// -1 means no cell is selected.
        /// </summary>
        public int SelectedMonsterID;

        public bool RandomHuntButtonPressed;

        private TweakButtonForMonsterpedia tweakbutton;

        internal Monsterpedia_Location monsterpedialocation;

        /// <summary>
        /// Number of array entries skipped while filling each page, indexed by page; the counts for
        /// earlier pages are summed to find where a page's search starts.
        /// </summary>
        private int[] MonstersSkippedPerPage;

        /// <summary>
        /// Per page, whether its skip count is final; once a page's entry is true, rebuilding that
        /// page no longer adds to MonstersSkippedPerPage.
        /// </summary>
        private bool[] MonstersSkippedSetFinish;

        /// <summary>
        /// Rebuilds the whole page for the given type and page number: it resets selection and
        /// hunter state, starts the grid sliding up from one screen height below, fills every cell
        /// and then creates new page and context buttons.
        /// </summary>
        public void SetUpMonsterPedia(Player localplayer,  MonsterPediaPageType pediapagetype, int MonsterPeidaPageNumber, bool FreshScreen, ScrollingBackground scrollingbackgroundformenu)
        {
            // A new location panel is made and told that nothing is selected, in step with
            // SelectedMonsterID being reset to -1 below.
            monsterpedialocation = new Monsterpedia_Location(localplayer);

            monsterpedialocation.MonsterDeselected();

            switch (pediapagetype)
            {
                case MonsterPediaPageType.AllMonsters:

                    break;

                case MonsterPediaPageType.CapturedMonsters:

                    break;
            }

            MonsterFusionScreen = false;

            // Only a fresh screen gets a new tweak button; rebuilds from within the page keep the
            // old one, including its pending page-transition request.
            if (FreshScreen)
            {
                tweakbutton = new TweakButtonForMonsterpedia();
                tweakbutton.SetUpnewMonsterPediaTweakButtons((int)pediapagetype);
            }
            
            ShowingMonsterHunterScreen = false;
            SelectedMonsterID = -1;
            RandomHuntButtonPressed = false;
            ChangingToHunterScreen = false;
            CurrentMonsterPage = MonsterPeidaPageNumber;
            monsterpediapageType = pediapagetype;
            // MonsterPediaButtons reads these static values when it is built near the end of this
            // method, so they must be set before that point.
            ButtonSacleForConstrictor = DefaultButtonScaleForConstructer * 0.8f;
            Buttonscale = Buttonscales * 0.8f;
            WhiteAlphaForSelectedMonster = new GameObject();
            MonsterHunter_HuntRandomMonsterButton = new MonsterPedia_BuyRandomMonsterButton();
            MonsterHunter_HuntRandomMonsterButton.SetUpAtStartOfSCreen(localplayer);


            // The grid starts one reference-screen height below its place and slides to zero
            // offset at speed 3.
            lerpoffsetmanager = new Lerp_OffsetManager();
            lerpoffsetmanager.LerpOnScreenToTargetPointZero(new Vector2(0, Game1.ReferenceScreenRes.Y));
            lerpoffsetmanager.SetLerpSpeed(3);


            MonsterGridX = 8;

            MonsterGridY = 5;

            // Must be computed after CurrentMonsterPage is set above, since it scales with the
            // page number.
            MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy = MonsterGridY * MonsterGridX * CurrentMonsterPage;

            pediamonsters = new MonsterPediaMonster[MonsterGridX, MonsterGridY];

            for (int i = 0; i < MonsterGridY; i++)
            {
                for (int j = 0; j < MonsterGridX; j++)
                {
                    pediamonsters[j, i] = new MonsterPediaMonster( new Vector2(j,i));
                }
            }

            // Starts at the earlier pages' total skips and grows with each skip on this page;
            // every cell's array index is shifted by it.
            int ArrayIDForMonstersSeenOrCollected_LongStripWithPages = 0;

            int RunningCountofCollectedAndSeenMonusters = 0;

            // Counts every search step on this page, whether the entry was found or skipped.
            int TotalNumberOfMonstersAccountingForPrevPageSkips = 0;

            // Skip bookkeeping restarts on page 0 or on first use; there is one slot per full
            // 40-cell page plus one, e.g. 200 monsters give 200 / 40 + 1 = 6 slots.
            if (MonstersSkippedPerPage == null || CurrentMonsterPage == 0)
            {
                int Count = GameFlags.TotalNumberOfMonstersIncludingBosses / 40;

                MonstersSkippedPerPage = new int[Count + 1];

                MonstersSkippedSetFinish = new bool[Count + 1];
            }

            // Sums the skips recorded on all earlier pages; the sum is only right if each of those
            // pages has been built since the last reset, because an unbuilt page still counts
            // zero.
            for (int i = 0; i < CurrentMonsterPage; i++)
            {
                RunningCountofCollectedAndSeenMonusters += MonstersSkippedPerPage[i];
            }

            ArrayIDForMonstersSeenOrCollected_LongStripWithPages += RunningCountofCollectedAndSeenMonusters;

            // True when the source array ran out or the step count passed the monster data length;
            // MonsterPediaButtons then builds no Next button.
            bool PageWasFilled = false;

            for (int i = 0; i < MonsterGridY; i++)
            {
                for (int j = 0; j < MonsterGridX; j++)
                {
                    bool Catchable = false;

                    bool Set = false;

                    // Searches forward until an entry passes this page's filter; each rejected
                    // entry shifts every later cell by one. The index is column + row * 8 + skips
                    // so far + page offset, e.g. cell (3,1) on page 1 after 2 skips reads entry 3
                    // + 8 + 2 + 40 = 53.
                    while (!Catchable)
                    {
                        // Past the end of the array the search stops, but Set keeps the cell from
                        // being given a monster, and the page counts as exhausted.
                        if (localplayer.MonstersSeenOrCaptured.Length <= (j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy)
                        {
                            Catchable = true;
                            Set = true;
                            PageWasFilled = true;
                        }
                        else if (monsterpediapageType == MonsterPediaPageType.SeenMonsters)
                        {
                            // The seen page rejects only entries equal to -2.
                            if (localplayer.MonstersSeenOrCaptured[(j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy] == -2)
                            {
                                Catchable = false;
                            }
                            else
                            {
                                Catchable = true;
                            }
                        }
                        else if (monsterpediapageType == MonsterPediaPageType.CapturedMonsters)
                        {
                            // The captured page rejects any negative entry.
                            if (localplayer.MonstersSeenOrCaptured[(j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy] < 0)
                            {
                                Catchable = false;
                            }
                            else
                            {
                                Catchable = true;
                            }
                        }
                        else if (monsterpediapageType == MonsterPediaPageType.DNAStore)
                        {
                            // The DNA store page needs an entry of at least 1.
                            if (localplayer.MonstersSeenOrCaptured[(j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy] <1)
                            {
                                Catchable = false;
                            }
                            else
                            {
                                Catchable = true;
                            }
                        }

                        else if ((j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy <=
                                GameFlags.TotalNumberOfMonstersIncludingBosses)
                        {
                            // Any other page type, such as AllMonsters, accepts every index up to
                            // and including TotalNumberOfMonstersIncludingBosses, whatever value
                            // is stored there.
                            Catchable = true;
                        }

                        int Outmonsid;

                        // Bosses are rejected on every page type, after the filter above has
                        // already run.
                        if (BossData.IsThisMonsterABoss((j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy, out Outmonsid))
                        {
                            Catchable = false;
                        }

                        if (Catchable && !Set)
                        {
                            pediamonsters[j, i].SetUpMonsterPediaMonster(localplayer, (j + (i * MonsterGridX)) + ArrayIDForMonstersSeenOrCollected_LongStripWithPages + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy);
                            
                            // The step count on this page plus the raw page offset is compared
                            // with the monster data length; once it passes that length, this page
                            // is treated as the last one.
                            if (TotalNumberOfMonstersAccountingForPrevPageSkips + MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy > MonsterData.monstersdataobjects.Length)
                            {
                                PageWasFilled = true;
                            }

                        }
                        else
                        {
                            // Rejected or past-end entries add to this page's skip count until it
                            // is finalised, and they always advance the index for the rest of this
                            // build.
                            if (!MonstersSkippedSetFinish[CurrentMonsterPage])
                            {
                                MonstersSkippedPerPage[CurrentMonsterPage]++;
                            }

                            ArrayIDForMonstersSeenOrCollected_LongStripWithPages++;
                        }

                        // Once the last cell ends its search, the page's skip count is marked
                        // final, so later builds of the same page do not record skips again.
                        if (j == MonsterGridX-1 && i == MonsterGridY - 1 && Catchable)
                        {
                            MonstersSkippedSetFinish[CurrentMonsterPage] = true;
                        }

                        TotalNumberOfMonstersAccountingForPrevPageSkips++;
                    }



                }
               
            }

            // A new button object is made on each build, so any pending page turn held by the
            // previous one is dropped.
            monsterpediaButtons = new MonsterPediaButtons();

            monsterpediaButtons.SetUpNewMonsterPediaButtons(monsterpediapageType, CurrentMonsterPage,PageWasFilled,localplayer);

            monsterpediaContextButtons = new MonsterPediaSelectedMonsterContextButtons();

            monsterpediaContextButtons.SetUpButtonsForPageStart();

           
        }
     
        /// <summary>
        /// Only sets the flag; the update uses it to decide whether the tweak button takes taps,
        /// while drawing passes the fusion overlay state instead.
        /// </summary>
        public void SetForFusion()
        {
            MonsterFusionScreen = true;
        }

        /// <summary>
        /// Marks every cell whose array index matches as selected and reports whether any did;
        /// other cells stay as they are, and the SelectedMonsterID field is unchanged because the
        /// parameter hides it.
        /// </summary>
        public bool AutoSelectMonster(int SelectedMonsterID)
        {
            bool Found = false;

            for (int i = 0; i < MonsterGridY; i++)
            {
                for (int j = 0; j < MonsterGridX; j++)
                {
                    if (pediamonsters[j,i].MonsterArrayID == SelectedMonsterID)
                    {
                        pediamonsters[j, i].Selected = true;

                        Found = true;

                        
                    }
                }
            }

            return Found;

        }

        /// <summary>
        /// Advances one frame and returns true only on the frame the hunter hand-over completes.
        /// The out values give the touched cell's ID, and whether the tap selected that cell rather
        /// than deselected it.
        /// </summary>
        public bool UpdateMOnsterPediaPage(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedHeroID, Game1 Game1Instance, out int MonsterIDThatWasSelected,out bool NewMonsterWasSelected, SpriteFont GameFont, int SelectedLocalPlayerID, ScrollingBackground scrollingbackgroundformenu)
        {
            NewMonsterWasSelected = false;

            MonsterIDThatWasSelected = -1;

            lerpoffsetmanager.UpdateLerp(DeltaTime);

            WhiteAlphaForSelectedMonster.AlphaCycle(0.3f, 0.5f, 0.2f);
            WhiteAlphaForSelectedMonster.UpdateColours(DeltaTime);

            // The DNA store page gets neither a location panel update nor a location panel draw.
            if(monsterpediapageType != MonsterPediaPageType.DNAStore)
            {
                monsterpedialocation.UpdateMonsterpedia_Location(DeltaTime, MultiTouchTapArray, SelectedMonsterID, GameFont, localplayer, SelectedLocalPlayerID);
            }
            

            // After a selection change, ReselectAlpha fades back up by three per unit of DeltaTime
            // and is capped at 1; NewPediaMonsterTouched resets it to 0.
            if (MonsterPediaMonster.ReselectAlpha < 1)
            {
                MonsterPediaMonster.ReselectAlpha += DeltaTime * 3;

                MonsterPediaMonster.ReselectAlpha = Math.Min(MonsterPediaMonster.ReselectAlpha, 1);
            }

            for (int i = 0; i < MonsterGridY; i++)
            {
                for (int j = 0; j < MonsterGridX; j++)
                {

                    // Cells are hit-tested at the slid grid position, without the caller's draw
                    // offset or the info transition offset that drawing adds.
                    bool Touched = pediamonsters[j, i].UpdateMonsterPediaMonster(DeltaTime, MultiTouchTapArray, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y) + DrawOriginForGrid);

                    // A touch counts only on a cell with positive width and only while
                    // TrasitionToInfoOffset.X is above -50.
                    if (Touched && pediamonsters[j,i].DrawRect.Width > 0 && Monsterpedia_Location.TrasitionToInfoOffset.X > -50)
                    {
                        NewMonsterWasSelected = true;

                        MonsterIDThatWasSelected = pediamonsters[j, i].MonsterArrayID;

                        NewPediaMonsterTouched(j, i, localplayer, SelectedHeroID);

                        // A touch on the cell that was already selected deselects it; its ID is
                        // still reported, but NewMonsterWasSelected goes back to false.
                        if (!pediamonsters[j, i].Selected)
                        {
                            NewMonsterWasSelected = false;
                        }


                    }
                }
            }

            bool Done = false;

            // While the location list is showing, none of the button sets receive input.
            if (!monsterpedialocation.ViewingLocations)
            {
                bool C = false;

                // The tweak button takes taps on normal pages, and on the fusion screen only while
                // the fusion overlay is active; if it consumes a tap, the page buttons are skipped
                // this frame.
                if ((MonsterFusionScreen ==false || Game1.overlaymode == OverlayMode.Fusion))
                {
                    C = tweakbutton.UpdateItemGridButtons(Game1.MultTouchTouchLocations, DeltaTime, Vector2.Zero);
                }

                if (!C)
                {
                    C = monsterpediaButtons.UpdateMonsterPediaButtons(DeltaTime, MultiTouchTapArray, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y), this, localplayer, scrollingbackgroundformenu);

                    // The page buttons' result is overwritten, so only the tweak button or the
                    // hunt button can start the slide-off below; the page buttons handle their own
                    // slide and rebuild.
                    C = false;
                }

                monsterpediaContextButtons.UpdateContextButtons(DeltaTime, MultiTouchTapArray, localplayer);

                bool D = MonsterHunter_HuntRandomMonsterButton.UpdateBuyRandomMonster(DeltaTime, MultiTouchTapArray, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y));


                // With the hunter feature disabled, the hunt button is still updated but can never
                // trigger anything.
                if(Game1.OLD_Feature_MonsterHunterDisabled) 
                {
                    D = false;
                }



                // Either trigger slides the grid down to one screen height at speed 4.
                if (C | D)
                {
                    lerpoffsetmanager.SetLerpSpeed(4);

                    lerpoffsetmanager.LerpToSpecificPoint(new Vector2(0,Game1.ReferenceScreenRes.Y));

                    if (D) //Changing To Monster Hunter Screen
                    {
                        // Besides the grid, the hunt button, the status bar, the framed buttons
                        // and the page buttons all start leaving the screen here.
                        ChangingToHunterScreen = true;

                        RandomHuntButtonPressed = true;

                        MonsterHunter_HuntRandomMonsterButton.LerpOffScreen();

                        Game1Instance.menustatusbar.LerpStatusBarOffScreen(true);

                        Game1Instance.TransitionButtonsBakToOrigin(Game1Instance.framedbuttons);

                        monsterpediaButtons.LerpOffScreen();
                    }
                    else
                    {
                        RandomHuntButtonPressed = false;

                        ChangingToHunterScreen = false;
                    }

                }

                // Done is reported once, after the grid has finished sliding away;
                // ShowingMonsterHunterScreen stops it from firing again on later frames.
                if (ChangingToHunterScreen && lerpoffsetmanager.IsLerpComplete() && !ShowingMonsterHunterScreen)
                {
                    Done = true;

                    ShowingMonsterHunterScreen = true;
                }
            }

            // A page-type change from the tweak button waits until the grid sits exactly one
            // screen height down, then builds page 0 of the new type; the flag is cleared
            // afterwards so the kept tweak button does not trigger it again.
            if (lerpoffsetmanager.Offset.Y == Game1.ReferenceScreenRes.Y  && tweakbutton.WaitingForPageTransition)
            {
                SetUpMonsterPedia(localplayer, tweakbutton.nextpagetype, 0, false, scrollingbackgroundformenu);
                tweakbutton.WaitingForPageTransition = false;
            }


      return Done;
        }

        public void LerpGridOffSCreen()
        {
            lerpoffsetmanager.LerpToSpecificPoint(new Vector2(0, Game1.ReferenceScreenRes.Y));
        }

        /// <summary>
        /// Toggles the touched cell and clears the selection on every other cell, so at most one
        /// cell is selected when it returns.
        /// </summary>
        public void NewPediaMonsterTouched(int Index_X, int Index_Y, Player localplayer, int SelectedHeroID)
        {
            for (int i = 0; i < MonsterGridY; i++)
            {
                for (int j = 0; j < MonsterGridX; j++)
                {

                    if (j == Index_X && i == Index_Y)
                    {
                        if (pediamonsters[j, i].Selected)
                        {
                            pediamonsters[j, i].Selected = false;

                            SelectedMonsterID = -1;
                            monsterpedialocation.MonsterDeselected();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.Menu_SelectSmall_ForWheel);
                        }
                        else
                        {
                            pediamonsters[j, i].Selected = true;

                            SelectedMonsterID = pediamonsters[j, i].MonsterArrayID;

                            // Selecting replaces the location panel with a new one, while
                            // deselecting only notifies the existing panel.
                            monsterpedialocation = new Monsterpedia_Location(localplayer);
                            Game1.PlaySpecificSoundEffect(SoundEffectType.Menu_SelectSmall_ForWheel);
                        }

                        // In both cases the reselect fade restarts from 0 and the context buttons
                        // are refreshed for the touched cell.
                        MonsterPediaMonster.ReselectAlpha = 0;
                        monsterpediaContextButtons.CycleContextButtons(pediamonsters[j, i], localplayer, SelectedHeroID);
                    }
                    else
                    {
                        pediamonsters[j, i].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the grid, then the page buttons, then, outside the fusion overlay, the tweak,
        /// context, hunt and location elements.
        /// </summary>
        public void DrawMonsterPediaPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {

            for (int i = 0; i < MonsterGridY; i++)
            {
                for (int j = 0; j < MonsterGridX; j++)
                {
                    // The named argument receives the fusion overlay state, not the
                    // MonsterFusionScreen field.
                    pediamonsters[j, i].DrawMonsterPediaMonster(pointspritebatch, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y) + DrawOriginForGrid + Offset + Monsterpedia_Location.TrasitionToInfoOffset, SpriteSheet, GameFont, MonsterFusionScreen : Game1.overlaymode == OverlayMode.Fusion, false);

                    // While the location list is open, the selected cell is drawn a second time
                    // 1024 units to the right, with the last flag set.
                    if (pediamonsters[j, i].Selected && monsterpedialocation.ViewingLocations )
                    {
                        pediamonsters[j, i].DrawMonsterPediaMonster(pointspritebatch, new Vector2(lerpoffsetmanager.Offset.X + 1024, lerpoffsetmanager.Offset.Y) + DrawOriginForGrid + Offset + Monsterpedia_Location.TrasitionToInfoOffset, SpriteSheet, GameFont, MonsterFusionScreen : Game1.overlaymode == OverlayMode.Fusion, true);
                    }
                }
            }

            // The page buttons take only the X of the slide offset, not its Y.
            monsterpediaButtons.DrawMonsterPediaButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerpoffsetmanager.Offset.X, 0) + Offset, this);

            if(Game1.overlaymode != OverlayMode.Fusion)
            {
                tweakbutton.DrawItemGridButtons(pointspritebatch, SpriteSheet, GameFont, Monsterpedia_Location.TrasitionToInfoOffset);

                monsterpediaContextButtons.DrawMonsterPediaContextButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y) + Offset + Monsterpedia_Location.TrasitionToInfoOffset);

                if (Game1.OLD_Feature_MonsterHunterDisabled == false)
                {
                    MonsterHunter_HuntRandomMonsterButton.DrawRandomMonsterButton(GameFont, SpriteSheet, pointspritebatch, new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y) + Offset + Monsterpedia_Location.TrasitionToInfoOffset);
                }

                if (monsterpediapageType != MonsterPediaPageType.DNAStore)
                {
                    monsterpedialocation.DrawMonsterpedia_Location(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
                }

            }

     
        }
    }
}
