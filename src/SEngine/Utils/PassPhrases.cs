/*
 * Exposes one shared read-only string through a static field.
 */
namespace SEngine.Utils
{
    public static class PassPhrases
    {
        public static readonly string UserPrivateKey = "YOUR_PRIVATE_KEY";
    }
}
