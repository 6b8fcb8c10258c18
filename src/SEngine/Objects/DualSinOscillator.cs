/*
 * Produces a 2D offset from two independent sine oscillators, one per axis, each with its own
 * speed, scale and phase timer. The second constructor picks each speed at random inside its
 * range. SetRandomStart sets both phase timers to random values from 0 to 6.5. Each
 * UpdateDualSinOscillator call advances both timers and writes the scaled results into
 * CurrentOffset, which callers read afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace SEngine.Objects
{
    public class DualSinOscillator
    {
        float XScale;
        float YScale;
        float XTimer;
        float YTimer;
        float XSpeed;
        float YSpeed;

        /// <summary>
        /// Offset recomputed on every update; it stays at zero until the first update.
        /// </summary>
        public Vector2 CurrentOffset;
        public DualSinOscillator(float _XSpeed, float _YSpeed, float _XScale = 1f, float _YScale = 1f)
        {
            XSpeed = _XSpeed;
            YSpeed = _YSpeed;
            XScale = _XScale;
            YScale = _YScale;
        }

        public DualSinOscillator(float _XSpeedMin, float _XSpeedMax , float _YSpeedMin, float _YSpeedMax, float _XScale, float _YScale)
        {
            XSpeed = MathStuff.getRandomFloat(_XSpeedMin, _XSpeedMax);
            YSpeed = MathStuff.getRandomFloat(_YSpeedMin, _YSpeedMax);
            XScale = _XScale;
            YScale = _YScale;
        }

        public void SetRandomStart(Random Rnd)
        {
            YTimer = MathStuff.getRandomFloat(0, 6.5f, Rnd);
            XTimer = MathStuff.getRandomFloat(0, 6.5f, Rnd);
        }

        public void UpdateDualSinOscillator(float DeltaTime)
        {
            // The timer is passed by ref, so OscillateWithSin advances the stored phase itself; X
            // and Y never share a timer.
            CurrentOffset.X = SinOscillator.OscillateWithSin(ref XTimer, XSpeed, DeltaTime) * XScale;
            CurrentOffset.Y = SinOscillator.OscillateWithSin(ref YTimer, YSpeed, DeltaTime) * YScale;
        }
    }
}
