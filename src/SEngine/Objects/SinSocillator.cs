/*
 * Produces a sine-driven offset by passing its timer, speed and frame time to
 * SinOscillator.OscillateWithSin and scaling the result into CurrentOffset.
 */
using SEngine;
using System;

namespace SEngine.Objects
{

    public class SinSocillator
    {
        float XScale = 0;
        float XTimer = 0;
        float XSpeed;

        public float CurrentOffset;

        public SinSocillator(float _XSpeed, float _XScale = 1)
        {
            XSpeed = _XSpeed;
            XScale = _XScale;
        }

        public void SetRandomStart(Random Rnd)
        {
            // A random starting phase from 0 to 6.5 keeps separate instances out of step.
            XTimer = MathStuff.getRandomFloat(0, 6.5f, Rnd);
        }

        public void UpdateSinOscillator(float DeltaTime)
        {
            CurrentOffset = SinOscillator.OscillateWithSin(ref XTimer, XSpeed, DeltaTime) * XScale;
        }
    }
}
