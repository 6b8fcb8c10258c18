/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace SEngine.SignIn
{
    class SignInManager
    {
    }
}
