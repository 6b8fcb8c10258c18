/*
 * Builds a resizable panel from nine square tiles laid out in a 3x3 grid: four corners, four edges
 * stretched along one axis, and a centre stretched along both. The constructor sets each tile's
 * DrawRect and draw origin once. Each DrawGameObjectNineSlice call copies the object's scale and
 * colour onto the tiles and places them around a centre point so the panel spans TotalScale. In
 * portrait, sizes and offsets switch to multipliers read from static Sengine fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Simple Base GameObject, that is a Group Of GameObjects
    /// </summary>
    public class GameObjectNineSlice : GameObject
    {
        /// <summary>
        /// Tiles are in row-major order: 0–2 are the top row, 3–5 the middle row, 6–8 the bottom
        /// row, and index 4 is the centre.
        /// </summary>
        private GameObject[] pieces;
        /// <summary>
        /// Side length of one tile, used as the divisor when working out edge and centre stretch
        /// factors.
        /// </summary>
        private float RectSize;

        /// <summary>
        /// Only MainRect's X and Y are read. The grid starts there and each tile is a
        /// CornerSizeAndEdgeSize square, so with size 16 at (0,0), tile 5 is (32,16,16,16) and the
        /// grid spans 48 by 48.
        /// </summary>
        public GameObjectNineSlice(Rectangle MainRect, int CornerSizeAndEdgeSize)
        {
            RectSize = CornerSizeAndEdgeSize;
            pieces = new GameObject[9];
            for (int i = 0; i < pieces.Length; i++)
            {
                pieces[i] = new GameObject();
            }
            pieces[0].DrawRect = new Rectangle(MainRect.X, MainRect.Y, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            pieces[1].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize, MainRect.Y, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            pieces[2].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2, MainRect.Y, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            
            pieces[3].DrawRect = new Rectangle(MainRect.X , MainRect.Y + CornerSizeAndEdgeSize, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            pieces[4].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize, MainRect.Y + CornerSizeAndEdgeSize, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            pieces[5].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2, MainRect.Y + CornerSizeAndEdgeSize, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            pieces[6].DrawRect = new Rectangle(MainRect.X , MainRect.Y + CornerSizeAndEdgeSize * 2, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            pieces[7].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize, MainRect.Y + CornerSizeAndEdgeSize * 2, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);
            pieces[8].DrawRect = new Rectangle(MainRect.X + CornerSizeAndEdgeSize * 2, MainRect.Y + CornerSizeAndEdgeSize * 2, CornerSizeAndEdgeSize, CornerSizeAndEdgeSize);

            // Right-column and bottom-row tiles take origins on their outer side, so they can be
            // placed exactly on the panel's right or bottom bound and extend inward.
            pieces[2].SetDrawOriginToPoint(DrawOriginPosition.TopRight);
            pieces[5].SetDrawOriginToPoint(DrawOriginPosition.TopRight);

            pieces[6].SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
            pieces[7].SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
            
            pieces[8].SetDrawOriginToPoint(DrawOriginPosition.BottomRight);

            pieces[4].SetDrawOriginToCentre();

        }

        /// <summary>
        /// Offset becomes the panel centre once vLocation is added. TotalScale is the full width
        /// and height, so the corners land at Offset ± TotalScale/2.
        /// </summary>
        public void DrawGameObjectNineSlice(SpriteBatch spritebatch, Texture2D SpriteSheet, Vector2 Offset, Vector2 TotalScale)
        {
            /***** DRAW_FUNC VARIABLES *****/
            Offset += vLocation;
            float OrientationMultiplier = 1f;

            if (!Orientation.IsLandscape)
            {
                OrientationMultiplier = Sengine.BaseUpwardsDifferentialBetweenRotations;
            }

            for (int j = 0; j < pieces.Length; j++)
            {
                pieces[j].scale = scale * OrientationMultiplier;

                pieces[j].fRed = fRed;
                pieces[j].fBlue = fBlue;
                pieces[j].fGreen = fGreen;
                pieces[j].fAlpha = fAlpha;
            }


           
            

            float OrientationMultipler_VerticalMoves = Sengine.ScreenRatioUpwardsMultiplier.Y;
            float OrientationMultipler_HorizontalMoves = 1f;
            float OrientationMultipler_HorizontalScaling = 1f;

            float SideWidth = scale *  pieces[0].DrawRect.Width;
            // SideWidth is the on-screen corner width, and EdgeScaleX stretches a RectSize tile
            // across the gap between the corners. For example, with TotalScale.X 200, scale 2 and
            // RectSize 16, SideWidth is 32 and EdgeScaleX is (200-64)/16 = 8.5.
            float EdgeScaleX = (TotalScale.X - SideWidth * 2) / RectSize;

            if (!Orientation.IsLandscape)
            {
                OrientationMultipler_VerticalMoves = Sengine.Portrait_ScreenRationReductionMultiplier.Y;
                OrientationMultipler_HorizontalMoves = Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y;
                EdgeScaleX = pieces[1].DrawRect.Width;
                // Portrait recomputes the stretch with the corner width scaled by the portrait
                // multipliers. The divisor is tile 1's width, which the constructor set equal to
                // RectSize.
                EdgeScaleX = (TotalScale.X - SideWidth * Sengine.ScreenRatioUpwardsMultiplier.Y * 2f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant) / EdgeScaleX;
            }

            pieces[0].Draw(spritebatch, SpriteSheet, Offset + TotalScale * -0.5f);
            if (!Orientation.IsLandscape)
            {
                // The origins of tiles 1 and 7 are reset on every draw. Portrait centres them on
                // the top or bottom bound, while landscape anchors them just right of the left
                // corner.
                pieces[1].SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
                pieces[1].Draw(spritebatch, SpriteSheet, Offset +  new Vector2(0f, TotalScale.Y * -0.5f), new Vector2(EdgeScaleX, scale *  Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant));
            }
            else
            {
               pieces[1].SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
               pieces[1].Draw(spritebatch, SpriteSheet, Offset + TotalScale * -0.5f + new Vector2(SideWidth, 0), new Vector2(EdgeScaleX, scale *  OrientationMultipler_VerticalMoves));
            }
            pieces[2].Draw(spritebatch, SpriteSheet, Offset + TotalScale * new Vector2(.5f, -.5f));

            // The y just below the top corners, where the left and right edge tiles start.
            float DefaultHeight = (TotalScale.Y * -0.5f + (SideWidth  * OrientationMultipler_VerticalMoves));
            // The vertical multiplier V cancels, so ScaleY is (TotalScale.Y -
            // 2*SideWidth*V)/RectSize. For example, height 120, SideWidth 32, V 1 and RectSize 16
            // give 3.5.
            float ScaleY = ((TotalScale.Y - SideWidth * 2 * OrientationMultipler_VerticalMoves) / (RectSize * OrientationMultipler_VerticalMoves))  * OrientationMultipler_VerticalMoves;
            pieces[3].Draw(spritebatch, SpriteSheet, Offset + new Vector2(TotalScale.X * -0.5f, DefaultHeight), new Vector2(scale * OrientationMultiplier, ScaleY));
            // The centre uses the landscape horizontal stretch in both orientations.
            pieces[4].Draw(spritebatch, SpriteSheet, Offset, new Vector2((TotalScale.X - SideWidth * 2) / RectSize, ScaleY));
            pieces[5].Draw(spritebatch, SpriteSheet, Offset +  new Vector2(TotalScale.X *  0.5f, DefaultHeight), new Vector2(scale * OrientationMultiplier, ScaleY));

            if (!Orientation.IsLandscape)
            {
                pieces[7].SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
                pieces[7].Draw(spritebatch, SpriteSheet, Offset + new Vector2(0f, TotalScale.Y * 0.5f), new Vector2(EdgeScaleX, scale * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant));
            }
            else
            {
                pieces[7].SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
                pieces[7].Draw(spritebatch, SpriteSheet, Offset + new Vector2(TotalScale.X * -0.5f, TotalScale.Y * 0.5f) + new Vector2(SideWidth, 0), new Vector2(EdgeScaleX, scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
            }
          
            pieces[6].Draw(spritebatch, SpriteSheet, Offset +  new Vector2(TotalScale.X * -0.5f, TotalScale.Y *  0.5f));
            pieces[8].Draw(spritebatch, SpriteSheet, Offset + new Vector2(TotalScale.X * 0.5f, TotalScale.Y * 0.5f));
        }
    }
}
