/*
 * Declares an empty controller class whose constructor does nothing.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace PixelDice
{ 
    class PVPDefenders_Controller
    {
        public PVPDefenders_Controller()
        {
        }
    }
}
