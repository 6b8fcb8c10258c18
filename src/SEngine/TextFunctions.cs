/*
 * Static helpers for drawing and sizing text in an XNA/MonoGame game: scale factors from measured
 * widths, trimming a string to a pixel width, formatting a remaining time and a fixed-decimal
 * number, and several draw routines for shadowed, aligned, centred and multi-colour text. Each
 * public method comes in a SpriteFont overload and a SpringFont overload that forward to one
 * private core taking both fonts as optional parameters. The core measures and draws with the
 * SpriteFont when it is non-null, otherwise through SpringFontUtil with the SpringFont, and
 * measures zero and draws nothing when both are null. Most draw paths map positions and scales
 * through RenderMath.Reposition and RenderMath.Rescale, and SpriteBatch.DrawString calls must run
 * between the batch's Begin and End. The class keeps no state; the only outside value read is
 * Game1.ScreenResolution in DrawJustifiedText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Has only static methods and no fields, so every call depends only on its arguments, the
    /// fonts' metrics, RenderMath and Game1.ScreenResolution.
    /// </summary>
    public class TextFunctions
    {
       

        /// <summary>
        /// SpringFont entry point for the width ratio between two strings; passes null in the
        /// SpriteFont slot so the core measures with SpringFontUtil.
        /// </summary>
        public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, string TargetLengthString, SpringFont springFont, bool clampTo1)
        {
            // Parameter order changes here because the core takes the fonts last as optional
            // arguments.
            return GetStringPercentageReScaledToSpecificLength(stringtodraw, TargetLengthString, clampTo1, null, springFont);
        }

        /// <summary>
        /// SpriteFont entry point for the same ratio; the SpringFont slot is left null.
        /// </summary>
        public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, string TargetLengthString, SpriteFont ThisFont, bool clampTo1)
        {
            return GetStringPercentageReScaledToSpecificLength(stringtodraw, TargetLengthString, clampTo1, ThisFont, null);
        }

        /// <summary>
        /// Returns the factor that would scale stringtodraw to the width of TargetLengthString,
        /// both measured unscaled with the same font, so the result is independent of any current
        /// draw scale.
        /// </summary>
        static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, string TargetLengthString, bool clampTo1, SpriteFont ThisFont = null, SpringFont springFont = null)
        {
            Vector2 XYStringMeasure = Vector2.Zero;
            Vector2 XYTargetMeasure = Vector2.Zero;
            // The SpriteFont is checked first; if both fonts are given, the SpringFont is ignored.
            if (ThisFont != null)
            {
                XYStringMeasure = ThisFont.MeasureString(stringtodraw);
                XYTargetMeasure = ThisFont.MeasureString(TargetLengthString);
            }
            else if (springFont != null)
            {
                XYStringMeasure = SpringFontUtil.MeasureString(stringtodraw, springFont);
                XYTargetMeasure = SpringFontUtil.MeasureString(TargetLengthString, springFont);
            }

            // Example: stringtodraw measures 200 wide and TargetLengthString 150, giving 150 / 200
            // = 0.75; only the X widths take part, heights are ignored.
            float percentage = XYTargetMeasure.X / XYStringMeasure.X;
            if (clampTo1)
            {
                // With clamping, a string already narrower than the target (say 100 wide against
                // 150, ratio 1.5) gets 1, so the factor can shrink text but never enlarge it.
                percentage = MathHelper.Min(1, percentage);
            }

            return percentage;
        }


        // The Normal Scale is the scale that it's currently being drawn as, the target length is how long we want it to be 
        public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, float TargetLength, float NormalScale, SpringFont springFont, bool AllowUpscale = false, float MinClamp = 1)
        {
            // Forwards to the pixel-length core with the SpriteFont slot null, keeping the
            // caller's AllowUpscale and MinClamp.
            return GetStringPercentageReScaledToLength(stringtodraw, TargetLength, NormalScale, null, springFont, AllowUpscale, MinClamp);
        }

        /// <summary>
        /// SpriteFont counterpart of the length-based overload; the result is a multiplier to apply
        /// on top of NormalScale, not a scale by itself.
        /// </summary>
        public static float GetStringPercentageReScaledToSpecificLength(string stringtodraw, float TargetLength, float NormalScale, SpriteFont ThisFont, bool AllowUpscale = false, float MinClamp = 1)
        {
            return GetStringPercentageReScaledToLength(stringtodraw, TargetLength, NormalScale, ThisFont, null, AllowUpscale, MinClamp);
        }

        /// <summary>
        /// Works out how much to multiply NormalScale by so the string's drawn width becomes
        /// TargetLength, then caps the growth and puts a floor under the final overall scale.
        /// </summary>
        static float GetStringPercentageReScaledToLength(string stringtodraw, float TargetLength, float NormalScale, SpriteFont ThisFont = null, SpringFont springFont = null,
           bool AllowUpscale = false, float MinClamp = 1)
        {
            Vector2 XYStringMeasure = Vector2.Zero;
            Vector2 XYTargetMeasure = Vector2.Zero;


            if (ThisFont != null)
            {
                // Multiplying by NormalScale gives the width as the string is currently drawn, so
                // TargetLength is compared against on-screen size rather than the font's unit
                // size.
                XYStringMeasure = ThisFont.MeasureString(stringtodraw) * NormalScale;
            }
            else if (springFont != null)
            {
                XYStringMeasure = SpringFontUtil.MeasureString(stringtodraw, springFont) * NormalScale;
            }

            // Example: the string measures 400 unscaled and NormalScale is 0.5, so its drawn width
            // is 200; a TargetLength of 100 gives 0.5.
            float percentage = TargetLength / XYStringMeasure.X;
            // Unless upscaling is allowed, a string already shorter than TargetLength keeps its
            // current size (multiplier 1) instead of being stretched.
            if (AllowUpscale == false && percentage > 1)
            {
                percentage = 1;
            }

            // The floor applies to the overall scale percentage * NormalScale, not to the
            // multiplier. With the example above, 0.5 * 0.5 = 0.25 is below the default MinClamp
            // of 1, so the method returns 1 / 0.5 = 2 and the caller's final scale becomes exactly
            // 1; with MinClamp 0.2 the 0.5 would be returned unchanged.
            if (percentage * NormalScale < MinClamp)
            {
                return MinClamp / NormalScale;
            }
            else
            {
                return percentage;
            }
        }


        /// <summary>
        /// Thin pass-through to String.IsNullOrWhiteSpace: true for null, empty, or a string of
        /// only whitespace characters.
        /// </summary>
        public static bool IsNullOrWhiteSpace (string Text)
        {
            return String.IsNullOrWhiteSpace(Text);

        }


        /// <summary>
        /// Builds an "Hh:Mm:Ss" countdown from two times, folding whole days into the hour count so
        /// hours can exceed 23.
        /// </summary>
        public static string GetTimeRemainingStatusString(TimeSpan TimeNow, TimeSpan TimeAtEnd)
        {


            // The parameter is reused to hold the remaining span TimeAtEnd - TimeNow; the caller's
            // value is unaffected because TimeSpan is a struct.
            TimeAtEnd = TimeAtEnd.Subtract(TimeNow);

            string AR;

            // Milliseconds are folded in and rounded up, so any part of a second still counts as a
            // full second. Example: 7 s 300 ms becomes ceil(7.3) = 8.
            int Seconds = (int)Math.Ceiling((TimeAtEnd.Seconds + TimeAtEnd.Milliseconds / 1000f));
            // Example: a remaining span of 1 day, 2 h, 5 min, 7.3 s gives 1 * 24 + 2 = 26, and the
            // full string becomes "26h:5m:8s"; fields are not zero-padded, so 5 minutes is written
            // "5m" rather than "05m".
            AR = ((TimeAtEnd.Days * 24) + TimeAtEnd.Hours).ToString() + "h:";
            AR += TimeAtEnd.Minutes.ToString() + "m:";
            AR += Seconds.ToString() + "s";

            return AR;
        }







        /// <summary>
        /// SpriteFont entry point for trimming; WasTrimmed reports whether any characters were cut.
        /// </summary>
        public static string TrimString(float MaxLength, string StringToTrim, SpriteFont font, bool IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction, out bool WasTrimmed)
        {
            return TrimString(MaxLength, StringToTrim, IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction, out WasTrimmed, font, null);
        }

        /// <summary>
        /// SpringFont entry point for trimming; same behaviour with measurement through
        /// SpringFontUtil.
        /// </summary>
        public static string TrimString(float MaxLength, string StringToTrim, SpringFont springFont, bool IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction, out bool WasTrimmed)
        {
            return TrimString(MaxLength, StringToTrim, IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction, out WasTrimmed, null, springFont);
        }
        /// <summary>
        /// Grows a prefix of StringToTrim one character at a time, re-measuring the whole prefix
        /// each step, until its width reaches MaxLength or the string runs out. If the limit was
        /// reached, it drops the character that crossed it, plus one more when the flag is set.
        /// Example: widths "H" 10, "He" 20, "Hel" 30 with MaxLength 25 stop at "Hel"; the result is
        /// "He", or "H" with the flag, and WasTrimmed is true.
        /// </summary>
        static string TrimString(float MaxLength, string StringToTrim, bool IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction, out bool WasTrimmed, SpriteFont font = null, SpringFont springFont = null)
        {
            // Defaults to the untouched input, which is returned whenever the limit is never
            // reached.
            string StringToAppend = StringToTrim;

            StringBuilder TrimmedString = new StringBuilder();


            float LengthOfIndividualCharacter = 0;


            int j = 0;
            bool ReachedMaxLength = false;
            WasTrimmed = false;
            // When MaxLength is zero or negative the loop never runs, so the input comes back
            // unchanged with WasTrimmed false.
            while (LengthOfIndividualCharacter < MaxLength)
            {
                // Each pass appends the next character, so the loop measures Length prefixes at
                // most; cost grows with the square of the string length.
                if (j < StringToTrim.Length)
                {
                    TrimmedString.Append(StringToTrim[j]);
                    j++;

                    if (font != null)
                    {
                        // The whole prefix is measured rather than adding per-character widths, so
                        // spacing between characters is included in the total.
                        LengthOfIndividualCharacter = font.MeasureString(TrimmedString.ToString()).X;
                    }
                    else if (springFont != null)
                    {
                        LengthOfIndividualCharacter = SpringFontUtil.MeasureString(TrimmedString.ToString(), springFont).X;
                    }



                    // Reaching MaxLength exactly also counts as overflowing, so a string whose
                    // full width equals MaxLength still loses its last character.
                    if (LengthOfIndividualCharacter >= MaxLength)
                    {
                        ReachedMaxLength = true;
                    }

                }
                else
                {
                    // Once every character has been appended without hitting the limit, the width
                    // variable is pushed past MaxLength only to end the loop; ReachedMaxLength
                    // stays false, so the whole string is returned.
                    LengthOfIndividualCharacter = MaxLength + 1;
                }
            }


            // ReachedMaxLength guarantees at least one character was appended, so the
            // single-character removal below always has a character to take.
            if (ReachedMaxLength)
            {
                if (IfTrimRemoveOneExtraCharacterSoYouCanAddADashOrSomethingOutsideOfThisFunction)
                {
                    // Removes the overflowing character and one more to leave room for a suffix
                    // such as a dash; Math.Max keeps a one-character prefix from producing a
                    // negative length.
                    TrimmedString.Length = Math.Max(0, TrimmedString.Length - 2);
                }
                else
                {
                    // Drops only the character whose addition crossed MaxLength, so the rest is
                    // the longest prefix measured narrower than the limit.
                    TrimmedString.Remove(TrimmedString.Length - 1, 1);
                }

                WasTrimmed = true;
                StringToAppend = TrimmedString.ToString();

            }

            return StringToAppend;
        }


        /// <summary>
        /// SpriteFont entry point for drawing text whose vertical position is shifted up by part of
        /// its scaled height.
        /// </summary>
        public static void DrawVerticalCentredTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified)
        {
            DrawVerticalCentredTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, RightJustified, ThisFont, null);
        }

        /// <summary>
        /// SpringFont entry point for the vertically shifted draw.
        /// </summary>
        public static void DrawVerticalCentredTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpringFont springFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified)
        {
            DrawVerticalCentredTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, RightJustified, null, springFont);
        }


        /// <summary>
        /// Measures the text at the given scale, moves the anchor up by 0.42 of its scaled height,
        /// and hands off to the nine-argument DrawTextWithDropShadow. That chain uppercases the
        /// text, uses top alignment (handle 0) and sets RepositionAndRescale, so the shift is
        /// applied in the coordinates before RenderMath.Reposition. Example: a scaled height of 50
        /// lifts the anchor by 21.
        /// </summary>
        static void DrawVerticalCentredTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
          SpriteFont ThisFont = null, SpringFont springFont = null)
        {

            Vector2 stringSize = Vector2.Zero;
            if (ThisFont != null)
            {
                stringSize = ThisFont.MeasureString(stringToDraw) * scale;
                // The -= inside the argument also changes the local Location, but nothing reads it
                // afterwards; only the new vector matters.
                DrawTextWithDropShadow(stringToDraw, scale, new Vector2(Location.X, Location.Y -= (stringSize.Y * 0.42f)),
                clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified);
            }
            else if (springFont != null)
            {
                stringSize = SpringFontUtil.MeasureString(stringToDraw, springFont) * scale;
                DrawTextWithDropShadow(stringToDraw, scale, new Vector2(Location.X, Location.Y -= (stringSize.Y * 0.42f)),
                clr, Alpha, springFont, spritebatch, DrawWithDropShadow, RightJustified);
            }
        }

        /// <summary>
        /// SpriteFont overload that uppercases the text, uses top alignment (handle 0) and goes
        /// through the overload that enables RenderMath repositioning and rescaling.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified)
        {

            // The arguments true, 1, 0 fill ConvertToUpper, DropShadowAlpha and
            // VerticalHandle_Top_Middle_Bottom.
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, true, 1, 0);

        }
        /// <summary>
        /// Overload for plain text with no shadow and left alignment; only the uppercase choice is
        /// left to the caller.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, 
                                                 SpriteFont ThisFont, SpriteBatch spritebatch, bool ConvertToUppr)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, false, false, ConvertToUppr, 1, 0);
        }

        /// <summary>
        /// Passes 1 for DropShadowAlpha whatever value was given and turns on RepositionAndRescale
        /// before moving down the chain.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                                  bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom)
        {

            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, 1,
                                      VerticalHandle_Top_Middle_Bottom, true);

        }
        /// <summary>
        /// Adds the RepositionAndRescale choice and fixes DrawFullShadow to false, so only the
        /// single diagonal shadow is drawn.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                                  bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale)
        {

            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, ThisFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha,
                                      VerticalHandle_Top_Middle_Bottom, RepositionAndRescale, false);
        }
        /// <summary>
        /// Last SpriteFont link: reorders the arguments so the font lands in the core's optional
        /// SpriteFont slot.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                   SpriteFont ThisFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                                   bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale, bool DrawFullShadow)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha,
                                       VerticalHandle_Top_Middle_Bottom, RepositionAndRescale, DrawFullShadow, ThisFont, null);
        }
        /// <summary>
        /// SpringFont counterpart of the no-shadow, left-aligned overload.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpringFont springFont, SpriteBatch spritebatch, bool ConvertToUppr)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, springFont, spritebatch, false, false, ConvertToUppr, 1, 0);
        }

        /// <summary>
        /// SpringFont overload that uppercases and uses top alignment with repositioning on,
        /// matching the SpriteFont version at the same arity.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpringFont springFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified)
        {

            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, springFont, spritebatch, DrawWithDropShadow, RightJustified, true, 1, 0);

        }

        /// <summary>
        /// SpringFont link that passes 1 for DropShadowAlpha and turns on RepositionAndRescale.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpringFont springFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                                  bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom)
        {

            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, springFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, 1, VerticalHandle_Top_Middle_Bottom, true);

        }
        /// <summary>
        /// SpringFont link that fixes DrawFullShadow to false.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpringFont springFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                                  bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale)
        {

            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, springFont, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha,
                                      VerticalHandle_Top_Middle_Bottom, RepositionAndRescale, false);
        }
        /// <summary>
        /// Last SpringFont link: places the font in the core's SpringFont slot.
        /// </summary>
        public static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha,
                                                  SpringFont springFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                                  bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale, bool DrawFullShadow)
        {
            DrawTextWithDropShadow(stringToDraw, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha,
                                       VerticalHandle_Top_Middle_Bottom, RepositionAndRescale, DrawFullShadow, null, springFont);
        }
        /// <summary>
        /// Core text draw. It optionally maps scale and position to screen space, optionally
        /// uppercases, and builds an offset from the text's unscaled size, which is multiplied by
        /// scale and subtracted from Location so the anchor can be a corner, a side midpoint or the
        /// bottom. A black shadow is drawn first, then the coloured text on top.
        /// </summary>
        static void DrawTextWithDropShadow(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch, bool DrawWithDropShadow, bool RightJustified,
                                           bool ConvertToUpper, float DropShadowAlpha, int VerticalHandle_Top_Middle_Bottom, bool RepositionAndRescale, bool DrawFullShadow,
                                           SpriteFont ThisFont = null, SpringFont springFont = null)
        {
            // Null or empty text draws nothing and skips all measuring.
            if (String.IsNullOrEmpty(stringToDraw))
            {
                return;
            }

            Vector2 ShadowOffset = Vector2.Zero;
            // Reposition and Rescale run before any measuring, so the scale multiplied into the
            // alignment offset below is the same one passed to DrawString.
            if (RepositionAndRescale)
            {
                scale = RenderMath.Rescale(scale);
                Location = RenderMath.Reposition(Location + ShadowOffset);
            }

            

            // Uppercasing happens before measuring, so the alignment offsets match the glyphs
            // actually drawn.
            if (ConvertToUpper)
            {
                stringToDraw = stringToDraw.ToUpper();
            }

            Vector2 ReduceByHalfTheStringsLength = Vector2.Zero;


            // Handle 0 anchors at the top edge: no vertical shift, only an optional right-edge
            // shift.
            if (VerticalHandle_Top_Middle_Bottom == 0)
            {
                ReduceByHalfTheStringsLength.Y = 0;
                if (RightJustified)
                {
                    Vector2 stringSize = Vector2.Zero;
                    if (ThisFont != null)
                    {
                        stringSize = ThisFont.MeasureString(stringToDraw);
                    }
                    else if (springFont != null)
                    {
                        stringSize = SpringFontUtil.MeasureString(stringToDraw, springFont);
                    }

                  // For right justification the whole width is subtracted later, so Location
                  // becomes the top-right corner of the text.
                  ReduceByHalfTheStringsLength.X = stringSize.X;
                }
            }
            else
            {
                // Handle 1 moves the text up by half its height, so Location marks the vertical
                // middle; 2 moves it up by the full height, so Location marks the bottom edge. Any
                // other value leaves Y at 0, the same as top alignment.
                if (VerticalHandle_Top_Middle_Bottom == 1)//half
                {
                    ReduceByHalfTheStringsLength.Y = 0.5f;

                }
                else if (VerticalHandle_Top_Middle_Bottom == 2)//whole
                {
                    ReduceByHalfTheStringsLength.Y = 1;
                }

                Vector2 ThisStringMeasure = Vector2.Zero;
                if (ThisFont != null)
                {
                    ThisStringMeasure = ThisFont.MeasureString(stringToDraw);
                }
                else if (springFont != null)
                {
                    ThisStringMeasure = SpringFontUtil.MeasureString(stringToDraw, springFont);
                }
                // Turns the 0, 0.5 or 1 factor into unscaled pixels. Example: measured height 40,
                // handle 1 gives 20, and at scale 0.5 the text is drawn 10 higher.
                ReduceByHalfTheStringsLength.Y *= ThisStringMeasure.Y;

                // Example: width 200, right justified, scale 0.5 shifts the draw 100 to the left,
                // so the right edge lands on Location.X.
                if (RightJustified)
                {
                    
                    ReduceByHalfTheStringsLength.X = ThisStringMeasure.X;
                }
            }

            if (ThisFont != null)
            {
                // Shadows are drawn before the main text so the coloured text ends up on top of
                // them in the batch's draw order.
                if (DrawWithDropShadow)
                {
                    // The shadow offset is 3 fixed pixels applied after Reposition, so it does not
                    // grow or shrink with scale.
                    float Diff = 3.0f;
                    // The main shadow is offset 3 right and 3 down; its colour is black multiplied
                    // by the text's Alpha, so it fades along with the text.
                    spritebatch.DrawString(ThisFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale + new Vector2(Diff, Diff), Color.Black * Alpha,
                                            0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    // The full shadow adds copies straight down and straight right, filling the
                    // gaps beside the diagonal copy for a thicker edge.
                    if (DrawFullShadow)
                    {
                        spritebatch.DrawString(ThisFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale + new Vector2(0, Diff), Color.Black * Alpha,
                                           0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                        spritebatch.DrawString(ThisFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale + new Vector2(Diff, 0), Color.Black * Alpha,
                                           0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    }
                }

                // Multiplying the colour by Alpha scales all four channels, which suits
                // premultiplied-alpha blending.
                spritebatch.DrawString(ThisFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale, clr * Alpha,
                                      0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
            }

            else if (springFont != null)
            {
                // Same shadow and text passes as the SpriteFont branch, drawn through
                // SpringFontUtil.DrawString.
                if (DrawWithDropShadow)
                {
                    float Diff = 3.0f;


                    SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale + new Vector2(Diff, Diff), Color.Black * Alpha,
                                            0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    if (DrawFullShadow)
                    {
                        SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale + new Vector2(0, Diff), Color.Black * Alpha,
                                           0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                        SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale + new Vector2(Diff, 0), Color.Black * Alpha,
                                           0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    }
                }

                SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location - ReduceByHalfTheStringsLength * scale, clr * Alpha,
                                      0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// SpriteFont entry point for drawing several coloured pieces one after another on a single
        /// line.
        /// </summary>
        public static void DrawConcatinatedText(string[] stings, Color[] Colours, float scale, Vector2 Location, float Alpha,
                                                SpriteFont ThisFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified,
                                                bool ConvertToUpper, float DropShadowAlpha)
        {
            DrawConcatinatedText(stings, Colours, scale, Location, Alpha, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha, ThisFont, null);
        }
        /// <summary>
        /// SpringFont entry point for the multi-colour line.
        /// </summary>
        public static void DrawConcatinatedText(string[] stings, Color[] Colours, float scale, Vector2 Location, float Alpha,
                                                SpringFont springFont, SpriteBatch spritebatch, Vector2 ScreenResolution, bool DrawWithDropShadow, bool RightJustified,
                                                bool ConvertToUpper, float DropShadowAlpha)
        {
            DrawConcatinatedText(stings, Colours, scale, Location, Alpha, spritebatch, ScreenResolution, DrawWithDropShadow, RightJustified, ConvertToUpper, DropShadowAlpha, null, springFont);
        }

        /// <summary>
        /// Draws each entry of stings in the matching entry of Colours, starting at Location and
        /// placing each piece just after the measured width of all pieces before it. Colours is
        /// indexed with the same index as stings, so it needs at least as many entries. Example:
        /// pieces "AB" and "CD", with "AB" measuring 30 wide at scale 2, put "CD" at Location.X +
        /// 60.
        /// </summary>
        static void DrawConcatinatedText(string[] stings, Color[] Colours, float scale, Vector2 Location, float Alpha, SpriteBatch spritebatch, Vector2 ScreenResolution,
                                         bool DrawWithDropShadow, bool RightJustified, bool ConvertToUpper, float DropShadowAlpha, SpriteFont ThisFont = null, SpringFont springFont = null)
        {
            string FullString = "";
            Vector2 RepositionByHalfStringLength = Vector2.Zero;

            // Unlike DrawTextWithDropShadow, this method always maps scale and Location through
            // RenderMath; callers pass unmapped values.
            scale = RenderMath.Rescale(scale);
            Location = RenderMath.Reposition(Location);

            // Concatenation treats a null piece as empty.
            for (int i = 0; i < stings.Length; i++)
            {
                FullString += stings[i];
            }

            if (ConvertToUpper)
            {
                FullString = FullString.ToUpper();
                // The pieces are uppercased as well as the joined string so the measured prefixes
                // match what is drawn; the ?. leaves null entries as null.
                stings = stings.Select(s => s?.ToUpper()).ToArray();
            }

            Vector2 ThisStringMeasure = Vector2.Zero;
            if (ThisFont != null)
            {
                ThisStringMeasure = ThisFont.MeasureString(FullString);
            }
            else if (springFont != null)
            {
                ThisStringMeasure = SpringFontUtil.MeasureString(FullString, springFont);
            }
            string StringAddedSoFar = "";

            // StringAddedSoFar is appended only after drawing, so during pass i it holds exactly
            // the pieces before i.
            for (int i = 0; i < stings.Length; i++)
            {

                Vector2 StringSoFarMeasure = Vector2.Zero;
                if (ThisFont != null)
                {
                    // Measuring the joined prefix instead of summing piece widths lets each piece
                    // start exactly where the earlier text as one run would end.
                    StringSoFarMeasure = ThisFont.MeasureString(StringAddedSoFar);
                }
                else if (springFont != null)
                {
                    StringSoFarMeasure = SpringFontUtil.MeasureString(StringAddedSoFar, springFont);
                }

                // The width is measured unscaled and multiplied by the already-rescaled scale to
                // match the drawn size of the earlier pieces.
                StringSoFarMeasure.X *= scale;
                // The vertical component is zeroed so every piece shares Location.Y as its top
                // edge.
                StringSoFarMeasure.Y = 0;

                Vector2 StringSoFarPosition = StringSoFarMeasure + Location; //no stupid centering thing, current working mode is left justified and by position you mean the beginning.

                // The shadow for each piece is drawn just before that piece, so a later piece's
                // shadow can overlap an earlier piece's text.
                if (DrawWithDropShadow)
                {
                    float Diff = 3.0f;
                    if (ThisFont != null)
                    {
                        // This shadow sits 3 pixels left and 3 down, unlike the right-and-down
                        // offset used by DrawTextWithDropShadow.
                        spritebatch.DrawString(ThisFont, stings[i], StringSoFarPosition + new Vector2(-Diff, Diff) - RepositionByHalfStringLength * scale, Color.Black * Alpha,
                                          0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    }
                    else if (springFont != null)
                    {
                        SpringFontUtil.DrawString(spritebatch, springFont, stings[i], StringSoFarPosition + new Vector2(-Diff, Diff) - RepositionByHalfStringLength * scale, Color.Black * Alpha,
                                          0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    }

                }

                if (ThisFont != null)
                {
                    // Each piece takes its own colour from Colours, multiplied by the shared
                    // Alpha.
                    spritebatch.DrawString(ThisFont, stings[i], StringSoFarPosition, Colours[i] * Alpha,
                                      0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                }
                else if (springFont != null)
                {
                    SpringFontUtil.DrawString(spritebatch, springFont, stings[i], StringSoFarPosition, Colours[i] * Alpha,
                                      0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                }

                // Prefix grows here for the next piece's offset.
                StringAddedSoFar += stings[i];
            }
        }





        /// <summary>
        /// Formats Value with a fixed number of decimals by truncating Value * 10^n to an integer
        /// and inserting the decimal point by hand. Example: 1.239 with 2 places gives 123, then
        /// "1.23"; digits past the last place are dropped, not rounded.
        /// </summary>
        public static string GetFloatToDecimalPoints(float Value, int NumberOfDecimalPoints)
        {
            string DigitString = "0.0";
            StringBuilder s1 = new StringBuilder("                         ");//25 wide should be plenty

            // Only 2, 3 and 4 change these defaults; any other count keeps multiplier 10 and zero
            // text "0.0", while the padding and point position below still use the count as given.
            float Multiplier = 10;

            if (NumberOfDecimalPoints == 2)
            {
                Multiplier = 100;
                DigitString = "0.00";
            }
            if (NumberOfDecimalPoints == 3)
            {
                Multiplier = 1000;
                DigitString = "0.000";
            }
            if (NumberOfDecimalPoints == 4)
            {
                Multiplier = 10000;
                DigitString = "0.0000";
            }

            // Exactly zero skips formatting and returns the zero text for the chosen count, such
            // as "0.00" for 2.
            if (Value != 0)
            {
                // The cast truncates toward zero, so a small value such as 0.001 with 2 places
                // becomes 0 and is formatted as "000", giving "0.00"; a small negative such as
                // -0.001 also becomes 0 and so loses its minus sign.
                int FLOATED = (int)(Value * Multiplier);
                // The absolute value is taken as a long so int.MinValue can be negated without
                // overflow. Left padding to n + 1 digits keeps a leading zero: 0.05 with 2 places
                // gives 5, padded to "005", which prints as "0.05".
                string IntToString = Math.Abs((long)FLOATED).ToString().PadLeft(Math.Max(0, NumberOfDecimalPoints + 1), '0');
                // The sign is added after padding, so zeros go between the minus and the digits,
                // for example "-005".
                if (FLOATED < 0)
                {
                    IntToString = "-" + IntToString;
                }

                int OffSet = 0;
                // Characters are copied into the space-filled buffer; after the character that
                // stands n + 1 places from the end, a '.' is written into the next slot and all
                // later characters shift right by one.
                for (int i = 0; i < IntToString.Length; i++)
                {
                    s1[i + OffSet] = IntToString[i];

                    // Example: -1.5 with 2 places gives -150, so IntToString is "-150" with length
                    // 4 and the point follows index 4 - 3 = 1, building "-1.50".
                    if (i == IntToString.Length - (NumberOfDecimalPoints + 1))
                    {
                        OffSet = 1;
                        s1[i + OffSet] = '.';
                    }
                }

                // So, IntToString is 8765 with NumberOfDecimalPoints = 2, we want 87.65
                //8765 -> 8765.0, because of the (NumberOfDecimalPoints+1), -> 87.650,
                //when trimped of spaces, -> 87.65

                StringBuilder FinalSB = new StringBuilder("");

                // The buffer is wider than the number, so unused trailing spaces are dropped here,
                // leaving only the digits, sign and point.
                for (int i = 0; i < s1.Length; i++)
                {
                    if (s1[i] != ' ')
                    {
                        FinalSB.Append(s1[i]);
                    }
                }

                DigitString = FinalSB.ToString();
            }

            return DigitString;
        }

        /// <summary>
        /// SpriteFont entry point for drawing four differently scaled and coloured strings side by
        /// side on a shared bottom line.
        /// </summary>
        public static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha,
                                                         string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha,
                                                         string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha,
                                                         string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha,
                                                         Vector2 Location, SpriteFont BigFont, SpriteBatch spritebatch, bool Uppercase, bool CentreJustify, bool DrawWithDropShadow)
        {
            DrawConcatinatedJustifiedText(FirststringToDraw, Firstscale, Firstclr, FirstAlpha, SecondstringToDraw, Secondscale, Secondclr, SecondAlpha, ThirdstringToDraw, Thirdscale,
                                          Thirdclr, ThirdAlpha, FourthstringToDraw, Fourthscale, Fourthclr, FourthAlpha,
                                          Location, spritebatch, Uppercase, CentreJustify, DrawWithDropShadow, BigFont, null);
        }

        /// <summary>
        /// SpringFont entry point for the four-piece line.
        /// </summary>
        public static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha,
                                                       string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha,
                                                       string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha,
                                                       string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha,
                                                       Vector2 Location, SpringFont springFont, SpriteBatch spritebatch, bool Uppercase, bool CentreJustify, bool DrawWithDropShadow)
        {
            DrawConcatinatedJustifiedText(FirststringToDraw, Firstscale, Firstclr, FirstAlpha, SecondstringToDraw, Secondscale, Secondclr, SecondAlpha, ThirdstringToDraw, Thirdscale,
                                          Thirdclr, ThirdAlpha, FourthstringToDraw, Fourthscale, Fourthclr, FourthAlpha,
                                          Location, spritebatch, Uppercase, CentreJustify, DrawWithDropShadow, null, springFont);
        }

        /// <summary>
        /// Measures each of the four strings at its own scale, lays them out left to right from
        /// Location (or centred on it) with each piece's bottom on Location.Y, then maps every
        /// position through RenderMath.Reposition and draws with rescaled scales. Widths and
        /// positions are worked out before Reposition, so the layout is in the same units as
        /// Location.
        /// </summary>
        static void DrawConcatinatedJustifiedText(string FirststringToDraw, float Firstscale, Color Firstclr, float FirstAlpha,
                                                       string SecondstringToDraw, float Secondscale, Color Secondclr, float SecondAlpha,
                                                       string ThirdstringToDraw, float Thirdscale, Color Thirdclr, float ThirdAlpha,
                                                       string FourthstringToDraw, float Fourthscale, Color Fourthclr, float FourthAlpha,
                                                       Vector2 Location, SpriteBatch spritebatch, bool Uppercase, bool CentreJustify, bool DrawWithDropShadow, SpriteFont BigFont = null, SpringFont springFont = null)
        {
            // Only the first string is checked; an empty first string draws nothing, even when the
            // other strings have content.
            if (String.IsNullOrEmpty(FirststringToDraw))
            {
                return;
            }

            // The other three strings are uppercased without null checks, so with Uppercase on all
            // four must be non-null.
            if (Uppercase)
            {
                FirststringToDraw = FirststringToDraw.ToUpper();
                SecondstringToDraw = SecondstringToDraw.ToUpper();
                ThirdstringToDraw = ThirdstringToDraw.ToUpper();
                FourthstringToDraw = FourthstringToDraw.ToUpper();
            }

            Vector2 FirstStringXY = Vector2.Zero;
            Vector2 SecondstringXY = Vector2.Zero;
            Vector2 ThirdstringXY = Vector2.Zero;
            Vector2 FourthstringXY = Vector2.Zero;

            // Sizes are taken with the caller's scales before Rescale below, because the layout is
            // built in pre-Reposition coordinates.
            if (BigFont != null)
            {
                FirstStringXY = BigFont.MeasureString(FirststringToDraw) * Firstscale;
                SecondstringXY = BigFont.MeasureString(SecondstringToDraw) * Secondscale;
                ThirdstringXY = BigFont.MeasureString(ThirdstringToDraw) * Thirdscale;
                FourthstringXY = BigFont.MeasureString(FourthstringToDraw) * Fourthscale;
            }
            else if (springFont != null)
            {
                FirstStringXY = SpringFontUtil.MeasureString(FirststringToDraw, springFont) * Firstscale;
                SecondstringXY = SpringFontUtil.MeasureString(SecondstringToDraw, springFont) * Secondscale;
                ThirdstringXY = SpringFontUtil.MeasureString(ThirdstringToDraw, springFont) * Thirdscale;
                FourthstringXY = SpringFontUtil.MeasureString(FourthstringToDraw, springFont) * Fourthscale;
            }
            // Only the draw scales are rescaled; the measured sizes above keep the unrescaled
            // scales, and Reposition maps their positions.
            Firstscale = RenderMath.Rescale(Firstscale);
            Secondscale = RenderMath.Rescale(Secondscale);
            Thirdscale = RenderMath.Rescale(Thirdscale);
            Fourthscale = RenderMath.Rescale(Fourthscale);

            Vector2 TopLeft = Location;

            // Centring uses half the combined width of the first three pieces; the fourth piece's
            // width does not enter the offset.
            if (CentreJustify)
            {
                // The subtraction also changes Y, which the next line overwrites, so centring acts
                // only horizontally.
                TopLeft = Location - (FirstStringXY + SecondstringXY + ThirdstringXY) * 0.5f;
            }

            // Resets Y so the vertical placement comes only from each piece's own height below.
            TopLeft.Y = Location.Y;

            // With the factor 1 each piece's top is set at Location.Y minus its own height, so
            // pieces of different scales all rest on Location.Y.
            float VertHandle = 1f;//- is top, 0 middle, 1 bottom

            if (DrawWithDropShadow)
            {
                // The (2, 2) shadow offset is added after Reposition, so it is in screen pixels
                // and does not follow the text scale.
                Vector2 Dig = new Vector2(2, 2);
                // Each piece's x is TopLeft.X plus the summed widths of the pieces before it, so
                // the four sit flush against each other.
                DrawJustifiedPiece(spritebatch, BigFont, springFont, FirststringToDraw, Dig + RenderMath.Reposition(new Vector2(TopLeft.X, Location.Y - (FirstStringXY.Y * VertHandle))), Color.Black * FirstAlpha,
                                          0, new Vector2(0f, 0f), Firstscale, SpriteEffects.None, 0f);

                DrawJustifiedPiece(spritebatch, BigFont, springFont, SecondstringToDraw, Dig + RenderMath.Reposition(new Vector2(TopLeft.X + FirstStringXY.X, Location.Y - (SecondstringXY.Y * VertHandle))), Color.Black * SecondAlpha,
                                          0, new Vector2(0f, 0f), Secondscale, SpriteEffects.None, 0f);

                DrawJustifiedPiece(spritebatch, BigFont, springFont, ThirdstringToDraw, Dig + RenderMath.Reposition(new Vector2(TopLeft.X + FirstStringXY.X + SecondstringXY.X, Location.Y - (ThirdstringXY.Y * VertHandle))), Color.Black * ThirdAlpha,
                                         0, new Vector2(0f, 0f), Thirdscale, SpriteEffects.None, 0f);

                DrawJustifiedPiece(spritebatch, BigFont, springFont, FourthstringToDraw, Dig + RenderMath.Reposition(new Vector2(TopLeft.X + FirstStringXY.X + SecondstringXY.X + ThirdstringXY.X, Location.Y - (FourthstringXY.Y * VertHandle))), Color.Black * FourthAlpha,
                                        0, new Vector2(0f, 0f), Fourthscale, SpriteEffects.None, 0f);
            }

            // The coloured pieces repeat the shadow positions without the offset and are drawn
            // after all shadows, so no shadow covers any text.
            DrawJustifiedPiece(spritebatch, BigFont, springFont, FirststringToDraw, RenderMath.Reposition(new Vector2(TopLeft.X, Location.Y - (FirstStringXY.Y * VertHandle))), Firstclr * FirstAlpha,
                                       0, new Vector2(0f, 0f), Firstscale, SpriteEffects.None, 0f);

            DrawJustifiedPiece(spritebatch, BigFont, springFont, SecondstringToDraw, RenderMath.Reposition(new Vector2(TopLeft.X + FirstStringXY.X, Location.Y - (SecondstringXY.Y * VertHandle))), Secondclr * SecondAlpha,
                                      0, new Vector2(0f, 0f), Secondscale, SpriteEffects.None, 0f);

            DrawJustifiedPiece(spritebatch, BigFont, springFont, ThirdstringToDraw, RenderMath.Reposition(new Vector2((TopLeft.X + FirstStringXY.X + SecondstringXY.X), Location.Y - (ThirdstringXY.Y * VertHandle))), Thirdclr * ThirdAlpha,
                                      0, new Vector2(0f, 0f), Thirdscale, SpriteEffects.None, 0f);

            DrawJustifiedPiece(spritebatch, BigFont, springFont, FourthstringToDraw, RenderMath.Reposition(new Vector2(TopLeft.X + FirstStringXY.X + SecondstringXY.X + ThirdstringXY.X, Location.Y - (FourthstringXY.Y * VertHandle))), Fourthclr * FourthAlpha,
                                      0, new Vector2(0f, 0f), Fourthscale, SpriteEffects.None, 0f);
        }



        /// <summary>
        /// Draws one piece with whichever font is set, preferring the SpriteFont; with both null it
        /// draws nothing.
        /// </summary>
        private static void DrawJustifiedPiece(SpriteBatch spritebatch, SpriteFont BigFont, SpringFont springFont, string text, Vector2 position, Color colour,
                                               float rotation, Vector2 origin, float scale, SpriteEffects effects, float depth)
        {
            if (BigFont != null)
            {
                spritebatch.DrawString(BigFont, text, position, colour, rotation, origin, scale, effects, depth);
            }
            else if (springFont != null)
            {
                SpringFontUtil.DrawString(spritebatch, springFont, text, position, colour, rotation, origin, scale, effects, depth);
            }
        }

        //you use this if you want to keep the text bold, and maintain the justification as you vary the scale in the text.
        //This is most noticeable in the score in Game over.
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow = false, bool Uppercase = false)
        {
            // Measures the drawn string itself, so the text is centred on Location by its own
            // size.
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, Uppercase, stringToDraw);
        }

        /// <summary>
        /// StringToMeasure can differ from stringToDraw; measuring a fixed reference string keeps
        /// the position steady while the shown text changes length.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, BigFont, spritebatch, DrawWithDropShadow, Uppercase, StringToMeasure, false);
        }

        /// <summary>
        /// Fixes drawFullShadow to false unless the caller asks for it, then places the font in the
        /// core's SpriteFont slot.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteFont BigFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure, bool drawFullShadow)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, Uppercase, StringToMeasure, drawFullShadow, BigFont, null);
        }




        /// <summary>
        /// SpringFont entry point that measures the drawn string itself, matching the SpriteFont
        /// version.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpringFont SpringFontDictionary, SpriteBatch spritebatch, bool DrawWithDropShadow = false, bool Uppercase = false)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, SpringFontDictionary, spritebatch, DrawWithDropShadow, Uppercase, stringToDraw);
        }

        /// <summary>
        /// SpringFont entry point with a separate string to measure.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpringFont SpringFontDictionary, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, SpringFontDictionary, spritebatch, DrawWithDropShadow, Uppercase, StringToMeasure, false);
        }

        /// <summary>
        /// Last SpringFont link: places the font in the core's SpringFont slot.
        /// </summary>
        public static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpringFont SpringFont, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure, bool drawFullShadow)
        {
            DrawJustifiedText(stringToDraw, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, Uppercase, StringToMeasure, drawFullShadow, null, SpringFont);
        }

        /// <summary>
        /// Core centred draw. It maps scale and Location to screen space, measures StringToMeasure,
        /// and draws stringToDraw with its top-left at Location minus half that measured size times
        /// scale, so the measured string's centre lands on Location.
        /// </summary>
        static void DrawJustifiedText(string stringToDraw, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch, bool DrawWithDropShadow, bool Uppercase, string StringToMeasure, bool drawFullShadow,
                                      SpriteFont BigFont, SpringFont SpringFontDictionary)
        {

            // Null or empty text draws nothing; a null StringToMeasure is allowed and handled
            // below.
            if (String.IsNullOrEmpty(stringToDraw))
            {
                return;
            }
            // The screen width sets the shadow offset, so shadows keep the same share of the
            // screen at any resolution.
            Vector2 ScreenResolution = Game1.ScreenResolution;
            // Rescale runs before the offsets are computed, so the half-size shift uses the same
            // scale as the drawn glyphs.
            scale = RenderMath.Rescale(scale);
            Location = RenderMath.Reposition(Location);

            if (Uppercase)
            {
                stringToDraw = stringToDraw.ToUpper();
                // The measured string is uppercased as well so the centring matches uppercased
                // glyphs; ?. keeps a null StringToMeasure as null.
                StringToMeasure = StringToMeasure?.ToUpper();
            }

            Vector2 stringSize = new Vector2(0, 0);

            // With no string to measure the size stays zero, so Location becomes the top-left
            // corner instead of the centre.
            if (StringToMeasure != null)
            {
                if (BigFont != null)
                {
                    stringSize = BigFont.MeasureString(StringToMeasure);
                }
                else if (SpringFontDictionary != null)
                {
                    stringSize = SpringFontUtil.MeasureString(StringToMeasure, SpringFontDictionary);
                }
            }

            if (BigFont != null)
            {
                if (DrawWithDropShadow)
                {
                    // The diagonal shadow moves ScreenResolution.X / 400 to the left and down; for
                    // example, 1920 wide gives 4.8 pixels.
                    spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale - ScreenResolution.X / 400, Location.Y - stringSize.Y * 0.5f * scale + ScreenResolution.X / 400), Color.Black * Alpha,
                               0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);

                    // The full shadow adds copies shifted straight down and straight left by the
                    // same amount, filling out the diagonal shadow.
                    if (drawFullShadow)
                    {
                        spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale, Location.Y - stringSize.Y * 0.5f * scale + ScreenResolution.X / 400), Color.Black * Alpha,
                                               0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                        spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale - ScreenResolution.X / 400, Location.Y - stringSize.Y * 0.5f * scale), Color.Black * Alpha,
                                               0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    }
                }

                // Drawn after the shadows so the coloured text is on top; Alpha multiplies both
                // text and shadow colours.
                spritebatch.DrawString(BigFont, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale, Location.Y - stringSize.Y * 0.5f * scale), clr * Alpha,
                                    0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
            }
            else if (SpringFontDictionary != null)
            {
                if (DrawWithDropShadow)
                {
                    // Same offsets and draw order as the SpriteFont branch, drawn through
                    // SpringFontUtil.DrawString.
                    SpringFontUtil.DrawString(spritebatch, SpringFontDictionary, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale - ScreenResolution.X / 400, Location.Y - stringSize.Y * 0.5f * scale + ScreenResolution.X / 400), Color.Black * Alpha,
                               0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);

                    if(drawFullShadow)
                    {
                        SpringFontUtil.DrawString(spritebatch, SpringFontDictionary, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale, Location.Y - stringSize.Y * 0.5f * scale + ScreenResolution.X / 400), Color.Black * Alpha,
                                                      0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                        SpringFontUtil.DrawString(spritebatch, SpringFontDictionary, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale - ScreenResolution.X / 400, Location.Y - stringSize.Y * 0.5f * scale), Color.Black * Alpha,
                                     0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
                    }
                }

                SpringFontUtil.DrawString(spritebatch, SpringFontDictionary, stringToDraw, new Vector2(Location.X - stringSize.X * 0.5f * scale, Location.Y - stringSize.Y * 0.5f * scale), clr * Alpha,
                                   0, new Vector2(0f, 0f), scale, SpriteEffects.None, 0f);
            }
        }
    }
}
