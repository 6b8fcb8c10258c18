/*
 * Turns held direction buttons into timed menu steps. A newly pressed direction steps at once,
 * steps again after FirstInterval, then steps every HoldInterval while it stays held.
 * UpdateMenuRepeats is meant to run once per frame. The countdown, the last held direction and the
 * forced-hold flag carry over between calls, and ResetTimerAndCycle, AddToCurrentPause and
 * ForceNonInstant change them from outside. Static helpers turn stick values and DirectionPressed
 * values into unit vectors or text.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Buttons
{
    public class ButtonRepeater
    {
        /// <summary>
        /// Seconds between repeat steps once a hold is under way; every instance shares it.
        /// </summary>
        private static float HoldInterval = 0.1f;
        /// <summary>
        /// Seconds from the first step of a new press to the second step.
        /// </summary>
        private static float FirstInterval = 0.2f; //reset every entirely new button press.
        /// <summary>
        /// Countdown in seconds to the next repeat step. Inside UpdateMenuRepeats it can go briefly
        /// negative before the interval is added back.
        /// </summary>
        float RepeatTime;
        /// <summary>
        /// Index of the last held direction: 0 up, 1 right, 2 down, 3 left. It is 4 when nothing
        /// was held on the last update and -1 after ResetTimerAndCycle.
        /// </summary>
        int LastDirectionHeld_ZeroUp_ClockWise;
        /// <summary>
        /// When true, the next UpdateMenuRepeats treats any held button as a continued hold rather
        /// than a new press. That update clears it.
        /// </summary>
        bool ForceIsStillHeld;

        /// <summary>
        /// -1 matches no button, so the next press counts as new and steps at once. RepeatTime is
        /// left alone here, but that press overwrites it.
        /// </summary>
        public void ResetTimerAndCycle()
        {
            LastDirectionHeld_ZeroUp_ClockWise = -1;
        }
        /// <summary>
        /// Delays the next repeat step by adding seconds to the countdown.
        /// </summary>
        public void AddToCurrentPause(float AddThisMuch)
        {
            RepeatTime += AddThisMuch;
        }
        /// <summary>
        /// Arms the countdown with a full interval and makes the next update skip the instant step.
        /// The next step then only comes when the countdown runs out, even if a different button is
        /// held.
        /// </summary>
        public void ForceNonInstant(bool IsFirstInterval)
        {
            if (IsFirstInterval)
            {
                RepeatTime = FirstInterval;
            }
            else
            {
                RepeatTime = HoldInterval;
            }
            //do it as a force hold too, cause what if you move your finger slide?
            ForceIsStillHeld = true;

        }

        public static Vector2 GetDominantDirection(Vector2 StickValue)
        { 

            // The larger axis wins and a tie goes to X; the winner must exceed 0.2 in magnitude.
            // So (0.5, -0.6) gives (0, -1) and (0.1, 0.15) gives zero. Positive Y maps to (0, 1),
            // the same vector GetDirectionPressedToVector gives for Down.
            if (System.Math.Abs(StickValue.X) < System.Math.Abs(StickValue.Y))
            {
                if (System.Math.Abs(StickValue.Y) > 0.2f)
                {
                    if (StickValue.Y > 0.0f)
                    { return new Vector2(0, 1); }//S
                    else if (StickValue.Y < 0.0f)
                    { return new Vector2(0, -1); }//N
                }
            }
            else if (System.Math.Abs(StickValue.X) > 0.2f)
            {
                if (StickValue.X > 0.0f)
                { return new Vector2(1, 0); }//e
                else if (StickValue.X < 0.0f)
                { return new Vector2(-1, 0); }//w
            }

            return Vector2.Zero;
        }

        /// <summary>
        /// Up is negative Y, so Y grows downward in these vectors; None and every other value give
        /// zero.
        /// </summary>
        public static Vector2 GetDirectionPressedToVector(DirectionPressed direction)
        {
            switch (direction)
            {

                case (DirectionPressed.Up): { return new Vector2(0, -1); }
                case (DirectionPressed.Down): { return new Vector2(0, 1); }
                case (DirectionPressed.Left): { return new Vector2(-1, 0); }
                case (DirectionPressed.Right): { return new Vector2(1, 0); }
                default: { return Vector2.Zero; }
            }
        }
        /// <summary>
        /// Same mapping as GetDirectionPressedToVector in integer form; the default case returns a
        /// default-constructed Vector2Int.
        /// </summary>
        public static Vector2Int GetDirectionPressedToVector2Int(DirectionPressed direction)
        {
            switch (direction)
            {

                case (DirectionPressed.Up): { return new Vector2Int(0, -1); }
                case (DirectionPressed.Down): { return new Vector2Int(0, 1); }
                case (DirectionPressed.Left): { return new Vector2Int(-1, 0); }
                case (DirectionPressed.Right): { return new Vector2Int(1, 0); }
                default: { return new Vector2Int(); }
            }
        }

        /// <summary>
        /// Returns true on frames where one menu step should happen; Direction reports the last
        /// held direction, the diagonal of two adjacent ones when diagonals are allowed, or none.
        /// </summary>
        public    bool UpdateMenuRepeats(float DeltaTime, out DirectionPressed Direction, bool DownHeld, bool UpHeld, bool LeftHeld, bool RightHeld, bool AllowDiagonals = false)
        {
            Direction = DirectionPressed.None;
            bool TriggerLogicBeat = false;
            bool NeedToCheckForReset = false;
            bool NeedToAddTime = false;
            int AmountOfUIButtonsHeld = 0;

            bool DidNotPolishOffARoundofRepeats = false;

            // Each held button adds to the count. If it matches the stored direction, or a forced
            // hold is pending, the hold continues and the timer runs; otherwise it is marked as a
            // new direction. Checks run up, right, down, left and each overwrites the stored
            // index, so with several buttons held the last of these wins.
            if (UpHeld) { AmountOfUIButtonsHeld += 1; NeedToCheckForReset = true; if (LastDirectionHeld_ZeroUp_ClockWise == 0 || ForceIsStillHeld) { LastDirectionHeld_ZeroUp_ClockWise = 0; NeedToAddTime = true; } else { DidNotPolishOffARoundofRepeats = true; LastDirectionHeld_ZeroUp_ClockWise = 0; }; }
            if (RightHeld) { AmountOfUIButtonsHeld += 1; NeedToCheckForReset = true; ; if (LastDirectionHeld_ZeroUp_ClockWise == 1 || ForceIsStillHeld) { LastDirectionHeld_ZeroUp_ClockWise = 1; NeedToAddTime = true; } else { DidNotPolishOffARoundofRepeats = true; LastDirectionHeld_ZeroUp_ClockWise = 1; }; }
            if (DownHeld) { AmountOfUIButtonsHeld += 1; NeedToCheckForReset = true; ; if (LastDirectionHeld_ZeroUp_ClockWise == 2 || ForceIsStillHeld) { LastDirectionHeld_ZeroUp_ClockWise = 2; NeedToAddTime = true; } else { DidNotPolishOffARoundofRepeats = true; LastDirectionHeld_ZeroUp_ClockWise = 2; }; }
            if (LeftHeld) { AmountOfUIButtonsHeld += 1; NeedToCheckForReset = true; ; if (LastDirectionHeld_ZeroUp_ClockWise == 3 || ForceIsStillHeld) { LastDirectionHeld_ZeroUp_ClockWise = 3; NeedToAddTime = true; } else { DidNotPolishOffARoundofRepeats = true; LastDirectionHeld_ZeroUp_ClockWise = 3; }; }

            // The forced hold lasts for one update only.
            ForceIsStillHeld = false;

            bool DiagonalsMode = false;
            //So thus lets say you hit it at the right time this way goes diagonals allowed it allows up diagonals, I dont care
            if (AllowDiagonals && AmountOfUIButtonsHeld == 2)
            {
                if (UpHeld & LeftHeld)
                {
                    DiagonalsMode = true;
                    Direction = DirectionPressed.NorthWest;
                }
                else if (UpHeld & RightHeld)
                {
                    DiagonalsMode = true;
                    Direction = DirectionPressed.NorthEast;
                }
                else if (DownHeld & LeftHeld)
                {
                    DiagonalsMode = true;
                    Direction = DirectionPressed.SouthWest;
                }
                else if (DownHeld & RightHeld)
                {
                    DiagonalsMode = true;
                    Direction = DirectionPressed.SouthEast;
                }
            }

            // With two or more buttons held and no diagonal, nothing steps and the countdown is
            // not touched.
            if (AmountOfUIButtonsHeld <= 1 || DiagonalsMode == true)
            {
            
                if (DidNotPolishOffARoundofRepeats == true)
                {
                    //i.e. player just changed direction, then add the first interval and force a logic beat action
                    RepeatTime = FirstInterval;
                    TriggerLogicBeat = true;
                }
                else if (NeedToAddTime == true)
                {

                    // Example: RepeatTime 0.03 and DeltaTime 0.05 give -0.02, which triggers a
                    // step and leaves 0.08 for the next one.
                    RepeatTime -= DeltaTime;
                    if (RepeatTime < 0.0f)
                    {
                        //negatives is just to keep it more accurate
                        RepeatTime += HoldInterval;

                        TriggerLogicBeat = true;
                    }
                }
            }


            // With nothing held the index becomes 4, so the next press of any button is new and
            // steps at once.
            if (AmountOfUIButtonsHeld <= 0)
            { LastDirectionHeld_ZeroUp_ClockWise = 4; }

            // The cast turns the stored index straight into a DirectionPressed value, so it
            // depends on that enum's numbering lining up with these indices.
            if (DiagonalsMode == false)
            { Direction = (DirectionPressed)LastDirectionHeld_ZeroUp_ClockWise; }
            return TriggerLogicBeat;
        }
        #region < Direction to String >
        /// <summary>
        /// Returns the qualified member name for the four cardinals and throws for any other value,
        /// including None and the diagonals.
        /// </summary>
        public static string GetDirectionPressedToStringForFileWrite(DirectionPressed directionpressed)
        {
            switch (directionpressed)
            {
                case (DirectionPressed.Up): { return "DirectionPressed.Up"; }
                case (DirectionPressed.Right): { return "DirectionPressed.Right"; }
                case (DirectionPressed.Down): { return "DirectionPressed.Down"; }
                case (DirectionPressed.Left): { return "DirectionPressed.Left"; }
                default: { throw new System.Exception("DIDNT NEED THIS"); }
            }
        }
        #endregion

    }
}
