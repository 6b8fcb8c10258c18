/*
 * Precomputes a decaying bounce curve and samples it over time to give a vertical offset. Setup
 * splits an internal 1000-unit drop into up to ten parabolic segments and rescales their durations
 * to fit the requested total. It then derives one shared acceleration and each segment's launch
 * velocity. Each update adds elapsed time, looks up the active segment and turns its height into
 * posY. Until setup runs, the durations are zero and the offset stays 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{           
        class TrophyDiceBounce
        {
            // constants
            const int BOUNCES_MAX = 10;
            /// <summary>
            /// Snap threshold in display units: an offset within one unit of the rest line becomes
            /// exactly 0.
            /// </summary>
            const float EPSILON = 1f;
            /// <summary>
            /// Height of the first bounce in the curve's own units. GetPos divides by it, so the
            /// curve yields a 0 to 1 fraction before bounceMultiplier scales it.
            /// </summary>
            const float INTERNAL_HEIGHT = 1000;
            // public
            public float posY;
            // privates
            private int bounceCount;
            private float bounceDuration;
            private float bounceElasticity;
            private float bounceMultiplier;
            private float bounceAcceleration;
            private float bounceDurationProgress;
            private bool startFromTop = false;
            private float[] allBounceDuration;
            private float[] allBounceHeight;
            /// <summary>
            /// Upward speed at the start of each segment, in internal units per unit of scaled
            /// time.
            /// </summary>
            private float[] allBouceVelocity;
            public TrophyDiceBounce()
            {
            bounceDuration = 0;
            bounceDurationProgress = 0;
            bounceCount = 0;
            bounceElasticity = -1;
            bounceAcceleration = 0;
            
            startFromTop = false;
            allBounceDuration = new float[BOUNCES_MAX];
            allBounceHeight = new float[BOUNCES_MAX];
            allBouceVelocity = new float[BOUNCES_MAX];
            }
                public void SetupTrophyDiceBounce(float startPos, float _duration, int _bounceCount, float _elasticity, float _multiplier, bool _startFromTop)
                {
                    bounceMultiplier = _multiplier;
                    posY = startPos;
              
                    // Given a count but no elasticity, this picks the ratio that shrinks the
                    // height to 0.001 after that many bounces. For 2 bounces, 0.001^(1/2) ≈
                    // 0.0316, giving heights of 1000 and about 31.6.
                    if (_bounceCount > 0 && _elasticity < 0)
                    {
                        _elasticity = (float)Math.Pow(0.001f, 1.0f / _bounceCount);
                    }
                    else if (_elasticity > 0 && _bounceCount <= 0)
                    {
                        // With only an elasticity given, the count is how many bounces it takes to
                        // drop below 0.001 height; bounceCount is capped at BOUNCES_MAX (10), the
                        // arrays' size.
                        _bounceCount =
                            (int)(Math.Log(0.001f) /
                            Math.Log(_elasticity));
                    }
                    bounceDurationProgress = 0;
                    bounceCount = Math.Min(_bounceCount, BOUNCES_MAX);
                    bounceElasticity = _elasticity;
                    startFromTop = _startFromTop;

                    // Gravity of 1 only sets the relative segment lengths; the real acceleration
                    // is recomputed after the times are rescaled.
                    float gravity = 1;
                    float allDuration = 0f;
                    float bounceHeight = INTERNAL_HEIGHT;

                    for (int c = 0; c < bounceCount; c++)
                    {
                        // A bounce of height h rises and falls in 2*sqrt(2h/g), which is about
                        // 89.4 for 1000. When starting from the top, the first segment is only the
                        // fall, so it is halved to about 44.7.
                        float time = (float)(Math.Sqrt(2 * bounceHeight / gravity) * 2);
                        if (startFromTop && c == 0)
                            time = time / 2;

                        allBounceDuration[c] = time;
                        allBounceHeight[c] = bounceHeight;
                        allDuration += time;
                        // Heights shrink geometrically, so each later segment is shorter.
                        bounceHeight *= bounceElasticity;
                    }

                    bounceDuration = 0f;
                    for (int c = 0; c < bounceCount; c++)
                    {
                        // Rescales so the segments sum to _duration while keeping their ratios.
                        // With SetBounce's arguments, the raw times 44.7 and 15.9 become about
                        // 0.738 and 0.262.
                        float time = allBounceDuration[c] * _duration / allDuration;
                        allBounceDuration[c] = time;
                        bounceDuration += time;
                    }

                    // lastTime is the duration of the first full fall from INTERNAL_HEIGHT. That
                    // is the whole first segment when starting at the top, or its descending half
                    // otherwise.
                    float lastTime = startFromTop ?
                        allBounceDuration[0] : allBounceDuration[0] / 2;

                    // From h = a*t*t/2, a = 2h/t², so a fall of INTERNAL_HEIGHT takes exactly
                    // lastTime. For t ≈ 0.738 this gives about 3,670.
                    bounceAcceleration = INTERNAL_HEIGHT * 2 / (lastTime * lastTime);

                    for (int c = 0; c < bounceCount; c++)
                    {
                        // A drop from the top starts at rest at full height, so its first velocity
                        // is 0.
                        if (c == 0 & _startFromTop)
                        {
                            allBouceVelocity[c] = 0;
                        }
                        else
                        {
                            // This speed returns to 0 at half the segment under the shared
                            // acceleration, so each arc peaks mid-segment and lands at 0 when the
                            // segment ends.
                            allBouceVelocity[c] =
                                (allBounceDuration[c] / 2) * bounceAcceleration;
                        }
                    }
                    // The acceleration is negated only after the velocities use its magnitude, so
                    // GetPos can add it as a downward pull.
                    bounceAcceleration = -bounceAcceleration;
                }
                public void UpdateTrophyDiceBounce(float DeltaTime)
                {
                    bounceDurationProgress += DeltaTime;
                    // GetPos gives a 0 to 1 fraction of the first height. Scaling and negating it
                    // makes an upward screen offset; for example, 0.5 with multiplier 800 gives
                    // -400.
                    posY = -(GetPos(bounceDurationProgress) * bounceMultiplier);

                    if (Math.Abs(posY) <= EPSILON)
                    {
                        posY = 0;
                    }
    }
                // PRIVATE
                private float GetPos(float _durationProgress)
                {
                    // Time is clamped to 0..bounceDuration, so once the last segment ends the
                    // curve stays at 0. That is because v*T + a*T²/2 cancels when v = |a|*T/2.
                    if (_durationProgress < 0)
                        _durationProgress = 0;
                    else if (_durationProgress > bounceDuration)
                        _durationProgress = bounceDuration;

                    int c = 0;
                    
                    float allDuration = 0f;
                    // Walks the segments, summing their durations, until it reaches the one
                    // containing the time. c ends on that segment, and allDuration holds its start
                    // time.
                    for (; c < bounceCount && _durationProgress > allDuration + allBounceDuration[c]; c++)
                        allDuration += allBounceDuration[c];

                    _durationProgress -= allDuration;

                    float posY = 0;
                    // The opening fall from the top starts at full height and only accelerates
                    // downward. Every other segment is a launch from 0 following t*(v + a*t/2).
                    if (c == 0 && startFromTop)
                    {
                        posY = INTERNAL_HEIGHT + (bounceAcceleration * _durationProgress *
                                _durationProgress / 2);
                    }
                    else
                    {
                        posY = _durationProgress *
                                (allBouceVelocity[c] +
                                        (bounceAcceleration * _durationProgress / 2));

                    }

                    // Normalises to a fraction of the first height for UpdateTrophyDiceBounce to
                    // scale.
                    return posY / INTERNAL_HEIGHT;
                }

    }
}
