/*
 * Reads the Android release string and parses its first two dot-separated numbers into X (major)
 * and Y (minor). Anything after the second dot is ignored. For example, "10.1.2" gives (10,1),
 * "8.1" gives (8,1) and "9" gives (9,0). A part that fails to parse is logged at a dot, or skipped
 * silently at the end, and the component stays 0.
 */
using System;

namespace SEngine
{
    public class GetOS_VersionNumber
    {
        public static Vector2Int GetOSVersionNumber()
        {
            Vector2Int Version = new Vector2Int();
            string sVersion = Android.OS.Build.VERSION.Release;

            string currentNumber = "";

            int iCount = 0;

            // Digits build up in currentNumber until a dot ends a component. Once iCount reaches
            // 2, the remaining characters are skipped.
            for (int i = 0; i < sVersion.Length; i++)
            {
                if (iCount < 2)
                { 
                    if (sVersion[i] == '.')
                    {
                        switch (iCount)
                        {
                            case 0:
                                iCount++;
                                try
                                {
                                    // On a conversion failure the message is printed and X stays
                                    // at its default of 0.
                                    Version.X = Convert.ToInt32(currentNumber);
                                    currentNumber = "";
                                }
                                catch (Exception e)
                                {
                                    Logger.Print("FAILED: " + e.Message);
                                }
                                break;
                            case 1:
                                iCount++;
                                try
                                {
                                    Version.Y = Convert.ToInt32(currentNumber);
                                }
                                catch (Exception e)
                                {
                                    Logger.Print("FAILED: " + e.Message);
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    else
                        currentNumber += sVersion[i].ToString();
                }
            }

            // The last component has no dot after it, so it is parsed here. It goes to X when no
            // dot was seen, and to Y after one dot.
            if (iCount < 2 && currentNumber.Length > 0)
            {
                int lastNumber;
                if (int.TryParse(currentNumber, out lastNumber))
                {
                    if (iCount == 0)
                        Version.X = lastNumber;
                    else
                        Version.Y = lastNumber;
                }
            }

            return Version;
        }
    }
}
