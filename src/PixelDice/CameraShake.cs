/*
 * Produces a decaying sinusoidal screen offset: BeginCameraShake seeds random phases, speeds and
 * an amplitude in shared static fields, and each UpdateCameraShake call advances the phases,
 * shrinks the amplitude and writes the result to CameraShakeOffset for other code to read.
 */
using System;
using System.Linq;
namespace PixelDice
{
    static class CameraShake
    {
        static float Earthquakemultiplier = 0.0f;
        static float EarthQuakeXTime = 0.0f;
        static float EarthQuakeYTime = 0.0f;

        static float EarthQuakeXSpeed = 0.0f;
        static float EarthQuakeYSpeed = 0.0f;

        static float EarthQuakeXMultiplier = 0.0f;
        static float EarthQuakeYMultiplier = 0.0f;

        public static Microsoft.Xna.Framework.Vector2 CameraShakeOffset;


        static float OscillationSpeedMultiplier;
        /// <summary>
        /// Returns sin(2π · time · speed), between -1 and 1, with speed as cycles per unit of time;
        /// time 0.25 at speed 1 gives 1.
        /// </summary>
        public static float OscillateWithSin(float time, float speed)
        {
            float value = 0.0f;
            value = (float)Math.Sin(time * 2f * 3.14159f * speed);
            return value;
        }
        static void StartCameraShake(ref float EarthQuakeTime, ref float EarthQuakeSPeed, ref float EarthQuakeMultiplier, Random Rnd)
        {
            // Start phase falls between 0.00 and 0.99 and speed between 8.00 and 11.99, since
            // Random.Next excludes its upper bound.
            EarthQuakeTime = (float)(Rnd.Next(0, 100) / 100.0f);
            EarthQuakeSPeed = (float)(Rnd.Next(800, 1200) / 100.0f);
        }
        public static void BeginCameraShake(Random Rnd, float Scale, float LengthMultiplier, bool Vertical, bool Lateral, float SpeedMultiplier)
        {
            StartCameraShake(ref CameraShake.EarthQuakeXTime, ref CameraShake.EarthQuakeXSpeed, ref CameraShake.EarthQuakeXMultiplier, Rnd);
            StartCameraShake(ref CameraShake.EarthQuakeYTime, ref CameraShake.EarthQuakeYSpeed, ref CameraShake.EarthQuakeYMultiplier, Rnd);
            // Amplitude starts between 0.50 and 0.99 times Scale; LengthMultiplier scales only the
            // starting phases, not how long the shake lasts.
            CameraShake.Earthquakemultiplier = (Rnd.Next(50, 100) / 100.0f);
            CameraShake.Earthquakemultiplier *= Scale;
            CameraShake.OscillationSpeedMultiplier =SpeedMultiplier;
            CameraShake.EarthQuakeXTime *= LengthMultiplier;
            CameraShake.EarthQuakeYTime *= LengthMultiplier;
            

        }
        public static void UpdateCameraShake(float DeltaTime)
        {
            if (CameraShake.Earthquakemultiplier > 0.0f)
            {
                // The amplitude falls linearly by DeltaTime and is clamped at 0, so the call that
                // reaches 0 writes a zero offset and later calls leave it untouched.
                CameraShake.Earthquakemultiplier -= DeltaTime;
                CameraShake.Earthquakemultiplier = Math.Max(CameraShake.Earthquakemultiplier, 0);
                CameraShake.EarthQuakeXTime += DeltaTime*OscillationSpeedMultiplier;
                CameraShake.EarthQuakeYTime += DeltaTime*OscillationSpeedMultiplier;
                float OscillatedXTime = OscillateWithSin(CameraShake.EarthQuakeXTime, CameraShake.EarthQuakeXSpeed);
                float OscillatedYTime = OscillateWithSin(CameraShake.EarthQuakeXTime, CameraShake.EarthQuakeYSpeed);
                Microsoft.Xna.Framework.Vector2 Offset = new Microsoft.Xna.Framework.Vector2(OscillatedXTime, OscillatedYTime);

                // Example: amplitude 0.5 at a screen width of 1280 limits each axis to ±6.4.
                Offset *= CameraShake.Earthquakemultiplier * (Game1.ScreenResolution.X / 100.0f);
                CameraShake.CameraShakeOffset = Offset;
            }
        }
    }
}
