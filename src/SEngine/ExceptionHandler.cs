/*
 * Holds one static ThrowException method that takes an error message string.
 */
namespace SEngine
{
    public class ExceptionHandler
    {
        public static void ThrowException(string Error)
        {
        }
    }
}
