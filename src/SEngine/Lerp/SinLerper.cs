/*
 * Eases a float from a start value to a target over a set time, shaping progress with a curve from
 * SinCurves. SetLerp must be called first to arm it, and SetDelay can hold it back.
 * UpdateSinLerper is then called each frame, after which CurrentValue is read and IsComplete marks
 * arrival.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Lerp
{
    public class SinLerper
    {
        SinCurveType curvetype;

        float TimeToLerp;

        float StartValue;

        public float TargetValue;

        float Timer;

        public float CurrentValue;

        public bool IsComplete;

        float Multiplier;

        float Delay;

        public void SetLerp(SinCurveType _curvetype, float _TimeToLerp, float _StartValue, float _TargetValue, bool MakeTimeCorect = false)
        {
            curvetype = _curvetype;

            TimeToLerp = _TimeToLerp;
            StartValue = _StartValue;
            TargetValue = _TargetValue;
            IsComplete = false;
            // A zero time skips the animation: the value snaps to the target and is complete at
            // once. This also keeps the update from dividing by a zero TimeToLerp.
            if (TimeToLerp == 0)
            {
                IsComplete = true;
                CurrentValue = TargetValue;
            }
            else
            {
                CurrentValue = StartValue;
                Timer = 0;
            }
            // Multiplier is reset on every SetLerp so a previous lerp's setting does not carry
            // over.
            Multiplier = 0;
            if (MakeTimeCorect == true)
            {
                // Only times strictly between 0 and 1 get a multiplier, so 0.5 gives 2. Otherwise
                // Multiplier stays 0 and the update divides by TimeToLerp instead.
                if ((TimeToLerp < 1) && (TimeToLerp > 0))
                {
                    Multiplier = 1 / TimeToLerp; //lets us enter in 1 as lerp time and we don't have to correct 
                }
            }
        }

        public void SetDelay(float _Delay)
        {
            Delay = _Delay;
        }

        public void UpdateSinLerper(float DeltaTime)
        {
            // Delay is spent before any progress is made, and the frame on which it runs out does
            // not yet advance the timer.
            if (Delay > 0)
            {
                Delay -= DeltaTime;
            }
            else
            {
                if (!IsComplete)
                {
                    if (Multiplier > 0)
                    {
                        //Significant Multiplier Mode. Particularily useful for the first mode in the top to make stuff last longer in the AnimatedLight, or any other application, the inputed times start making a bigger difference. 
                        Timer += DeltaTime * Multiplier;
                    }
                    else
                    {
                        // Timer is progress as a fraction of TimeToLerp. With a time of 2 and
                        // frames of 0.5 it reads 0.25 after one frame, giving StartValue plus the
                        // span times the curve at 0.25.
                        Timer += DeltaTime / TimeToLerp;
                    }
                    if (Timer < 1)
                    {
                        CurrentValue = StartValue + ((TargetValue - StartValue) * SinCurves.GetCustomCurve(Timer, curvetype));
                    }
                    else
                    {
                        // Once progress reaches 1, the value is set to the exact target rather
                        // than to a last curve sample.
                        CurrentValue = TargetValue;
                        IsComplete = true;
                    }
                }
            }
        }

    }
}
