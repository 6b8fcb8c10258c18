/*
 * Lays out a table's column widths and the centre point of every cell, in the table's own
 * coordinates. Columns are added in order with AddColumn, each as a percentage of the table width
 * or as a fixed square. SetPositionsOnRotate then converts them to centres and widths through
 * ColumnEntry.GetCentrePoint and builds one Y centre per row. GetVScale and GetCenterPoint only
 * read the lists SetPositionsOnRotate builds, so it must run first and again after each rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Spring.UI.Column
{
    class ColumnData
    {
        List<ColumnEntry> columnentries;
        float TotalWidthOfTable;
        float TotalPercent;
        bool AutoPadToFill;

        List<float> VScalesX;
        List<float> YCentrePoints;
        List<float> XCentrePoints;

        float YScale;
        float VerticalBuffer;
        float HorizontalBuffer;


        public ColumnData(float WIdthOfTable, bool _AutoPadToFill)
        {
            TotalWidthOfTable = WIdthOfTable;
            AutoPadToFill = _AutoPadToFill;
            columnentries = new List<ColumnEntry>();
        }

        public void AddColumn(float WidthAsPercent, bool ForceSquare)
        {
            TotalPercent += WidthAsPercent;
            columnentries.Add(new ColumnEntry(WidthAsPercent, ForceSquare));
        }

        public Vector2 GetBuffer()
        {

            // A fixed 5 by 5 gap converted for the current orientation.
            return SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5, 5));
        }

        public void SetPositionsOnRotate(int TotalRows)
        {

            //calc how manyu square force there are
            int ForceSquares = 0;
            for(int i =0; i < columnentries.Count; i++)
            {
                if(columnentries[i].ForceSquare)
                {
                    ForceSquares += 1;
                }
            }

           // Buffer.X is later subtracted from each column width, and Buffer.Y spaces the rows.
           Vector2 Buffer = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5,5));

            YScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(200, 40)).Y;

            //Set up the X Centre Points
            float XSquare = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(40, 40)).X;
            if (SEngine.Orientation.IsLandscape)
            {
                Buffer.X *= SEngine.Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                XSquare *= SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                Buffer.X *= SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            // Column widths are built on the first call and rebuilt on every call when any column
            // is square; otherwise the X lists from the first call are reused.
            if (XCentrePoints == null || ForceSquares>0)
            {
                // Counts down inside GetCentrePoint so auto-padding can reserve room for squares
                // still to come.
                int CurrentForceSquareIndex = ForceSquares;
                    
                XCentrePoints = new List<float>();
                VScalesX = new List<float>();

                float ThisX = 0;
                for (int i = 0; i < columnentries.Count; i++)
                {
                    
                    float ScaledX;
                    XCentrePoints.Add(columnentries[i].GetCentrePoint(TotalWidthOfTable, ref ThisX, i == (columnentries.Count - 1), AutoPadToFill, out ScaledX, ref CurrentForceSquareIndex, i, columnentries.Count, XSquare));
                    // Each width loses the horizontal buffer, leaving a gap between neighbouring
                    // cells while the centres stay put.
                    ScaledX -= Buffer.X;
                    VScalesX.Add(ScaledX);
                }

                
            }

            HorizontalBuffer = Buffer.X;
            VerticalBuffer = Buffer.Y;
            YCentrePoints = new List<float>();
            for (int i = 0; i < TotalRows; i++)
            {
                // With YScale 40 and VerticalBuffer 5, rows 0, 1 and 2 centre at 20, 65 and 110.
                float fThisYCentre = (YScale + VerticalBuffer) * i;
                fThisYCentre += YScale * 0.5f;

                YCentrePoints.Add(fThisYCentre);
            }
        }

        public float GetRowSpacing()
        {
            return VerticalBuffer;
        }

        /// <summary>
        /// Index is a column; every cell shares the same height, YScale.
        /// </summary>
        public Vector2 GetVScale(int Index)
        {
            
            return new Vector2(VScalesX[Index], YScale);
        }

        public Vector2 GetCenterPoint(int XIndex, int YIndex)
        {
            return new Vector2(XCentrePoints[XIndex], YCentrePoints[YIndex]);
        }
    }
}
