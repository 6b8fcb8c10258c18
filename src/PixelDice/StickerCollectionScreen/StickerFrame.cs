/*
 * Draws a frame around a sticker set in two layers. A gradient strip is stretched to the given
 * size, then a border of 16×16 tiles from the HUD sheet is drawn over it. The frame keeps a target
 * position and a size. UpdateStickerFrame copies the target into vLocation, and DrawStickerFrame
 * walks a grid in tile-sized steps across the width and down the height times VerticalScale. For
 * each cell it picks a corner, an edge piece or nothing. VerticalScale squeezes rows so the frame
 * can be drawn partly collapsed; at zero only the gradient is drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.StickerCollectionScreen
{
    class StickerFrame : GameObject
    {
        
        /// <summary>
        /// vFrameScale holds the drawn size in pixels, not a scale factor. The tiling loop compares
        /// pixel counters against it.
        /// </summary>
        public Vector2 vTargetPosition, vFrameScale;

        /// <summary>
        /// Child object drawn under the border, with its own colours set through
        /// SetFrameGradientColours.
        /// </summary>
        GameObject frameGradient;

        /// <summary>
        /// Source rectangles on the HUD sheet. The loop steps by TopLeftCorner's width and height
        /// for every piece, so all pieces must keep that same 16×16 size.
        /// </summary>
        Rectangle TopLeftCorner, TopRightCorner, TopBar, BottomBar, LeftBar, RightBar, BottomLeftCorner, BottomRightCorner;

        public StickerFrame(Vector2 vOffset, Vector2 vObjScale)
        {
            frameGradient = new GameObject();
            // A 1×256 source strip. DrawStickerFrame divides objScale by these sizes to stretch
            // the strip over the whole area.
            frameGradient.DrawRect = new Rectangle(1022, 768, 1, 256);

            frameGradient.DrawtoRectangle = true;

            TopLeftCorner = new Rectangle(272, 944, 16, 16);
            TopRightCorner = new Rectangle(304, 944, 16, 16);
            BottomLeftCorner = new Rectangle(272, 960, 16, 16);
            BottomRightCorner = new Rectangle(304, 960, 16, 16);

            TopBar = new Rectangle(288, 944, 16, 16);
            BottomBar = new Rectangle(288, 960, 16, 16);
            LeftBar = new Rectangle(272, 954, 16, 16);
            RightBar = new Rectangle(304, 954, 16, 16);
            vFrameScale = vObjScale;
            vTargetPosition = vOffset;
        }
        
        /// <summary>
        /// Tints only the gradient child. The border tiles use this object's own colours, set by
        /// SetFrameBorderColours and read through GetColour.
        /// </summary>
        public void SetFrameGradientColours(float red, float blue, float green)
        {
            frameGradient.SetAllColours(red, blue, green);
        }

        public void SetFrameBorderColours(float red, float blue, float green)
        {
            SetAllColours(red, blue, green);
        }

        /// <summary>
        /// Overwrites vLocation with the stored target, replacing any position written to vLocation
        /// directly.
        /// </summary>
        public void UpdateStickerFrame()
        {
            vLocation = vTargetPosition;
        }

        public void DrawStickerFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 objScale)
        {

            // Per-axis scale that stretches the strip to objScale pixels. For example, objScale
            // (200, 100) gives (200, 100/256 = 0.390625).
            Vector2 scaleofGradient = new Vector2(objScale.X / frameGradient.DrawRect.Width, objScale.Y / frameGradient.DrawRect.Height);
            frameGradient.Draw(pointspritebatch, HUDSheet, vLocation, scaleofGradient, 0f, true, frameGradient.DrawRect, 1f, frameGradient.GetColour());
            float xDrawCounter = 0f, yDrawCounter = 0f;
            int numXDrawn = 0, numYDrawn = 0;
            float lastYScaleToDraw = 0f;
            // With VerticalScale zero, the outer loop condition 0 < 0 fails at once, so no border
            // tiles are drawn.
            if (VerticalScale == 0)
            {
                //do nothing
            }
            else
            {
                // Height of the squeezed frame. Top and bottom bars keep full height (fraction 1)
                // unless the whole frame is shorter than one tile; then their height becomes a
                // fraction of this object's DrawRect height times scale.
                lastYScaleToDraw = VerticalScale * vFrameScale.Y;
                if (lastYScaleToDraw > TopLeftCorner.Height * scale)
                {
                    lastYScaleToDraw = 1f;
                }
                else
                {
                    lastYScaleToDraw /= DrawRect.Height * scale;
                }
            }

            // Rows advance by the squeezed tile height, so the number of rows still covers the
            // squeezed frame.
            while (yDrawCounter < vFrameScale.Y * VerticalScale)
            {
                numXDrawn = 0;
                xDrawCounter = 0f;

                while (xDrawCounter < vFrameScale.X)
                {
                    bool bReturnToTop = false;
                    bool didLastYDraw = false;

                    Rectangle currentBorder = LeftBar;

                    //top bar
                    bool isHorizontalBar = false;//for last y draw
                    // The first row gets top pieces. A cell is the last one when one more tile
                    // would reach the width. At scale 1 and width 48: x = 0 is the left corner, 16
                    // is a bar, and 32 is the right corner because 32 + 16 ≥ 48.
                    if (yDrawCounter == 0)
                    {
                        isHorizontalBar = true;

                        //if it's the last x in the top row
                        if (xDrawCounter + TopLeftCorner.Width * scale >= vFrameScale.X)
                        {
                            currentBorder = TopRightCorner;
                        }
                        //if it's not the first x in the top row
                        else if (xDrawCounter > 0)
                        {
                            currentBorder = TopBar;
                        }
                        //if it's the first x in the top row
                        else
                        {
                            currentBorder = TopLeftCorner;
                        }
                    }
                    //bottom bar
                    else if (yDrawCounter + TopLeftCorner.Height * scale * VerticalScale >= vFrameScale.Y * VerticalScale)
                    {
                        didLastYDraw = true;
                        isHorizontalBar = true;
                        if (xDrawCounter + TopLeftCorner.Width * scale >= vFrameScale.X)
                        {
                            currentBorder = BottomRightCorner;
                        }
                        //if it's not the first x in the bottom row
                        else if (xDrawCounter > 0)
                        {
                            currentBorder = BottomBar;
                        }
                        //if it's the first x in the bottom row
                        else
                        {
                            currentBorder = BottomLeftCorner;
                        }
                    }

                    //if it's on a middle row
                    else if (xDrawCounter == 0)//first in the bar
                    {
                        currentBorder = LeftBar;
                    }
                    else if (xDrawCounter + TopLeftCorner.Width * scale >= vFrameScale.X)//last in the bar
                    {
                        currentBorder = RightBar;
                    }
                    else//not at any of the edges, don't draw frame
                    {
                        bReturnToTop = true;
                    }

                    if (!bReturnToTop)
                    {
                        // Side bars shrink with VerticalScale. Horizontal bars use
                        // lastYScaleToDraw instead, so they stay full height unless the frame is
                        // shorter than one tile.
                        float YScaleToDraw = scale * VerticalScale;
                        if (isHorizontalBar)
                        {
                            YScaleToDraw = lastYScaleToDraw * scale;//use the fraction of the rect that we want to draw
                        }
                        if (!didLastYDraw)
                        {
                            // Tiles are placed relative to vLocation, the same origin the gradient
                            // uses.
                            Draw(pointspritebatch, HUDSheet, new Vector2(vLocation.X + (numXDrawn * TopLeftCorner.Width * scale), vLocation.Y + yDrawCounter), new Vector2(scale, YScaleToDraw), 0f, true, currentBorder, fAlpha, GetColour());
                        }
                        else
                        {
                            // Bottom pieces get overridedrawOrigin, which keeps DrawOrigin.X and
                            // sets y to the tile height. They are placed at the frame's squeezed
                            // bottom edge, not at the row counter, so the bottom bar sits flush
                            // even when the height is not a whole number of tiles.
                            Vector2 overridedrawOrigin = new Vector2(DrawOrigin.X, TopLeftCorner.Height);
                            Draw(pointspritebatch, HUDSheet, new Vector2(vLocation.X + (numXDrawn * TopLeftCorner.Width * scale), vLocation.Y + (VerticalScale * vFrameScale.Y)), new Vector2(scale, YScaleToDraw), 0f, true, currentBorder, fAlpha, GetColour(), overridedrawOrigin);
                        }
                    }
                    // x advances by the unsqueezed tile width. numXDrawn gives the same x for
                    // drawing.
                    xDrawCounter += TopLeftCorner.Width * scale;
                    numXDrawn++;
                }
                numYDrawn++;

                yDrawCounter += TopLeftCorner.Height * scale * VerticalScale;
            }
        }
    }
}
