/*
 * Holds a rectangle array that the constructor leaves null.
 */
using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerUI
{
    class RectContainers
    {
        public Rectangle[] rectangles;

        public RectContainers()
        {


        }
    }
}
