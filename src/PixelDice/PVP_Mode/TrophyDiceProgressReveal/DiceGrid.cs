/*
 * Lays the player's trophy dice out as columns of 20 on screen and animates changes after a
 * battle. The constructor crops whole columns off the start when the dice would need 33 columns or
 * more, and shifts every count by the skipped dice so grid indices start at zero. The freeze,
 * defrost and loss animations walk the grid in column-major order and compare each die's running
 * index with the stored frozen and trophy counts. Update and draw pass down to each DiceStack,
 * which in turn drives its DiceInDiceStack objects.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.PVP_Mode.TrophyDiceProgressReveal
{
    class DiceGrid
    {
        internal static int NumberOfDicePerColumn = 20;
        int OriginalFrozenDice;
        int OriginalTrophyDice;
        int NewFrozenDice;
        int NewTrophyDice;
        DiceStack[] DiceStack;
        bool AddNewDiceHasStarted;
        /// <summary>
        /// Dice gained when the trophy total rose; a drop leaves this at 0. Example: 100 dice
        /// before and 120 after gives 20.
        /// </summary>
        public int DiceGainedFromRemoteLoses;

        int NumberOfDiceColumnsCroppedAtStart;
        int NumberOfDiceToBeSkippedInDiceGrid;
        
        public DiceGrid(int _OriginalFrozenDice, int _OriginalTrophyDice, int _NewFrozenDice, int _NewTrophyDice)
        {
            NumberOfDiceToBeSkippedInDiceGrid = 0;
            NumberOfDiceColumnsCroppedAtStart = 0;
            AddNewDiceHasStarted = false;

            DiceGainedFromRemoteLoses =  _OriginalTrophyDice - _NewTrophyDice;
            if (DiceGainedFromRemoteLoses < 0)
            {
                DiceGainedFromRemoteLoses = -DiceGainedFromRemoteLoses;
            }
            else
            {
                DiceGainedFromRemoteLoses = 0;
            }

            // Shown columns are limited to 660 / 20 = 33. Example: 700 dice need ceil(700 / 20) =
            // 35 columns, so 2 columns (40 dice) are cropped. Exactly 33 columns crops 0.
            int MaxCanFitInOccurence = 660;
            int ColumnCount = (int)Math.Ceiling(((float)(_OriginalTrophyDice + DiceGainedFromRemoteLoses) / NumberOfDicePerColumn));
            if(ColumnCount >= MaxCanFitInOccurence /  NumberOfDicePerColumn)
            {
                NumberOfDiceColumnsCroppedAtStart = ColumnCount;
                ColumnCount = MaxCanFitInOccurence / NumberOfDicePerColumn;
                NumberOfDiceColumnsCroppedAtStart -= ColumnCount;
            }
            NumberOfDiceToBeSkippedInDiceGrid = NumberOfDiceColumnsCroppedAtStart * NumberOfDicePerColumn;
            
            OriginalFrozenDice = _OriginalFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
            OriginalTrophyDice = _OriginalTrophyDice - NumberOfDiceToBeSkippedInDiceGrid;
            NewFrozenDice = _NewFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
            NewTrophyDice = _NewTrophyDice - NumberOfDiceToBeSkippedInDiceGrid;

            DiceStack = new PVP_Mode.TrophyDiceProgressReveal.DiceStack[ColumnCount];

            int Dicetrackingcounter = _OriginalTrophyDice + DiceGainedFromRemoteLoses - NumberOfDiceToBeSkippedInDiceGrid;
            int Freezecounter = _OriginalFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
            
            float XOffset = 30;
            // Centres the columns on x = 512 with 30 units between them. With 33 columns, the
            // first sits at 512 - 32 * 30 * 0.5 = 32.
            float Offset = 512 - ((ColumnCount - 1) * XOffset * 0.5f);
            for (int i = 0; i < DiceStack.Length; i++)
            {
                // Each column takes up to 20 of the remaining dice and up to 20 of the remaining
                // frozen dice. The counters then drop by a full column.
                DiceStack[i] = new PVP_Mode.TrophyDiceProgressReveal.DiceStack(
                    Offset + (i * XOffset), Math.Min(Dicetrackingcounter, NumberOfDicePerColumn), NumberOfDicePerColumn,
                    i, Math.Min(Freezecounter, NumberOfDicePerColumn), NumberOfDiceToBeSkippedInDiceGrid);
                                Dicetrackingcounter -= NumberOfDicePerColumn;
                          Freezecounter-= NumberOfDicePerColumn;
                
            }
        }

        /// <summary>
        /// The new frozen target is read from PVP_GameManager.PlayerNewFrozenDice, shifted by the
        /// skipped dice; the argument is not read.
        /// </summary>
        public void StartDefrostFromPurchaseNewFrozenDice(int NewlyFrozenDice)
        {
            NewFrozenDice = PVP_GameManager.PlayerNewFrozenDice - NumberOfDiceToBeSkippedInDiceGrid;
            StartDefrostOrFreeze(false);
        }
        /// <summary>
        /// Called when the buy screen opens, so a later defrost compares against the current frozen
        /// count.
        /// </summary>
        public void SetFrozenDiceToMatch()
        {
            OriginalFrozenDice = NewFrozenDice;
        }
        /// <summary>
        /// With defrost, dice at indices from NewFrozenDice up to OriginalFrozenDice thaw one after
        /// another. The freeze pass then freezes unfrozen dice below NewFrozenDice. DefrostCounter
        /// carries on between the two passes, so freezes are staggered after defrosts.
        /// </summary>
        public void StartDefrostOrFreeze(bool IsDefrostNotFreeze)
        {
            bool ExitForLoops = false;
            int DiceCounter = 0;
            
            int DefrostCounter = 0;

            if (IsDefrostNotFreeze == true)
            {
                
                for (int i = 0; i < DiceStack.Length; i++)
                {
                    if (ExitForLoops == false)
                    {
                        for (int j = 0; j < DiceStack[i].diceindicestack.Length; j++)
                        {
                            if ((DiceCounter >= NewFrozenDice) && (DiceCounter < OriginalFrozenDice))
                            {
                                DiceStack[i].diceindicestack[j].Defrost(DefrostCounter);
                                DefrostCounter++;
                            }
                            DiceCounter++;
                        }
                    }
                }
            }

            // The loop bounds are captured before freeze mode overwrites OriginalFrozenDice below.
            int FrozenDiceLoopEnd = NewFrozenDice;
            int FrozenDiceLoopStart = OriginalFrozenDice;
            if (IsDefrostNotFreeze == false)
            {
                OriginalFrozenDice = PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen - NumberOfDiceToBeSkippedInDiceGrid;
                
            }

            if (NewFrozenDice > OriginalFrozenDice || IsDefrostNotFreeze == false)
            {
               
                DiceCounter = 0;
                for (int i = 0; i < DiceStack.Length; i++)
                {
                    if (ExitForLoops == false)
                    {
                        for (int j = 0; j < DiceStack[i].diceindicestack.Length; j++)
                        {
                            if (DiceCounter < FrozenDiceLoopEnd && DiceStack[i].diceindicestack[j].Frozen == false)
                            {
                                DiceStack[i].diceindicestack[j].Freeze(DefrostCounter);
                                DefrostCounter++;
                            }
                            DiceCounter++;
                            // The exit flag is only checked per column, so the current column is
                            // still finished.
                            if (DiceCounter >= Math.Max(FrozenDiceLoopStart, FrozenDiceLoopEnd))
                            {
                                ExitForLoops = true;
                            }
                            
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Every die at or beyond the new trophy count is thrown off the grid, each one slightly
        /// later than the one before. The flag lets the update include the gained dice.
        /// </summary>
        public void StartLosingDiceOrAdding()
        {
            AddNewDiceHasStarted = true;
            int DiceCounter = 0;
            int LoseCounter = 0;
            for (int i = 0; i < DiceStack.Length; i++)
            {
                for (int j = 0; j < DiceStack[i].diceindicestack.Length; j++)
                {
                    if (DiceCounter >= NewTrophyDice)
                    {
                        DiceStack[i].diceindicestack[j].LooseThisDce(LoseCounter);
                        LoseCounter++;
                    }
                    DiceCounter++;
                }
            }
        }
        public void UpdateDiceGrid(float DeltaTime)
        {
            int Counter = 0;
            // Only the first DiceToIterateTo dice in grid order are updated. Counter is shared by
            // reference across the stacks so it counts through the whole grid.
            int DiceToIterateTo = SignInController.PlayerDiceData.PrivateDice;
            if (AddNewDiceHasStarted == true)
            {
                DiceToIterateTo = SignInController.PlayerDiceData.PrivateDice + DiceGainedFromRemoteLoses;
            }
            for (int i = 0; i < DiceStack.Length; i++)
            {
                DiceStack[i].UpdateDiceStack(DeltaTime, DiceToIterateTo, ref Counter);
            }
        }
        public void DrawDiceGrid(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < DiceStack.Length; i++)
            {
                DiceStack[i].DrawDiceStack(SpriteSheet, pointspritebatch, Offset);
            }
        }
    }
}
