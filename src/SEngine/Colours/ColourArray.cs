/*
 * Holds a texture's pixels as an [x, y] colour grid so that rectangles can be copied out or
 * cropped and columns scanned for the first non-transparent pixel. The texture constructor fills
 * the grid once. CropToRectangle replaces the grid with the copy GetDrawRect makes, so later scans
 * use coordinates relative to the rectangle's top-left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

namespace  SEngine.Colours
{
  public  class ColourArray
    {
        public Color[,] colors2D;


        int xaRRAYlENG, yaRRAY;


        public ColourArray(Texture2D texture)
        {
            Color[] colors1D = new Color[texture.Width * texture.Height];
            texture.GetData(colors1D);

            // GetData fills row by row, so pixel (x, y) sits at index x + y * Width; at width 4,
            // pixel (1, 2) is index 9.
            colors2D = new Color[texture.Width, texture.Height];
            for (int x = 0; x < texture.Width; x++)
                for (int y = 0; y < texture.Height; y++)
                    colors2D[x, y] = colors1D[x + y * texture.Width];
        }

        public ColourArray()
        {

        }

        /// <summary>
        /// The rectangle must lie inside the grid, or IndexOutOfRangeException is thrown. xnew and
        /// ynew restart at 0, so the copy's [0, 0] is the rectangle's top-left pixel.
        /// </summary>
        public Color[,] GetDrawRect(Rectangle DrawRect)
        {
            Color[,] NewArray = new Color[DrawRect.Width, DrawRect.Height];

            int xnew = 0;
            int ynew = 0;

            for (int x = DrawRect.X; x < DrawRect.X + DrawRect.Width; x++)
            {
                ynew = 0;
                for (int y = DrawRect.Y; y < DrawRect.Y + DrawRect.Height; y++)
                {
                    NewArray[xnew, ynew] = colors2D[x, y];


                    // increment y on this loop
                    ynew += 1;
                }

                // increment x on the next loop
                xnew += 1;
            }


            return NewArray;
        }
   
        public void CropToRectangle(Rectangle DrawRect)
        {
            // Croop from x, y to x pluws il yy plus h
            colors2D = GetDrawRect(DrawRect);
        }
    

        /// <summary>
        /// Returns the absolute row of the first pixel with non-zero alpha in column XPos, or -1
        /// with DidCollide false. A non-negative limit caps the scan at that many rows, clamped to
        /// the grid: with Ypos 10 and limit 5 it scans rows 10 to 14 downwards, or 10 down to 6
        /// upwards. A limit of 0 scans nothing.
        /// </summary>
        public int GetFirstVerticalOpaquePixel(int XPos, int Ypos , out bool DidCollide, bool ScanDownwards = true, int MaxPixelScaneFromStartPoint = -1)
        {

            DidCollide = false;


            int MaxScaneDistance = colors2D.GetLength(1);// ysength

            if (MaxPixelScaneFromStartPoint > -1)
            {
                if (Ypos + MaxPixelScaneFromStartPoint < MaxScaneDistance)
                {
                    MaxScaneDistance = Ypos + MaxPixelScaneFromStartPoint;
                }
            }


            if (!ScanDownwards)
            {
                int MinScanRow = 0;
                if (MaxPixelScaneFromStartPoint > -1 && Ypos - MaxPixelScaneFromStartPoint + 1 > 0)
                {
                    MinScanRow = Ypos - MaxPixelScaneFromStartPoint + 1;
                }

                for (int y = Ypos; y >= MinScanRow; y--)
                {
                    if (colors2D[XPos, y].A != 0)
                    {
                        DidCollide = true;
                        return y;
                    }
                }

                return -1;
            }

            // this gets the first opaque occurance in a y length
            for (int y = Ypos; y < MaxScaneDistance; y++)
            {
                if (colors2D[XPos, y].A != 0)
                {
                    DidCollide = true;
                    return y;
                }
            }


            return -1;

        }

   
    }
}
