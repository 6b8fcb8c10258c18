/*
 * Per-frame animators that move a value towards a target from elapsed time. CrashLerper
 * accelerates a float from a starting speed, snapping onto the target and switching itself off
 * once it reaches or passes it. LerpHandler_Float and LerpHandler_Vector2 wait out an optional
 * delay and then hand eased steps to LerpMath until the value equals the target. Callers configure
 * them with SetCrashLerper or SetLerp and then call the matching Update method once per frame.
 */
namespace SEngine
{
    public class CrashLerper
    {
        public float CurrentValue, TargetValue;
        float Speed;
        float Acceleration;
        public bool Active;

        public void SetCrashLerper(bool SetStartingPosition = true, float _Acceleration = 50f, float _StartValue = 0f, float _TargValue = 1f, float StartingSpeed = 0f)
        {
            Acceleration = _Acceleration;
            Speed = StartingSpeed;
            TargetValue = _TargValue;
            Speed = StartingSpeed;
            if (SetStartingPosition) { CurrentValue = _StartValue; }
            // Flips the sign so the value always accelerates towards the target. For example,
            // start 1, target 0 and acceleration 50 give -50. The sign is recomputed from
            // _Acceleration on every call, so calling setup again never flips it twice.
            if (CurrentValue > TargetValue) Acceleration = -1f * Acceleration;
            Active = true;

        }

        public bool UpdateCrashLerper(float DeltaTime)
        {
            bool _isComplete = false;
            if (Active)
            {
                // The speed is updated before the position, so each step moves using the new
                // speed. Example: start 0, target 1, acceleration 50, dt 0.1. The first call gives
                // speed 5 and value 0.5; the second gives speed 10 and value 1.5, which passes 1,
                // so the value snaps to 1 and the call returns true.
                Speed += Acceleration * DeltaTime;
                CurrentValue += Speed * DeltaTime;
                // Completion also needs the speed to follow the acceleration, so a starting speed
                // away from the target is not snapped until the motion turns towards it.
                if ((CurrentValue >= TargetValue && Speed > 0 && Acceleration >= 0) || (CurrentValue <= TargetValue && Speed < 0 && Acceleration <= 0))
                {
                    Active = false;
                    CurrentValue = TargetValue;
                    _isComplete = true;
                }
            }
            // True only on the frame the target is reached; later calls return false because
            // Active is already cleared.
            return _isComplete;
        }
    }

    public class LerpHandler_Float
    {
        /// <summary>
        /// Progress state passed by reference to LerpMath. SetLerp zeroes it only when the target
        /// changes or ForceResetSpeed is set, so re-setting the same target lets a running ease
        /// continue.
        /// </summary>
        float LerpTimer;
        public float MultiplySpeed;
        public float Value;
        public float TargetValue;
        public float EaseOutSpeed;
        public float EaseInSpeed;
        public float Delay;

        public void SetLerp(bool SetStartingSize, float StartSize, float TargetSize, float SpeedMult, bool ForceResetSpeed = false)
        {
            if ((TargetSize != TargetValue) | ForceResetSpeed)
            {
                LerpTimer = 0f;
            }

            MultiplySpeed = SpeedMult;
            TargetValue = TargetSize;
            if (SetStartingSize) { Value = StartSize; }
            // Both ease speeds go back to 0.5 on every SetLerp, so any custom ease values must be
            // assigned after calling it.
            EaseOutSpeed = 0.5f;
            EaseInSpeed = 0.5f;
        }

        public void SetDelay(float _Delay)
        {
            Delay = _Delay;
        }

        /// <summary>
        /// Exact float comparison, so this is true only once the value lands exactly on the target.
        /// </summary>
        public bool IsComplete()
        {
            return TargetValue == Value;
        }

        /// <summary>
        /// Returns true if the lerp has finished
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool IsFinished = false;

            // While the delay runs, the value does not move. The frame that takes the delay to
            // zero or below is also spent waiting, and the overshoot is not carried into the lerp.
            if (Delay > 0)
            {
                Delay -= DeltaTime;
            }
            else
            {
                if (TargetValue != Value)
                {
                    LerpMath.LerpFloat(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
                }
                else
                {
                    // The frame on which LerpMath reaches the target still returns false; true
                    // comes on the next call and on every call after that until a new target is
                    // set.
                    IsFinished = true;
                }
            }


            return IsFinished;
        }
    }

    /// <summary>
    /// Same behaviour as LerpHandler_Float for Vector2, except Delay is private and can only be set
    /// through SetDelay; the equality checks compare both components exactly.
    /// </summary>
    public class LerpHandler_Vector2
    {
        float LerpTimer;
        public float MultiplySpeed;
        public Microsoft.Xna.Framework.Vector2 Value;
        public Microsoft.Xna.Framework.Vector2 TargetValue;
        public float EaseOutSpeed;
        public float EaseInSpeed;
        float Delay;

        public void SetLerp(bool SetStartingSize, Microsoft.Xna.Framework.Vector2 StartSize, Microsoft.Xna.Framework.Vector2 TargetSize, float SpeedMult, bool ForceResetSpeed = false)
        {
            if ((TargetSize != TargetValue) | ForceResetSpeed)
            {
                LerpTimer = 0f;
            }

            MultiplySpeed = SpeedMult;
            TargetValue = TargetSize;
            if (SetStartingSize) { Value = StartSize; }
            EaseOutSpeed = 0.5f;
            EaseInSpeed = 0.5f;
        }

        public void SetDelay(float _Delay)
        {
            Delay = _Delay;
        }

        public bool IsComplete()
        {
            return TargetValue == Value;
        }

        /// <summary>
        /// Returns true if the lerp has finished
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool IsFinished = false;

            if (Delay > 0)
            {
                Delay -= DeltaTime;
            }
            else
            {
                if (TargetValue != Value)
                {
                    LerpMath.LerpVector(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
                }
                else
                {
                    IsFinished = true;
                }
            }


            return IsFinished;
        }
    }
}
