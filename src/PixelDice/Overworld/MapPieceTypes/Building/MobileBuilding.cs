/*
 * Hit-tests taps on an overworld building. The tap area is stretched upward by a per-type height:
 * 8 by default, 24 for the inn and 48 for the dice smasher building, so taps on the part drawn
 * above the draw rectangle also register.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice;
using PixelDice.Overworld.MapPieceTypes;

namespace PixelDice.Overworld.MapPieceTypes.Building
{
    class MobileBuilding
    {
        private int AdditionalRectHeightAboveOriginalDrawRectangle;

        public MobileBuilding(MapPiece mappiece)
        {
            AdditionalRectHeightAboveOriginalDrawRectangle = 8;
            if (mappiece.piecetype == MapPieceType.Structure_HomeVillage_inn)
            {
                AdditionalRectHeightAboveOriginalDrawRectangle = 24;
                
            }
            else if (mappiece.piecetype == MapPieceType.Structure_HomeVillage_DiceSmasherBuilding)
            {
                AdditionalRectHeightAboveOriginalDrawRectangle = 48;
            }
        }

        public bool UpdateMobileBuilding(Vector2[] ReleaseTapArray, MapPiece piece, Vector2 OffsetInWoprldSpace)
        {
            bool ButtonPressOccurred = false;
            // Only the first release point is checked, and an X of 0 or below counts as no tap.
            if (ReleaseTapArray[0].X > 0)
            {
                
                // The test origin moves up by the extra height while the height grows by the same
                // amount. The bottom edge stays put and the top rises. Height is scaled by
                // ScreenRatioUpwardsMultiplier.Y but width is not.
                Vector2 Loc = Game1.TranslateLocationToWorldOffsetandScale(OffsetInWoprldSpace + piece.vLocation + new Vector2(0,-AdditionalRectHeightAboveOriginalDrawRectangle));
                ButtonPressOccurred = MathStuff.CheckPointCollision(false, Loc, piece.scale * Game1.WorldOriginandScale.Z, piece.DrawRect.Width, (piece.DrawRect.Height + AdditionalRectHeightAboveOriginalDrawRectangle) * Game1.ScreenRatioUpwardsMultiplier.Y, ReleaseTapArray[0]);
            }
            return ButtonPressOccurred;
        }
    }
}
