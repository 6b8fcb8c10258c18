/*
 * Splits a trophy count into screens of 15 by 2 dice and builds one row controller per row on the
 * first update, while the shared dice state is SETUP, then switches that state to ISDROP for
 * bounce tables or ISAPPEAR for fade tables. After that, a table state machine updates only the
 * rows already started, and scrolls by fading out the oldest visible row, lerping the offset and
 * fading in the next row. SetupTrophyDiceTableController must run before the first update. AddDice
 * only records a count that the next update uses to add rows. Drawing uses the lerp value to shift
 * every visible row.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
   /// <summary>
   /// The table cycles NOT_FULL, FADE_OUT, SHIFT_UP, FADE_IN each time the visible rows fill.
   /// </summary>
   enum TrophyDiceTableState
    {
        /// <summary>
        /// Rows start one after another until the last visible row is full.
        /// </summary>
        NOT_FULL,
        /// <summary>
        /// The oldest visible row fades out once per fill.
        /// </summary>
        FADE_OUT,
        /// <summary>
        /// The lerp scrolls the remaining rows up by one row.
        /// </summary>
        SHIFT_UP,
        /// <summary>
        /// The next row becomes visible and fades in, then the cycle returns to NOT_FULL.
        /// </summary>
        FADE_IN,
    }


    class TrophyDiceTableController
    {
        /// <summary>
        /// Holds the row controllers, indexed by row number; rows are added during the SETUP pass
        /// and when AddDice needs another row, and nothing here removes them.
        /// </summary>
        List<TrophyDiceRowController> trophyDiceRows = new List<TrophyDiceRowController>();

        TrophyDiceRowController newTrophyDiceRowController;

        /// <summary>
        /// Static, so every row controller reads the same state; only one table animates at a time.
        /// </summary>
        public static TrophyDiceState currDiceState;
        /// <summary>
        /// Never assigned in setup, so it starts at NOT_FULL, the enum's default first member.
        /// </summary>
        TrophyDiceTableState currTableState;
        /// <summary>
        /// Draw reads its Value as the scroll offset: with the default placement it is multiplied
        /// by -rowOffsetY, and with a given offset it is added as is.
        /// </summary>
        LerpHandler_Float posLerp;

        bool isReset = false;
        /// <summary>
        /// A latch that lets FADE_OUT fade only one row per fill; NOT_FULL clears it when the last
        /// visible row starts while hidden rows remain.
        /// </summary>
        bool isCount = false;
        bool isMoreThenGrid = false;
        bool isBounce = false;
        /// <summary>
        /// Set once the remaining count fits in one row, and kept for every later row built in the
        /// same loop.
        /// </summary>
        bool isLastRow = false;

        /// <summary>
        /// Starts at 0 and is only ever decreased, so drawing begins after the first update with a
        /// positive DeltaTime.
        /// </summary>
        private float timer = 0;

        int trophyCount;
        /// <summary>
        /// Holds the dice left for the current screen, which the SETUP loop consumes one row at a
        /// time.
        /// </summary>
        int currTrophyCount;
        int additionalTrophyCount;
        /// <summary>
        /// The number of rows being updated, starting at 1 and growing as each row fills.
        /// </summary>
        int rowDropCount;
        int activeColCount = 0;
        int maxColCount;
        int maxRowCount;
        /// <summary>
        /// The number of rows being drawn; it starts at the two visible rows and grows in FADE_IN.
        /// </summary>
        int currRowCount = 0;
        int overallRowCount;
        /// <summary>
        /// Counts the rows faded out so far, and sets the scroll target.
        /// </summary>
        int rowCounter = 0;
        int tableSize = 0;
        int tableX = 0;

        float rowWidth = 0;
        float rowOffsetY = 0;

        // setup the controller.
        public void SetupTrophyDiceTableController(bool _isBounce, int _trophyCount)
        {
            rowCounter = 0;
            activeColCount = 0;

            trophyCount = _trophyCount;
            currTrophyCount = trophyCount;

            rowDropCount = 1;

            // 15 columns by 2 visible rows, so one screen of the table holds 30 dice.
            maxColCount = 15;
            maxRowCount = 2;

            currRowCount = maxRowCount;
            // Row width is 580 reference units, scaled by the screen ratio.
            rowWidth = 580 * Game1.ScreenRationReductionMultiplier.Y;
            // The vertical spacing between rows; the draw code also uses it for scrolling.
            rowOffsetY = 50;

            tableX = 0;
            isBounce = _isBounce;
            // The static state is reset so that the next update builds the rows.
            currDiceState = TrophyDiceState.SETUP;
            tableSize = maxColCount * maxRowCount;

            if (isBounce)
            {
                // Full screens already passed; 65 dice gives 2, leaving 5 for the current screen.
                tableX = trophyCount / tableSize;

                // For 65 dice this leaves 65 - 60 = 5 on the current screen.
                currTrophyCount -= (tableSize * tableX);
                
                // Exactly 30 dice still fit on one screen, so the flag stays false and no row is
                // faded out.
                if (trophyCount > tableSize)
                {
                    isMoreThenGrid = true;
                }
                else
                {
                    isMoreThenGrid = false;
                }

                // Bounce tables set up every row needed for all dice, never fewer than the 2
                // visible ones.
                overallRowCount = (int)Math.Ceiling(trophyCount / (double)maxColCount);

                if (overallRowCount < maxRowCount)
                {
                    overallRowCount = maxRowCount;
                }
            }
            else
            {
                // Fade tables split the count the same way (40 dice gives tableX 1 and 10 dice
                // left), but they only ever build the two visible rows.
                tableX = trophyCount / tableSize;

                currTrophyCount -= (tableSize * tableX);

                overallRowCount = maxRowCount;
            }

            isReset = false;
            isCount = false;
            isLastRow = false;

            posLerp = new LerpHandler_Float();
        }

        public void UpdateTrophyDiceTableController(float DeltaTime)
        {
            timer -= DeltaTime;

            // For example, 25 left plus 10 added is 35, which rounds up to 3 rows; with 2 rows
            // built, one more is appended. 5 plus 9 gives 1 row, so nothing changes.
            if (isReset)
            {               
                    

                        // Added dice may need more rows than exist; a row is appended only when
                        // the total rounds up past the current count.
                        int complete = (int)Math.Ceiling((currTrophyCount + additionalTrophyCount) / (double)maxColCount);
                        if (overallRowCount < complete)
                        {                            
                            overallRowCount = complete;
                            newTrophyDiceRowController = new TrophyDiceRowController();
                            trophyDiceRows.Add(newTrophyDiceRowController);

                            isMoreThenGrid = true;
                        }
                        isReset = false;
            }

                    // setup the whole array, including the blank spaces.

            if (currDiceState == TrophyDiceState.SETUP)
            {
                // The added dice are folded in once, when the rows are rebuilt.
                currTrophyCount += additionalTrophyCount;

                // The count in the partial last row: 35 gives 5, while 30 gives 0.
                int lastRowCount = 0;
                if (maxColCount != 0)
                {
                    lastRowCount = currTrophyCount % maxColCount;
                }

                // Caps the table at 150 rows.
                if (overallRowCount > 150)
                {
                    overallRowCount = 150;
                }

                // Each row takes up to 15 dice, so 35 dice over 3 rows gives 15, 15 and 5 active
                // columns. With 30 dice, the second row hits the equal case and is marked as the
                // last.
                for (int i = 0; i < overallRowCount; i++)
                {
                    newTrophyDiceRowController = new TrophyDiceRowController();

                    if (currTrophyCount >= maxColCount)
                    {
                        if (currTrophyCount == maxColCount)
                        {
                            isLastRow = true;
                        }

                        activeColCount = maxColCount;
                        currTrophyCount -= maxColCount;

                        trophyDiceRows.Add(newTrophyDiceRowController);
                    }
                    else
                    {
                        isLastRow = true;

                        activeColCount = currTrophyCount;

                        currTrophyCount = 0;
                        trophyDiceRows.Add(newTrophyDiceRowController);
                    }

                    if (currTrophyCount < 0)
                    {
                        isLastRow = false;
                    }

                    bool beforeLastRow = false;
                    // Marks the row just before the one where the added dice begin.
                    if ((currTrophyCount - (additionalTrophyCount + maxColCount) < 0) && !isLastRow)
                    {
                        beforeLastRow = true;
                    }

                    // The last argument counts the rows on the screens already passed; two full
                    // screens give 4.
                    trophyDiceRows[i].SetupTrophyDiceRowController(
                        isBounce,
                        beforeLastRow,
                        isLastRow,
                        lastRowCount,
                        additionalTrophyCount,
                        rowWidth,
                        maxColCount,
                        activeColCount,
                        rowOffsetY,
                        i,
                        tableX * maxRowCount);

                    // The flag makes the draw include the row. The update call right after it
                    // still sees the SETUP state, so it only sets positions and scale.
                    trophyDiceRows[i].isPositionSet = true;
                    trophyDiceRows[i].UpdateTrophyDiceRowController(
                        DeltaTime);
                }
                 
                // The state changes only after the loop, so every row sees SETUP during its layout
                // update.
                if (isBounce)
                {
                    currDiceState = TrophyDiceState.ISDROP;
                }
                else
                {
                    currDiceState = TrophyDiceState.ISAPPEAR;
                }
            }            
            else
            {
                switch (currTableState)
                {
                    case (TrophyDiceTableState.NOT_FULL):
                        // Looking to animate.
                        for (int i = 0; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(
                                DeltaTime);

                            // Clearing isCounterUp makes each filled row advance the count only
                            // once.
                            if (rowDropCount < currRowCount && 
                                trophyDiceRows[i].isCounterUp && 
                                trophyDiceRows[i].isFilled)
                            {
                                trophyDiceRows[i].isCounterUp = false;

                                rowDropCount++;

                                if(currRowCount != overallRowCount && 
                                    rowDropCount == currRowCount)
                                {
                                    isCount = false;
                                }
                            }

                            // The table starts to scroll once the last visible row is full.
                            if (trophyDiceRows[currRowCount - 1].isFilled)
                            {
                                currTableState = TrophyDiceTableState.FADE_OUT;
                            }
                        }
                        
                        break;
                    case (TrophyDiceTableState.FADE_OUT):
                        // Looking to animate.
                        for (int i = 0; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(
                                DeltaTime);

                            // Fading waits until every visible row has started.
                            if (rowDropCount == currRowCount)
                            {
                                if (trophyDiceRows[i].isCounterUp &&
                                trophyDiceRows[i].isFilled && !isCount && isMoreThenGrid)
                                {
                                    // Fades the oldest visible row out, once per fill, only when
                                    // there are more dice than the screen holds.
                                    trophyDiceRows[rowCounter].SetAlpha(false);
                                    rowCounter++;
                                    isCount = true;
                                }

                                // Checks the top visible row (row 1 when currRowCount is 3);
                                // GetAlpha is false as soon as any of its dice is fully
                                // transparent.
                                if (!trophyDiceRows[currRowCount - maxRowCount].GetAlpha())
                                {
                                    currTableState = TrophyDiceTableState.SHIFT_UP;
                                }
                            }
                        }                        
                        break;
                    case (TrophyDiceTableState.SHIFT_UP):
                        // Looking to animate.
                        for (int i = 1; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(
                                DeltaTime);

                            if (rowDropCount == currRowCount)
                            {
                                // push towards the top
                                if (isBounce)
                                {                                    
                                    // Bounce tables step the lerp by one whole row; the draw
                                    // multiplies it by the row height.
                                    posLerp.SetLerp(
                                    false,
                                    rowCounter,
                                    rowCounter - 1,
                                    1);
                                }
                                else
                                {
                                    // Fade tables lerp in screen units, starting from -rowOffsetY
                                    // times the rows faded so far.
                                    posLerp.SetLerp(
                                   false,
                                   -rowOffsetY * rowCounter,
                                   0,
                                   100);
                                }

                                // The state moves on once the lerp handler reports true.
                                if (posLerp.UpdateLerpHandler(DeltaTime))
                                {
                                    currTableState = TrophyDiceTableState.FADE_IN;
                                }
                            }
                        }
                        break;
                    case (TrophyDiceTableState.FADE_IN):
                        // Looking to animate.
                        bool hasCheckedFade = false;

                        for (int i = 0; i < rowDropCount; i++)
                        {
                            trophyDiceRows[i].UpdateTrophyDiceRowController(
                                DeltaTime);

                            if (rowDropCount == currRowCount && !hasCheckedFade)
                            {
                                // After the scroll one more row is drawn, until all rows are
                                // showing; with three rows built it goes from 2 to 3.
                                if (currRowCount < overallRowCount)
                                {
                                    // After the scroll one more row becomes visible, up to the
                                    // total number of rows.
                                    currRowCount++;
                                }

                                // hasCheckedFade makes the new row fade in only once per pass.
                                trophyDiceRows[currRowCount - 1].SetAlpha(true);
                                hasCheckedFade = true;
                            }

                            // The table returns to filling once every die in the newest visible
                            // row has any alpha.
                            if (trophyDiceRows[currRowCount - 1].GetAlpha())
                            {
                                currTableState = TrophyDiceTableState.NOT_FULL;
                            }                               
                        }
                        break;
                }
            }            
        }

        public void DrawTrophyDiceTableController(
            SpriteBatch pointspritebatch,
            Texture2D SpriteSheet,
            Vector2 trophyDiceOffset,
            Vector2 offset)
        {
            // Only the first currRowCount rows are drawn; the later rows exist but stay hidden.
            for (int i = 0; i < currRowCount; i++)
            {
                // The table is not drawn until its own timer runs out.
                if (trophyDiceRows[i].isPositionSet && timer < 0)
                {
                    // A zero offset means the default spot: right-aligned, 73% down the screen.
                    if (trophyDiceOffset == new Vector2 (0, 0))
                    {
                        // X leaves room for 16.5 scaled dice from the right edge; dice 32 wide at
                        // scale 1 start 528 units left of it. A lerp value of 1 lifts rows by 50.
                        trophyDiceRows[i].DrawTrophyDiceRowController(
                                   pointspritebatch,
                                   SpriteSheet,
                                   new Vector2(
                                       Game1.ReferenceScreenRes.X - ((maxColCount + 1.5f) * (trophyDiceRows[i].trophyWidth * trophyDiceRows[i].ItemScale)),
                                       Game1.ReferenceScreenRes.Y * 0.73f + (posLerp.Value * -rowOffsetY)) + offset);
                    }
                    else
                    {
                        trophyDiceRows[i].DrawTrophyDiceRowController(
                                  pointspritebatch,
                                  SpriteSheet,
                                  new Vector2(
                                      trophyDiceOffset.X,
                                      (trophyDiceOffset.Y) + posLerp.Value) + offset);
                    }
                }
               
            }
        }

        /// <summary>
        /// Only the count is stored; rows are added on the next update, and the dice are folded
        /// into the count only during a SETUP pass.
        /// </summary>
        public void AddDice(int diceToAdd)
        {            
            // Replaces rather than adds; the next update works out whether more rows are needed.
            additionalTrophyCount = diceToAdd;
            isReset = true;
        }
    }
}
