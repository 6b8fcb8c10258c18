/*
 * An empty sticker page type with only a parameterless constructor; it holds no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.StickerCollectionScreen
{
    class StickerPage
    {
        public StickerPage()
        {
        }
    }
}
