/*
 * Maps a 0..1 progress value onto easing shapes built from sine and cosine. GetCustomCurve picks a
 * shape by SinCurveType. GetCustomCurve_Zero_One_Zero first folds the input so the output rises
 * and then falls. GetWave_Zero_One_Zero does the same for WaveShape. The compound shapes are
 * stitched from the basic ease-in and ease-out curves, and SinOscillator advances a caller-owned
 * time and returns a sine of it.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class SinCurves
    {
        /// <summary>
        /// A type with no case below, such as SmoothCurve, returns 0.
        /// </summary>
        public static float GetCustomCurve(float DistanceThroughZeroToOne, SinCurveType curveType)
        {
            float NewDistance = 0;

            switch (curveType)
            {
                case SinCurveType.EaseIn:
                    return SinCurves.GetEaseinCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.EaseInAndOut:
                    return SinCurves.GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.EaseOut:
                    return SinCurves.GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Special_ZeroOneZero:
                    return SinCurves.GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Linear_NoCurve:
                    return DistanceThroughZeroToOne;
                case SinCurveType.Linear_WithEaseOutQuarter:
                    return GetLinear_WithEaseOutQuarter(DistanceThroughZeroToOne);
                default:
                    return NewDistance;
            }
        }

        public static float GetWave_Zero_One_Zero(float DistanceThroughZeroToOne, WaveShape waveshape)
        {
            float NewDistance = DistanceThroughZeroToOne;

            switch (waveshape)
            {
                // The sine is shifted by three quarters of a turn so it starts at −1. After adding
                // 1 and halving, it reads 0 at 0 and at 1, and 1 at 0.5, with zero slope at all
                // three.
                case WaveShape.Sin_AllSmooth:
                    NewDistance = (float)Math.Sin(NewDistance * 2 * Math.PI + Math.PI * 1.5);
                    NewDistance++;
                    NewDistance *= .5f;
                    break;
                // Half a sine arch from 0 up to 1 and back to 0, flat only at the peak.
                case WaveShape.Sin_PeakSmoothOnly:
                    NewDistance = (float)Math.Sin(NewDistance * Math.PI);
                    break;
                // Doubles the input and reflects anything above 1: 0.75 becomes 1.5, then 0.5.
                case WaveShape.Triangle:
                    NewDistance *= 2;

                    if (NewDistance > 1)
                    {
                        NewDistance = 2 - NewDistance;
                    }
                    break;
                case WaveShape.Triangle_WthEaseInandOut:

                    throw new Exception("DIDNT CODE BECAUSE LAZY");
            }

            return NewDistance;
        }

        public static float GetCustomCurve_Zero_One_Zero(float DistanceThroughZeroToOne, SinCurveType curveType)
        {
            float NewDistance = 0;

            // The second half is mirrored, so 0.5..1 maps back to 0.5..0 before
            // the curve is applied.
            if (DistanceThroughZeroToOne > .5f)
            {
                DistanceThroughZeroToOne -= .5f;
                DistanceThroughZeroToOne = .5f - DistanceThroughZeroToOne;
            }

            // After folding, the input spans only 0..0.5, so each curve's value at half-way is the
            // peak. EaseOut peaks at sin(π/4) ≈ 0.707, while SmoothCurve reaches 1 there.
            switch (curveType)
            {
                case SinCurveType.EaseIn:
                    return SinCurves.GetEaseinCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.EaseInAndOut:
                    return SinCurves.GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.SmoothCurve:
                    return GetSmoothCurve(DistanceThroughZeroToOne);
                case SinCurveType.EaseOut:
                    return SinCurves.GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Special_ZeroOneZero:
                    return SinCurves.GetEaseOutCurveValue(DistanceThroughZeroToOne);
                case SinCurveType.Linear_NoCurve:
                    return DistanceThroughZeroToOne;
                case SinCurveType.Linear_WithEaseOutQuarter:
                    return GetLinear_WithEaseOutQuarter(DistanceThroughZeroToOne);
                default:
                    return NewDistance;
            }
        }



        /// <summary>
        /// Quarter sine that rises fast and flattens toward 1; input 0.5 gives ≈ 0.707.
        /// </summary>
        public static float GetEaseOutCurveValue(float DistanceThroughZeroToOne)
        {
            return (float)(Math.Sin(Math.PI * DistanceThroughZeroToOne * .5));
        }


        /// <summary>
        /// Equal to 1 − cos(πx/2): it starts flat and steepens, with 0 giving 0 and 1 giving 1.
        /// </summary>
        public static float GetEaseinCurveValue(float DistanceThroughZeroToOne)
        {
            return 1 - (float)(Math.Sin(Math.PI * (.5f - DistanceThroughZeroToOne * .5f)));
        }


        internal static float GetLinear_WithEaseOutQuarter(float PercentThrough)
        {
            return LinearThenEaseOut(PercentThrough, .75f);
        }

        /// <summary>
        /// Height of a linear section of width LinearPercent at slope π/2. That equals the starting
        /// slope of the ease-out curve, so the join has no kink.
        /// </summary>
        private static float GetRange(float LinearPercent)
        {
            return (float)(Math.PI * .5f * (float)(LinearPercent));
        }

        private static float EaseInThenLinear(float ZeroToOne, float LinearPercent)
        {
            float StartOfLinear = 1 - LinearPercent;
            float Range = GetRange(LinearPercent);

            float FullRange = StartOfLinear + Range;

            float Value = 0;

            if (ZeroToOne < StartOfLinear || LinearPercent == 0)
            {
                Value = (SinCurves.GetEaseinCurveValue(ZeroToOne / StartOfLinear) * StartOfLinear);
            }
            else
            {
                Value = ((ZeroToOne - StartOfLinear) / LinearPercent) * Range + StartOfLinear;
            }


            if (Value < 0)
            {
                Value = 0;
            }
            if (Value > FullRange)
            {
                Value = FullRange;
            }

            return Value / FullRange;
        }

        /// <summary>
        /// A straight section over the first LinearPercent of the input, then a scaled quarter-sine
        /// ease-out over the rest, divided by their combined height so it ends at 1. With 0.75:
        /// Range ≈ 1.178 and FullRange ≈ 1.428, so input 0.75 gives ≈ 0.825 and input 1 gives 1.
        /// </summary>
        private static float LinearThenEaseOut(float ZeroToOne, float LinearPercent)
        {
            float StartOfEaseOut = 1 - LinearPercent;
            float Range = GetRange(LinearPercent);

            float FullRange = StartOfEaseOut + Range;

            float Value = 0;

            if (ZeroToOne <= LinearPercent && LinearPercent != 0)
            {
                Value = (ZeroToOne / LinearPercent) * Range;
            }
            else
            {
                Value = (SinCurves.GetEaseOutCurveValue((ZeroToOne - LinearPercent) / StartOfEaseOut) * StartOfEaseOut) + Range;

            }


            if (Value < 0)
            {
                Value = 0;
            }
            if (Value > FullRange)
            {
                Value = FullRange;
            }

            return Value / FullRange;

        }

        /// <summary>
        /// Folds 0..1 into 0..1..0 before easing, so input 0.75 becomes 0.5 and returns 0.5.
        /// </summary>
        public static float TranslateeroToOne_To0_1_0Smooth(float DistanceThroughZeroToOne)
        {

            if (DistanceThroughZeroToOne <= .5f)
            {

                DistanceThroughZeroToOne *= 2;
            }
            else
            {
                DistanceThroughZeroToOne -= .5f;
                DistanceThroughZeroToOne = 1 - (DistanceThroughZeroToOne * 2);
            }

            float NewDistance = SinCurves.GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);
            return NewDistance;
        }

        /// <summary>
        /// cos(π(2x+1)) moved into 0..1: 0 gives 0, 0.5 gives 1 and 1 gives 0 again, with flat
        /// ends.
        /// </summary>
        public static float GetSmoothCurve(float DistanceThroughZeroToOne)
        {
            DistanceThroughZeroToOne *= 2;
            DistanceThroughZeroToOne++;
            float NewDistance = (float)(Math.Cos(Math.PI * (DistanceThroughZeroToOne)));

            NewDistance++;
            NewDistance *= .5f;
            return NewDistance;
        }

        /// <summary>
        /// Ease-in over the first half and ease-out over the second, each squeezed into half the
        /// output range. Example: 0.25 doubles to 0.5, ease-in gives ≈ 0.293, and halving gives ≈
        /// 0.146.
        /// </summary>
        public static float GetEaseinAndOutCurveValue(float DistanceThroughZeroToOne)
        {
            float NewDistance;

            if (DistanceThroughZeroToOne < .5f)
            {
                NewDistance = DistanceThroughZeroToOne * 2f;

                NewDistance = SinCurves.GetEaseinCurveValue(NewDistance) * .5f;

                return NewDistance;
            }

            float TranslatedToSecondHalf = (DistanceThroughZeroToOne * 2) - 1;
            NewDistance = SinCurves.GetEaseOutCurveValue(TranslatedToSecondHalf);
            NewDistance *= .5f;
            NewDistance += .5f;
            return NewDistance;
        }


    }



    public class SinOscillator
    {
        /// <summary>
        /// Returns sin(2π·speed·time) using the time before this call, then advances time by
        /// DeltaTime. Speed is cycles per unit of time, so speed 1 at time 0.25 returns 1.
        /// </summary>
        public static float OscillateWithSin(ref float time, float speed, float DeltaTime)
        {
            float drop = 0;

            drop = (float)Math.Sin(time * 2 * 3.14159f * speed);
            time += DeltaTime;
            return drop;
        }
    }
}
