/*
 * Static text helpers: formatting numbers with group separators, pulling http links out of text
 * into a list behind a placeholder, dropping characters above a fixed code point, and flattening
 * typographic and accented characters to ASCII spellings. The two Twitter methods call
 * RipOutThisString once per pair in a fixed sequence, and each call rebuilds the whole string. No
 * state is shared between calls, and only StripURLSFromString returns a second result, through its
 * out list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;  

namespace SEngine.Text
{
    public class StringUtils
    {
        /// <summary>
        /// The "n0" format follows the current culture and shows no decimals, so in an en-US
        /// culture 1234567 becomes "1,234,567".
        /// </summary>
        public static string AddCommasToANumber(int Number)
        {
            return string.Format("{0:n0}", Number);
        }
        public static string StripURLSFromString(string texttostrip, string ReplaceURLWithThis, out List<string> URLS)
        {
            // True while inside a link, when characters go into CurStringOnHold instead of the
            // output.
            bool CountForwardUntilSpace = false;
            string NewStringWithout = "";
            string CurStringOnHold = "";
            URLS = new List<string>();
            for (int i = 0; i < texttostrip.Length; i++)
            {
                // Collects the character before the start test, so when a link starts here the
                // reset below clears the held text and re-adds this character as the link's first.
                if (CountForwardUntilSpace && texttostrip[i] != ' ')
                {
                    CurStringOnHold += texttostrip[i];
                }
                // The last five characters are never tested as the start of a link; they are
                // copied through when no link is open, and a space there still closes an open link.
                if (i < texttostrip.Length - 5)
                {
                    if (texttostrip[i] == 'H' || texttostrip[i] == 'h')
                    {
                        if (texttostrip[i + 1] == 'T' || texttostrip[i + 1] == 't')
                        {
                            if (texttostrip[i + 2] == 'T' || texttostrip[i + 2] == 't')
                            {
                                if (texttostrip[i + 3] == 'P' || texttostrip[i + 3] == 'p')
                                {

                                    // The replacement is written once, at the link's first
                                    // character; the rest of the link is only held.
                                    CountForwardUntilSpace = true;
                                    NewStringWithout += ReplaceURLWithThis;
                                    CurStringOnHold = "";
                                    CurStringOnHold += texttostrip[i];
                                }
                            }
                        }
                    }
                    // A space closes the open link and records it without being copied; outside a
                    // link every character is copied, including an "h" that did not start a match.
                    if (CountForwardUntilSpace && texttostrip[i] == ' ')
                    {
                        URLS.Add(CurStringOnHold);
                        CountForwardUntilSpace = false;
                    }
                    else if (!CountForwardUntilSpace)
                    {
                        NewStringWithout += texttostrip[i];
                    }

                }
                else if (CountForwardUntilSpace && texttostrip[i] == ' ')
                {
                    URLS.Add(CurStringOnHold);
                    CountForwardUntilSpace = false;
                }
                else if (!CountForwardUntilSpace)
                {
                    NewStringWithout += texttostrip[i];
                }
            }
            if (CountForwardUntilSpace)
            {
                URLS.Add(CurStringOnHold);
            }
            return NewStringWithout;
        }
        /// <summary>
        /// Adds a comma after each character that has a multiple of three characters after it, only
        /// for strings longer than four. For "12345", three characters follow "12", giving
        /// "12,345", and "1234567" gives "1,234,567". "1234" stays "1234" because of the length
        /// rule. Characters are not checked, so a non-digit counts toward the grouping.
        /// </summary>
        public static string FormatNumberWithCommas(string Number)
        {
            string withCommas = "";
            for (int i = 0; i < Number.Length; i++)
            {
                withCommas += Number[i];
                if ((Number.Length - (i + 1)) % 3 == 0 && i < Number.Length - 1 && Number.Length > 4)
                {
                    withCommas += ",";
                }

            }
            return withCommas;
        }
        /// <summary>
        /// Removes every UTF-16 code unit above U+0491, so "é" (U+00E9) and Greek letters stay,
        /// while an emoji, stored as two surrogate units in U+D800 to U+DFFF, disappears entirely.
        /// </summary>
        public static string RemoveNonAscii(string StringToStrip)
        {
            return Regex.Replace(StringToStrip, @"[^\u0000-\u0491]", string.Empty);
        }
        /// <summary>
        /// The "&amp;#10;" entity is deleted rather than turned into a newline, real newlines
        /// become "~", "→" becomes "-&gt;" and "•" becomes "-", so "a•b\nc" ends as "a-b~c".
        /// </summary>
        public static string StripWeridStuffFromTwitter(string texttostrip)
        {
            texttostrip = RipOutThisString(texttostrip, "", "&#10;");
            texttostrip = RipOutThisString(texttostrip, "~", "\n");
            texttostrip = RipOutThisString(texttostrip, "->", "→");

            texttostrip = RipOutThisString(texttostrip, "-", "•");


            return texttostrip;
        }
        /// <summary>
        /// Each searched string is a single character and no replacement contains a searched
        /// character, so the passes do not feed into one another and their order does not change
        /// the result. Some replacements are longer than the character they replace, so the text
        /// can grow: "Café ½" becomes "Cafe 1/2".
        /// </summary>
        public static string ReplaceOtherLatinCharactersFromTwitter(string texttostrip)
        {
            texttostrip = RipOutThisString(texttostrip, "'", "’");
            texttostrip = RipOutThisString(texttostrip, "-", "—");
            // The plain ASCII double quote is also turned into an apostrophe, so "say \"hi\""
            // becomes "say 'hi'".
            texttostrip = RipOutThisString(texttostrip, "'", "\"");
            texttostrip = RipOutThisString(texttostrip, "'", "”");
            texttostrip = RipOutThisString(texttostrip, "'", "“");
            texttostrip = RipOutThisString(texttostrip, "^", "ˆ");


            texttostrip = RipOutThisString(texttostrip, "<", "‹");
            texttostrip = RipOutThisString(texttostrip, ",", "„");
            texttostrip = RipOutThisString(texttostrip, "'", "‘");
            texttostrip = RipOutThisString(texttostrip, "'", "’");
            texttostrip = RipOutThisString(texttostrip, "TM", "™");
            texttostrip = RipOutThisString(texttostrip, ">", "›");
            texttostrip = RipOutThisString(texttostrip, "1/4", "¼");
            texttostrip = RipOutThisString(texttostrip, "1/2", "½");
            texttostrip = RipOutThisString(texttostrip, "3/4", "¾");
            texttostrip = RipOutThisString(texttostrip, "x", "×");
            texttostrip = RipOutThisString(texttostrip, "/", "÷");
            texttostrip = RipOutThisString(texttostrip, "euro", "€");
            texttostrip = RipOutThisString(texttostrip, "cent", "¢");
            texttostrip = RipOutThisString(texttostrip, "pounds", "£");
            texttostrip = RipOutThisString(texttostrip, "currency", "¤");
            texttostrip = RipOutThisString(texttostrip, "yen", "¥");
            texttostrip = RipOutThisString(texttostrip, "f", "ƒ");
            texttostrip = RipOutThisString(texttostrip, "S", "Š");
            texttostrip = RipOutThisString(texttostrip, "OE", "Œ");
            texttostrip = RipOutThisString(texttostrip, "Z", "Ž");
            texttostrip = RipOutThisString(texttostrip, "s", "š");
            texttostrip = RipOutThisString(texttostrip, "oe", "œ");
            texttostrip = RipOutThisString(texttostrip, "z", "ž");
            texttostrip = RipOutThisString(texttostrip, "Y", "Ÿ");
            texttostrip = RipOutThisString(texttostrip, "A", "À");
            texttostrip = RipOutThisString(texttostrip, "A", "Á");
            texttostrip = RipOutThisString(texttostrip, "A", "Â");
            texttostrip = RipOutThisString(texttostrip, "A", "Ã");
            texttostrip = RipOutThisString(texttostrip, "A", "Ä");
            texttostrip = RipOutThisString(texttostrip, "A", "Å");
            texttostrip = RipOutThisString(texttostrip, "AE", "Æ");
            texttostrip = RipOutThisString(texttostrip, "C", "Ç");
            texttostrip = RipOutThisString(texttostrip, "E", "È");
            texttostrip = RipOutThisString(texttostrip, "E", "É");
            texttostrip = RipOutThisString(texttostrip, "E", "Ê");
            texttostrip = RipOutThisString(texttostrip, "E", "Ë");
            texttostrip = RipOutThisString(texttostrip, "I", "Ì");
            texttostrip = RipOutThisString(texttostrip, "I", "Í");
            texttostrip = RipOutThisString(texttostrip, "I", "Î");
            texttostrip = RipOutThisString(texttostrip, "I", "Ï");
            texttostrip = RipOutThisString(texttostrip, "(ETH)", "Ð");
            texttostrip = RipOutThisString(texttostrip, "N", "Ñ");
            texttostrip = RipOutThisString(texttostrip, "O", "Ò");
            texttostrip = RipOutThisString(texttostrip, "O", "Ó");
            texttostrip = RipOutThisString(texttostrip, "O", "Ô");
            texttostrip = RipOutThisString(texttostrip, "O", "Õ");
            texttostrip = RipOutThisString(texttostrip, "O", "Ö");
            texttostrip = RipOutThisString(texttostrip, "O", "Ø");
            texttostrip = RipOutThisString(texttostrip, "U", "Ù");
            texttostrip = RipOutThisString(texttostrip, "U", "Ú");
            texttostrip = RipOutThisString(texttostrip, "U", "Û");
            texttostrip = RipOutThisString(texttostrip, "U", "Ü");
            texttostrip = RipOutThisString(texttostrip, "Y", "Ý");
            texttostrip = RipOutThisString(texttostrip, "(THORN)", "Þ");
            texttostrip = RipOutThisString(texttostrip, "s", "ß");
            texttostrip = RipOutThisString(texttostrip, "a", "à");
            texttostrip = RipOutThisString(texttostrip, "a", "á");
            texttostrip = RipOutThisString(texttostrip, "a", "â");
            texttostrip = RipOutThisString(texttostrip, "a", "ã");
            texttostrip = RipOutThisString(texttostrip, "a", "ä");
            texttostrip = RipOutThisString(texttostrip, "a", "å");
            texttostrip = RipOutThisString(texttostrip, "ae", "æ");
            texttostrip = RipOutThisString(texttostrip, "c", "ç");
            texttostrip = RipOutThisString(texttostrip, "e", "è");
            texttostrip = RipOutThisString(texttostrip, "e", "é");
            texttostrip = RipOutThisString(texttostrip, "e", "ê");
            texttostrip = RipOutThisString(texttostrip, "e", "ë");
            texttostrip = RipOutThisString(texttostrip, "i", "ì");
            texttostrip = RipOutThisString(texttostrip, "i", "í");
            texttostrip = RipOutThisString(texttostrip, "i", "î");
            texttostrip = RipOutThisString(texttostrip, "i", "ï");
            texttostrip = RipOutThisString(texttostrip, "(eth)", "ð");
            texttostrip = RipOutThisString(texttostrip, "n", "ñ");
            texttostrip = RipOutThisString(texttostrip, "o", "ò");
            texttostrip = RipOutThisString(texttostrip, "o", "ó");
            texttostrip = RipOutThisString(texttostrip, "o", "ô");
            texttostrip = RipOutThisString(texttostrip, "o", "õ");
            texttostrip = RipOutThisString(texttostrip, "o", "ö");
            texttostrip = RipOutThisString(texttostrip, "o", "ø");
            texttostrip = RipOutThisString(texttostrip, "u", "ù");
            texttostrip = RipOutThisString(texttostrip, "u", "ú");
            texttostrip = RipOutThisString(texttostrip, "u", "û");
            texttostrip = RipOutThisString(texttostrip, "u", "ü");
            texttostrip = RipOutThisString(texttostrip, "y", "ý");
            texttostrip = RipOutThisString(texttostrip, "(thorn)", "þ");
            texttostrip = RipOutThisString(texttostrip, "y", "ÿ");
            return texttostrip;
        }

        /// <summary>
        /// Returns StringParser's result unchanged; no parsing happens here.
        /// </summary>
        internal static Rectangle GetStringToRectangle(string RectString)
        {
            return StringParser.GetStringToRectangle(RectString);
        }

        /// <summary>
        /// Scans left to right and writes ReplaceWithThis in place of each exact, case-sensitive,
        /// non-overlapping occurrence of StringToRemove, copying every other character. After a
        /// match the scan resumes after it, so replacing "aa" with "b" in "aaa" gives "ba".
        /// StringToRemove must be non-empty, because an empty one makes the first-character lookup
        /// throw IndexOutOfRangeException.
        /// </summary>
        internal static string RipOutThisString(string texttostrip, string ReplaceWithThis, string StringToRemove, bool RemoveUntilNextSpace = false)
        {
            bool Found = false;
            string NewStringWithout = "";

            for (int i = 0; i < texttostrip.Length; i++)
            {
                // A match is tried only where the whole pattern fits, which keeps texttostrip[i +
                // j] in range. For a five-character pattern in a seven-character text, positions 0
                // to 2 are tried and the last four characters are only copied.
                if (i < texttostrip.Length - (StringToRemove.Length - 1))
                {
                    if (texttostrip[i] == StringToRemove[0])
                    {
                        Found = true;

                        // Every remaining character is compared even after a mismatch, and a match
                        // holds only if none differ.
                        for (int j = 1; j < StringToRemove.Length; j++)
                        {
                            if (texttostrip[i + j] != StringToRemove[j])
                            {
                                Found = false;
                            }
                        }
                        if (Found)
                        {
                            NewStringWithout += ReplaceWithThis;
                            // Moves to the last character of the match, so the next pass tests
                            // the character after it as the start of another match.
                            i += (StringToRemove.Length - 1);
                            continue;
                        }

                        Found = false;
                    }
                }
                // Guards the copy against an index past the end of the text.
                if (i < texttostrip.Length)
                {
                    NewStringWithout += texttostrip[i].ToString();
                }


            }
            return NewStringWithout;
        }

    }
}
