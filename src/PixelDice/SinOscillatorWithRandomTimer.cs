/*
 * Produces a periodic bob offset: after a random delay it runs a random number of sine cycles,
 * then rests, picks a new delay and cycle count, and starts again.
 * UpdateSinOscilationWithRandomTimer must be called each frame; it counts the delay down, advances
 * the sine timer and writes the result to SinOffset, which callers read after the update.
 * OscillateWithSinWithRandomTimer both supplies the sine values and ends each cycle by resetting
 * SinTimer and decrementing Counter, so the two methods share that state.
 */
using Microsoft.Xna.Framework;
using System;

namespace PixelDice
{
    class SinOscillatorWithRandomTimer
    {

        float SinTimer;

        float SinRateX;
        float SinRateY;

        float SinValueY;
        float SinValueX;


        float StartTimer;
        float RanScale;
        int StartMin;
        int StartMax;

        int ScaleMin;
        int ScaleMax;

        int Counter;

        int CounterMin;
        int CounterMax;

        Vector2 SinOffsetinternal;

        public Vector2 SinOffset;


        bool XOscilate;
        bool YOscillate;
        bool WaitedEnough;

        bool IsScaleRandom;

        public SinOscillatorWithRandomTimer(bool OscialateX, bool SocilateY, float XSpeed, float YSpeed, int startMin, int startMax,
            int counterMin, int counterMax)
        {
            CounterMin = counterMin;
            CounterMax = counterMax;
            // Random.Next excludes its upper bound, so Counter lies in counterMin to counterMax-1;
            // the update runs cycles while Counter >= 0, which gives Counter+1 cycles per burst.
            Counter = Game1.Rnd.Next(counterMin, counterMax);

            StartMin = startMin;
            StartMax = startMax;
            StartTimer = Game1.Rnd.Next(startMin, startMax);

            // The bounds are in tenths of a second: startMin 10 and startMax 30 give a delay of
            // 1.0 to 2.9 s.
            StartTimer *= 0.1f;

            SinTimer = 0.0f;

            SinRateY = YSpeed;
            SinRateX = XSpeed;

            SinValueX = 0.0f;
            SinValueY = 1.0f;


            XOscilate = OscialateX;
            YOscillate = SocilateY;


            WaitedEnough = false;

            IsScaleRandom = false;

            // This is the rest value: a Y of 1 maps to a SinOffset of (0, 0) in the update.
            SinOffsetinternal = new Vector2(0f, 1f);


        }
        public void SetRandomOscilationScale(bool isScaleRandom, int scaleMin, int scaleMax)
        {
            IsScaleRandom = isScaleRandom;
            ScaleMin = scaleMin;
            ScaleMax = scaleMax;

            RanScale = Game1.Rnd.Next(scaleMin, scaleMax);
            RanScale *= 0.1f;

        }
        public void UpdateSinOscilationWithRandomTimer(float DeltaTime)
        {

            StartTimer -= DeltaTime;

            if (StartTimer < 0)
            {
                WaitedEnough = true;
            }

            if (WaitedEnough)
            {
                if (Counter >=0)//times he will flicker
                {
                    SinTimer += DeltaTime;



                    if (XOscilate)
                    {
                        SinValueX = OscillateWithSinWithRandomTimer(SinTimer, SinRateX);
                    }
                    if (YOscillate)
                    {
                        SinValueY = OscillateWithSinWithRandomTimer(SinTimer, SinRateY);
                    }
                   SinOffsetinternal = new Vector2(SinValueX, SinValueY);

                }
                else
                {
                    StartTimer = Game1.Rnd.Next(StartMin, StartMax);
                    StartTimer *= 0.1f;
                    Counter = Game1.Rnd.Next(CounterMin, CounterMax);

                    WaitedEnough = false;

                    SinOffsetinternal = new Vector2(0f, 1f);
                }
               

            }
            // Y is shifted so that rest maps to 0 and is then scaled by 5, so a sine of -1 gives
            // -10 and a sine of 1 gives 0; X passes through unchanged.
            SinOffset = new Vector2(SinOffsetinternal.X, (SinOffsetinternal.Y - 1f) * 5f);

        }

        //Function returns sin which oscillates between 1 and -1 based on timer, mutliplied by rate
        public float OscillateWithSinWithRandomTimer(float time, float speed)
        {
            speed = 0.3f;
            float d = 1.0f;
            // With the 0.3 rate used here, single = time × about 1.885, so it passes π/2 at about
            // 0.83 s and 2.5π at about 4.17 s.
            double single = (double)time * 2 * 3.1415926535897931 * (double)speed;

            // Outside this window d stays 1, and sin(π/2) = sin(2.5π) = 1, so the output starts
            // and ends each cycle at 1 with no jump.
            if (single > 3.1415926535897931 * 0.5d && single < 3.1415926535897931d * 2.5d)
            {
                if (IsScaleRandom)
                {
                    d = (float)Math.Sin(single);
                }
                else
                {
                    d = (float)Math.Sin(single);
                }
            }
            else if (single > 3.1415926535897931d * 2.5d)
            {
                // Past 2.5π one full cycle has finished, so the timer restarts from zero and one
                // cycle is used up.
                SinTimer = 0.0f;
                Counter--;
            }
            return d;
        }


    }
}
