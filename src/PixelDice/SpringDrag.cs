/*
 * Adjusts one frame's movement for a value bounded by Min and Max, adding rubber-band resistance
 * past either edge and a spring back when released.
 */
using System;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class SpringDrag
    {
        /// <summary>
        /// Inside the range the drag passes through unchanged, apart from the final cap. Outside it
        /// while dragging, outward movement shrinks with distance past the edge: with SpringWidth
        /// 100 and 40 past Max, the factor is 0.6, so a drag of 10 becomes 6. When released with
        /// BounceBack set, the result moves back 35% of the overshoot, so Max + 20 gives −7.
        /// </summary>
        internal static float UpdateSpringyDrag(bool DragActive, float DragThisFrame, float SpringWidth, float Min, float Max, float Current, bool BounceBack = true)
        {
            float TopBottomZoneWidth = SpringWidth;
            if ((Current <= Max) && (Current >= Min))
            {
            }
            else
            {
                if (DragActive)
                {
                    // Movement back toward the range keeps full strength. Only movement further
                    // out is damped.
                    if (!(((DragThisFrame < 0f) && (Current > Min)) || ((DragThisFrame > 0f) && (Current < Min))))
                    {
                        float ChangeWithDrag = Current - Min;
                        if (Current > Max)
                        {
                            ChangeWithDrag = Current - Max;
                        }

                        ChangeWithDrag = Math.Abs(ChangeWithDrag / TopBottomZoneWidth);
                        ChangeWithDrag = MathHelper.Clamp(ChangeWithDrag, 0f, 1f);
                        ChangeWithDrag = 1f - ChangeWithDrag;
                        DragThisFrame *= ChangeWithDrag;
                    }
                }
                else if (BounceBack)
                {
                    if (Current > Max)
                    {
                        DragThisFrame = -((Current - Max) * 0.35f);
                    }
                    else
                    {
                        DragThisFrame = -((Current - Min) * 0.35f);
                    }
                }
            }
            // Movement is hard-capped at SpringWidth past Max and at SpringWidth below Min.
            if ((Current + DragThisFrame) > (Max + SpringWidth))
            {
                DragThisFrame = Max - Current + SpringWidth;
            }
            else if ((DragThisFrame + Current) < (Min - SpringWidth))
            {
                DragThisFrame = Min - Current - SpringWidth;
            }

            return DragThisFrame;
        }
    }
}
