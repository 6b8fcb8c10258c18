/*
 * Reveals a target string one character at a time into fixed-width buffers, then holds the
 * finished line before reporting completion. The owning line maker calls UpdateTeleText each
 * frame. The '^' character is written into builder but left as a space in builderNoCursor, so
 * drawing code can switch between the two to blink it using the shared flag toggled by
 * UpdateFlashingCursor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Text;

namespace PixelDice
{
    class TeleText
    {
        public StringBuilder builder;
        public StringBuilder builderNoCursor;
        public string TargetString;
        float NextLetterTimer;
        float TimeBetweenLetters;
        float HoldTime;

        public bool IsComplete;

        public bool ShowCursorAtEnd;

        int LetterCounter;

        public bool LineComplete_ExcludimgHoldTime;

        float CursorTimer;
        internal static bool DisplayingCursorNow;

        public TeleText(string StringYouPlanToWrite, float TextRate, float HoldTimeAtEnd, bool DrawCursor)
        {
            // Both buffers start as a fixed run of spaces and are written by index, so the target
            // string must not be longer than that run.
            builder = new StringBuilder("                                                                                                      ");

            builderNoCursor = new StringBuilder("                                                                                                      ");

            TargetString = StringYouPlanToWrite;
            LetterCounter = 0;
            TimeBetweenLetters = TextRate;
            HoldTime = HoldTimeAtEnd;
            IsComplete = false;
            LineComplete_ExcludimgHoldTime = false;
            ShowCursorAtEnd = DrawCursor;

        }


        public bool UpdateTeleText(float DeltaTime)
        {
            bool ReturnTrueWhenLineComplete = false;

            NextLetterTimer = NextLetterTimer + DeltaTime;

            bool ExitWhileLoopBecauseStringFinishedUsed = false;

            // Loops so a large DeltaTime can reveal several letters in one call. With a rate of
            // 0.02 and 0.05 accumulated, two letters are added and 0.01 is carried over.
            while (NextLetterTimer > TimeBetweenLetters && ExitWhileLoopBecauseStringFinishedUsed == false
                    && IsComplete == false)
            {
                if (LetterCounter < TargetString.Length)
                {

                    NextLetterTimer = NextLetterTimer - TimeBetweenLetters;

                    builder[LetterCounter] = TargetString[LetterCounter];


                    if (TargetString[LetterCounter] != '^')
                    {
                        builderNoCursor[LetterCounter] = TargetString[LetterCounter];
                    }


                    LetterCounter = LetterCounter + 1;
                }
                else
                {
                    LineComplete_ExcludimgHoldTime = true;

                    if (IsComplete == false)
                    {
                        // A HoldTime of -1 holds the finished line forever. Otherwise the line
                        // completes once leftover time exceeds HoldTime, though the loop condition
                        // also requires it to exceed TimeBetweenLetters.
                        if (NextLetterTimer > HoldTime && HoldTime != -1)
                        {
                            ExitWhileLoopBecauseStringFinishedUsed = true;

                            NextLetterTimer = 0;

                            IsComplete = true;

                            // True only on the call that completes the line; after that,
                            // IsComplete stops the loop entirely.
                            ReturnTrueWhenLineComplete = true;
                        }
                        else
                        {
                            ExitWhileLoopBecauseStringFinishedUsed = true;
                        }
                    }
                }
            }

            return ReturnTrueWhenLineComplete;
        }

        public void UpdateFlashingCursor(float DeltaTime)
        {
            // CursorTimer starts at 0, so the first call flips the flag at once and later calls
            // flip it every 0.2 time units. The flag is static, so each extra instance calling
            // this speeds up the shared blink.
            CursorTimer = CursorTimer - DeltaTime;

            if(CursorTimer < 0)
            {
                CursorTimer = 0.2f;
                DisplayingCursorNow = !DisplayingCursorNow;
            }
        }
    }
}
