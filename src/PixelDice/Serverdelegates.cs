/*
 * Callback signature for server requests, taking one string and returning nothing.
 */
namespace PixelDice
{
    public delegate void ServerRequestDelegate(string input);
}
