using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
    /// <summary>
    /// A resizable bordered box drawn from sprite sheet pieces, either stretched (one pixel wide
    /// bars) or tiled, with a gradient fill behind it. The static base rectangles must be set
    /// through SetRectangles_MustBe16X16 before any instance is built, since the constructor copies
    /// them.
    /// </summary>
    public class TextFrame : GameObject
    {
        public float SpechBubbleExtraHeightForTag = 0;

        
        //Game object
        GameObject FFGradient;

        //Stored Rectangles
        static Rectangle BaseTopLeftCorner, BaseTopRightCorner, BaseTopBar, BaseBottomBar, BaseLeftBar, BaseRightBar, BaseBottomLeftCorner, BaseBottomRightCorner;
        static float TextFrameScale;
        float TextFrame_Scale;
        Rectangle TopLeftCorner, TopRightCorner, TopBar, BottomBar, LeftBar, RightBar, BottomLeftCorner, BottomRightCorner;
        static Rectangle BaseGradientRect;
        public Vector2 WidthAndHeight, Pad;

        //Adjustable
        Rectangle SpeechPointerLeft, SpeechPointerRight;
        public float FrameEdgeWidth;//Width of the frame edge
        public Vector2 CornerSize;//Width of the frame corner
        static float static_FrameEdgeWidth;
        static Vector2 static_CornerSize;
        public bool IsSpeechBubble; public bool SpeechBubblePointsLeft; //This speech bubble has a pointer

        //Possibilities
        public Vector2 Pad_Base;
        Vector2 WidthAndHeight_Base;//Width and height with pad
        float TextScale_Base;
        float Scale_Base;

        /// <summary>
        /// Must be called at least once before using any textframes. Must be given rectangles that are perfectly square and 16x16
        /// </summary>
        public static void SetRectangles_MustBe16X16(Rectangle _TopLeftCorner,
         Rectangle _TopRightCorner,
         Rectangle _BottomLeftCorner,
         Rectangle _BottomRightCorner,
         Rectangle _TopBar, Rectangle _BottomBar, Rectangle _LeftBar, Rectangle _RightBar,
         Rectangle GradientRect,
         float _FrameWidth, Vector2 _CornerSize
            )
        {
            BaseTopLeftCorner = _TopLeftCorner;
            BaseTopRightCorner = _TopRightCorner;
            BaseBottomLeftCorner = _BottomLeftCorner;
            BaseBottomRightCorner = _BottomRightCorner;
            BaseTopBar = _TopBar;
            BaseBottomBar = _BottomBar;
            BaseLeftBar = _LeftBar;
            BaseRightBar = _RightBar;

            BaseGradientRect = GradientRect;

            static_FrameEdgeWidth = _FrameWidth;
            static_CornerSize = _CornerSize;
        }

        /// <summary>
        /// Set the TextFrame's gradient color
        /// </summary>
        /// <param name="clr"></param>
        public void SetGradientColour(Color clr)
        {
            FFGradient.SetAllColours(clr.R / 255f, clr.G / 255f, clr.B / 255f);
        }

        /// <summary>
        /// Set the TextFrame's gradient color using a float color
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        public void SetGradientColour(float red, float green, float blue)
        {
            FFGradient.SetAllColours(red, green, blue);
        }

        /// <summary>
        /// Overrides all default TextFrames and sets all new rectangles, so you can adjust the textframe appearance to be what you want
        /// 16x16 rectangles.
        /// </summary>
        /// <param name="_TopLeftCorner"></param>
        /// <param name="_TopRightCorner"></param>
        /// <param name="_BottomLeftCorner"></param>
        /// <param name="_BottomRightCorner"></param>
        /// <param name="_TopBar"></param>
        /// <param name="_BottomBar"></param>
        /// <param name="_LeftBar"></param>
        /// <param name="_RightBar"></param>
        /// <param name="GradientRect"></param>
        /// <param name="_FrameWidth"></param>
        /// <param name="_CornerSize"></param>
        public void setNewRectangles(Rectangle _TopLeftCorner,
         Rectangle _TopRightCorner,
         Rectangle _BottomLeftCorner,
         Rectangle _BottomRightCorner,
         Rectangle _TopBar, Rectangle _BottomBar, Rectangle _LeftBar, Rectangle _RightBar,
         Rectangle GradientRect,

         Rectangle _SpeechPointerLeft, Rectangle _SpeechPointerRight,

         float _FrameWidth, Vector2 _CornerSize
            )
        {
            // This changes the shared corner size for every frame, not just this one, and
            // SetPositionsOnRotate reads it back on each rotation.
            static_CornerSize = _CornerSize;

            TopLeftCorner = _TopLeftCorner;
            TopRightCorner = _TopRightCorner;
            BottomLeftCorner = _BottomLeftCorner;
            BottomRightCorner = _BottomRightCorner;
            TopBar = _TopBar;
            BottomBar = _BottomBar;
            LeftBar = _LeftBar;
            RightBar = _RightBar;

            FFGradient.DrawRect = GradientRect;

            SpeechPointerLeft = _SpeechPointerLeft;
            SpeechPointerRight = _SpeechPointerRight;

            FrameEdgeWidth = _FrameWidth;
            CornerSize = _CornerSize;
            
            // Extra height the pointer adds below the bottom edge. Example: a 24 pixel high
            // pointer with an edge width of 8 at scale 2 gives (24 - 8) * 2 = 32.
            SpechBubbleExtraHeightForTag = ((SpeechPointerLeft.Height - FrameEdgeWidth) * this.scale);

            // Called last so the orientation pass works from the new edge width and corner size.
            // In landscape it puts back the static base values, so the FrameEdgeWidth and
            // CornerSize given here only last while in portrait.
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Constructor for TextFrame. Works out the size of the textframe given a vector2 specifying how large you want the text. Padding is added into this.
        /// </summary>
        /// <param name="TopLeft"></param>
        /// <param name="_WidthandHeight"></param>
        /// <param name="TextScale"></param>
        /// <param name="FrameScale"></param>
        public TextFrame(Vector2 TopLeft, Vector2 _WidthandHeight, float TextScale, float FrameScale = 2)
        {
            //Setup appearance
            TopLeftCorner = BaseTopLeftCorner;
            TopRightCorner = BaseTopRightCorner;
            TopBar = BaseTopBar;
            BottomBar = BaseBottomBar;
            LeftBar = BaseLeftBar;
            RightBar = BaseRightBar;
            BottomLeftCorner = BaseBottomLeftCorner;
            BottomRightCorner = BaseBottomRightCorner;

            //save original scale that we set up the game in
            TextScale_Base = TextScale;

            //Set padding, to 5 pixels around each axis. So 10 pixels vertically, and 10 pixels horizontally
            Pad_Base = new Vector2(5, 5) * TextScale;
            // Only the working pad is stretched vertically by the screen ratio; Pad_Base keeps the
            // even 5 by 5 pad scaled by text size.
            Pad = new Vector2(5, 5 * Sengine.ScreenRatioUpwardsMultiplier.Y) * TextScale;

            //Set up gradient inside rectangle inside frame
            FFGradient = new GameObject();
            FFGradient.DrawRect = BaseGradientRect;
            FFGradient.DrawtoRectangle = true;

            //Location of the top left corner
            this.vLocation = TopLeft;

            //Set width and height. WdithandHeight = The size, and then we add the amount of padding we have in both x and y. In this case, both pad on both sides, so we add 2 onto the amount we set
            _WidthandHeight += Pad * 2;

            //Set Base TextFrame scale
            scale = FrameScale;
            Scale_Base = FrameScale;

            WidthAndHeight = _WidthandHeight;

            //Save base width for rotation calculations
            WidthAndHeight_Base = WidthAndHeight;
        }

        /// <summary>
        /// Needed in the event that the tilesheet is not sized correctly
        /// </summary>
        void SetScaleForBG()
        {
            //Force static scale width
            float StretchX = WidthAndHeight.X % (TopLeftCorner.Width * scale);

            if (StretchX != 0)
            {
                int Width = (int)(WidthAndHeight.X / (TopLeftCorner.Width * scale));

                // Rounds up to a whole number of tiles, so 100 becomes 4 * 32 = 128.
                WidthAndHeight.X = (Width + 1) * ((TopLeftCorner.Width * scale));

                // Moves left by half the added width, (32 - 4) / 2 = 14, so the frame stays
                // centred.
                vLocation.X -= ((TopLeftCorner.Width * scale) - StretchX) * 0.5f;
            }
            //Forse static scale height
            float StretchY = WidthAndHeight.Y % (TopLeftCorner.Height * scale);

            if (StretchY != 0)
            {
                int Height = (int)(WidthAndHeight.Y / (TopLeftCorner.Height * scale));

                WidthAndHeight.Y = (Height + 1) * ((TopLeftCorner.Height * scale));

                vLocation.Y -= ((TopLeftCorner.Height * scale) - StretchY) * 0.5f;
            }
        }

        /// <summary>
        /// Rotates this TextFrame to whatever orientation the user is in (If not you're not allowed to rotate it so it doesn't matter)
        /// </summary>
        public void SetPositionsOnRotate()
        {
            // Landscape uses the base values unchanged, and returning here skips all the portrait
            // scaling below.
            if(Orientation.IsLandscape)
            {
                scale = Scale_Base; WidthAndHeight = WidthAndHeight_Base; FrameEdgeWidth = static_FrameEdgeWidth; CornerSize = static_CornerSize;
                return;
            }

            scale = Rendering.OrientationMath.GetScaleToMatchRotation(Scale_Base, false);
            WidthAndHeight = Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(WidthAndHeight_Base, true, false, true);
            WidthAndHeight.Y*= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            WidthAndHeight.X *= Sengine.LesserAspectRatio * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            FrameEdgeWidth = Rendering.OrientationMath.GetScaleToMatchRotation(static_FrameEdgeWidth, false);
            CornerSize = static_CornerSize;
            CornerSize.Y = Rendering.OrientationMath.GetFloatToMatchLowerRotation(CornerSize.Y, true);
        }

        /// <summary>
        /// Frame handling
        /// </summary>
        /// <param name="pointspritebatch"></param>
        /// <param name="HUDSheet"></param>
        /// <param name="VerticalScale"></param>
        /// <param name="Offset"></param>
        public void DrawFF_Frame(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 Offset)
        {   
            //-------Draw shine and fade in/out----------
            Vector2 ShinePos = Offset + vLocation + (CornerSize * scale * new Vector2(0,VerticalScale));

            // The Y component is a scale factor rather than a size, so the fill height is divided
            // by the gradient source rectangle height.
            Vector2 Width = new Vector2(WidthAndHeight.X - CornerSize.X * scale, VerticalScale * (WidthAndHeight.Y - CornerSize.Y * 2 * scale) / FFGradient.DrawRect.Height);

            FFGradient.Draw(pointspritebatch, HUDSheet, ShinePos + new Vector2(scale, 0), Width, 0, FFGradient.DrawRect, this.fAlpha, GetColour());

            //-------------------TOP FRAME-------------------
            //Works out the grabbable point... or something. Basically it works out how far we are into the frame.
            //It ends up treating the entire frame as if it were it's default width & height, and then just results in a percentage that we can use to grab the frame.
            //Not sure why. This isn't great.
            float DefaultFramePercent = 0;

            // With VerticalScale at zero this stays 0, so the tiled top and bottom rows draw with
            // zero height.
            if (VerticalScale != 0)
            {
                DefaultFramePercent = VerticalScale * WidthAndHeight.Y;

                if (DefaultFramePercent > TopLeftCorner.Height * scale)
                {
                    // Once the opened height is taller than a corner, the top and bottom rows draw
                    // at their full height.
                    DefaultFramePercent = 1;
                }
                else
                {
                    DefaultFramePercent /= TopLeftCorner.Height * scale;
                }
            }

            // A one pixel wide top bar is taken to mean stretchable art; any other width is tiled.
            if (TopBar.Width == 1)
                DrawStretchedFrame(pointspritebatch, HUDSheet, Offset, VerticalScale);
            else
                DrawTiledFrame(VerticalScale, DefaultFramePercent, pointspritebatch, HUDSheet, Offset);
        }

        /// <summary>
        /// Basic for drawing frames
        /// </summary>
        /// <param name="pointspritebatch"></param>
        /// <param name="HUDSheet"></param>
        /// <param name="Offset"></param>
        /// <param name="VerticalScale"></param>
        void DrawStretchedFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, float VerticalScale)
        {
            float corner = TopLeftCorner.Width * scale;

            // The vertical stretch of the top and bottom pieces is used only in landscape, while
            // the side pieces get the portrait multiplier only in portrait.
            float YMultMod = Sengine.ScreenRatioUpwardsMultiplier.Y;
            if (!Orientation.IsLandscape)
                YMultMod = 1;

            float MultMod = 1;
            if (!Orientation.IsLandscape)
                MultMod = Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y;


            //Top
            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (corner - 1), vLocation.Y), new Vector2(WidthAndHeight.X - (corner * 2) + 2, this.scale * YMultMod), 0, true, TopBar, fAlpha, GetColour(), new Vector2(0, 0));

            //Bottom
            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (corner - 1), vLocation.Y + (WidthAndHeight.Y * VerticalScale)), new Vector2(WidthAndHeight.X - (corner * 2) + 2, this.scale * YMultMod), 0, true, BottomBar, fAlpha, GetColour(), new Vector2(0, BottomBar.Height));

            // Sides are only drawn when the frame is taller than two corners, otherwise their
            // height would be zero or negative.
            if (corner * 2 < WidthAndHeight.Y)
            {
                //Left
                Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X, vLocation.Y + (corner - 1) * VerticalScale), new Vector2(this.scale * MultMod, (WidthAndHeight.Y - (corner * 2) + 2) * VerticalScale), 0, true, LeftBar, fAlpha, GetColour(), new Vector2(0, 0));

                //Right
                Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X, vLocation.Y + ((corner - 1)) * VerticalScale), new Vector2(this.scale * MultMod, (WidthAndHeight.Y - (corner * 2) + 2) * VerticalScale), 0, true, RightBar, fAlpha, GetColour(), new Vector2(RightBar.Width, 0));
            }

            //Corners
            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X, vLocation.Y), new Vector2(this.scale * MultMod, this.scale * YMultMod), 0, true, TopRightCorner, fAlpha, GetColour(), new Vector2(TopRightCorner.Width, 0));

            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X, vLocation.Y + (WidthAndHeight.Y * VerticalScale)), new Vector2(this.scale * MultMod, this.scale * YMultMod), 0, true, BottomLeftCorner, fAlpha, GetColour(), new Vector2(0, BottomLeftCorner.Height));

            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X, vLocation.Y + (WidthAndHeight.Y * VerticalScale)), new Vector2(this.scale * MultMod, this.scale * YMultMod), 0, true, BottomRightCorner, fAlpha, GetColour(), new Vector2(BottomRightCorner.Width, BottomRightCorner.Height));

            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X, vLocation.Y), new Vector2(this.scale * MultMod, this.scale * YMultMod), 0, true, TopLeftCorner, fAlpha, GetColour(), new Vector2(0, 0));

            if (IsSpeechBubble)
            {
                if (SpeechBubblePointsLeft)
                {
                    //Draw speech pointer, essentially just a 3 cornered bottom bar
                    Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (BottomLeftCorner.Width * scale), vLocation.Y + (WidthAndHeight.Y * VerticalScale)), new Vector2(scale, scale * YMultMod), 0, true, SpeechPointerLeft, fAlpha, GetColour(), new Vector2(0f, 1));
                }
                else
                {
                    Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + WidthAndHeight.X - ((BottomRightCorner.Width + SpeechPointerRight.Width) * scale), vLocation.Y + (WidthAndHeight.Y * VerticalScale)), new Vector2(scale, scale * YMultMod), 0, true, SpeechPointerRight, fAlpha, GetColour(), new Vector2(0, 1));
                }
            }
        }

        /// <summary>
        /// For drawing tiles, as opposed to stretching
        /// </summary>
        /// <param name="VerticalScale"></param>
        /// <param name="VerticalScaleMultiplierOverrideForTopAndBottom"></param>
        /// <param name="pointspritebatch"></param>
        /// <param name="HUDSheet"></param>
        /// <param name="Offset"></param>
        void DrawTiledFrame(float VerticalScale, float VerticalScaleMultiplierOverrideForTopAndBottom, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            // Walks the frame in steps of one scaled tile, picking a corner, bar or side piece for
            // each cell and drawing nothing for inner cells.
            float X = 0;
            float Y = 0;
            int WidthFill = 0;

            while (Y < WidthAndHeight.Y * VerticalScale)//Outer Height
            {
                WidthFill = 0;
                X = 0;

                while (X < WidthAndHeight.X)//Outer Width
                {
                    bool ContinueThisWhileLoop = true;
                    Rectangle DrawRectangle = LeftBar;

                    bool DoesYHasVScale = false;
                    bool OveriddeUnique = false;

                    // The first row is always the top, even when the frame is too short to reach a
                    // bottom row.
                    if (Y == 0)//Top
                    {
                        OveriddeUnique = true;

                        // A cell whose tile would reach the right edge becomes the end piece, so
                        // the last cell may hang past the width.
                        if (X + (TopLeftCorner.Width * scale) >= WidthAndHeight.X)
                        {
                            DrawRectangle = TopRightCorner;
                        }
                        else if (X > 0)
                        {
                            DrawRectangle = TopBar;
                        }
                        else
                        {
                            DrawRectangle = TopLeftCorner;
                        }
                    }
                    else if (Y + (TopLeftCorner.Height * scale * VerticalScale) >= WidthAndHeight.Y * VerticalScale)//Bottom
                    {
                        DoesYHasVScale = true;
                        OveriddeUnique = true;

                        if (X + (TopLeftCorner.Width * scale) >= WidthAndHeight.X)
                        {
                            DrawRectangle = BottomRightCorner;
                        }
                        else if (X > 0)
                        {
                            DrawRectangle = BottomBar;

                        }
                        else
                        {
                            DrawRectangle = BottomLeftCorner;
                        }

                    }
                    else if (X == 0)//Left
                    {
                        DrawRectangle = LeftBar;
                    }
                    else if (X + (TopLeftCorner.Width * scale) >= WidthAndHeight.X)//Right
                    {
                        DrawRectangle = RightBar;
                    }
                    else//Centre
                    {
                        ContinueThisWhileLoop = false;
                    }

                    if (ContinueThisWhileLoop)
                    {
                        float ScaleOverride = scale * VerticalScale;

                        if (OveriddeUnique)
                            ScaleOverride = VerticalScaleMultiplierOverrideForTopAndBottom * scale;

                        if (!DoesYHasVScale)
                        {
                            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (WidthFill * TopLeftCorner.Width * scale), vLocation.Y + Y), new Vector2(scale, ScaleOverride), 0, DrawRectangle, fAlpha, GetColour());
                        }
                        else
                        {
                            // Bottom pieces are drawn upward from the frame's bottom edge using a
                            // 16 pixel origin, which relies on the 16 by 16 tile size.
                            Vector2 Offset_Corrections = new Vector2(this.DrawOrigin.X, 16);

                            Draw(pointspritebatch, HUDSheet, Offset + new Vector2(vLocation.X + (WidthFill * TopLeftCorner.Width * scale), vLocation.Y + (VerticalScale * WidthAndHeight.Y)), new Vector2(scale, ScaleOverride), 0, true, DrawRectangle, fAlpha, GetColour(), Offset_Corrections);
                        }
                    }

                    X += TopLeftCorner.Width * scale;
                    WidthFill++;

                }
                Y += TopLeftCorner.Height * scale * VerticalScale;
            }
        }
    }
}
