/*
 * Wraps an int that crosses either bound to the opposite bound, so Max + 1 becomes Min, not Min +
 * 1.
 */
namespace SEngine
{
    class WrapValue
    {
        internal static void Wrap(ref int Value, int Min, int Max)
        {
            if (Value > Max)
            {
                Value = Min;
            }
            else if (Value < Min)
            {
                Value = Max;
            }
        }
    }
}
