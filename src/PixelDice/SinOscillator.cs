/*
 * Produces a two-axis sine offset from accumulated time, with each axis switched on and timed
 * separately.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class SinOscillator 
    {
        float SinTimer;
        float SinRateX, SinRateY;
        float SinValueY, SinValueX;
        float SinMultiplierX, MultiplierY;

        public Vector2 SinOffset;

        bool XOscilate, YOscillate;

        /// <summary>
        /// Speeds are in cycles per unit of DeltaTime.
        /// </summary>
        public SinOscillator(bool OscialateX, bool SocilateY, float XSpeed, float YSpeed)
        {
            SinTimer = 0;
            SinRateY = YSpeed;
            SinRateX = XSpeed;

            SinValueX = 0;
            SinValueY = 0;

            XOscilate = OscialateX;
            YOscillate = SocilateY;
        }

        public void UpdateSinOscilation(float DeltaTime)
        {
            SinTimer += DeltaTime;

            // A disabled axis keeps its value of 0 in SinOffset.
            if (XOscilate)
            {
                SinValueX = OscillateWithSin(SinTimer, SinRateX);
            }

            if (YOscillate)
            {
                SinValueY = OscillateWithSin(SinTimer, SinRateY);
            }

            SinOffset = new Vector2(SinValueX, SinValueY);
        }

        public static float OscillateWithSin(float time, float speed)
        {
            float toreturn = 0;
            // Computes sin(2π·speed·time), giving a value from -1 to 1. With speed 0.5, one cycle
            // takes 2 time units, and time 0.5 gives 1.
            toreturn = (float)Math.Sin(time * 2 * 3.14159f * speed);
            return toreturn;
        }

    }
}
