/*
 * Three server targets: LIVE is 0 and the default, then TEST, LOCAL.
 */
using System.Runtime.CompilerServices;

namespace PixelDice.Server
{
    enum Servers
    {
        LIVE,
        TEST,
        LOCAL
    }
   
}
