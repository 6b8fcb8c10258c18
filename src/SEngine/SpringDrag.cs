/*
 * Adjusts a per-frame drag delta so a value can be pulled past its Min to Max range by up to
 * SpringWidth, with resistance growing with the overshoot. If BounceBack is set, the value is
 * pulled back toward the range once the drag is released.
 */
using System;

using Microsoft.Xna.Framework;

namespace SEngine
{
    public class SpringDrag
    {
        public static float UpdateSpringyDrag(bool DragActive, float DragThisFrame, float SpringWidth, float Min, float Max, float Current, bool BounceBack = true)
        {
            float SpringSize = SpringWidth;
            if (Current > Max || Current < Min)
            {
                if (DragActive == true)
                {
                    if (!((DragThisFrame < 0 && Current > Min) || (DragThisFrame > 0 && Current < Min)))
                    {
                        //Decrease drag, based on how far we are over the limits
                        float SliderDistortion = Current - Min;
                        if (Current > Max)
                        {
                            SliderDistortion = Current - Max;
                        }

                        // Resistance is linear: with Max 100 and SpringWidth 50, Current 120 gives
                        // 1 - 20/50 = 0.6, so a drag of 10 becomes 6.
                        SliderDistortion = Math.Abs(SliderDistortion / SpringSize);
                        SliderDistortion = MathHelper.Clamp(SliderDistortion, 0, 1);
                        SliderDistortion = 1 - SliderDistortion;

                        DragThisFrame *= SliderDistortion;
                    }
                }
                else if (BounceBack)
                {
                    if (Current > Max)
                    {
                        // A released drag pulls back 35% of the overshoot per call: Current 120
                        // with Max 100 gives -7.
                        DragThisFrame = -(Current - Max) * 0.35f;
                    }
                    else
                    {
                        DragThisFrame = -(Current - Min) * 0.35f;
                    }
                }
            }

            //Bounce
            if (Current + DragThisFrame > Max + SpringWidth && DragThisFrame > 0)
            {
                // Caps the move at the spring edge: Current 140, drag 20, Max 100 and width 50
                // give 10, landing on 150.
                DragThisFrame = Max - Current + SpringWidth;
            }
            else if (Current + DragThisFrame < Min - SpringWidth && DragThisFrame < 0)
            {
                DragThisFrame = Min - Current - SpringWidth;
            }

            return DragThisFrame;
        }
    }
}
