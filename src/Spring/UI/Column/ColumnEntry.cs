/*
 * Holds one column's requested width, either a fraction of the table or a fixed square, and turns
 * it into a centre and width as ColumnData walks the columns from left to right.
 */
using Microsoft.Xna.Framework;

namespace Spring.UI.Column
{
    class ColumnEntry
    {
        public float WidthAsPercent;
        
        float Width;
        public bool ForceSquare;

        public ColumnEntry(float _WidthAsPercent, bool _ForceSquare)
        {
            // Stored as a fraction, so 25 becomes 0.25.
            WidthAsPercent = _WidthAsPercent * 0.01f;
            ForceSquare = _ForceSquare;
        }

        /// <summary>
        /// ThisX is the running left edge, advanced by this column's width. With auto-padding, the
        /// first non-square column that has only forced squares after it stretches to fill
        /// everything but their widths. Example: width 1000, columns 30%, 30% and a 40-wide square:
        /// the first is 300 wide, centred at 150; the second is 1000 - (300 + 40) = 660 wide,
        /// centred at 630; the square is 40 wide, centred at 980.
        /// </summary>
        public float GetCentrePoint(float WholeLength, ref float ThisX, bool IsLastEntry, bool AutoPad, out float VScaleWith, ref int ForcedSquaresRemaining, int ThisIndex, int TotalEntries, float XWidthOfOneSquare)
        {

            float thiscentrepoint;
            
            float ThisWidth = XWidthOfOneSquare;
            if (ForceSquare)
            {
                VScaleWith = XWidthOfOneSquare;
                ForcedSquaresRemaining -= 1;
            }
            else
            {
                ThisWidth = WidthAsPercent * WholeLength;
                

                if(AutoPad)
                {
                    if (TotalEntries- ThisIndex <= (ForcedSquaresRemaining+1))
                    {


                        ThisWidth = WholeLength - (ThisX + ((XWidthOfOneSquare) * ForcedSquaresRemaining));
                    }
                    else if (IsLastEntry)
                    {

                        ThisWidth = WholeLength - ThisX;
                    }
                }

                VScaleWith = ThisWidth;
            }

            thiscentrepoint = ThisX + (ThisWidth * 0.5f);
            ThisX += ThisWidth;

            

            return thiscentrepoint;
        }

        public Vector2 GetVScale()
        {
            return SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, 40));
        }
    }
}
