/*
 * Turns text wider than a pixel limit into a looping marquee. The constructor measures the text
 * with whichever font was given. If the text is too wide, it builds a list of frames, where frame
 * k is the text from character k onward, trimmed to fit. UpdateStringScroller steps a state
 * machine each frame: it holds the first frame, advances one frame per interval, holds the last
 * frame, then fades out and restarts. GetString returns the current frame, and FAlpha holds the
 * opacity to draw it with; text that fits is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
   public class StringScroller
    {
        private string TextToDisplay;//The original string we give
        private float MaxLength;//The maximum length we allow, in pixels

        private float HoldTimeBeforeScroll;//How long we hold onto the first part
        private float HoldTimeAtEndOfScroll;//How long we hold onto the last part
        private float ScrollSpeedPerCharacter;//Scroll speed per char
        
        /// <summary>
        /// Only built when the text scrolls, and GetString reads it only in that case.
        /// </summary>
        List<string> strings;//List of all our text bits
        private bool WillScroll;

        private float FadeOutTime;
        private float FadeInTime;
        /// <summary>
        /// Opacity from 0 to 1 for the caller to apply; it stays 1 when the text does not scroll.
        /// </summary>
        public float FAlpha;

        float Timer;
        int CurrentArrayIndex;
        /// <summary>
        /// 0 holds the first frame, 1 scrolls, 2 holds the last frame and fades out.
        /// </summary>
        int State;

        public StringScroller(float _MaxLength, string _TextToDisplay, SpringFont springFont, float _HoldTimeBeforeScroll = 1f, float _HoldTimeAtEndOfScroll = 1f, float _ScrollSpeedPerCharacter = 0.2f, float _FadeOutTime = 0.2f, float _FadeInTime = 0f, string ExtraText = "...")
        {
            SetUpOnConstruct(_MaxLength, _TextToDisplay, _HoldTimeBeforeScroll, _HoldTimeAtEndOfScroll, _ScrollSpeedPerCharacter, _FadeOutTime, _FadeInTime, ExtraText, null, springFont);
        }

        public StringScroller(float _MaxLength, string _TextToDisplay, SpriteFont font, float _HoldTimeBeforeScroll = 1f, float _HoldTimeAtEndOfScroll = 1f, float _ScrollSpeedPerCharacter = 0.2f, float _FadeOutTime = 0.2f, float _FadeInTime = 0f, string ExtraText = "...")
        {
            SetUpOnConstruct(_MaxLength, _TextToDisplay, _HoldTimeBeforeScroll, _HoldTimeAtEndOfScroll, _ScrollSpeedPerCharacter, _FadeOutTime, _FadeInTime, ExtraText, font, null);
        }

        /// <summary>
        /// If neither font is given, the measured width stays zero and the text never scrolls.
        /// </summary>
        private void SetUpOnConstruct(float _MaxLength, string _TextToDisplay, float _HoldTimeBeforeScroll = 1f, float _HoldTimeAtEndOfScroll = 1f, float _ScrollSpeedPerCharacter = 0.2f, float _FadeOutTime = 0.2f, float _FadeInTime = 0f, string ExtraText = "...", SpriteFont font = null, SpringFont springFont = null)
        {
            //Start at 1
            FAlpha = 1;

            FadeInTime = _FadeInTime;
            FadeOutTime = _FadeOutTime;

            TextToDisplay = _TextToDisplay;
            MaxLength = _MaxLength;

            HoldTimeBeforeScroll = _HoldTimeBeforeScroll;
            HoldTimeAtEndOfScroll = _HoldTimeAtEndOfScroll;
            ScrollSpeedPerCharacter = _ScrollSpeedPerCharacter;

            //Measure how long the string is
            Vector2 _Length = Vector2.Zero;
            if (springFont != null)
                _Length = SpringFontUtil.MeasureString(TextToDisplay, springFont);
            else if (font != null)
                _Length = font.MeasureString(TextToDisplay);

            //If it's greater than the max length, we will scroll it
            if (_Length.X > _MaxLength)
            {
                WillScroll = true;
                
                strings = new List<string>();
                bool CreatedAllBits = false;

                // This width is taken off the limit so a trimmed frame plus the extra text still
                // fits within MaxLength.
                Vector2 ExtraText_Length = Vector2.Zero;
                if (springFont != null)
                    ExtraText_Length = SpringFontUtil.MeasureString(ExtraText, springFont);
                else if (font != null)
                    ExtraText_Length = font.MeasureString(ExtraText);

                string SubString = TextToDisplay;

                // Counts frames made so far, which is also how many leading characters the next
                // frame skips.
                int MaximumCreations = 0;
                while (!CreatedAllBits)
                {
                    //Keep cutting down the string, and add until it's small enough to be within range

                    bool TrimResult = true;
                    string result = "";
                    if (font != null)
                    {
                        result = TextFunctions.TrimString(_MaxLength - ExtraText_Length.X, SubString, font, false, out TrimResult);
                    }
                    else if (springFont != null)
                    {
                        result = TextFunctions.TrimString(_MaxLength - ExtraText_Length.X, SubString, springFont, false, out TrimResult);
                    }

                    if (TrimResult)
                    {
                        result += ExtraText;
                    }
                    strings.Add(result);
                    
                    //Moving on!
                    MaximumCreations++;

                    SubString = "";

                    //Removing the first X characters
                    for (int i = MaximumCreations; i < TextToDisplay.Length; i++)
                    {
                        SubString += TextToDisplay[i];
                    }

                    // A false TrimResult ends the list, so the last frame is the first suffix that
                    // TrimString reports as not cut, and it carries no extra text.
                    if (!TrimResult || TextToDisplay.Length == 0)
                    {
                        CreatedAllBits = true;
                    }
                }
            }
        }

        /// <summary>
        /// Call this every frame to update the variables in the scroller. When you call GetString, the current string the scroller wants to use wil be returned
        /// </summary>
        /// <param name="DeltaTime"></param>
        public void UpdateStringScroller(float DeltaTime)
        {
            if (WillScroll)
            {
                //Working out which section of the scroll we're in

                Timer += DeltaTime;
                if (State == 0)//Hold at beginning
                {
                    // With FadeInTime 0 this test fails for any non-negative Timer, so alpha goes
                    // straight to 1 without dividing by zero.
                    if (Timer < FadeInTime)
                    {
                        FAlpha = Timer / FadeInTime;
                    }
                    else
                    {
                        FAlpha = 1;
                    }

                    CurrentArrayIndex = 0;
                    // The fade-in time is added so the full hold happens after the text is fully
                    // visible. With a hold of 1 and a fade-in of 0.5, scrolling starts after 1.5
                    // seconds.
                    if (Timer > HoldTimeBeforeScroll + FadeInTime)
                    {
                        Timer = 0;
                        State = 1;

                        CurrentArrayIndex = 1;
                    }
                }
                else if (State == 1)//Scrolling
                {
                    // Loops so one long frame can advance several steps. At 0.2 per step with
                    // Timer at 0.45, two frames pass and 0.05 carries over. Reaching the last
                    // frame clamps the index, switches to the end hold and zeroes Timer, which
                    // also ends the loop.
                    while (Timer > ScrollSpeedPerCharacter)
                    {
                        Timer -= ScrollSpeedPerCharacter;
                        CurrentArrayIndex++;
                        if (CurrentArrayIndex >= strings.Count)
                        {
                            CurrentArrayIndex = strings.Count - 1;
                            State = 2;
                            Timer = 0;
                        }
                    }
                }
                else if (State == 2)//Hold at end
                {
                    CurrentArrayIndex = strings.Count - 1;
                    if (Timer > HoldTimeAtEndOfScroll)
                    {
                        if (FadeOutTime <= 0)
                        {
                            Timer = 0;
                            State = 0;
                        }
                        else
                        {
                            // Linear fade after the end hold. With a hold of 1 and a fade-out of
                            // 0.2, Timer 1.1 gives alpha 0.5. From 1.2 on alpha is at most 0 and
                            // the cycle returns to state 0, which sets alpha again on the next
                            // update.
                            FAlpha = Timer - HoldTimeAtEndOfScroll;
                            FAlpha = 1 - FAlpha / FadeOutTime;
                            if (FAlpha <= 0)
                            {
                                Timer = 0;
                                State = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the strign that the stringscroll wants you to be drawing
        /// </summary>
        /// <returns></returns>
        public string GetString()
        {
            if (WillScroll)
            {
                return strings[CurrentArrayIndex];
            }
            else
            {
                return TextToDisplay;
            }
        }
    }
}
