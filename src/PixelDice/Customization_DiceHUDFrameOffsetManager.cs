/*
 * Moves a 2D HUD offset between Vector2.Zero, which counts as onscreen, and an offscreen point
 * that defaults to (0, 200). The constructor and SetCustomOffset park both Offset and
 * TargetHUDOffset at the offscreen point. BeginLerp then picks a target and an optional start
 * point, and UpdateLerp must be called each frame to step Offset toward the target through
 * MathStuff.LerpVector. IsLerpComplete checks for exact equality with the target. The overlay
 * controller uses this class for the dice frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class Customization_DiceHUDFrameOffsetManager
    {
        public Customization_DiceHUDFrameOffsetManager()
        {
            TargetHUDOffset = OffscreenYValue;
            Offset = TargetHUDOffset;

            LerpSpeedMultiplier = 1.0f;
        }

        public void SetUpForSelectableDice()
        {
            // Example: after this call, BeginLerp(false, true) puts Offset at (0, -530) and
            // targets Zero, so the frame comes in from above.
            SetCustomOffset(new Vector2(0, -530));
        }


        public void SetUpForSelectableDice_Hero()
        {
            SetCustomOffset(new Vector2(-200, 0));
        }

        /// <summary>
        /// Snaps instead of lerping: the current, target and offscreen point all become TGTOffset,
        /// so any lerp in progress ends and IsLerpComplete becomes true.
        /// </summary>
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
                // LerpTimer is reset only when the target actually changes, so repeating the same
                // request mid-lerp continues the lerp rather than restarting it.
                if (TargetHUDOffset != OffscreenYValue)
                {
                    TargetHUDOffset = OffscreenYValue;
                    LerpTimer = 0f;
                }
                if (ForceToLerpStartPoint)
                {
                    // Jumping to Zero makes the move offscreen start from the fully onscreen
                    // position, whatever Offset was before.
                    Offset = Vector2.Zero;
                }
            }
            else
            {
                if (TargetHUDOffset != Vector2.Zero)
                {
                    LerpTimer = 0f;
                    TargetHUDOffset = Vector2.Zero;
                }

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
                MathStuff.LerpVector(DeltaTime * LerpSpeedMultiplier, 0.5f, 0.5f, ref LerpTimer, TargetHUDOffset, ref Offset);
                // Because this is exact equality, true comes back only on the frame Offset first
                // reaches the target; later calls return false because the outer check skips.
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
