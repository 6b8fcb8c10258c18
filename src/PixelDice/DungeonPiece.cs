/*
 * A dungeon scene object built on AnimatedGameObject whose animation advances only while Animated
 * is true, which the constructor sets to false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    internal class DungeonPiece : AnimatedGameObject
    {
        public bool NullPiece;
        public bool Animated;

        public DungeonPiece()
        {
            Animated = false;
        }

        public void UpdateDungeonPiece(float DeltaTime)
        {
            // Skipping UpdateAnimation keeps a non-animated piece on its current frame.
            if (Animated)
            {
                UpdateAnimation(DeltaTime);
            }
        }
    }
}
