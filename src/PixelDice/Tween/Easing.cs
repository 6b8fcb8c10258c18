/*
 * Easing curves that map elapsed time t over duration d to a value starting at b and ending at
 * b+c.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.Tween
{
    /// <summary>
    /// Easing equations for tweening. They are suitable also for general animating.
    /// </summary>
    public static class Easing
    {
      
        public static float EaseInQuad(float t, float b, float c, float d)
        {
            t /= d;
            return c * t * t + b;
        }
        /// <summary>
        /// The factor (s+1)t-s is negative for small t, so the value first dips below b before
        /// reaching b+c at t=d.
        /// </summary>
        public static float EaseInBack(float t, float b, float c, float d, float s = 1.70158f)
        {
            return c * (t /= d) * t * ((s + 1) * t - s) + b;
        }
        public static float EaseOutBack(float t, float b, float c, float d)
        {
            float s = 1.70158f;
            return EaseOutBack(t, b, c, d, s);
        }

        /// <summary>
        /// t is rewritten to run from -1 to 0, so the value passes b+c and settles back onto it at
        /// t=d.
        /// </summary>
        public static float EaseOutBack(float t, float b, float c, float d, float s = 1.70158f)
        {
            return c * ((t = t / d - 1) * t * ((s + 1) * t + s) + 1) + b;
        }

    }
}
