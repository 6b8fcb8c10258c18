/*
 * A GameObject that draws a horizontal progress bar from five tinted, scaled white-pixel sprites:
 * an outer frame, an inner frame, and a fill made of a lowlight base, a top highlight and the main
 * contents strip. SetPositionsOnRotate derives every scale and the fill sprites' stored positions
 * from the content size, border width, fullness, orientation and Sengine's vertical screen-ratio
 * multiplier. Because those positions are stored rather than computed while drawing, it must run
 * again after the bar moves or the orientation changes, unless DrawUI_Bar is given an overall
 * scale. UpdateUIBar only counts down the flash timer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;
using Galvovio = SEngine.Sengine;

namespace SEngine
{
    public class UIBar : SEngine.GameObject
    {
        public GameObject FrameOuter;
        GameObject FrameInner;
        public GameObject BarContentsTopHighLight;
        public GameObject BarContentsBottomLowlight;
        public GameObject BarContents;
        /// <summary>
        /// Fraction of the inner width the fill covers, for example 0.5 for half; zero or less
        /// draws no fill.
        /// </summary>
        float FullNess;

        Vector2 SizeOfContents;
        /// <summary>
        /// Border thickness applied on every side: the outer frame is the content size plus twice
        /// this value.
        /// </summary>
        float PixelSizeForBorder;
        Vector2 TopHighlightScale;
        Vector2 BaseHighlightScale;
        Vector2 ContentsScale;
        Vector2 FrameInnerScale;
        public Vector2 FrameOuterScale;

        public bool DrawFromLeft;

        /// <summary>
        /// The frames use a centre origin, while the fill sprites use a centre-left origin so that
        /// scaling X grows them rightwards from their left edge. Fullness is still 0 when
        /// SetPositionsOnRotate runs here, so only the frame scales are set.
        /// </summary>
        public UIBar(Vector2 _SizeOfContents, float _PixelSizeForBorder, Rectangle WhitePixelRectangle,
                        bool _DrawFromLeft = false)
        {
            DrawFromLeft = _DrawFromLeft;

            PixelSizeForBorder = _PixelSizeForBorder;
            SizeOfContents = _SizeOfContents;

            FrameOuter = new GameObject();
            FrameOuter.DrawRect = WhitePixelRectangle;
            FrameOuter.SetDrawOriginToCentre();

            FrameInner = new GameObject();
            FrameInner.DrawRect = WhitePixelRectangle;
            FrameInner.SetDrawOriginToCentre();

            BarContentsTopHighLight = new GameObject();
            BarContentsTopHighLight.DrawRect = WhitePixelRectangle;
            BarContentsTopHighLight.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            BarContentsBottomLowlight = new GameObject();
            BarContentsBottomLowlight.DrawRect = WhitePixelRectangle;
            BarContentsBottomLowlight.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            BarContents = new GameObject();
            BarContents.DrawRect = WhitePixelRectangle;
            BarContents.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            SetPositionsOnRotate();
        }

        public void SetUpColours(Vector3 _FrameOuter, Vector3 _FrameInner, Vector3 BarContent, Vector3 BarHighlight, Vector3 BarLowlight)
        {
            FrameOuter.SetAllColours(_FrameOuter.X, _FrameOuter.Y, _FrameOuter.Z);
            FrameInner.SetAllColours(_FrameInner.X, _FrameInner.Y, _FrameInner.Z);
            BarContents.SetAllColours(BarContent.X, BarContent.Y, BarContent.Z);
            BarContentsBottomLowlight.SetAllColours(BarLowlight.X, BarLowlight.Y, BarLowlight.Z);
            BarContentsTopHighLight.SetAllColours(BarHighlight.X, BarHighlight.Y, BarHighlight.Z);
        }

        public void SetUpGreenBar(bool FrameIsBlack = true)
        {
            if (!FrameIsBlack) { FrameOuter.SetAllColours(0.8f, 0.8f, 0.8f); }
            else { FrameOuter.SetAllColours(0, 0, 0); }
            FrameInner.SetAllColours(0.2f, 0.2f, 0.2f);
            // Dividing by 255 turns 0 to 255 byte components into the 0 to 1 range SetAllColours
            // receives here.
            BarContents.SetAllColours((new Vector3(21, 251, 0)) / 255);
            BarContentsBottomLowlight.SetAllColours((new Vector3(22, 74, 13)) / 255);
            BarContentsTopHighLight.SetAllColours((new Vector3(160, 230, 148)) / 255);
        }

        /// <summary>
        /// Starts the flash at its full duration and alpha; UpdateUIBar then counts FlashFadeTimer
        /// down to zero.
        /// </summary>
        public void SetWhiteFlash(float AlphaFadeTime, float _FlashAlpha = 0.5f)
        {
            FlashFadeTime = AlphaFadeTime;
            FlashAlpha = _FlashAlpha;
            FlashStartAlpha = _FlashAlpha;
            FlashFadeTimer = AlphaFadeTime;
        }

        float FlashFadeTime;
        float FlashAlpha;
        float FlashStartAlpha;
        float FlashFadeTimer;

        /// <summary>
        /// The border after orientation rotation and vertical ratio scaling, used both for fill
        /// offsets and for shrinking the fill.
        /// </summary>
        Vector2 Border;
        public void SetFullness(float _FullNess)
        {
            FullNess = _FullNess;
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Only the first touch is tested, and an X of zero or less counts as no touch. The hit
        /// area is the outer frame's size placed at vLocation plus Offset.
        /// </summary>
        public bool CheckUIBarForTaps(Vector2[] TouchArray, Vector2 Offset)
        {

            bool Retval = false;

            if (TouchArray[0].X > 0f)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1, FrameOuterScale.X, FrameOuterScale.Y, TouchArray[0]))
                {
                    Retval = true;
                }
            }

            return Retval;
        }

        public void UpdateUIBar(float DeltaTime)
        {
            if (FlashFadeTimer > 0)
            {
                FlashFadeTimer -= DeltaTime;
                if (FlashFadeTimer < 0)
                {
                    // Clamped so the timer never goes below zero.
                    FlashFadeTimer = 0;
                }
            }
        }

        public void DrawUI_Bar(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, bool SkipDrawFrame = false, float OverAllScaleMult = -1f)
        {
            bool ModifyPosition = false;

            // -1 means no overall scale: draw at 1 using the stored fill positions. Any other
            // value scales every sprite and recomputes the fill positions from vLocation.
            if (OverAllScaleMult == -1f)
            {
                OverAllScaleMult = 1f;
            }
            else
            {
                ModifyPosition = true;
            }

            if (DrawFromLeft)
            {
                // Moves the draw point by half the scaled outer width, so Offset becomes the bar's
                // left edge rather than its centre. For example, an outer width of 110 at scale 1
                // adds 55.
                Offset.X += (FrameOuterScale.X * 0.5f * OverAllScaleMult);
            }

            if (!SkipDrawFrame)
            {
                FrameOuter.Draw(pointspritebatch, SpriteSheet, Offset, FrameOuterScale * OverAllScaleMult);
                FrameInner.Draw(pointspritebatch, SpriteSheet, Offset, FrameInnerScale * OverAllScaleMult);
            }

            if (FullNess > 0)
            {

                // Places the fill's left edge half the scaled inner width left of centre; for
                // example, an inner width of 100 at scale 2 puts it 100 left of centre. These
                // writes replace the stored positions.
                if (ModifyPosition)
                {
                    BarContentsBottomLowlight.vLocation = vLocation;
                    BarContentsBottomLowlight.vLocation.X -= (FrameInnerScale.X * OverAllScaleMult) * 0.5f;
                }
                BarContentsBottomLowlight.Draw(pointspritebatch, SpriteSheet, Offset, BaseHighlightScale * OverAllScaleMult);
                // Skipped when subtracting the border has left the highlight with no width.
                if (TopHighlightScale.X > 0)
                {
                    if (ModifyPosition)
                    {
                        BarContentsTopHighLight.vLocation.X = BarContentsBottomLowlight.vLocation.X;
                        BarContentsTopHighLight.vLocation.Y = vLocation.Y;
                        BarContentsTopHighLight.vLocation.Y -= (Border.Y * 0.5f * OverAllScaleMult) * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    }
                    BarContentsTopHighLight.Draw(pointspritebatch, SpriteSheet, Offset, TopHighlightScale * OverAllScaleMult);
                }
                if (ModifyPosition)
                {
                    BarContents.vLocation = vLocation;
                    BarContents.vLocation.X -= (FrameInnerScale.X * OverAllScaleMult) * 0.5f;
                    // The contents strip starts one scaled border in from the base, so the
                    // lowlight shows along its left side.
                    BarContents.vLocation.X += Border.X * OverAllScaleMult;

                }
                BarContents.Draw(pointspritebatch, SpriteSheet, Offset, ContentsScale * OverAllScaleMult);
            }
        }

        /// <summary>
        /// Puts the fill's left edge half the content width left of vLocation. In portrait, the
        /// offset first goes through OrientationMath, then Y is scaled by the screen-ratio
        /// multiplier, the same treatment the frame scales get.
        /// </summary>
        void SetPositions(float Mult = 1f)
        {
            Vector2 Offset = new Vector2(SizeOfContents.X * 0.5f * Mult, 0f);
            if (!Orientation.IsLandscape)
            {
                Offset = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Offset, true, false, true);
            }
            Offset.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;

            BarContentsTopHighLight.vLocation = vLocation - Offset;
            BarContentsBottomLowlight.vLocation = BarContentsTopHighLight.vLocation;
            BarContents.vLocation = BarContentsTopHighLight.vLocation + new Vector2(Border.X * Mult, 0f);
        }

        /// <summary>
        /// Border and frame scales must be set before SetPositions runs, because SetPositions reads
        /// Border.X. Example in landscape with a ratio multiplier of 1, content (100, 20), border 4
        /// and fullness 0.5: inner (100, 20), outer (108, 28), base (50, 20), top highlight (46,
        /// 16) shifted 4 right and 2 up, and contents (42, 12).
        /// </summary>
        public void SetPositionsOnRotate()
        {
            Border = new Vector2(PixelSizeForBorder, PixelSizeForBorder);
            FrameInnerScale = SizeOfContents;
            FrameOuterScale = SizeOfContents + new Vector2(PixelSizeForBorder * 2f, PixelSizeForBorder * 2f);
            if (!Orientation.IsLandscape)
            {
                Border = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Border, true, false, true);
                FrameInnerScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(FrameInnerScale, true, false, true);
                FrameOuterScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(FrameOuterScale, true, false, true);
            }
            FrameInnerScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            FrameOuterScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
            Border.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;

            if (FullNess > 0)
            {
                SetPositions();

                ContentsScale = FrameInnerScale;
                ContentsScale.X *= FullNess;
                BaseHighlightScale = ContentsScale;
                TopHighlightScale = ContentsScale;
                ContentsScale -= Border * 2.0f;
                TopHighlightScale -= Border;
                BarContentsTopHighLight.vLocation.X += Border.X;
                BarContentsTopHighLight.vLocation.Y -= Border.Y * 0.5f;

                // When the fill is narrower than twice the border, for example fullness 0.05 above
                // giving 5 - 8 = -3, the contents take the base width and left edge instead.
                if (ContentsScale.X < 0f)
                {
                    ContentsScale.X = BaseHighlightScale.X;
                    BarContents.vLocation.X = BarContentsBottomLowlight.vLocation.X;
                }
            }
        }
    }
}
