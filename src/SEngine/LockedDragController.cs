using System;
using System.Linq;

using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Small little Master Drag Lock Controller: Useful for locking DragVectors to just horizontal or Vertical movements
    /// </summary>
    public class LockedDragController
    {
        /// <summary>
        /// Static, so one lock is shared by every drag in the app.
        /// </summary>
        private static bool IsDraggingVertically;
        private static bool IsDraggingHorizontallty;

        /// <summary>
        /// This will Either A) Decrease your DragVector to just Horizontal Distance or B) To just Vertical distance, as soon as you break out of the 10 pixel movement threshhold.
        /// An Example would be useful for a random number on a dice where you could turn the actually digit, but just dragging horizontally will call you towards or away from the digit...
        /// </summary>
        /// <param name="DragVectorThisFrame"></param>
        public static void UpdateLockedDragController(ref Vector2 DragVectorThisFrame)
        {
            // A zero drag vector counts as a release and clears the lock, so the next drag chooses
            // its axis afresh.
            if (DragVectorThisFrame != Vector2.Zero)
            {
                float X = Math.Abs(DragVectorThisFrame.X);
                float Y = Math.Abs(DragVectorThisFrame.Y);


                // An axis locks only when it is over twice the other and beyond 10 pixels; for
                // (12, 5) this locks horizontal, while (12, 7) keeps the current state.
                if (X > Y * 2 && X > 10)
                {
                    IsDraggingHorizontallty = true;
                    IsDraggingVertically = false;
                }
                else if (Y > X * 2 && Y > 10)
                {
                    IsDraggingHorizontallty = false;
                    IsDraggingVertically = true;
                }

                // Once locked, the axis holds even on diagonal frames until a zero vector arrives;
                // before any lock, the vector passes through unchanged.
                if (IsDraggingVertically == true)
                {
                    DragVectorThisFrame.X = 0;
                }
                else if (IsDraggingHorizontallty == true)
                {
                    DragVectorThisFrame.Y = 0;
                }
            }
            else
            {
                IsDraggingHorizontallty = false;
                IsDraggingVertically = false;
            }
        }
    }
}
