/*
 * Runs the same onscreen/offscreen offset lerp as the frame manager, but this one drives the dice
 * and item rows of the customization overlay. The overlay controller watches UpdateLerp's return
 * value to know when the outward lerp has ended and a new dice set can be swapped in. BeginLerp
 * differs from the frame version in two ways: a repeated offscreen request nudges Offset off its
 * target so a lerp runs again, and the onscreen branch always sets the target to Zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class Customization_DiceHudOffsetManager
    {
        public Customization_DiceHudOffsetManager()
        {
            TargetHUDOffset = OffscreenYValue;
            Offset = TargetHUDOffset;

            LerpSpeedMultiplier = 1.0f;
        }

        public void SetUpForSelectableDice()
        {
            SetCustomOffset(new Vector2(0, -530));
        }


        public void SetUpForSelectableDice_Hero()
        {
            SetCustomOffset(new Vector2(-200, 0));
        }

        public void SetCustomOffset(Vector2 TGTOffset)
        {
            OffscreenYValue = TGTOffset;
            TargetHUDOffset = OffscreenYValue;
            Offset = TargetHUDOffset;
        }

        /// <summary>
        /// Start lerping the dice on/offscreen
        /// </summary>
        /// <param name="LerpOffscreen">If true, lerp offscreen, else shift onscreen</param>
        /// <param name="ForceToLerpStartPoint">Force the lerp to start at the right point</param>
        internal void BeginLerp(bool LerpOffscreen, bool ForceToLerpStartPoint)
        {
            if (LerpOffscreen)
            {
                if (TargetHUDOffset != OffscreenYValue)
                {
                    TargetHUDOffset = OffscreenYValue;
                    LerpTimer = 0f;
                }
                else
                {
                    // When the target is already offscreen, Offset.Y is moved 2 past it (202 with
                    // the default 200). Offset then no longer equals the target and UpdateLerp
                    // calls LerpVector again, and the controller waits for UpdateLerp to return
                    // true before it swaps dice. LerpTimer is not reset here.
                    Offset.Y = (OffscreenYValue.Y + 2f);
                }


                // This runs after the nudge, so with ForceToLerpStartPoint the start point is Zero
                // regardless.
                if (ForceToLerpStartPoint)
                {
                    Offset = Vector2.Zero;
                }
            }
            else
            {
                if (TargetHUDOffset != Vector2.Zero)
                {
                    LerpTimer = 0f;
                }

                // Assigned even when the target is already Zero; only the timer reset depends on a
                // change.
                TargetHUDOffset = Vector2.Zero;

                if (ForceToLerpStartPoint)
                {
                    Offset = OffscreenYValue;
                }
            }
        }

        /// <summary>
        /// Return true when the dice have lerped in the right place
        /// </summary>

        public bool IsLerpComplete()
        {
            bool lerpcomplete = true;

            if (TargetHUDOffset != Offset)
            {
                lerpcomplete = false;
            }

            return (lerpcomplete);
        }

        internal bool UpdateLerp(float DeltaTime)
        {
            bool LerpCompleted = false;

            if (TargetHUDOffset != Offset)
            {
                // LerpSpeedMultiplier scales the step; the controller sets it to 3 when it creates
                // this manager.
                MathStuff.LerpVector(DeltaTime * LerpSpeedMultiplier, 0.5f, 0.5f, ref LerpTimer, TargetHUDOffset, ref Offset);
                if (TargetHUDOffset == Offset)
                {
                    LerpCompleted = true;
                }
            }

            return (LerpCompleted);
        }

        bool DiceTransitionActive = false;

        public Vector2 TargetHUDOffset;
        public Vector2 Offset;

        private float LerpTimer = 0f;
        Vector2 OffscreenYValue = new Vector2(0, 200);

        public float LerpSpeedMultiplier = 1f;
    }
}
