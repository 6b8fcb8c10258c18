/*
 * Turns comma-separated text from data into engine values: rectangles, integer lists, bools, curve
 * types, vectors and floats. The rectangle, list and vector parsers walk the text one character at
 * a time, drop spaces, build a token and convert it with Convert.ToInt32 on reaching a comma,
 * using a counter to pick the field that receives it. The methods share no state and can be called
 * in any order. GetStringToFloat alone uses DoSubNumber, which builds fractional parts when
 * invariant-culture parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Xna.Framework;


namespace SEngine
{
    public class StringParser
    {
        /// <summary>
        /// Fills X, Y, Width and Height in that order from comma-separated whole numbers. Periods
        /// are dropped rather than parsed, so "1.5" becomes 15. For "10, 20, 30, 40" the three
        /// commas set X=10, Y=20 and Width=30, and the check after the loop sets Height=40. An
        /// empty token, as from ",," or a leading comma, makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public static Rectangle GetStringToRectangle(string RectString)
        {
            Rectangle Value = new Rectangle(0, 0, 0, 0);

            string SpecialProcessString = "";

            int NumOfKey = 0;

            for (int i = 0; i < RectString.Length; i++)
            {
                if (RectString[i] != ' ')
                {
                    if (RectString[i] == ',')
                    {
                        int GetXorYorWidthorHeight = Convert.ToInt32(SpecialProcessString);

                        if (NumOfKey == 0)
                            Value.X = GetXorYorWidthorHeight;

                        else if (NumOfKey == 1)
                            Value.Y = GetXorYorWidthorHeight;

                        else if (NumOfKey == 2)
                            Value.Width = GetXorYorWidthorHeight;

                        else if (NumOfKey == 3)
                            Value.Height = GetXorYorWidthorHeight;

                        NumOfKey++;



                        SpecialProcessString = "";
                    }
                    else if (RectString[i] != '.')
                    {
                        SpecialProcessString += RectString[i];
                    }
                }
            }

            // Reached only with exactly three commas. With a trailing fourth comma, Height is
            // already set inside the loop. With fewer commas, the last token is ignored and unset
            // fields stay 0. Tokens after a fourth comma are converted but not stored.
            if (NumOfKey == 3) // exit out final
            {
                int x = Convert.ToInt32(SpecialProcessString);
                Value.Height = x;
            }

            return Value;
        }

        /// <summary>
        /// Splits on commas into a list of ints, ignoring spaces, so "1, 2,3" gives [1, 2, 3]. The
        /// check after the loop keeps the last token, so a trailing comma adds nothing extra and
        /// empty text returns an empty list. A period or letter in a token makes Convert.ToInt32
        /// throw.
        /// </summary>
        public static List<int> GetIntsFromString(string ThisString)
        {
            List<int> Value = new List<int>();

            string SpecialProcessString = "";

            for (int i = 0; i < ThisString.Length; i++)
            {
                if (ThisString[i] == ',')
                {
                    Value.Add(Convert.ToInt32(SpecialProcessString));

                    SpecialProcessString = "";
                }
                else if (ThisString[i] != ' ')
                {
                    SpecialProcessString += ThisString[i];
                }
            }

            if (SpecialProcessString.Length > 0)
            {
                Value.Add(Convert.ToInt32(SpecialProcessString));
            }

            return Value;
        }

        /// <summary>
        /// Only the exact spellings "false", "False" and "FALSE" give false; any other text,
        /// including empty text or "0", gives true.
        /// </summary>
        public static bool GetStringToBool(string Text)
        {
            if (Text == "false" || Text == "False" || Text == "FALSE")
                return false;

            return true;
        }

        /// <summary>
        /// Maps the one-letter codes I, O, B and S to curve types. Matching is case-sensitive, and
        /// any other text gives Linear_NoCurve.
        /// </summary>
        public static SinCurveType GetStringToSinCurve(string SpecialString)
        {
            SinCurveType Type = SinCurveType.Linear_NoCurve;

            if (SpecialString == "I")
                Type = SinCurveType.EaseIn;

            else if (SpecialString == "O")
                Type = SinCurveType.EaseOut;

            else if (SpecialString == "B")
                Type = SinCurveType.EaseInAndOut;

            else if (SpecialString == "S")
                Type = SinCurveType.Special_ZeroOneZero;

            return Type;
        }

        /// <summary>
        /// Each value is written only at the comma that ends it, so "1, 2, 3" gives (1, 2, 0) and
        /// "1, 2, 3," gives (1, 2, 3). Every comma after the third rewrites Z. Periods are kept in
        /// the token, so "1.5" makes Convert.ToInt32 throw.
        /// </summary>
        public static Vector3 GetStringToVector3RoundedNumbersOnly(string Text)
        {
            Vector3 Point = Vector3.Zero;

            byte Key = 0;

            string StringEqv = "";

            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] != ' ')
                {
                    if (Text[i] == ',')
                    {
                        // add the entire float value to the key'd value.

                        if (Key == 0)
                            Point.X = Convert.ToInt32(StringEqv);

                        else if (Key == 1)
                            Point.Y = Convert.ToInt32(StringEqv);

                        else
                            Point.Z = Convert.ToInt32(StringEqv);

                        Key++;

                        StringEqv = "";
                    }
                    else
                    {
                        StringEqv += Text[i];
                    }
                }
            }

            return Point;
        }

        /// <summary>
        /// Reads X at the first comma and Y at the second. After that Key stays 2, so later text is
        /// appended to StringEqv but never read.
        /// </summary>
        public static Vector2 GetStringToVector2RoundedNumbersOnly(string Text)
        {
            Vector2 Point;

            Point = new Vector2(); // operate as value

            int Key = 0;

            string StringEqv = "";

            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] != ' ')
                {
                    if (Text[i] == ',') // when current string contains "," skip adding it as a decimal, and indicate a new point value has come, set the float value equivalent of the current string
                    {
                        if (Key == 0)
                        {
                            Point.X = Convert.ToInt32(StringEqv);
                            Key = 1;
                            StringEqv = "";
                        }
                        else if (Key == 1)
                        {
                            Point.Y = Convert.ToInt32(StringEqv);
                            Key = 2;
                        }
                    }
                    else
                    {
                        StringEqv += Text[i];
                    }
                }
            }

            // With exactly one comma, Y comes from the text after it, so "3, 4" gives (3, 4). With
            // no comma, both stay 0.
            if (Key == 1)
            {
                Point.Y = Convert.ToInt32(StringEqv);
            }

            return Point;
        }

        /// <summary>
        /// Uses the same scheme as GetStringToVector3RoundedNumbersOnly with an int vector: only
        /// tokens closed by a comma are stored, the first three commas fill X, Y and Z, and tokens
        /// after a fourth comma are converted but dropped.
        /// </summary>
        public static Vector3Int GetStringToVector3Int(string Text)
        {
            string StringEqv = "";

            Vector3Int Point = new Vector3Int();

            int Key = 0;

            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] != ' ')
                {
                    if (Text[i] == ',')
                    {
                        // add the entire float value to the key'd value.

                        int XorYorZ = Convert.ToInt32(StringEqv);

                        if (Key == 0)
                            Point.X = XorYorZ;

                        else if (Key == 1)
                            Point.Y = XorYorZ;

                        else if (Key == 2)
                            Point.Z = XorYorZ;

                        StringEqv = "";
                        Key++;
                    }
                    else
                    {
                        StringEqv += Text[i];
                    }
                }
            }
            return Point;
        }

        public static float GetStringToFloat(string Text)
        {
            float Number = 0;

            // The first try uses the invariant culture's number format. If that throws, the text is
            // split on periods by hand instead.
            try
            {
                Number = (float)Convert.ToDouble(Text, CultureInfo.InvariantCulture);

                return Number;
            }
            catch
            {
                // The fallback treats the text before the first period as the whole part and adds
                // each later period-separated group as a fraction scaled by its own length. For
                // "1.5.25", which invariant parsing rejects, 1 is set, then 5 adds 0.5 and 25 adds
                // 0.25, giving 1.75. A group that is not an integer throws again from inside the
                // catch, and that exception reaches the caller.
                string SpecialString = "";
                bool HasDotAlready = false;

                for (int i = 0; i < Text.Length; i++)
                {
                    if (Text[i] != ' ')
                    {
                        if (Text[i] == '.')
                        {
                            // Empty groups, as from a leading period or "..", are skipped but
                            // still mark the whole part as done.
                            if (SpecialString.Length > 0)
                            {
                                if (!HasDotAlready)
                                {
                                    Number = Convert.ToInt32(SpecialString);
                                }
                                else
                                {
                                    Number += DoSubNumber(SpecialString);
                                }
                            }

                            HasDotAlready = true;
                            SpecialString = "";
                        }
                        else
                        {
                            SpecialString += Text[i];
                        }
                    }
                }

                if (SpecialString.Length > 0)
                {
                    if (!HasDotAlready)
                    {
                        Number = Convert.ToInt32(SpecialString);
                    }
                    else
                    {
                        Number += DoSubNumber(SpecialString);
                    }
                }

                return Number;
            }
        }
        /// <summary>
        /// Converts a digit group to its fraction by multiplying by 0.1 once per character, so
        /// leading zeros count: "25" gives 0.25 and "05" gives 0.05.
        /// </summary>
        static float DoSubNumber(string Worker)
        {
            float Value = Convert.ToInt32(Worker);

            for (int i = 0; i < Worker.Length; i++)
                Value *= .1f;

            return Value;
        }
    }
}
