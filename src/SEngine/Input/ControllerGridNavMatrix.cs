/*
 * Tracks one selected cell in a row-major grid of Total items laid out TotalPerRow to a row, moved
 * by held directions. Each call to UpdateGridNavigatorMatrix asks the ButtonRepeater whether a
 * press fires this frame. It then steps the index by one cell sideways or by one row vertically,
 * keeping it within 0 to Total-1. A step that would leave the grid is reported through ExitedGrid,
 * but only for edges enabled by SetExitRow.
 */
using System;

using SEngine.Buttons;

namespace SEngine.Input
{
    public class ControllerGridNavMatrix
    {
        ButtonRepeater repeater;
        /// <summary>
        /// Which Index is this thing highlitrhg
        /// 
        /// Defaults to -1
        /// </summary>
        public int SelectedIndex=0;
        /// <summary>
        /// How many are place before wrapping 
        /// </summary>
        public int TotalPerRow;
        /// <summary>
        /// How many TOtal of these gridable things are out there 
        /// </summary>
        int Total;
        /// <summary>
        /// Accessulbe read out only to see how many rows yuo ll have 
        /// </summary>
        public int TotalRows;

        /// <summary>
        /// ForceSelectThis replaces the field's initial 0, so with the default argument the
        /// selection starts at -1.
        /// </summary>
        public ControllerGridNavMatrix(int _TotalPerRow,int _Total,int ForceSelectThis = -1)
        {
            TotalPerRow = _TotalPerRow;
            Total = _Total;
            this.SelectedIndex = ForceSelectThis; 
            repeater  = new ButtonRepeater();

            // Float division keeps the partial last row. With Total 10 and TotalPerRow 4, 2.5
            // rounds up to 3 rows.
            TotalRows = (int)Math.Ceiling((Total / (float)TotalPerRow));
        }
        /// <summary>
        /// All exit flags start false and are only ever set to true here, so an edge stays enabled
        /// once set.
        /// </summary>
        bool ExitUp;
        bool ExitDown;
        bool ExitLeft;
        bool ExitRight;
        public void SetExitRow(DirectionPressed ExitByPressingTHisDirection)
        {
            switch (ExitByPressingTHisDirection) {
                case DirectionPressed.Up:
                    ExitUp = true;
                    break; 
                case DirectionPressed.Down:
                    ExitDown = true;
                    break;
                case DirectionPressed.Left:
                    ExitLeft = true;
                    break;
                
                case DirectionPressed.Right:
                    ExitRight = true;
                    break;
                       
                    
            }
           

        }

        public void ForceNonInstant(bool IsFirstInterval)
        {
            repeater.ForceNonInstant(IsFirstInterval);
        }
        public bool UpdateGridNavigatorMatrix(bool UpHeld, bool DownHeld,bool LeftHeld,bool RightHeld,float DeltaTime,out DirectionPressed ExitedGrid,bool AllowDiagonals = false)
        {
            ExitedGrid = DirectionPressed.None;
            bool SelectedIndexChanged = false;

            DirectionPressed Pressed;
            // The method acts only on frames where the repeater reports a press, and only on the
            // one direction it returns in Pressed.
            if (repeater.UpdateMenuRepeats(DeltaTime, out Pressed, DownHeld, UpHeld, LeftHeld, RightHeld, AllowDiagonals))
            {

                switch (Pressed)
                { 
                case DirectionPressed.Left:
                        // At index 0 a left press cannot move, and only an enabled left exit is
                        // reported.
                        if (SelectedIndex > 0)
                        {
                            SelectedIndexChanged = true;
                            SelectedIndex -= 1; 
                        }else if (ExitLeft) { 
                             ExitedGrid = DirectionPressed.Left;
                        }
                        break; 
                        
                    case DirectionPressed.Right:
                        // Right steps through the flat index, so from the last cell of a row it
                        // moves to the first cell of the next row. For example, with 4 per row,
                        // index 3 moves to 4.
                        if (SelectedIndex < Total-1)
                        {
                            SelectedIndexChanged = true;
                            SelectedIndex += 1; 
                        }
                        else if (ExitRight)
                        {
                            ExitedGrid = DirectionPressed.Right;
                        }
                        break;
                        
                   
                    case DirectionPressed.Up:
                        // Moving up is allowed only from the second row onward. Otherwise the
                        // index would go negative.
                        if (SelectedIndex >= TotalPerRow)
                        {
                            
                            SelectedIndexChanged = true;
                            SelectedIndex -= TotalPerRow; 
                        }
                        else if (ExitUp)
                        {
                            ExitedGrid = DirectionPressed.Up;
                        }
                        break;
                       
                    case DirectionPressed.Down:
                        // A cell moves down only if a cell exists one row below it. With Total 10
                        // and 4 per row, index 5 moves to 9, but index 6 fails because 6 < 6 is
                        // false.
                        if (SelectedIndex < (Total - TotalPerRow)) { SelectedIndexChanged = true; SelectedIndex += TotalPerRow; }
                        else if (ExitDown)
                        {
                            ExitedGrid = DirectionPressed.Down;
                        }
                            break; 
                        
                } 


            }
            


            // An exit leaves this false and sets ExitedGrid instead, so callers check both.
            return SelectedIndexChanged; 
        }

    }
}
