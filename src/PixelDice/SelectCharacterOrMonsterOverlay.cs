/*
 * Declares an overlay class whose only member is an empty constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class SelectCharacterOrMonsterOverlay
    {
        public SelectCharacterOrMonsterOverlay()
        {

        }
    }
}
