/*
 * Declares a class with no fields or methods, only a parameterless constructor with an empty body.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.ShopInterirors.CinemaUI
{
    class RedemtionButtons
    {
        public RedemtionButtons()
        {

        }
    }
}
