/*
 * Produces a wandering float value. At random intervals it picks a new random target between
 * TargetValueMin and TargetValueMax and blends toward it over a random blend time. The blend uses
 * either a linear lerper or a smoothed lerper, chosen by UseLinearLerpNotSmoothed.
 * UpdateRanomizedNoise is called each frame: it advances the active lerper, counts down
 * TimeToEvent, calls SetNewFadeTarget and then SetUpNewBehacior when the countdown ends, and
 * returns the active lerper's value.
 */
using SEngine.Lerp;
using System;

namespace SEngine.Objects
{
    public class RanomizedNoise
    {
        float MinTimeBeforeCycle;
        float MaxTimeBeforeCycle;

        float TargetValueMin;
        float TargetValueMax;

        float MinBlendTime;
        float MaxBlendTime;

        float LightningPeaxMin;
        float LightningPeakMax;
        bool UsingLightningMode;
        float TimeToEvent;
        TimeBasedLiniarLerp_UsedinCLR linearlerper;

        bool DoNotMoveUntilReachingTarget;
        TimeBasedSmoothedLerp timebasedSmoother;
        bool UseLinearLerpNotSmoothed;
        public RanomizedNoise(float _MinTimeBeforeCycle, float _MaxTimeBeforeCycle, float _TargetValueMin, float _TargetValueMax, float _MinBlendTime, float _MaxBlendTime, Random Rnd, bool _DoNotMoveUntilReachingTarget = false, bool _UseLinearLerpNotSmoothed = true)
        {
            UseLinearLerpNotSmoothed = _UseLinearLerpNotSmoothed;
            MinTimeBeforeCycle = _MinTimeBeforeCycle;
            MaxTimeBeforeCycle = _MaxTimeBeforeCycle;

            TargetValueMin = _TargetValueMin;
            TargetValueMax = _TargetValueMax;

            MinBlendTime = _MinBlendTime;
            MaxBlendTime = _MaxBlendTime;

             UsingLightningMode = false;

            // Both lerpers are created and seeded with a random value in the target range, so
            // either one can be used from the first frame.
            linearlerper = new TimeBasedLiniarLerp_UsedinCLR();
            linearlerper.SetValues(MathStuff.getRandomFloat(TargetValueMin,TargetValueMax,Rnd));
            DoNotMoveUntilReachingTarget = _DoNotMoveUntilReachingTarget;
            timebasedSmoother = new TimeBasedSmoothedLerp();
            timebasedSmoother.SetValues(MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));
        }

        public void SetLightningMode(float _LightnongPeakMin, float _LightnongPeakMax)
        {
            UsingLightningMode = true;
            LightningPeaxMin = _LightnongPeakMin;
            LightningPeakMax = _LightnongPeakMax;
            
        }

        private void SetUpNewBehacior(Random Rnd)
        {
            // When the maximum is not greater than the minimum, the interval is fixed at
            // MinTimeBeforeCycle. For example, a minimum of 2 and a maximum of 2 gives a 2-second
            // wait every cycle.
            if (MaxTimeBeforeCycle > MinTimeBeforeCycle)
            {
                TimeToEvent = MathStuff.getRandomFloat(MinTimeBeforeCycle, MaxTimeBeforeCycle, Rnd);
            }
            else
            {                
                TimeToEvent = MinTimeBeforeCycle;
            }
        }

        private void SetNewFadeTarget(Random Rnd)
        {
            // In lightning mode, a random value between the peak bounds is passed to the linear
            // lerper before the blend call below.
            if (true == UsingLightningMode)
            {
                linearlerper.SetValues(MathStuff.getRandomFloat(LightningPeaxMin, LightningPeakMax, Rnd));
                
            }
            // This call runs whatever the lerp mode is, so the linear lerper is re-aimed even
            // while the smoothed one drives the output.
            linearlerper.SetValues(true, MathStuff.getRandomFloat(MinBlendTime, MaxBlendTime, Rnd), 0, MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));            

            if (UseLinearLerpNotSmoothed == false)
            {
                // The smoothed blend starts from the smoother's current Value, so a new target
                // continues from where the value is instead of jumping.
                timebasedSmoother.SetTimeBasedSmoothedLerp(MathStuff.getRandomFloat(MinBlendTime, MaxBlendTime, Rnd), CurveTypeForSinLerp.EaseInAndOut_Smooth, timebasedSmoother.Value, MathStuff.getRandomFloat(TargetValueMin, TargetValueMax, Rnd));
            }
        }

        public float UpdateRanomizedNoise(float DeltaTime, Random Rnd)
        {
            if (UseLinearLerpNotSmoothed == false)
            {
                timebasedSmoother.UpdateTimeBasedSmoothedLerp(DeltaTime);
            }
            else
            {
                linearlerper.UpdateTimeBasedLinearLerp(DeltaTime);
            }

            // With the hold flag set, the cycle countdown only runs once the active lerper's value
            // equals its target exactly. Wait times therefore begin after arrival.
            if (true == DoNotMoveUntilReachingTarget)
            {
                bool timsup = false;
                if (UseLinearLerpNotSmoothed == false)
                {
                    if (timebasedSmoother.Value == timebasedSmoother.TargetValue)
                    {
                        timsup = true;
                    }
                }
                else
                {
                    if (linearlerper.TargetValue == linearlerper.Value)
                    {
                        timsup = true;
                    }
                }

                if (true == timsup)
                {
                    TimeToEvent -= DeltaTime;
                    if (TimeToEvent <= 0)
                    {
                        SetNewFadeTarget(Rnd);
                        SetUpNewBehacior(Rnd);
                    }
                }
            }
            else
            {
                // Without the hold flag, the countdown runs during blends, so a new target can be
                // picked mid-blend. Because TimeToEvent starts at 0, the first update picks a
                // target at once.
                TimeToEvent -= DeltaTime;
                if (TimeToEvent <= 0)
                {
                    SetNewFadeTarget(Rnd);
                    SetUpNewBehacior(Rnd);
                }
            }

            // The value returned comes from whichever lerper was updated above.
            if (UseLinearLerpNotSmoothed == false)
            {
                return timebasedSmoother.Value;
            }
            return linearlerper.Value;
        }
    }
}
