/*
 * A Random subclass that changes Next(min, max) for invalid and equal bounds and otherwise takes
 * its result from the base generator.
 */
using System;

namespace SEngine.Objects
{
    public class SpringRandom : Random
    {
        private int Seed;

        public SpringRandom() { }

        public SpringRandom(int _Seed) : base(_Seed)
        {
            Seed = _Seed;
        }

        /// <summary>
        /// Throws when Min &gt; Max. Equal bounds return Min without drawing from the base
        /// generator. Any other range returns base.Next(Min, Max), which excludes Max.
        /// </summary>
        public override int Next(int Min, int Max)
        {
            if (Min > Max)
            {
                throw new Exception("Dang");
            }
            else if (Min == Max)
            {
                return Min;
            }

            Seed ^= Seed >> 13;
            Seed ^= Seed << 18;
            int workingValue = Seed & int.MaxValue;

            workingValue -= Min;
            workingValue %= (Max - Min);

            return base.Next(Min, Max);
        }
    }
}
