using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace SEngine.Texture
{
   public class EmptyPixels
    {

        /// <summary>
        /// One entry per column for Up and Down, per row for Left and Right. Each is the step count
        /// from the starting edge, not a texture coordinate, or -1 when none qualifies.
        /// </summary>
        public static int[] GetFirstOpaquePixelArray(Texture2D texture, Rectangle DrawRect, PixelDirection direction ,int AlphaTollerance_Byte = 0)
        {
            // this will always match the drawrect width
            int[] ColoursArray = new int[DrawRect.Width];


            if (direction == PixelDirection.Left_TrackFromLeftTowardImageCenter || direction == PixelDirection.Right)
            {
                // // this will alwyas unless its vertical scan 
                ColoursArray = new int[DrawRect.Height];
            }
      


            Color[] data = new Color[texture.Width * texture.Height];
            // Reads the whole texture once and shares it across every lane.
            texture.GetData<Color>(data);



            for (int i = 0; i < ColoursArray.Length; i++)
            {
                if (direction == PixelDirection.Down)
                {
                    ColoursArray[i] = GetPixel(texture, new Vector2Int(DrawRect.X + i, DrawRect.Y), DrawRect.Height, new Vector2Int(0, 1), data, AlphaTollerance_Byte);
                }


                if (direction == PixelDirection.Up)
                {
                    // Up scans start on the bottom row, Height - 1, and step upward.
                    ColoursArray[i] = GetPixel(texture, new Vector2Int(DrawRect.X + i, DrawRect.Y + (DrawRect.Height - 1)), DrawRect.Height, new Vector2Int(0, -1), data, AlphaTollerance_Byte);
                }

                if (direction == PixelDirection.Left_TrackFromLeftTowardImageCenter)
                {
                    ColoursArray[i] = GetPixel(texture, new Vector2Int(DrawRect.X  , DrawRect.Y + i), DrawRect.Width, new Vector2Int(1, 0), data, AlphaTollerance_Byte);
                }

                if (direction == PixelDirection.Right)
                {
                    ColoursArray[i] = GetPixel(texture, new Vector2Int(DrawRect.X + (DrawRect.Width - 1), DrawRect.Y + i), DrawRect.Width, new Vector2Int(-1, 0), data, AlphaTollerance_Byte);
                }

            }

            return ColoursArray;
        }

    

        /// <summary>
        /// This return the first pixel that has an opacity greater than the passed int. If none does it returns -1
        /// </summary>
        private static int GetPixel(Texture2D texture, Vector2Int StartingPoint, int Length, Vector2Int Direction, Color[] ColourArray, int Tollerance)
        {

            // Alpha must be strictly above Tollerance, so 0 accepts any visible pixel and 255
            // never matches. DrawRect must lie inside the texture.
            for (int j = 0; j < Length; j++)
            {
                // if the opacity is greater than tollerance then there is a big enough opaqie pixel
                if (ColourArray[(StartingPoint.Y * texture.Width) + StartingPoint.X].A > Tollerance)
                {
                    return j;
                }
                StartingPoint += Direction;
            }

            // return no opaque pixel as -1
            return -1;
        }
    
    }
}
