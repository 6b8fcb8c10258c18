/*
 * Eases values toward targets once per frame. The float and Vector2 helpers pad their value into a
 * Vector3, run the shared Vector3 step and copy the used components back, so all three follow one
 * easing rule. LinearLerpVector instead moves at constant speed so it arrives after a set time.
 * Callers keep LerpTimer between frames and pass it by ref on each call.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class LerpMath
    {
        public static void LerpFloat(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, float TargetValue, ref float Value)
        {
            Vector2 temptarget = new Vector2(TargetValue, 0);
            Vector2 tempvalue = new Vector2(Value, 0);

            LerpVector(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, temptarget, ref tempvalue);
            Value = tempvalue.X;
        }

        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            Vector3 vlocation3 = new Vector3(vLocation.X, vLocation.Y, 0);
            LerpVector3(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, new Vector3(vTargetLocation.X, vTargetLocation.Y, 0), ref vlocation3);

            vLocation = new Vector2(vlocation3.X, vlocation3.Y);
        }


        public static void LinearLerpVector(float DeltaTime, ref float LerpTimer, float TimeLerpShouldTake, ref Vector2 location, Vector2 TargetLocation)
        {
            // Dividing the frame time by the time still left gives equal-distance steps. With 1
            // second in total and 0.25 s frames, the fractions of the remaining gap are 1/4, 1/3,
            // 1/2 and then 1, which triggers the snap.
            float LerpPercent = TimeLerpShouldTake - LerpTimer;
            LerpPercent = DeltaTime / LerpPercent;
            LerpPercent = (float)Math.Min(LerpPercent, 1);
            location += (TargetLocation - location) * (LerpPercent);
            if (LerpPercent >= 1)
            {
                location = TargetLocation;
            }

            LerpTimer += DeltaTime;

            // The timer resets only on an exact match, which the snap above guarantees once time
            // runs out.
            if (TargetLocation == location)
            {
                LerpTimer = 0;
            }
        }

        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime, Vector3 TotalDistance, ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            LerpTimer += DeltaTime / TotalLerpTime;

            float distance = LerpTimer;

            if (LerpTimer > .5f)
            {
                distance = LerpTimer - .5f;
            }

        }


        /// <summary>
        /// Each call moves a fraction of the remaining gap: EaseOutSpeed * DeltaTime * 30 *
        /// LerpTimer, capped at 1, so motion slows near the target. LerpTimer ramps from 0.05 up to
        /// 1 over EaseInSpeed seconds for a soft start, and nothing here resets it. Example:
        /// EaseOutSpeed 0.1 at 60 fps with the timer at 1 covers 0.05 of the gap per frame.
        /// </summary>
        public static void LerpVector3(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            float closeEnough = .001f;

            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else
            {
                LerpTimer += DeltaTime / EaseInSpeed;
                LerpTimer = MathHelper.Clamp(LerpTimer, .05f, 1f);
            }


            if (vLocation != vTargetLocation)
            {
                vLocation += (vTargetLocation - vLocation) * (Math.Min(EaseOutSpeed * DeltaTime * 30 * LerpTimer, 1));

                // Components within 0.001 of the target snap to it exactly, so the inequality test
                // above eventually stops further steps.
                if (Math.Abs(vLocation.X - vTargetLocation.X) < closeEnough)
                {
                    vLocation.X = vTargetLocation.X;
                }
                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < closeEnough)
                {
                    vLocation.Y = vTargetLocation.Y;
                }
                if (Math.Abs(vLocation.Z - vTargetLocation.Z) < closeEnough)
                {
                    vLocation.Z = vTargetLocation.Z;
                }

            }
        }
    }
}
