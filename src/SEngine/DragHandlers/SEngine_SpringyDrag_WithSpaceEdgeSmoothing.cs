/*
 * Touch-driven drag zones with spring limits. SpringDrag_ZoneManager keeps an offset on one axis.
 * On each update it checks whether an active touch drag began inside its screen rectangle, scales
 * that frame's drag by DragMult, and passes it to SpringDrag.UpdateSpringyDrag with the current
 * offset and the Min/Max limits. The amount returned is added to CurrentOffset. DragHandler only
 * stores its corner bounds, the over-stretch distance, and which axes can move.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;
using SEngine.Input;
using SEngine.Events;

namespace SEngine.DragHandlers
{
    class DragHandler
    {
        public Vector2 DragOffset;
        Vector2 TopLeftPoint;
        Vector2 BottomRightPoint;
        float OverStretchDistance;
        bool DragVertical, DragHorizontal;

        /// <summary>
        /// An axis can be dragged only when the two corners differ on it. For corners (0,0) and
        /// (0,300), only vertical dragging is enabled.
        /// </summary>
        public DragHandler(Vector2 _TopLeftPoint, Vector2 _BottomRightPoint, float _OverStretchDistance)
        {
            if (_TopLeftPoint.X != _BottomRightPoint.X)
            {
                DragHorizontal = true;
            }
            else
            {
                DragHorizontal = false;    //bool isn't required just a maths convenience
            }

            if (_TopLeftPoint.Y != _BottomRightPoint.Y)
            {
                DragVertical = true;
            }
            else
            {
                DragVertical = false;  //bool isn't required just a maths convenience
            }
            DragOffset = Vector2.Zero;

            TopLeftPoint = _TopLeftPoint;
            BottomRightPoint = _BottomRightPoint;
            OverStretchDistance = _OverStretchDistance;
        }
    }



    public class SpringDrag_ZoneManager
    {
        public Vector2 CurrentOffset;
        /// <summary>
        /// Selects which component of CurrentOffset the update and ForceToValue read and write; the
        /// other component is never changed.
        /// </summary>
        bool DragOnY;   //other option is X
        public float Min;
        float Max;
        Vector2 TopLeftInScreenSpaceOfDraZone;
        public Vector2 SizeOfZone;
        public bool IsDragging;
        /// <summary>
        /// The sign sets the direction and the magnitude scales the drag distance: 1 follows the
        /// finger, and -1 after InvertDrag moves the other way.
        /// </summary>
        float DragMult;

        public void InvertDrag()
        {
            DragMult *= -1f;
        }
        /// <summary>
        /// Keeps the current sign but sets the magnitude to 1 / zoom. With WorldOriginandScale.Z at
        /// 2, a DragMult of 1 becomes 0.5 and -1 becomes -0.5.
        /// </summary>
        public void SetDragToMatchCameraZoom()
        {
            if (DragMult > 0f)
            {
                DragMult = 1f / Sengine.WorldOriginandScale.Z;
            }
            else
            {
                DragMult = -1f * (1f / Sengine.WorldOriginandScale.Z);
            }
        }
        /// <summary>
        /// The only place that sets both limits at once. The constructor always leaves one of them
        /// at 0.
        /// </summary>
        public void OverWriteMinMax(float _Min, float _Max)
        {
            Min = _Min;
            Max = _Max;
        }

        public void ForceToValue(float NewValue)
        {
            if (!DragOnY)
            {
                CurrentOffset.X = NewValue;
            }
            else
            {
                CurrentOffset.Y = NewValue;
            }
        }
        /// <summary>
        /// A single signed limit picks the range. -200 gives Min -200 and Max 0, for dragging
        /// upwards; 200 gives Min 0 and Max 200. A limit of 0 leaves both at 0, which stops all
        /// updates until OverWriteMinMax widens the range.
        /// </summary>
        public SpringDrag_ZoneManager(float MaxHeightOfDrag_SetNegativeForUpwardsDra, Vector2 _TopLeftInScreenSpaceOfDraZone, Vector2 _SizeOfZone, bool _DragOnY = true)
        {
            DragMult = 1f;
            DragOnY = _DragOnY;
            if (MaxHeightOfDrag_SetNegativeForUpwardsDra < 0)
            {
                Min = MaxHeightOfDrag_SetNegativeForUpwardsDra;
            }
            else
            {
                Max = MaxHeightOfDrag_SetNegativeForUpwardsDra;
            }

            IsDragging = false;
            CurrentOffset = Vector2.Zero;
            TopLeftInScreenSpaceOfDraZone = _TopLeftInScreenSpaceOfDraZone;
            SizeOfZone = _SizeOfZone;
        }

        public void UpdateSpringDrag_ZoneManager(TouchInput touchinput, float SpringWidth)
        {
            // Stops on an empty or inverted range, including the both-zero state. IsDragging then
            // keeps whatever value it had before.
            if (Min >= Max)
            {
                return;
            }
            IsDragging = false;

            // The zone test uses where the touch started, not where it is now, so a drag that
            // began inside still counts after the finger leaves the zone.
            if (touchinput.DragActive && MathStuff.CheckPointCollision(false, TopLeftInScreenSpaceOfDraZone, 1f, SizeOfZone.X, SizeOfZone.Y, touchinput.TouchStartLocation))
                IsDragging = true;

            float DragAmount = 0f;
            float CurrentOffsetOnDragAxis = CurrentOffset.Y;
            if (!DragOnY)
            {
                CurrentOffsetOnDragAxis = CurrentOffset.X;
            }
            // When there is no drag, DragAmount stays 0, but UpdateSpringyDrag still runs every
            // frame with IsDragging false.
            if (IsDragging)
            {
                if (DragOnY)
                {
                    DragAmount = touchinput.DragVectorThisFrame.Y;
                }
                else
                {
                    DragAmount = touchinput.DragVectorThisFrame.X;
                } 
            }

            // The result is added to the offset, not assigned to it. For example, an offset of 10
            // and a result of -2 gives 8.
            float NewDrag = SpringDrag.UpdateSpringyDrag(IsDragging, DragAmount * DragMult, SpringWidth, Min, Max, CurrentOffsetOnDragAxis, true);
            if (DragOnY)
            {
                CurrentOffset.Y += NewDrag;
            }
            else
            {
                CurrentOffset.X += NewDrag;
            }
        }

        public Vector2 GetTopLeftOfDragZone()
        {
            return TopLeftInScreenSpaceOfDraZone;
        }
    }
}
