/*
 * Returns a name for debug use, picked by a single draw from the caller's Random. Each of fourteen
 * fixed strings is equally likely, and nothing is cached between calls.
 */
using System;

namespace SEngine.Debug
{
    public class RandomNamesForDebug
    {
        /// <summary>
        /// The caller owns the Random, so a seeded instance gives the same sequence of names on
        /// every run.
        /// </summary>
        public static string GetRandomName(Random Rnd)
        {
            string Output = "Bob";

            // Next(0, 14) excludes its upper bound and yields 0 to 13. Every one of those values
            // has a case, so the initial value of Output is always overwritten before it is
            // returned.
            switch (Rnd.Next(0, 14))
            {
                case 0:
                    Output = "Mario";
                    break;
                case 1:
                    Output = "Luigi";
                    break;
                case 2:
                    Output = "Link";
                    break;
                case 3:
                    Output = "Mark Hammil";
                    break;
                case 4:
                    Output = "Harrison Ford";
                    break;
                case 5:
                    Output = "Carrie FISHER";
                    break;
                case 6:
                    Output = "Yu Suzuki";
                    break;
                case 7:
                    Output = "Hiroshi Kawaguchi";
                    break;
                case 8:
                    Output = "Tetsuya Mizuguchi";
                    break;
                case 9:
                    Output = "Snake";
                    break;
                case 10:
                    Output = "Captain Olimar";
                    break;
                case 11:
                    Output = "Fumito Ueda";
                    break;
                case 12:
                    Output = "Ico";
                    break;
                case 13:
                    Output = "Ulala";
                    break;
            }
            return Output;
        }
    }
}
