/*
 * Declares two classes with empty bodies, ShopTextManager and ShopButtons, in the shop interiors
 * namespace.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

using SEngine.Localization;

namespace PixelDice.ShopInterirors
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    class ShopTextManager
    {
    }

    /// <summary>
    /// Like ShopTextManager, declares no fields or methods.
    /// </summary>
    class ShopButtons
    {



    }
}
