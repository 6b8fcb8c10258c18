/*
 * Copies a map image's pixels into a static Color array sized width × height. Only the first
 * instance fills it; later instances, even with other textures, leave it unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.FileInOut.MapData
{
    class MapTextureReader
    {
        private static Color[] MapData = null;

        public MapTextureReader(Texture2D MapDataImage)
        {
            if (MapData == null)
            {
                MapData = new Color[MapDataImage.Width * MapDataImage.Height];
                MapDataImage.GetData<Color>(MapData);
            }
        }
    }
}
