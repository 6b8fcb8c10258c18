/*
 * Lays out and drives one row of trophy dice, releasing them one column at a time. Setup builds
 * one animation controller per column, activates the first activeColCount, numbers them across
 * rows and decides which dice bounce. Each update reads the shared
 * TrophyDiceTableController.currDiceState. In SETUP it positions and scales every die; in ISDROP
 * and ISAPPEAR a countdown timer releases further columns, and only released columns are updated.
 * isFilled and isCounterUp are raised once the last column is released, while drawing and the
 * alpha helpers act on all columns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class TrophyDiceRowController : GridConstructor
    {
        /// <summary>
        /// One controller per column, rebuilt on each setup; update, draw and the alpha helpers all
        /// index it by column.
        /// </summary>
        TrophyDiceAnimationController[] trophyDiceAnimationController;

        public bool isPositionSet = false;
        public bool isFilled = false;
        public bool isCounterUp = false;

        /// <summary>
        /// Number of columns, counted from the left, that are currently released and updated.
        /// </summary>
        int diceDropCount;
        int additionalDice = 0;
        int currRow = 0;
        int excludedRows = 0;
        int activeCol = 0;
        bool isBounce = false;
        bool isLastRow = false;
        bool isLastDice = false;
        bool isBeforeLastRow = false;

        float offsetY;
        /// <summary>
        /// Countdown in DeltaTime units that gates the next release; SetWaitTime sets it to 0.07.
        /// </summary>
        float timer = 0;

        public int trophyWidth = 0;
        public int trophyHeight = 0;

        public void SetupTrophyDiceRowController(
            bool bounce, 
            bool beforeLastRow,
            bool lastRow,
            int lastRowCount, 
            int additionalDiceCount, 
            float rowWidth, 
            int maxColCount, 
            int activeColCount, 
            float _offsetY,
            int _rowNum,
            int _excludedRows)
        {
            // Only the first column starts released; the update loop adds the rest.
            diceDropCount = 1;
            isFilled = false;
            isCounterUp = false;
            isPositionSet = false;

            activeCol = activeColCount;
            additionalDice = additionalDiceCount;
            offsetY = _offsetY;
            currRow = _rowNum;
            excludedRows = _excludedRows;

            trophyWidth = 0;
            trophyHeight = 0;

            isBounce = bounce;
            isLastRow = lastRow;
            isBeforeLastRow = beforeLastRow;

            isLastDice = false;

            if (isBounce)
            {
                // Bounce rows wait before releasing the second die.
                SetWaitTime();
            }

            trophyDiceAnimationController = new TrophyDiceAnimationController[maxColCount];

            for (int c = 0; c < maxColCount; c++)
            {
                trophyDiceAnimationController[c] = new TrophyDiceAnimationController(bounce);

                // A 1-based index across the whole table: with 5 columns, row 2 gives 11 to 15 for
                // columns 0 to 4.
                trophyDiceAnimationController[c].index = (currRow * maxColCount) + (c + 1);

                // Columns at or past activeColCount stay inactive and draw only as grey
                // placeholders.
                if (c < activeCol)
                {
                  trophyDiceAnimationController[c].isActive = true;
                }

                // Overwritten on every pass, so the grid set up below uses the size of the die
                // just created.
                trophyWidth = trophyDiceAnimationController[c].DrawRect.Width;
                trophyHeight = trophyDiceAnimationController[c].DrawRect.Height;

                // lastOne is the column treated as the row's final die. It defaults to the full
                // width; on a partial or last row it is activeCol minus additionalDice, so 3
                // active with 1 additional gives column 2.
                int lastOne = maxColCount;

                if (activeCol != maxColCount || isLastRow)
                {
                    lastOne = activeCol - additionalDice;
                }

                if (isBeforeLastRow || (activeCol != maxColCount && isBeforeLastRow))
                {
                    // On the row before the last, a negative count wraps into this row. For
                    // example, lastRowCount 1 with additionalDice 3 and 5 columns gives -2, then 5
                    // + -2 = 3. A result of exactly 0 means the whole row.
                    lastOne = lastRowCount - additionalDice;
                    if (lastOne < 0)
                    {
                        lastOne = maxColCount + lastOne;
                    }
                    else if (lastOne == 0)
                    {
                        lastOne = maxColCount;
                    }
                }

                // Clamps lastOne so it never falls below the first column.
                if (lastOne < 0)
                {
                    lastOne = 0;
                }

                // Once c reaches lastOne on a last or before-last row, the flag stays true for the
                // later columns of this setup. If lastOne equals maxColCount, no column matches
                // and the flag stays false.
                if ((c == lastOne && isLastRow) ||
                    (c == lastOne && isBeforeLastRow) ||
                    ((isLastRow && !isBeforeLastRow && (c == lastOne))))
                {
                    isLastDice = true;
                }

                // In bounce rows every die bounces. Otherwise, only dice from the last-dice column
                // onward on the last or before-last rows bounce, and each of them resets the wait
                // timer.
                if (isBounce)
                {
                    trophyDiceAnimationController[c].SetBounce();
                }
                else if ((isLastRow && isLastDice && !isBounce) ||
                    (isBeforeLastRow && isLastDice && !isBounce) ||
                    (isLastRow && isBeforeLastRow && isLastDice))
                {
                    SetWaitTime();
                    trophyDiceAnimationController[c].SetBounce();
                }

                // Called on every pass with the same values, so the final grid is the one built
                // from the last column's size.
                SetUpGrid(
                    rowWidth,
                    maxColCount,
                    1,
                    trophyWidth + 1,
                    trophyHeight);
            }
        }

        public void UpdateTrophyDiceRowController(
            float DeltaTime)
        {
            // The timer runs down in every state, including SETUP.
            timer -= DeltaTime;

            // The SETUP state only lays out positions and scale; nothing animates.
            if (TrophyDiceTableController.currDiceState == TrophyDiceState.SETUP)
            {
                for (int i = 0; i < trophyDiceAnimationController.Length; i++)
                {
                    // GridLocations comes from SetUpGrid and only its Y is replaced, so the row
                    // sits offsetY * currRow down; for example, row 3 with offsetY 40 sits at 120.
                    trophyDiceAnimationController[i].scale = ItemScale;

                    GridLocations[i].Y = offsetY * currRow;

                    trophyDiceAnimationController[i].vLocation = GridLocations[i];

                    trophyDiceAnimationController[i].isPositionSet = true;
                    trophyDiceAnimationController[i].SetScale(ItemScale);                    
                }
            }
            else if (TrophyDiceTableController.currDiceState == TrophyDiceState.ISDROP)
            {
                // The loop bound is re-read on each pass, so a release inside the loop extends the
                // same loop. If the timer is not reset, every remaining die is released in one
                // frame; a reset to 0.07 lets only one through per wait.
                for (int i = 0; i < diceDropCount; i++)
                {
                    if (timer < 0)
                    {
                        #region if bounce :::::::::::::::::::::::::::::::::::::::::::::::::
                        // Bounce rows reset the wait on every release. A non-bounce last row
                        // resets it only when i equals diceDropCount - additionalDice.
                        if (isBounce || (isLastRow && i == diceDropCount - additionalDice && !isBounce))
                        {
                            SetWaitTime();
                        }


                        if (diceDropCount < trophyDiceAnimationController.Length)
                        {
                                diceDropCount++;
                                isFilled = false;

                                // Once every column is released, the outer check fails, so both
                                // flags stay set until the next setup.
                                if (!isFilled && diceDropCount == trophyDiceAnimationController.Length)
                                {
                                    isFilled = true;
                                    isCounterUp = true;
                                }
                        }
                        #endregion
                    }

                    // Only released dice advance their colours and bounce. A bouncing die not yet
                    // released keeps the posY of -800 set by SetBounce.
                    trophyDiceAnimationController[i].UpdateTrophyDiceAnimationController(DeltaTime, isBounce);
                }
            }
            else if (TrophyDiceTableController.currDiceState == TrophyDiceState.ISAPPEAR)
            {
                for (int i = 0; i < diceDropCount; i++)
                {
                    if (timer < 0)
                    {
                        // In this state only the last-dice rows reset the wait, so other rows
                        // release all remaining dice in the frame the timer first runs out.
                        if ((isLastRow && isLastDice && !isBounce) ||
                            (isBeforeLastRow && isLastDice && !isBounce)||
                            (isLastRow && isBeforeLastRow && isLastDice) ) 
                        {
                            SetWaitTime();
                        }

                        #region if !bounce ::::::::::::::::::::::::::::::::::::::::::::::::::
                        if (diceDropCount < trophyDiceAnimationController.Length)
                        {
                                diceDropCount++;
                                isFilled = false;

                                if (!isFilled && diceDropCount == trophyDiceAnimationController.Length)
                                {
                                    isFilled = true;
                                    isCounterUp = true;
                                }
                        }
                        #endregion
                    }

                    trophyDiceAnimationController[i].UpdateTrophyDiceAnimationController(DeltaTime, isBounce);
                }
            }
        }

        public void DrawTrophyDiceRowController(
            SpriteBatch pointspritebatch,
            Texture2D SpriteSheet,
            Vector2 offset)
        {
            // Every column is drawn, whether released or not; each controller chooses grey or full
            // colour itself.
            for (int c = 0; c < trophyDiceAnimationController.Length; c++)
            {
                trophyDiceAnimationController[c].DrawTrophyDiceAnimationController(
                    pointspritebatch,
                    SpriteSheet,
                    offset);
            }
        }

        /// <summary>
        /// Returns false as soon as any die in the row has alpha at or below 0.
        /// </summary>
        public bool GetAlpha()
        {
            bool isVisible = true;

            for (int c = 0; c < trophyDiceAnimationController.Length; c++)
            {
                if (trophyDiceAnimationController[c].fAlpha <= 0f)
                {
                    isVisible = false;
                }
            }

            return isVisible;
        }

        public void SetAlpha(bool isVisible)
        {
            for (int c = 0; c < trophyDiceAnimationController.Length; c++)
            {
                // Bounce rows pass 0.2 where other rows pass 0. Hiding uses the value pair 1, 0
                // and showing uses 0, 1.
                if (isBounce)
                {
                    if (!isVisible)
                    {
                        trophyDiceAnimationController[c].SetAlpha(false, 0.2f, 1f, 0f);
                    }
                    else
                    {
                        trophyDiceAnimationController[c].SetAlpha(true, 0.2f, 0f, 1f);
                    }
                }
                else
                {
                    if (!isVisible)
                    {
                        trophyDiceAnimationController[c].SetAlpha(false, 0f, 1f, 0f);
                    }
                    else
                    {
                        trophyDiceAnimationController[c].SetAlpha(true, 0f, 0f, 1f);
                    }
                }
            }
        }

        private void SetWaitTime()
        {
            // wait time.
            timer = 7;
            // 7 * 0.01 gives 0.07 DeltaTime units between released dice.
            timer *= 0.01f;
        }
    }
}
