/*
 * Turns per-frame drag vectors into a scrolling offset with momentum and edge springing. While a
 * drag is active, each drag vector divided by the current zoom is subtracted into TotalOffset. On
 * release, the last vector keeps moving the offset and decays by Friction. UpdateSpring runs after
 * every update, lets SpringDrag adjust OffsetThisFrame against the inset window bounds, and damps
 * momentum on any axis it changed. Callers read TotalOffset and OffsetThisFrame after UpdateDrag.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.StickerCollectionScreen
{
    class StickerDragHandler : GameObject //this handles the drag within the sticker set.
    {
        Vector2 DragVectorLastFrame;
        bool DragWasActiveLastFrame;
        public Vector2 TotalOffset;
        public Vector2 OffsetThisFrame;
        float Friction;

        public StickerDragHandler()
        {
            DragWasActiveLastFrame = true;

            TotalOffset = Vector2.Zero;
            Friction = 0.92f;
            OffsetThisFrame = Vector2.Zero;
        }

        public void UpdateDrag(bool DragActive, Vector2 DragVectorThisFrame, float DeltaTime, Vector2 WindowTopLeft, Vector2 WindowBottomRight, Vector2 anchorFromPinch)
        {
            // Set when no drag is reported but some touch location has X of 0 or more. That case
            // zeroes the momentum instead of coasting.
            bool DragIsActiveNextFrame = false;
            if (DragActive == false)
            {
                for (int j = 0; j < Game1.MultTouchTouchLocations.Length; j++)
                {
                    if (Game1.MultTouchTouchLocations[j].X >= 0)
                    {
                        DragIsActiveNextFrame = true;
                    }
                }
            }


            if (DragActive)
            {
                DragWasActiveLastFrame = true;
                DragVectorLastFrame = DragVectorThisFrame;
                // Dividing by zoom keeps the scroll in step with the finger: a 30-unit drag at Z =
                // 3 moves the offset by -10.
                OffsetThisFrame = -(DragVectorThisFrame / Game1.WorldOriginandScale.Z);
                TotalOffset += OffsetThisFrame;
            }
            else
            {
                if (DragWasActiveLastFrame)
                {
                    DragWasActiveLastFrame = false;
                    // On the first released frame only, the fling starts at 40% of the final drag
                    // vector, so (50, 0) becomes (20, 0).
                    DragVectorLastFrame *= 0.4f;
                    UpdateDragMomentum(DeltaTime);

                }
                else
                {
                    if (DragIsActiveNextFrame == true)
                    {
                        DragVectorLastFrame = Vector2.Zero;
                    }
                    else
                    {
                        UpdateDragMomentum(DeltaTime);
                    }
                }
            }
            UpdateSpring(WindowTopLeft, WindowBottomRight, DragActive);
        }

        void UpdateDragMomentum(float DeltaTime)
        {
            OffsetThisFrame = -DragVectorLastFrame / Game1.TargetWorldOriginandScale.Z;
            TotalOffset += OffsetThisFrame;
            // Momentum divides by the target zoom, not the current one. Decay is per call and
            // ignores DeltaTime: with Friction 0.92, ten frames leave about 43% (0.92^10 ≈ 0.434).
            DragVectorLastFrame *= Friction;
        }

        /// <summary>
        /// Scales value by the ratio of the two ranges, then returns val2Max minus that, clamped to
        /// [val2Min, val2Max]. For example, ranges 0–10 and 0–100 with value 3 give 100 − 30 = 70.
        /// </summary>
        float InverseLerp(float val1Min, float val1Max, float val2Min, float val2Max, float value, bool useSecond) 
        {
            float range1 = val1Max - val1Min;
            float range2 = val2Max - val2Min;
            float ratio = range2 / range1;

            float outputValue = value * ratio;
            float sizeOfSecondRange = val2Max - outputValue;

            if (sizeOfSecondRange <= val2Min)
            {
                sizeOfSecondRange = val2Min;
            }
            else
            {
                if (sizeOfSecondRange >= val2Max)
                {
                    sizeOfSecondRange = val2Max;
                }
            }
            return sizeOfSecondRange;
        }

        float tempScale;
        float XOffset;
        float YOffset;

        void UpdateSpring(Vector2 WindowTopLeft, Vector2 WindowBottomRight, bool DragActive)
        {
            // The spring scale is 300 over the current zoom, so 100 at Z = 3. The bounds are inset
            // 96 on X and 64 on Y.
            tempScale = 300 / Game1.WorldOriginandScale.Z;
            XOffset = 96;
            YOffset = 64;

            bool DragThisFrame = DragActive;
            // Momentum longer than 0.5 is passed to SpringDrag as if a drag were still active.
            if (DragVectorLastFrame.Length() > 0.5f)
            {
                DragThisFrame = true;
            }

            Vector2 OffsetBeforeSpring = OffsetThisFrame;

            OffsetThisFrame.X = SpringDrag.UpdateSpringyDrag(DragThisFrame, OffsetThisFrame.X, tempScale, WindowTopLeft.X + XOffset, WindowBottomRight.X - XOffset, Game1.TargetWorldOriginandScale.X, false);
            OffsetThisFrame.Y = SpringDrag.UpdateSpringyDrag(DragThisFrame, OffsetThisFrame.Y, tempScale, WindowTopLeft.Y + YOffset, WindowBottomRight.Y - YOffset, Game1.TargetWorldOriginandScale.Y, false);

            if (OffsetThisFrame.X != OffsetBeforeSpring.X)
            {
                DragVectorLastFrame.X *= 0.8f;
            }
            if (OffsetThisFrame.Y != OffsetBeforeSpring.Y)
            {
                DragVectorLastFrame.Y *= 0.8f;
            }
        }

    }
}
