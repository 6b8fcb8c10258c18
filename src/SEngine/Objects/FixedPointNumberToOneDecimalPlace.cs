/*
 * Holds a number with one decimal digit as a long scaled by 10, so 3.7 is stored as 37. One
 * constructor builds the value from a whole part plus a secondary number rounded to a single
 * digit; the other takes the already scaled long. The arithmetic overloads that take an int first
 * wrap it as n.0, then either return a truncated int or a new scaled object. GetFixedPointAsAFloat
 * turns the stored value back into a float.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace SEngine.Objects
{
    ///max size is 9,223,372,036,854,775,807 becasue its a long
    public class FixedPointNumberToOneDecimalPlace
    {
        private static int Precision = 2;
        /// <summary>
        /// The scale factor: every stored value is the real value times this.
        /// </summary>
        private static int MultiplierForPrecision = 10;
        private long FixedPointValue = 0;
        #region constructors

        public FixedPointNumberToOneDecimalPlace(int PrimeValue, int SecondaryNumber)
        {
            // The whole part moves into the tens, so 2 becomes 20 before the decimal digit is
            // added.
            FixedPointValue = PrimeValue * MultiplierForPrecision;
            SnapSecondaryForNewDecimal(SecondaryNumber);
        }

        public FixedPointNumberToOneDecimalPlace(long FullValueIncludingMultiPlier_OnlyUseThisConstrustorIfYouKnowWhatYouAReDoing)
        {
            FixedPointValue = FullValueIncludingMultiPlier_OnlyUseThisConstrustorIfYouKnowWhatYouAReDoing;
        }

        #endregion

        /// <summary>
        /// Values 0 to 9 are added directly as the decimal digit, and a negative value subtracts
        /// tenths. For larger values only the first two decimal digits are read, and the second
        /// rounds the first: 2 and 37 gives 24 (2.4), 2 and 32 gives 23, and 2 and 123 gives 21.
        /// </summary>
        private void SnapSecondaryForNewDecimal(int SecondaryValue)
        {
            if(SecondaryValue > 9)
            {
                string temp = Convert.ToString(SecondaryValue);
                // Subtracting '0' from a digit character gives its numeric value.
                int FullDigit = temp[0] - '0';
                int DecimalDigit = temp[1] - '0';
                if(DecimalDigit <= 4)
                {
                    FixedPointValue += FullDigit;
                }
                else if (FullDigit < 9)
                {
                    FullDigit++;
                    FixedPointValue += FullDigit;
                }
                else
                {
                    // A first digit of 9 that rounds up carries into the whole part, so 2 and 95
                    // gives 30, meaning 3.0.
                    FixedPointValue += MultiplierForPrecision;
                }
            }
            else
            {
                FixedPointValue += SecondaryValue;
            }
        }

        #region arimetic
        /// <summary>
        /// Both operands carry the same scale, so it cancels in the long division. Example: 7.5 / 2
        /// is 75 / 20, which truncates to 3. A zero divisor throws DivideByZeroException.
        /// </summary>
        public int Divide(int ValueToDivideBy)
        {
            FixedPointNumberToOneDecimalPlace TempValue = new FixedPointNumberToOneDecimalPlace(ValueToDivideBy, 0);
            return Divide(TempValue);
        }

        public int Divide(FixedPointNumberToOneDecimalPlace ValueToDivideBy)
        {
            return (int)(FixedPointValue/ValueToDivideBy.FixedPointValue);
        }

        public FixedPointNumberToOneDecimalPlace DivideReturnFixedPoint(int ValueToDivideBy)
        {
            FixedPointNumberToOneDecimalPlace TempValue = new FixedPointNumberToOneDecimalPlace(ValueToDivideBy, 0);
            return DivideReturnFixedPoint(TempValue);
        }

        public FixedPointNumberToOneDecimalPlace DivideReturnFixedPoint(FixedPointNumberToOneDecimalPlace ValueToDivideBy)
        {
            // The quotient is rescaled by the multiplier and returned as a new object, so 75 / 20 is
            // stored as 37, meaning 3.7.
            return new FixedPointNumberToOneDecimalPlace(FixedPointValue * MultiplierForPrecision / ValueToDivideBy.FixedPointValue);
        }

        /// <summary>
        /// The int is scaled to n.0 first. Example: 2.5 * 3 is 25 * 30 / 100 = 7, because integer
        /// division truncates the 7.5.
        /// </summary>
        public int Multiply(int ValueToMultiplyBy)
        {
            FixedPointNumberToOneDecimalPlace TempValue = new FixedPointNumberToOneDecimalPlace(ValueToMultiplyBy, 0);
            return Multiply(TempValue);
        }

        public int Multiply(FixedPointNumberToOneDecimalPlace ValueToMultiplyBy)
        {
            
            // The product carries the multiplier squared, which is divided out, so 2.5 * 2
            // returns 5.
            return (int)(ValueToMultiplyBy.FixedPointValue * FixedPointValue / (MultiplierForPrecision * MultiplierForPrecision));
        }

        public FixedPointNumberToOneDecimalPlace MultiplyReturnFixedPoint(int ValueToMultiplyBy)
        {
            FixedPointNumberToOneDecimalPlace TempValue = new FixedPointNumberToOneDecimalPlace(ValueToMultiplyBy, 0);
            return MultiplyReturnFixedPoint(TempValue);
        }

        public FixedPointNumberToOneDecimalPlace MultiplyReturnFixedPoint(FixedPointNumberToOneDecimalPlace ValueToMultiplyBy)
        {
            // The product carries the multiplier squared, so one multiplier is divided out and
            // 2.5 * 2 is stored as 50.
            return new FixedPointNumberToOneDecimalPlace(ValueToMultiplyBy.FixedPointValue * FixedPointValue / MultiplierForPrecision);
        }

        #endregion

        /// <summary>
        /// Example: a stored 37 returns 3.7f.
        /// </summary>
        public float GetFixedPointAsAFloat()
        {
            return FixedPointValue / (float)MultiplierForPrecision;
        }
    }
}
