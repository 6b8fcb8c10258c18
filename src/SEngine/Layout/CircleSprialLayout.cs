using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace SEngine.Layout
{
    public class CircleSprialLayout
    {
        /// <summary>
        /// Places items ring by ring around the origin, starting with one item at the centre; each
        /// ring is one ExtraRadiusPerLayer further out.
        /// </summary>
        public static List<Vector2> GetSPiralLayout(int TotalThings, float ExtraRadiusPerLayer, float ObjectHigherWidth, float Ellispoidness, bool FillEvenOnLastRing = false)
        {


            List<Vector2> ReturnVectorsPositons = new List<Vector2>();

            //TOTAL OBJECT OF LAYOUT 
            int TotalInAll = TotalThings;

            //start out at radies 0;
            float CurrentRing = 0;

            //start out with 1 object per layer;
            int CurrentCountPerRing = 1;
            //set each layers object anguar Offset
            float CurrentAnglarOffest = 0;




            //go through total object creation while counting down 
            while (TotalInAll > 0)
            {

                for (int i = 0; i < CurrentCountPerRing; i += 1)
                {
                    if (TotalInAll > 0)
                    {

                        // The angle starts at -PiOver2, so the first item on each ring sits on the
                        // same axis every time.
                        Vector2 TempVector = MathStuff.GetPointOffsetFromAngle(-MathHelper.PiOver2 + CurrentAnglarOffest * i, CurrentRing * ExtraRadiusPerLayer);

                        // Ellispoidness squashes or stretches the Y axis only, so 0.5 turns each
                        // ring into a flat ellipse.
                        TempVector.Y *= Ellispoidness;
                        ReturnVectorsPositons.Add(TempVector);
                        TotalInAll -= 1;
                    }

                }


                CurrentRing += 1;






                //GET NEW COUNT PER RING
                float CircImference = MathStuff.GetCircleCircumnference(ExtraRadiusPerLayer * CurrentRing);
                // Fits as many items as the ring's circumference can hold at ObjectHigherWidth
                // each, e.g. circumference 62.8 with width 10 rounds to 6 items.
                float NewCountPerLayer = CircImference / ObjectHigherWidth;


                //round it 
                NewCountPerLayer = (float)Math.Round(NewCountPerLayer);
                // When fewer items remain than the ring could hold, FillEvenOnLastRing spreads
                // them evenly around the whole ring, not bunched at the start.
                if (TotalInAll < NewCountPerLayer)
                {
                    if (FillEvenOnLastRing == true)
                    {
                        NewCountPerLayer = 1f * TotalInAll;
                    }

                }




                //set new ring count
                CurrentCountPerRing = (int)NewCountPerLayer;

                //get new anglarOffset 
                CurrentAnglarOffest = (float)((Math.PI * 2) / NewCountPerLayer);
            }






            return ReturnVectorsPositons;
        }




    }
}
