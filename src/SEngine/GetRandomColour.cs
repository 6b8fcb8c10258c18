/*
 * Produces random bright colours with channels between 0.00 and 0.99 by rejection sampling. It
 * first decides which channels to randomise, then rerolls those channels until at least one
 * channel exceeds 0.7. The Vector3 overload starts from black and wraps the ref overload, so any
 * channel left alone stays 0.
 */
using SEngine.Rendering;
using System;

namespace SEngine
{
    public class GetRandomColour
    {
        public static Microsoft.Xna.Framework.Vector3 GetRandomBrightColour(System.Random Rnd)
        {
            float Red = 0f;
            float Green = 0f;
            float Blue = 0f;
            GetRandomBrightColour(ref Red, ref Green, ref Blue, Rnd);
            return new Microsoft.Xna.Framework.Vector3(Red, Green, Blue);
        }

        public static void GetRandomBrightColour(ref float Red, ref float Green, ref float Blue, System.Random Rnd)
        {
            bool IsValidColour = false;
            bool RandomiseRed = true;
            bool RandomiseGreen = true;
            bool RandomiseBlue = true;

            // Next(0, 15) yields 0 to 14. Cases 0 to 5 leave one or two channels untouched, which
            // happens 6 times in 15; the other 9 values randomise all three. An untouched channel
            // keeps the value the caller passed in, so through the Vector3 overload case 3 gives
            // shades of pure blue.
            switch (Rnd.Next(0, 15))
            {
                case 0:
                    {
                        RandomiseRed = false;
                        break;
                    }
                case 1:
                    {
                        RandomiseGreen = false;
                        break;
                    }
                case 2:
                    {
                        RandomiseBlue = false;
                        break;
                    }
                case 3:
                    {
                        RandomiseRed = false;
                        RandomiseGreen = false;
                        break;
                    }
                case 4:
                    {
                        RandomiseRed = false;
                        RandomiseBlue = false;
                        break;
                    }
                case 5:
                    {
                        RandomiseGreen = false;
                        RandomiseBlue = false;
                        break;
                    }
            }



            while (!IsValidColour)
            {
                if (RandomiseRed)
                {
                    // Whole-number rolls from 0 to 99 scaled by 0.01, so each channel moves in
                    // steps of 0.01 and never reaches 1.
                    Red = (Rnd.Next(0, 100) * 0.01f);
                }
                if (RandomiseGreen)
                {
                    Green = (Rnd.Next(0, 100) * 0.01f);
                }
                if (RandomiseBlue)
                {
                    Blue = (Rnd.Next(0, 100) * 0.01f);
                }

                // At least one channel is randomised on every pass, so each pass has a chance to
                // succeed. With only red rolling, as in case 5 from black, roughly three rolls in
                // ten pass.
                if ((Red > 0.7f) || (Green > 0.7f) || (Blue > 0.7f))
                {
                    IsValidColour = true;
                }
            }
        }
    }
}
