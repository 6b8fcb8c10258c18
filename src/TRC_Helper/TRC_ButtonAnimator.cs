/*
 * Subclasses GameObject with an empty constructor and adds no members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace TRC_Helper
{
    public class TRC_ButtonAnimator : GameObject
    {
        public TRC_ButtonAnimator()
        {
        }
    }
}
