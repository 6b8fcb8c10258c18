/*
 * Eases Value toward TargetValue over repeated updates through MathStuff.LerpFloat, at a speed
 * scaled by the multiplier given to SetLerp.
 */
using System;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    [Serializable]
    class LerpHandler_Float
    {
        float LerpTimer;
        public float MultiplySpeed;
        public float Value;
        public float TargetValue;
        public void SetLerp(bool SetStartingSize, float TargetSize, float StartSize, float SpeedMult)
        {
            // The timer restarts only when the target changes, so calling SetLerp again with the
            // same target keeps the current ease going.
            if (TargetSize != TargetValue)
                LerpTimer = 0f;

            MultiplySpeed = SpeedMult;
            TargetValue = TargetSize;

            if (SetStartingSize)
                Value = StartSize;
        }
        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool Finished = false;
            // Returns true only on a frame that begins with Value exactly equal to TargetValue, so
            // the frame that first reaches the target still returns false.
            if (TargetValue != Value)
            {
                MathStuff.LerpFloat(DeltaTime * MultiplySpeed, 0.5f, 0.5f, ref LerpTimer, TargetValue, ref Value);
            }
            else
                Finished = true;
            return Finished;
        }
    }
}
