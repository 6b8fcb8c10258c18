/*
 * Produces a decaying screen-shake offset for the camera from two independent sine waves, one per
 * axis, each with a random starting phase and frequency. A Begin call seeds the shared static
 * state. UpdateCameraShake is then called once per frame to advance the phases and rewrite
 * CameraShakeOffset, and StopCameraShake zeroes strength and offset. In the plain mode strength
 * falls by one per second; in the time-based mode it stays fixed and the offset is scaled by the
 * fraction of time left.
 */
using System;

using System.Linq;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public  static class CameraShake
    {
        /// <summary>
        /// Shake strength; the update runs only while this, times the time-left fraction, is above
        /// zero.
        /// </summary>
        private static float Earthquakemultiplier;

        private static float EarthQuakeXTime;
        private static float EarthQuakeYTime;
        private static float EarthQuakeXSpeed;
        private static float EarthQuakeYSpeed;
        private static float EarthQuakeXMultiplier;
        private static float EarthQuakeYMultiplier;
        public static Vector2 CameraShakeOffset;

        /// <summary>
        /// Scales how fast both phases advance, so larger values shake faster without changing
        /// amplitude.
        /// </summary>
        private static float OscillationSpeedMultiplier;

        private static float TimeLength;
        private static float StartingTimeLength;
        private static bool UseTimeLength;

        public static float OscillateWithSin(float time, float speed)
        {
            float Modifier = 0.0f;

            // Speed is in cycles per unit of time: time 0.25 at speed 1 gives sin(π/2) = 1.
            Modifier = (float)Math.Sin(time * 2.0f * 3.14159f * speed);

            return Modifier;
        }

        private static void StartCameraShake(ref float EarthQuakeTime, ref float EarthQuakeSPeed, ref float EarthQuakeMultiplier, Random Rnd)
        {
            // Phase is 0.00 to 0.99 and frequency 8.00 to 11.99 cycles, since Next excludes its
            // upper bound.
            EarthQuakeTime = Rnd.Next(0, 100) / 100.0f; //how far does the wobbly want to go through its cycle
            EarthQuakeSPeed = Rnd.Next(800, 1200) / 100.0f;

        }

        public static void BeginTimeBasedCameraShake(Random Rnd, float Scale = 1.0f, float TimeForQuake = 1.0f, bool Vertical = true, bool Lateral = true, float SpeedMultiplier = 1.0f, bool UseNewTimeModifier = false)
        {
            TimeLength = TimeForQuake;
            StartingTimeLength = TimeForQuake;
            // BeginCameraShake clears UseTimeLength, so the flag must be set after this call.
            BeginCameraShake(Rnd, Scale, 1.0f, Vertical, Lateral, SpeedMultiplier);
            UseTimeLength = true;
        }

        public static void StopCameraShake()
        {
            TimeLength = 0.0f;
            Earthquakemultiplier = 0.0f;
            // The update stops writing the offset once strength is zero, so it is cleared here.
            CameraShakeOffset = Vector2.Zero;
        }

        public static void BeginCameraShake(Random Rnd, float Scale = 1.0f, float LengthMultiplier = 1.0f, bool Vertical = true, bool Lateral = true, float SpeedMultiplier = 1.0f)
        {
            StartCameraShake(ref EarthQuakeXTime, ref EarthQuakeXSpeed, ref EarthQuakeXMultiplier, Rnd);
            StartCameraShake(ref EarthQuakeYTime, ref EarthQuakeYSpeed, ref EarthQuakeYMultiplier, Rnd);

            // Base strength is 0.50 to 0.99 before Scale.
            Earthquakemultiplier = Rnd.Next(50, 100) / 100.0f;

            Earthquakemultiplier *= Scale;

            EarthQuakeXTime *= LengthMultiplier;
            EarthQuakeYTime *= LengthMultiplier;
            OscillationSpeedMultiplier = SpeedMultiplier;

            UseTimeLength = false;
        }

        public static void UpdateCameraShake(float DeltaTime)
        {
            float TimeLengthMultiplier = 1.0f;
            if (UseTimeLength) //Shake should end at a specified time. Calculate how far we are through this shake, so we can keep the shake speed constant throughout
            {
                TimeLength -= DeltaTime;
                if (TimeLength > 0.0f)
                {
                    // Linear fade: a 2-second quake after 0.5 seconds gives 1.5 / 2 = 0.75.
                    TimeLengthMultiplier = TimeLength  / StartingTimeLength;
                }
                else
                {
                    TimeLengthMultiplier = 0.0f;
                }
            }
            //Camera shake
            if ( (Earthquakemultiplier* TimeLengthMultiplier) > 0.0f) 
            {
                if (!UseTimeLength)
                {
                    // A strength of 0.8 lasts 0.8 seconds of updates.
                    Earthquakemultiplier -= DeltaTime; //reduce quake strength over time
                }

                Earthquakemultiplier = Math.Max(Earthquakemultiplier, 0.0f);

                EarthQuakeXTime += DeltaTime * OscillationSpeedMultiplier; //increase along  
                EarthQuakeYTime += DeltaTime * OscillationSpeedMultiplier;

                float ShakeModifierX = OscillateWithSin(EarthQuakeXTime, EarthQuakeXSpeed);
                float ShakeModifierY = OscillateWithSin(EarthQuakeYTime, EarthQuakeYSpeed);

                Vector2 ShakeModifier = new Vector2(ShakeModifierX, ShakeModifierY);
                // Amplitude in pixels scales with screen width: strength 0.8 at width 1920 peaks
                // at 0.8 × 19.2 = 15.36 per axis.
                ShakeModifier *= Earthquakemultiplier * (Game1.ScreenResolution.X / 100.0f) * TimeLengthMultiplier; 


                CameraShakeOffset = ShakeModifier;
            }
        }
    }
}
