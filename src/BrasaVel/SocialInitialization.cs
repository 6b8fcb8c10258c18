/*
 * Declares a public class with no members or behaviour.
 */
namespace BrasaVel
{
    public class SocialInitialization
    {
    }
}
