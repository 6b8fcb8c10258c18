/*
 * Defines an empty LevelSelect type whose constructor does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class LevelSelect
    {
        public LevelSelect()
        {
        }
    }
}
