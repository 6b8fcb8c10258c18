/*
 * Keeps a current Offset that moves toward TargetOffset, for sliding something between an
 * on-screen point and an off-screen point. The setup methods choose the start and end points and
 * set LerpTimer back to 0. UpdateLerp then moves Offset one step on each call, through
 * MathStuff.LerpVector3, and scales DeltaTime by LerpSpeedMultiplier. LerpOffScreen switches the
 * target between the remembered OffSCreenLocation and OnScreenLocation. The completion checks
 * compare Offset with TargetOffset.
 */
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class Lerp_OffsetManager
    {
        bool DiceTransitionActive;

        public Vector3 TargetOffset;              //The Target for where the offset is going to reach
        public Vector3 Offset;                    //The offset current value.

        /// <summary>
        /// Passed by ref to MathStuff.LerpVector3 on every update, and set back to 0 whenever a new
        /// lerp is set up.
        /// </summary>
        float LerpTimer;

        public float LerpSpeedMultiplier;

        public Vector3 OffSCreenLocation;

        /// <summary>
        /// Only ForceOffset changes this, so LerpOffScreen(false, ...) goes back to the last forced
        /// offset, or to zero if no offset was ever forced.
        /// </summary>
        Vector3 OnScreenLocation = Vector3.Zero;

        public Lerp_OffsetManager()
        {
            Offset = Vector3.Zero;
            // TargetOffset has not been assigned yet, so it holds its default of zero and Offset
            // stays zero.
            Offset = TargetOffset;
            LerpSpeedMultiplier = 1f;
        }

        public void SetLerpSpeed(float Speed)
        {
            LerpSpeedMultiplier = Speed;
        }

        public void ForceOffset(Vector3 ForcedOffset)
        {
            // Setting all three at once means no lerp is pending, so IsLerpComplete is true at
            // once, and the forced point becomes the on-screen point.
            TargetOffset = ForcedOffset;
            Offset = TargetOffset;
            OnScreenLocation = ForcedOffset;
        }
        public void ForceOffset(Vector2 ForcedOffset)
        {
            ForceOffset(new Vector3(ForcedOffset.X, ForcedOffset.Y, 0));
        }

        public void LerpToSpecificPoint(Vector2 Target)
        {
            LerpToSpecificPoint(new Vector3(Target.X, Target.Y, 0));
            // Only this overload sets LerpTimer back to 0; the Vector3 overload keeps the current
            // timer value.
            LerpTimer = 0;
        }

        public void LerpToSpecificPoint(Vector3 Target)
        {
            TargetOffset = Target;
        }

        public void LerpOnScreenToTargetPointZero(Vector2 Origin)
        {
            LerpOnScreenToTargetPointZero(new Vector3(Origin.X, Origin.Y, 0));
        }

        public void ForceLerpToCOmplete()
        {
            Offset = TargetOffset;
        }

        public void SetUpCustomLerp(Vector2 Origin, Vector2 Target)
        {
            SetUpCustomLerp(new Vector3(Origin.X, Origin.Y, 0), new Vector3(Target.X, Target.Y, 0));
        }

        public void SetUpCustomLerp(Vector3 Origin, Vector3 Target)
        {
            OffSCreenLocation = Origin;
            Offset = Origin;
            TargetOffset = Target;
            LerpTimer = 0;
        }


        public void LerpOnScreenToTargetPointZero(Vector3 Origin)
        {
            // Storing the origin lets a later LerpOffScreen(true, ...) go back to where this slide
            // started.
            OffSCreenLocation = Origin;
            Offset = Origin;
            TargetOffset = Vector3.Zero;
            LerpTimer = 0;
        }

        public void LerpOffScreen(bool LerpOffscreen, bool ForceToLerpStartPoint)
        {
            if (LerpOffscreen)
            {
                // The timer is reset only when the target really changes, so calling this every
                // frame with the same flag does not restart the lerp.
                if (TargetOffset != OffSCreenLocation)
                {
                    TargetOffset = OffSCreenLocation;
                    LerpTimer = 0;
                }

                if (ForceToLerpStartPoint)
                {
                    // Snaps to the opposite endpoint so that the motion covers the whole distance.
                    Offset = OnScreenLocation;
                }
            }
            else
            {
                // This branch aims at OnScreenLocation; the flag snaps Offset to OffSCreenLocation
                // first.
                if(TargetOffset != OnScreenLocation)
                {
                    LerpTimer = 0;
                    TargetOffset = OnScreenLocation;
                }

                if (ForceToLerpStartPoint)
                {
                    Offset = OffSCreenLocation;
                }
            }
        }

        /// <summary>
        /// Check if the Offset is within 10 pixels of the target offset
        /// </summary>
        /// <returns></returns>
        public bool IsLerpAlmostComplete()
        {
            bool Success = true;
            if (TargetOffset != Offset)
            {
                // Z is ignored. For example, with target (100,0) and offset (94,8) the length is
                // exactly 10, which is not above 10, so the check returns true.
                Vector2 REsult = new Vector2(TargetOffset.X - Offset.X, TargetOffset.Y - Offset.Y);
                if(REsult.Length() > 10)
                {
                    Success = false;
                }
            }

            return Success;
        }
        /// <summary>
        /// Check if the Offset has reached the target offset
        /// </summary>
        /// <returns></returns>
        public bool IsLerpComplete()
        {
            bool Success = true;
            if (TargetOffset != Offset)
            {
                Success = false;
            }
            return Success;
        }

        internal bool UpdateLerp(float DeltaTime)
        {
            bool TransitonComplete = false;

            if (TargetOffset != Offset)
            {
                // The time step is scaled first, so a multiplier of 2 with a DeltaTime of 0.016
                // passes 0.032.
                MathStuff.LerpVector3(DeltaTime * LerpSpeedMultiplier, 0.5f, 0.5f, ref LerpTimer, TargetOffset, ref Offset);
                //Check If we Have Reached The Target
                if (TargetOffset == Offset)
                {
                   TransitonComplete =  true;
                }
            }
            return TransitonComplete;
        }


    }

  
}
