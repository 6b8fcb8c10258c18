/*
 * A draggable handle that slides inside the rectangle spanned by TopLeft and BottomRight and
 * follows the first touch slot. UpdateDragBar runs once per frame. A touch that lands on the
 * handle grabs it. While held, the handle moves by each frame's finger movement, is clamped to the
 * rectangle, and its fraction along the track is recomputed. The caller's touch arrays can be
 * cleared while it is held. SetFromPercentage places the handle from code instead.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Input;


namespace SEngine.Buttons.Dragable
{
    public class DragBar
    {


        public Vector2 CurrentPosition;
        private Vector2 TopLeft;
        private Vector2 BottomRight;
        private Vector2 SizeForCollision;
        /// <summary>
        /// True while slot 0 holds the handle; cleared as soon as slot 0 reports no touch.
        /// </summary>
        private bool IsATtachedTFinger;
        /// <summary>
        /// Finger position from the previous frame, so the handle moves by the per-frame delta
        /// instead of snapping its centre to the finger.
        /// </summary>
        private Vector2 AttachFingerLocLastFrame;
        public float PercentThroughValue;

        public DragBar(Vector2 _TopLeft, Vector2 _BottomRight, Vector2 SizeForCollisionCheck)
        {
            TopLeft = _TopLeft;
            BottomRight = _BottomRight;
            SizeForCollision = SizeForCollisionCheck;
            CurrentPosition = TopLeft;
            PercentThroughValue = 0f;
        }


        public void SetFromPercentage(float Percent)
        {
            // Plain linear interpolation with no clamping, so values outside 0..1 place the handle
            // past the ends. Example: TopLeft (100,50), BottomRight (300,50), Percent 0.25 gives
            // (150,50).
            CurrentPosition = TopLeft + ((BottomRight - TopLeft) * Percent);
            PercentThroughValue = Percent;
        }

        private void SetPercent()
        {
            Vector2 TempLenth = BottomRight - TopLeft;

            // Measures along X unless both ends share an X (a vertical track), then along Y.
            // Example: X from 100 to 300 with the handle at 250 gives 0.75.
            if (BottomRight.X != TopLeft.X)
            {
                PercentThroughValue = (CurrentPosition.X - TopLeft.X) / TempLenth.X;
            }
            else
            {
                PercentThroughValue = (CurrentPosition.Y - TopLeft.Y) / TempLenth.Y;
            }
        }



        public void UpdateDragBar(ref Vector2[] MultiTouchTouchLocations, Boolean ClearInput, ref Vector2[] MultiTouchTapARray, ref Vector2[] ReleaseTapArray, ref Vector2 DragVectorThisFrame)
        {
            // A negative X in slot 0 means no finger is down; only the first touch slot drives the
            // bar.
            if (MultiTouchTouchLocations[0].X >= 0)
            {
                if (IsATtachedTFinger == false)
                {
                    // A grab needs the touch inside a SizeForCollision box around the handle's
                    // current position, checked at scale 1.
                    if (MathStuff.CheckPointCollision(true, CurrentPosition, 1f, SizeForCollision.X, SizeForCollision.Y, MultiTouchTouchLocations[0]))
                    {
                        IsATtachedTFinger = true;
                        AttachFingerLocLastFrame = MultiTouchTouchLocations[0];
                    }
                }
                else
                {
                    Vector2 TempDiff = MultiTouchTouchLocations[0] - AttachFingerLocLastFrame;

                    CurrentPosition += TempDiff;
                    // Clamping each axis separately keeps a horizontal track (equal Y ends) on its
                    // line and stops the handle at either end.
                    CurrentPosition.X = MathHelper.Clamp(CurrentPosition.X, TopLeft.X, BottomRight.X);
                    CurrentPosition.Y = MathHelper.Clamp(CurrentPosition.Y, TopLeft.Y, BottomRight.Y);

                    AttachFingerLocLastFrame = MultiTouchTouchLocations[0];


                    SetPercent();
                }

                // While held, the shared input arrays are cleared through their references and the
                // drag vector is zeroed, so the caller no longer sees this touch this frame.
                if (ClearInput == true && IsATtachedTFinger == true)
                {
                    TouchArrayManager.WipeThisInputArray(ref MultiTouchTouchLocations);
                    TouchArrayManager.WipeThisInputArray(ref MultiTouchTapARray);
                    TouchArrayManager.WipeThisInputArray(ref ReleaseTapArray);
                    DragVectorThisFrame = new Vector2(0, 0);
                }
            }
            else
            {
                if (IsATtachedTFinger == true)
                    IsATtachedTFinger = false;
            }
        }
    }
}
