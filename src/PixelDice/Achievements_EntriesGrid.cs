/*
 * Builds and pages a grid of achievement tiles. SetUpEntriesGrid lays 33 achievements into one
 * flat array, six per row and eighteen slots per page, and adds a right-arrow tile at the end of
 * each page that has a next page and a left-arrow tile at the start of that next page. Page
 * changes copy an eighteen-slot window of that array into currentPageEntries and move the page
 * being left into otherPageEntries, and each array is drawn at an offset the caller supplies.
 * CurrentIndex and CurrentIndexForLastElement bound the shown window, which tap testing walks.
 * SetUpEntriesGrid must run before any other method, because the arrays and the arrow list are
 * filled there.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


using Spring.UI;

namespace PixelDice 
{
	class Achievements_EntriesGrid
	{
        const int MAX_COLUMN = 6;
        /// <summary>
        /// Eighteen slots make three rows of MAX_COLUMN tiles, and arrow tiles take slots out of
        /// this count.
        /// </summary>
        const int MAX_ENTRY_PER_PAGE = 18;

        /// <summary>
        /// Every tile in page order, arrows included, so page k starts at index k *
        /// MAX_ENTRY_PER_PAGE.
        /// </summary>
        Achievement_Entry[] allEntries;
        Achievement_Entry[] currentPageEntries = new Achievement_Entry[MAX_ENTRY_PER_PAGE];
        /// <summary>
        /// After setup this holds page 1; after a page change it holds the page that was just left.
        /// Only DrawOtherPage reads it.
        /// </summary>
        Achievement_Entry[] otherPageEntries = new Achievement_Entry[MAX_ENTRY_PER_PAGE];

        /// <summary>
        /// A copy made on the last successful tap; it stays set until another tap hits a tile.
        /// </summary>
        Achievement_Entry selectedEntry=null;

        Vector2 GridOrigin;
        float buffer=100;//so it doesnt go straight to the left and right

        /// <summary>
        /// Arrow sprites, indexed by Positions values; by the labels, the first two are left-arrow
        /// frames and the last two are right-arrow frames.
        /// </summary>
        Rectangle[] DirectionalRect = new Rectangle[]
        {
            //left arrow
            new Rectangle(513,89,32,32),

            new Rectangle(545,89,32,32),

            //right arrow
            new Rectangle(578,89,32,32),

            new Rectangle(610,89,32,32),
        };

        /// <summary>
        /// Arrow tiles in creation order: the right arrow of page 0, then for each later page its
        /// left arrow followed by its right arrow if it has one. The left arrow of page k sits at
        /// index 2k-1.
        /// </summary>
        List<Achievement_Entry> ListOfDirectionalEntry = new List<Achievement_Entry>();

        private int Total_Size;
  
        /// <summary>
        /// First allEntries index of the shown page; CurrentIndexForLastElement is the exclusive
        /// end of that window.
        /// </summary>
        private int CurrentIndex;
        private int CurrentIndexForLastElement;
        /// <summary>
        /// PageNo is 0 on the first page and 2k-1 on page k, so it indexes that page's left arrow
        /// in ListOfDirectionalEntry.
        /// </summary>
        int Num_Of_Entries_On_Current_Page, PageNo;

        /// <summary>
        /// These drive the arrow blink: the timer counts seconds up to 0.2, and the switch picks
        /// which frame each arrow gets.
        /// </summary>
        float mFlashingTimer;
        bool mFlashingSwitch;
        public Achievement_Entry GetAchievementEntry(AchievementType _type)
        {
            // Returns the first non-arrow tile with the given type, or null. Arrow tiles are
            // skipped because they are built with real achievement types, so a match on them would
            // return an arrow.
            for (int i = 0; i < Total_Size; ++i)
            {
                if (allEntries[i].mDirectional != 1 && allEntries[i].mDirectional != 2 && allEntries[i].mAchievementType == _type)
                {
                    return allEntries[i];
                }
            }
            return null;
        }
	    public void SetUpEntriesGrid()
	    {
            PageNo = 0;
            mFlashingTimer = 0;
            CurrentIndexForLastElement = Num_Of_Entries_On_Current_Page = MAX_ENTRY_PER_PAGE;
            GridOrigin = new Vector2(0, 250);
            // The grid width is the reference width less buffer on both sides, taken before buffer
            // is scaled below.
            float gridWidth = Game1.ReferenceScreenRes.X - buffer * 2;

            // The width is split into seven steps for six columns. Positions use columnIndex + 1,
            // so column 0 starts one step in from the buffer.
            float offset = gridWidth / 7f * Game1.ScreenRationReductionMultiplier.Y;
            float entryScale = gridWidth / (7f * Achievement_Entry.Width);

            // 33 is the achievement count. ceil(33 / 18) gives 2 pages, and each page break adds a
            // right arrow and a left arrow, so Total_Size is 33 + 2 = 35.
            int NumOfpages = (int)Math.Ceiling(33 / (float)MAX_ENTRY_PER_PAGE);

            Total_Size = 33 + ((NumOfpages - 1) * 2);

            allEntries = new Achievement_Entry[Total_Size];
            int SizeLeft = Total_Size;
            int columnIndex = 0, rowIndex = 0, slotIndex = 0;
            int indexForEachEntry = 0;
            int SlotsFilledOnPage;
            
            buffer *= Game1.ScreenRatioUpwardsMultiplier.Y;

            for (int j = 0; j < NumOfpages; ++j)
            {
                // Later pages start at slot 1 and column 1, leaving slot 0 and the first column
                // position for the left arrow that the previous iteration placed.
                if (j > 0)
                {
                    columnIndex = 1; 
                    rowIndex = 0; 
                    slotIndex = 1; 
                }
             
               
                //get the num of element to fit into the array
                if (SizeLeft - MAX_ENTRY_PER_PAGE > 0)
                {
                    // A page with more to follow keeps its last slot for the right arrow. With
                    // SizeLeft at 35, page 0 fills slots 0..16 and the arrow takes slot 17. On
                    // page 1 SizeLeft is 17, so slots 1..16 are filled.
                    SlotsFilledOnPage = MAX_ENTRY_PER_PAGE - 1;
                }
                else
                {
                    SlotsFilledOnPage = SizeLeft;
                }

                int IndexOfEachPage = j * MAX_ENTRY_PER_PAGE;

                // Lays tiles six to a row. columnIndex is the column and rowIndex is the row.
                while (slotIndex < SlotsFilledOnPage)
                {
                    // indexForEachEntry runs across pages, so the cast yields achievement types
                    // 0..32 in order: 17 on page 0 and 16 on page 1.
                    allEntries[slotIndex+IndexOfEachPage] = new Achievement_Entry((AchievementType)indexForEachEntry, 
                        new Vector2(buffer * Game1.ScreenRatioUpwardsMultiplier.Y + offset * (columnIndex + 1), offset * rowIndex * Game1.ScreenRatioUpwardsMultiplier.Y));

                    allEntries[slotIndex + IndexOfEachPage].scale = entryScale * Game1.ScreenRationReductionMultiplier.Y;

                    // After 17 tiles on page 0, columnIndex is 5 and rowIndex is 2, which is where
                    // the right arrow lands.
                    ++columnIndex;
                    if (columnIndex >= MAX_COLUMN)
                    {
                        columnIndex = 0;
                        ++rowIndex;
                    }
                    ++slotIndex;
                    ++indexForEachEntry;
                }


                // Only a page that has a next page gets arrows. The right arrow ends this page,
                // and the left arrow opens the next one at the first column position of row 0.
                if (SizeLeft > MAX_ENTRY_PER_PAGE)
                {
                    allEntries[SlotsFilledOnPage + IndexOfEachPage] = new Achievement_Entry(AchievementType.Level_AnyHeroToLevel50, 
                        new Vector2(buffer * Game1.ScreenRatioUpwardsMultiplier.Y + offset * (columnIndex + 1), offset * rowIndex * Game1.ScreenRatioUpwardsMultiplier.Y));
                    allEntries[SlotsFilledOnPage + IndexOfEachPage].scale = entryScale * Game1.ScreenRationReductionMultiplier.Y;
                    allEntries[SlotsFilledOnPage + IndexOfEachPage].DrawRect = DirectionalRect[(int)Positions.RIGHT_Closed];
                    // mDirectional 2 marks a right arrow and 1 marks a left arrow.
                    // GetAchievementEntry and the selected copy read these values.
                    allEntries[SlotsFilledOnPage + IndexOfEachPage].mDirectional = 2;
                    allEntries[SlotsFilledOnPage + IndexOfEachPage].TurnOffProgressBar();
                    ListOfDirectionalEntry.Add(allEntries[SlotsFilledOnPage + IndexOfEachPage]);
                    SizeLeft -= MAX_ENTRY_PER_PAGE;

                    allEntries[SlotsFilledOnPage + IndexOfEachPage+1] = new Achievement_Entry(AchievementType.Capture_your1stmonster,
                           new Vector2(buffer * Game1.ScreenRatioUpwardsMultiplier.Y + offset * 1, 0));
                    allEntries[SlotsFilledOnPage + IndexOfEachPage + 1].scale = entryScale * Game1.ScreenRationReductionMultiplier.Y;
                    allEntries[SlotsFilledOnPage + IndexOfEachPage + 1].DrawRect = DirectionalRect[(int)Positions.LEFT_Open];
                    allEntries[SlotsFilledOnPage + IndexOfEachPage + 1].mDirectional = 1;
                    allEntries[SlotsFilledOnPage + IndexOfEachPage + 1].TurnOffProgressBar();
                    ListOfDirectionalEntry.Add(allEntries[SlotsFilledOnPage + IndexOfEachPage + 1]);
                }
            }


            // Starts with page 0 shown and page 1 held as the other page. With 35 tiles, 17 tiles
            // (slots 18..34) go to otherPageEntries.
            Array.Copy(allEntries, currentPageEntries, MAX_ENTRY_PER_PAGE);

            int lengthForLastPage = Total_Size - MAX_ENTRY_PER_PAGE;

            if (lengthForLastPage > MAX_ENTRY_PER_PAGE)
            {
                Array.Copy(allEntries, MAX_ENTRY_PER_PAGE + 1, otherPageEntries, 0, MAX_ENTRY_PER_PAGE);
            }
            else
            {
                Array.Copy(allEntries, MAX_ENTRY_PER_PAGE, otherPageEntries, 0, lengthForLastPage);

            }
	    }

        /// <summary>
        /// Advances the window by one page with no bounds check. From page 0, CurrentIndex becomes
        /// 18; 36 is not below 35, so the else branch shows 18 - (36 - 35) = 17 tiles, slots
        /// 18..34, and the end index goes from 18 to 35.
        /// </summary>
        public void GoToNextPage()
        {
            CurrentIndex += MAX_ENTRY_PER_PAGE;

            Array.Clear(otherPageEntries, 0, MAX_ENTRY_PER_PAGE);
          
            // PageNo steps 0, 1, 3, 5 to follow each page's left-arrow index.
            if (PageNo == 0)
            {
                PageNo = 1;
            }
            else
            {
                PageNo += 2;
            }

            if (CurrentIndex + MAX_ENTRY_PER_PAGE < Total_Size)
            {

                CurrentIndexForLastElement += MAX_ENTRY_PER_PAGE;
                Num_Of_Entries_On_Current_Page = MAX_ENTRY_PER_PAGE;
                // The page being left moves to otherPageEntries before currentPageEntries is
                // cleared and refilled.
                Array.Copy(currentPageEntries, 0, otherPageEntries, 0, MAX_ENTRY_PER_PAGE);

                Array.Clear(currentPageEntries, 0, MAX_ENTRY_PER_PAGE);
                Array.Copy(allEntries, CurrentIndex, currentPageEntries, 0, Num_Of_Entries_On_Current_Page);
            }
            else
            {
                Num_Of_Entries_On_Current_Page = MAX_ENTRY_PER_PAGE - (CurrentIndex + MAX_ENTRY_PER_PAGE - Total_Size);
                Array.Copy(currentPageEntries, 0, otherPageEntries, 0, MAX_ENTRY_PER_PAGE);

                Array.Clear(currentPageEntries, 0, MAX_ENTRY_PER_PAGE);
                Array.Copy(allEntries, CurrentIndex, currentPageEntries, 0, Num_Of_Entries_On_Current_Page);
                CurrentIndexForLastElement += Num_Of_Entries_On_Current_Page;

            }
        }

        /// <summary>
        /// Does nothing on the first page. Every earlier page is full, so the window is always 18
        /// slots. From page 1, CurrentIndex drops from 18 to 0 and the end index becomes 18.
        /// </summary>
        public void GoToPreviousPage()
        {
            if (CurrentIndex-MAX_ENTRY_PER_PAGE >= 0)
            {
                Array.Clear(otherPageEntries, 0, MAX_ENTRY_PER_PAGE);
                // Copies only the filled slots of the page being left; the rest of
                // otherPageEntries stays null from the clear.
                Array.Copy(currentPageEntries, 0, otherPageEntries, 0, Num_Of_Entries_On_Current_Page);
                CurrentIndex -= MAX_ENTRY_PER_PAGE;
                CurrentIndexForLastElement =CurrentIndex+MAX_ENTRY_PER_PAGE;
                Num_Of_Entries_On_Current_Page = MAX_ENTRY_PER_PAGE;

                Array.Clear(currentPageEntries, 0, MAX_ENTRY_PER_PAGE);
                Array.Copy(allEntries, CurrentIndex, currentPageEntries, 0, Num_Of_Entries_On_Current_Page);


                if (PageNo == 1)
                {
                    PageNo = 0;
                }
                else
                {
                    PageNo -= 2;
                }
            }
        }

        public Achievement_Entry GetSelectedAchievement()
        {
            return selectedEntry;
        }
        public bool IsAnyAchievementSelected(float DeltaTime, Vector2[] _multiTouchTapArray, Vector2 offset)
        {
            // Tests only the shown window of allEntries, in slot order, and stops at the first
            // tile that reports a tap.
            for (int i = CurrentIndex; i < CurrentIndexForLastElement; ++i)
            {
                if (allEntries[i].IsEntryClicked(_multiTouchTapArray, GridOrigin + offset))
                {
                    // The selection is a new entry at the origin with scale 7, not the grid tile
                    // itself. mDirectional is copied, so a tapped arrow stays marked as an arrow.
                    selectedEntry = new Achievement_Entry(allEntries[i].mAchievementType, new Vector2(0,0));
                    selectedEntry.mDirectional = allEntries[i].mDirectional;
                    selectedEntry.scale = 7f;
                    // Progress state is copied only when the grid tile has a progress bar.
                    if (allEntries[i].mProgressBar != null)
                    {
                        selectedEntry.mProgressBar.vLocation = allEntries[i].mProgressBar.vLocation;
                        selectedEntry.mProgressBar.mCurrentPercentage = allEntries[i].mProgressBar.mCurrentPercentage;
                        selectedEntry.mProgressBar.SetFull(allEntries[i].mProgressBar.IsLevelUp());
                    }
                    return true;
                }
            }
            return false;
        }
		public void UpdateAchievmentGrid(float DeltaTime)
        {
            mFlashingTimer += DeltaTime;
            // Every 0.2 seconds the shown page's arrows swap frames. The left arrow gets an open
            // frame while the right arrow gets a closed one, and then the reverse, so the two
            // blink in turn.
            if (mFlashingTimer >= 0.2f)
            {
                if (mFlashingSwitch)
                {
                    // Page 0 has only a right arrow, at index 0.
                    if (PageNo == 0)
                    {
                        ListOfDirectionalEntry[0].DrawRect = DirectionalRect[(int)Positions.RIGHT_Closed];
                    }
                    else
                    {
                        ListOfDirectionalEntry[PageNo].DrawRect = DirectionalRect[(int)Positions.LEFT_Open];
                        // The last page has no right arrow, so index PageNo + 1 exists only when
                        // more arrows follow. With two pages the list holds 2 entries, and page 1
                        // (PageNo 1) skips this step.
                        if (ListOfDirectionalEntry.Count != PageNo + 1)
                        {
                            ListOfDirectionalEntry[PageNo + 1].DrawRect = DirectionalRect[(int)Positions.RIGHT_Closed];
                        }
                    }
                }
                else
                {
                    if (PageNo == 0)
                    {
                        ListOfDirectionalEntry[0].DrawRect = DirectionalRect[(int)Positions.RIGHT_Open];
                    }
                    else
                    {
                        ListOfDirectionalEntry[PageNo].DrawRect = DirectionalRect[(int)Positions.LEFT_Closed];
                        if (ListOfDirectionalEntry.Count != PageNo + 1)
                        {
                            ListOfDirectionalEntry[PageNo + 1].DrawRect = DirectionalRect[(int)Positions.RIGHT_Open];
                        }
                    }
                }



                mFlashingSwitch = !mFlashingSwitch;   
                mFlashingTimer = 0f;
            }
            // Only the shown page's tiles are updated; otherPageEntries is not.
            for (int i = 0; i < MAX_ENTRY_PER_PAGE; ++i)
            {
                if (currentPageEntries[i] != null)
                {
                    currentPageEntries[i].UpdateEntry(DeltaTime);
                }
            }
        }

        /// <summary>
        /// Draws every non-null slot of the shown page at GridOrigin plus the caller's offset.
        /// </summary>
        public void DrawCurrentPage(SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            for (int i = 0; i < MAX_ENTRY_PER_PAGE; ++i)
            {
                if (currentPageEntries[i] != null)
                {
                    currentPageEntries[i].DrawAchievementEntry(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, GridOrigin + _offset);
                }
            }
        }

        /// <summary>
        /// Uses the same GridOrigin as the current page, so only the caller's offset sets where
        /// this page appears.
        /// </summary>
        public void DrawOtherPage(SpriteBatch _pointSpriteBatch, Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            for (int i = 0; i < MAX_ENTRY_PER_PAGE; ++i)
            {
                if (otherPageEntries[i] != null)
                {
                    otherPageEntries[i].DrawAchievementEntry(_pointSpriteBatch, _HUDSheet, _spriteSheet, _gameFont, GridOrigin + _offset);
                }
            }
        }
	}
}
