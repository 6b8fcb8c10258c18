using System;
using Microsoft.Xna.Framework;
using SEngine;

namespace SEngine.Colours
{
   /// <summary>
   /// Random variations around a base colour; nothing is clamped, so channels can leave the 0 to 1
   /// range.
   /// </summary>
   public class ColourShades
    {

        /// <summary>
        /// so you can change the intensity of each
        /// </summary>
        public static Vector3 GetSimilarShadeValueBased(Vector3 BaseCOlour, Random Rnd , Vector3 DifferenceMultiplier,  float Min = -0.5f, float Max = 0.05f )
        {

            // Each channel gets an absolute random offset, then that offset is scaled per channel.
            // Example: base X 0.6, offset -0.2, multiplier 0.5 gives 0.5.
            Vector3 ReturnVector = Vector3.Zero;


            // the bigger the fist float, the bigger the range get
            ReturnVector.X = BaseCOlour.X + MathStuff.getRandomFloat(Min, Max, Rnd);
            ReturnVector.Y = BaseCOlour.Y + MathStuff.getRandomFloat(Min, Max, Rnd);
            ReturnVector.Z = BaseCOlour.Z + MathStuff.getRandomFloat(Min, Max, Rnd);


          // get the difference
          ReturnVector -= BaseCOlour;

            // this only works if its multiple by some kind of difference between all three mathc an object and sece e.g. if you multiple zero, you get nothing
            // so don;t use just one int= for all 3. they must all vary

          ReturnVector = BaseCOlour + ReturnVector * DifferenceMultiplier;

            return ReturnVector;
        }


        /// <summary>
        /// The offset is a fraction of each channel, so a zero channel never changes. Example: base
        /// 0.4, random -0.5, multiplier 2 gives 0.0.
        /// </summary>
        public static Vector3 GetSimilarShadePercentBased(Vector3 BaseCOlour, Random Rnd, Vector3 DifferenceMultiplier, float Min = -0.5f, float Max = 0.05f)
        {

            Vector3 ReturnVector = Vector3.Zero;


            // the bigger the fist float, the bigger the range get
            ReturnVector.X = BaseCOlour.X + (BaseCOlour.X * MathStuff.getRandomFloat(Min, Max, Rnd));
            ReturnVector.Y = BaseCOlour.Y + (BaseCOlour.Y *  MathStuff.getRandomFloat(Min, Max, Rnd));
            ReturnVector.Z = BaseCOlour.Z + (BaseCOlour.Z *  MathStuff.getRandomFloat(Min, Max, Rnd));


            // get the difference
            ReturnVector -= BaseCOlour;

            // this only works if its multiple by some kind of difference between all three mathc an object and sece e.g. if you multiple zero, you get nothing
            // so don;t use just one int= for all 3. they must all vary

            ReturnVector = BaseCOlour + ReturnVector * DifferenceMultiplier;

            return ReturnVector;
        }

    }
}
