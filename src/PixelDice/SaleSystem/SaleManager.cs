/*
 * Decides whether a seasonal sale is on, from the device clock or from a server-corrected time.
 * Static flags record whether server time has been seen, whether no sale window has started yet,
 * and which sale type is active. SaleDisabled, which starts true, forces every check to return
 * false.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.SaleSystem
{
    class SaleManager
    {
        internal static bool SaleIsNotYetActive;
        /// <summary>
        /// While this is true, all three checks return false whatever the date.
        /// </summary>
        internal static bool SaleDisabled = true;
        //google sale
       static DateTime GoogleSaleStartDate = new DateTime(2014, 7, 27);
       static DateTime ChristmasSaleStartDate = new DateTime(2014, 12, 23);
       static DateTime Google40SaleStartDate = new DateTime(2015, 1, 29);
        //end 15th august 2014
        static DateTime GoogleSaleEndDate = new DateTime(2014, 8, 15);
        static DateTime ChristmasSaleEndDate = new DateTime(2015, 1, 5);
        static DateTime Google40SaleEndDate = new DateTime(2015, 2, 5);

        internal static bool SetFromServerTime = false;
              internal static string SaleType = "";

        internal static bool CheckLocalTimeForBuildingAppearance()
        {
            bool Active = false;


            // Only the summer window's end is compared here, not its start. Being inside it also
            // clears SetFromServerTime, so SaleQuickCheck goes back to the local clock.
            if (DateTime.UtcNow <= GoogleSaleEndDate)
                {

                    Active = true;

                    SetFromServerTime = false;
                }

            if (SaleDisabled)
            {
                Active = false;
            }
            return Active;
        }

        internal static bool SaleQuickCheck(Player localplayer)
        {
            bool Active = false;

            // Until a server time has been received, the quick check uses the device clock against
            // the summer end only. After that it defers to the full CheckSaleActive.
            if (!SetFromServerTime)
            {
                if (DateTime.UtcNow <= GoogleSaleEndDate)
                {
                    Active = true;
                }
            }
            else
            {
                if (CheckSaleActive(localplayer))
                {
                    Active = true;
                }
 
            }

            if (SaleDisabled)
            {
                Active = false;
            }

            return Active;
        }

        internal static bool CheckSaleActive(Player localplayer)
        {
            bool Active = false;
            bool ServerTimeReceived;
            DateTime CalcDate = localplayer.stats.GetServerCorrectDateTime(out ServerTimeReceived,false);

            // The summer and winter windows are only checked when the server time came back.
            // SaleIsNotYetActive stays true unless one of their start dates has passed.
            if (ServerTimeReceived)
            {
                SetFromServerTime = true;
                SaleIsNotYetActive = true;
                if (CalcDate >= GoogleSaleStartDate)
                {
                    SaleIsNotYetActive = false;
                    if (CalcDate < GoogleSaleEndDate)
                    {
                    
                        Active = true;
                        SaleType = "SUMMER";
                    }
                }

                // The windows include their start and exclude their end. Because winter is checked
                // after summer, it overwrites SaleType when both match.
                if (CalcDate >= ChristmasSaleStartDate)
                {
                    SaleIsNotYetActive = false;
                    if (CalcDate < ChristmasSaleEndDate)
                    {
                    
                        Active = true;
                        SaleType = "WINTER";
                    }
                }
            }


            // This window is checked whether or not server time was received, using whatever date
            // GetServerCorrectDateTime returned. Being checked last, its type wins over the
            // others.
            if (CalcDate >= Google40SaleStartDate)
                {
                    SaleIsNotYetActive = false;
                    if (CalcDate < Google40SaleEndDate)
                    {

                        Active = true;
                        SaleType = "GOOGLE";
                    }
                }

            // SaleType and SaleIsNotYetActive keep the values set above even when the disabled
            // flag forces the result to false.
            if (SaleDisabled)  
            {
                Active = false;
            }
            return Active;
        }


    }
}
