/*
 * Draws a resizable nine-slice frame built from 16-pixel sprite tiles at scale 2, over a 1x256
 * gradient strip stretched to fill the interior. The constructor pads the requested area, then
 * SetScaleForBG grows width and height to whole tile multiples while keeping the box centred. The
 * SetFor methods only swap the gradient's source strip and tint. DrawFF_Frame multiplies the frame
 * height by VerticalScale and tiles rows top to bottom, choosing a corner, an edge or no tile for
 * each cell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    public class FF_Frame : GameObject
    {

        GameObject FFGradient;

        Rectangle TopLeftCorner;
        Rectangle TopRightCorner;
        Rectangle TopBar;
        Rectangle BottomBar;
        Rectangle LeftBar;
        Rectangle RightBar;
        Rectangle BottomLeftCorner;
        Rectangle BottomRightCorner;

        Vector2 TargetLocation;
        public Vector2 WidthAndHeight;

        /// <summary>
        /// Static, so every FF_Frame shares one Pad and each new frame overwrites it with its own
        /// TextScale.
        /// </summary>
        static Vector2 Pad;



        public FF_Frame(Vector2 TopLeft, Vector2 WidthandHeight, float TextScale)
        {
            // Pad is 5 units per side times TextScale. With TextScale 1 and a requested size (100,
            // 50), the top-left moves by (-5, -5) and the size becomes (110, 60).
            Pad = new Vector2(5, 5) * TextScale;
            TopLeft = TopLeft - Pad;

            FFGradient = new GameObject();
            FFGradient.DrawRect = new Rectangle(1022, 768, 1, 256);
            FFGradient.DrawtoRectangle = true;

            this.vLocation = TopLeft;
            WidthandHeight = WidthandHeight + (Pad * 2);
            // At scale 2 each 16-pixel tile covers 32 units. SetScaleForBG and DrawFF_Frame both
            // step by tile size times this scale, so it must be set before SetScaleForBG runs.
            scale = 2;

            WidthAndHeight = WidthandHeight;

            TopLeftCorner = new Rectangle(272, 944, 16, 16);
            TopRightCorner = new Rectangle(304, 944, 16, 16);
            BottomLeftCorner = new Rectangle(272, 960, 16, 16);
            BottomRightCorner = new Rectangle(304, 960, 16, 16);
            TopBar = new Rectangle(288, 944, 16, 16);
            BottomBar = new Rectangle(288, 960, 16, 16);
            LeftBar = new Rectangle(272, 954, 16, 16);
            RightBar = new Rectangle(304, 954, 16, 16);

            SetScaleForBG();
        }

        public void SetForSpeech()
        {
            FFGradient.DrawRect = new Rectangle (1022, 512, 1, 256);
        }

        public void SetForShopKeeperInfo()
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            FFGradient.SetAllColours(0.4f, 0.8f, 1.0f);
        }

        public void SetForMasseuese()
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            FFGradient.SetAllColours(0.5f, 1.0f, 0.5f);
        }

        /// <summary>
        /// A TimeToFade of 0 sets the tint at once. Any other value passes the time to SetColours,
        /// with the same colour triple given twice.
        /// </summary>
        public void SetForQuest(float TimeToFade = 0)
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            if (TimeToFade == 0)
            {
                FFGradient.SetAllColours(0.7f, 0.4f, 0.1f);
            }
            else
            {
                FFGradient.SetColours(true, TimeToFade, 0.7f, 0.4f, 0.1f, 0.7f,0.4f,0.1f);
            }
        }

        public void SetForError()
        {
            FFGradient.DrawRect = new Rectangle(1022, 512, 1, 256);
            FFGradient.SetAllColours(1, 0.2f, 0.2f);
        }

        public void SetForStandardColour()
        {
            FFGradient.DrawRect = new Rectangle(1022, 768, 1, 256);
            FFGradient.SetAllColours(1, 1, 1);
        }

        /// <summary>
        /// Rounds each dimension up to the next multiple of the 32-unit tile and moves the location
        /// back by half the added amount, so the frame stays centred. Example: width 110 leaves 14,
        /// and 110/32 truncates to 3. The width becomes 128 and X moves left by (32-14)*0.5 = 9,
        /// half of the 18 added. Height 60 leaves 28 and becomes 64, with Y moving up by 2. Sizes
        /// already on a multiple are left unchanged.
        /// </summary>
        void SetScaleForBG()
        {
            float leftovermodulus = this.WidthAndHeight.X % (TopLeftCorner.Width * scale);

            float leftovermodulusforheight;

            if (leftovermodulus != 0)
            {
                int intxaddscale = (int)(this.WidthAndHeight.X / (TopLeftCorner.Width * scale));

                this.WidthAndHeight.X = (intxaddscale + 1) * TopLeftCorner.Width * scale;


                this.vLocation.X -= (((TopLeftCorner.Width * scale - leftovermodulus) * 0.5f));

            }
            leftovermodulusforheight = this.WidthAndHeight.Y % (TopLeftCorner.Height * scale);

            if (leftovermodulusforheight != 0)
            {
                int intheightaddscale = (int)(this.WidthAndHeight.Y / (TopLeftCorner.Height * scale));

                this.WidthAndHeight.Y = (intheightaddscale + 1) * TopLeftCorner.Height * scale;


                this.vLocation.Y -= (((TopLeftCorner.Height * scale - leftovermodulusforheight) * 0.5f));

            }
        }

        public void DrawFF_Frame(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 Offset)
        {

            // The gradient is inset by 2*scale, and its Y scale is divided by 256, the strip's
            // source height, so the strip spans the inner height. With scale 2, height 64 and
            // VerticalScale 1: (64 - 8) / 256 = 0.21875, which stretches the 256 pixels to 56
            // units.
            FFGradient.Draw(pointspritebatch, HUDSheet, Offset + vLocation + new Vector2(2, 2) * scale, new Vector2(WidthAndHeight.X - (2 * scale), VerticalScale * (WidthAndHeight.Y - (4 * scale)) / (256)), 0.0f, true, FFGradient.DrawRect, fAlpha, FFGradient.GetColour());

            float xLocation = 0;
            float yLocation = 0;

            int intheightaddscale = 0;
            int intxaddscale;

            // Vertical scale for the top and bottom rows. It is 1 whenever the scaled height
            // exceeds one tile (32 units); otherwise it is the scaled height divided by this
            // object's DrawRect height times scale. With VerticalScale 0 it stays 0, and the row
            // loop below does not run.
            float VertScaleMultipied = 0;
            if (VerticalScale != 0)
            {
                VertScaleMultipied = VerticalScale * this.WidthAndHeight.Y;

                if (VertScaleMultipied > TopLeftCorner.Height * scale)
                {
                    VertScaleMultipied = 1;
                }
                else
                {
                    //Turning this VertScaleMultuplied into a non scale factor - effectivley standardizing it for every other multiplication
                    VertScaleMultipied /= DrawRect.Height * scale;
                }
            }

            // Rows step by one tile height times VerticalScale, and columns by one tile width.
            // With height 64 and VerticalScale 1, row 0 is the top row, and row 32 meets the
            // bottom test because 32 + 32 >= 64. A height of 32 gives only the top row, because
            // the first test wins.
            while (yLocation < WidthAndHeight.Y * VerticalScale)
            {
                intxaddscale = 0;
                xLocation = 0;

                //HUDScale
                float Xhudscale = 1;


                while (xLocation < WidthAndHeight.X)
                {
                    //Set when this tile is in the middle of the frame and nothing should be drawn for it

                    bool Continue = false;

                    Rectangle DrawChoice = LeftBar;

                    bool vertdone = false;//Row is done, the last of the row
                    bool HorzAndVertAreDone = false;

                    // The first row puts corners at both ends and bar tiles between them. With
                    // width 128, columns 0 and 96 get corners (96 + 32 >= 128), and columns 32 and
                    // 64 get TopBar.
                    if (yLocation == 0)
                    {
                        HorzAndVertAreDone = true;
                        if (xLocation + (TopLeftCorner.Width * scale) >= WidthAndHeight.X)
                        {
                            DrawChoice = TopRightCorner;
                            Xhudscale = SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                        }
                        else if (xLocation > 0)
                        {
                            DrawChoice = TopBar;
                            Xhudscale = SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                        }
                        else
                        {
                            DrawChoice = TopLeftCorner;
                            Xhudscale = SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                        }

                        // When the frame is scaled shorter than one screen-ratio-adjusted tile,
                        // the source height is cut so that only the top part of the tile is drawn.
                        if (DrawChoice.Height * scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y > this.WidthAndHeight.Y * VerticalScale)
                        {
                            DrawChoice.Height = (int)((this.WidthAndHeight.Y * VerticalScale) / (scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y));
                        }


                    }
                    else if (yLocation + (TopLeftCorner.Height * scale * VerticalScale) >= WidthAndHeight.Y * VerticalScale)
                    {
                        vertdone = true;
                        HorzAndVertAreDone = true;
                        if (xLocation + (TopLeftCorner.Width * scale) >= WidthAndHeight.X)
                        {

                            DrawChoice = BottomRightCorner;
                            Xhudscale = SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

                        }
                        else if (xLocation > 0)
                        {
                            DrawChoice = BottomBar;
                            Xhudscale = SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                        }
                        else
                        {
                            DrawChoice = BottomLeftCorner;
                            Xhudscale = SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                        }

                        if (DrawChoice.Height * scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y > WidthAndHeight.Y * VerticalScale)
                        {
                            int difference = (int)((this.WidthAndHeight.Y * VerticalScale) / (scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y));
                            // Moving the source Y down by the removed height keeps the lower part
                            // of the tile, mirroring the top-row crop.
                            DrawChoice.Y += (DrawChoice.Height - difference);//Need to draw the bottom part of this
                        }
                    }
                    else if (xLocation == 0)
                    {
                        //Draw left bar
                        DrawChoice = LeftBar;
                        Xhudscale = 1;

                    }
                    else if (xLocation + (TopLeftCorner.Width * scale) >= WidthAndHeight.X)
                    {
                        //RightBar
                        DrawChoice = RightBar;
                        Xhudscale = 1;

                    }
                    else
                    {
                        // Interior cells of middle rows draw nothing, since the gradient already
                        // fills them.
                        Continue = true;
                    }



                    if (!Continue)
                    {
                        float verthudscale = scale * VerticalScale;
                        if (HorzAndVertAreDone)
                        {
                            // Top and bottom rows use the clamped VertScaleMultipied instead of
                            // scale * VerticalScale. Their Xhudscale applies the screen ratio
                            // multiplier to the vertical scale only.
                            verthudscale = VertScaleMultipied * scale;
                        }

                        if (!vertdone)
                        {
                            // intxaddscale counts columns, so the X position equals vLocation.X
                            // plus xLocation.
                            Draw(pointspritebatch, HUDSheet, new Vector2(vLocation.X + (intxaddscale * TopLeftCorner.Width * scale), vLocation.Y + (yLocation)) + Offset
                                , new Vector2(scale, verthudscale * Xhudscale), 0.0f, true, DrawChoice, fAlpha, GetColour());


                        }
                        else
                        {
                            // The bottom row is anchored at vLocation.Y plus the scaled height,
                            // with its origin on the tile's bottom edge. It therefore grows upward
                            // from the frame's scaled bottom rather than following the row grid.
                            Vector2 drawOrigin = new Vector2(DrawOrigin.X, DrawChoice.Height);
                            Draw(pointspritebatch, HUDSheet, new Vector2(vLocation.X + (intxaddscale * TopLeftCorner.Width * scale), vLocation.Y + (VerticalScale * WidthAndHeight.Y)) + Offset
                                , new Vector2(scale, verthudscale * Xhudscale), 0.0f, true, DrawChoice, fAlpha, GetColour(), drawOrigin);


                        }
                    }

                    xLocation += (TopLeftCorner.Width * scale);
                    intxaddscale += 1;
                }
                intheightaddscale += 1;

                yLocation += (TopLeftCorner.Height * scale) * VerticalScale;//times by vertical Scale
            }
        }
    }
}
