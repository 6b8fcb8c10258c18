using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// Attempted to create a visual representation of a REVIVED monster
    /// </summary>
    class PheonixUp_RebirthEffect: GameObject //inherit from game object
    {
        /// <summary>
        /// Empty body; calling it has no visible effect and the argument is ignored.
        /// </summary>
        public void SetUpNewRevive(SmartObject PlayerOfMonsterBeingRevived)
        {

        }
    }
}
