/*
 * Runs Monte Carlo estimates of collecting random pulls. RunGachaCounter returns the average
 * number of uniform draws from six outcomes needed to see all six, over 100 runs.
 * RunDuplicateCollectionCounter prints the average pulls needed to own every premium unit
 * TotalDuplicatesRequired times, over 10,000 runs, with an optional guarantee window.
 */
using System;

namespace SEngine.Simulations
{
    public class GachaSimulator
    {


        public static float RunGachaCounter(Random Rnd)
        {

            int Total = 0;

            int Max = 0;

            int Low = 1000000;


            for (int run = 0; run < 100; run++)
            {
                int GachaCount = 0;


                bool[] hasGottenUnit = new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    hasGottenUnit[i] = false;
                }
                bool hasGottenAll = false;

                while (!hasGottenAll)
                {
                    GachaCount++;
                    // Next(0, 6) excludes 6, so rolls are 0–5. The expected count is 6 × (1 + 1/2
                    // + … + 1/6) = 14.7.
                    int roll = Rnd.Next(0, 6);
                    hasGottenUnit[roll] = true;

                    hasGottenAll = true;
                    for (int j = 0; j < 6; j++)
                    {
                        if (!hasGottenUnit[j])
                        {
                            hasGottenAll = false;
                        }
                    }
                }
                Total += GachaCount;
                if (GachaCount > Max)
                {
                    Max = GachaCount;
                }
                if (GachaCount < Low)
                {
                    Low = GachaCount;
                }
            }

            float average = Total / 100.0f;

            return average;
        }



        public static void RunDuplicateCollectionCounter(int TotalCollectionSize = 20, int PremiumUnits = 15, int TotalDuplicatesRequired = 6, bool UseGuarantee = false, int NumberPerGuaratee = 6)
        {
            decimal Total = 0;
            // These are declared outside the run loop, so a partly filled guarantee window carries
            // into the next run.
            int CurrentGuarantee = 0;
            bool Premium = false;

            for (int run = 0; run < 10000; run++)
            {

                int[] Duplicates = new int[PremiumUnits];
                bool hasGottenAll = false;

                while (!hasGottenAll)
                {

                    // The window resets at the start of the pull after it fills, so each window
                    // spans NumberPerGuaratee pulls.
                    if (CurrentGuarantee == NumberPerGuaratee)
                    {
                        CurrentGuarantee = 0;
                        Premium = false;
                    }


                    // Rolls below PremiumUnits are premium, which is 15 of 20 values (75%) with
                    // the defaults. Higher rolls match no Duplicates slot and are only counted.
                    int roll = Game1.Rnd.Next(0, TotalCollectionSize);

                    if (roll < PremiumUnits)
                    {
                        Premium = true;
                    }

                    Total += 1;
                    CurrentGuarantee += 1;

                    // IF GUARNATEED AND THEY HAVENOT PULLED ANYTHIGN PREIMUM YET, FORCE THE NEXT PULL TO BE PREMIUM
                    if (UseGuarantee)
                    {
                        // On the last pull of a window with no premium yet, the roll is redrawn
                        // from the premium range.
                        if (NumberPerGuaratee == CurrentGuarantee && !Premium)
                        {
                     
                            // set roll to premium
                            roll = Game1.Rnd.Next(0 ,PremiumUnits);
                        }
                    }






                    if (roll < Duplicates.Length)
                    {
                        // Copies past the required count are ignored, so the defaults need 15 × 6
                        // = 90 useful copies. A run ends only when every slot is full, so
                        // PremiumUnits must be above 0.
                        if (Duplicates[roll] < TotalDuplicatesRequired)
                        {
                            Duplicates[roll]++;

                            bool completed = true;
                            for (int i = 0; i < Duplicates.Length; i++)
                            {
                                if (Duplicates[i] < TotalDuplicatesRequired)
                                {
                                    completed = false;
                                }

                            }
                            if (completed)
                            {

                                hasGottenAll = true;
                            }
                        }
                    }


                }
           
            }

            // Total counts pulls across all runs, so dividing by the run count gives pulls per
            // run.
            Total /= new decimal(10000);
            Console.WriteLine("Rolls Required = " + Total.ToString());

        }


    }
}
