/*
 * Converts a 0–1 RGB vector to an 8-bit Color, takes HSV_RGB's complementary colour and divides
 * its bytes by 255 to return to 0–1.
 */
using Microsoft.Xna.Framework;

namespace  SEngine.Colours
{
    public class ComplimentaryColour
    {
        public static Vector3 GetComplimetaryColour (Vector3 BaseColour)
        {

            Color BaseCol = new Color(BaseColour.X, BaseColour.Y, BaseColour.Z) ;

            Color NewCol = HSV_RGB.GetComplimentaryColour(BaseCol, false);

            return new Vector3 (NewCol.R/255f , NewCol.G/255f , NewCol.B/255f);
    
        }
    }
}
