/*
 * Only two locations exist: HomeTown at 0, which is also the default, and None at 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Overworld
{
    public enum OverWorldLocation
    {
        HomeTown,
        None
    }
}
