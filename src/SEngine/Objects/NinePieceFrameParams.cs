/*
 * Holds the settings for drawing a frame from nine pieces: one source rectangle each for the
 * middle, the four edges and the four corners, plus a border scale and the middle piece's scale
 * and location. The only constructor takes all nine rectangles and copies every argument into a
 * public, mutable field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SEngine.Objects
{
    public class NinePieceFrameParams
    {
        /// <summary>
        /// The Rectangle.Empty initializers never survive construction, because the only
        /// constructor requires all nine rectangles.
        /// </summary>
        public Rectangle m_middleInitialDrawRect = Rectangle.Empty;
        public Rectangle m_leftInitialDrawRect = Rectangle.Empty;
        public Rectangle m_rightInitialDrawRect = Rectangle.Empty;
        public Rectangle m_topInitialDrawRect = Rectangle.Empty;
        public Rectangle m_bottomInitialDrawRect = Rectangle.Empty;
        public Rectangle m_topLeftInitialDrawRect = Rectangle.Empty;
        public Rectangle m_topRightInitialDrawRect = Rectangle.Empty;
        public Rectangle m_bottomLeftInitialDrawRect = Rectangle.Empty;
        public Rectangle m_bottomRightInitialDrawRect = Rectangle.Empty;

        /// <summary>
        /// These defaults match the constructor's optional parameters: border scale 2, middle scale
        /// 2 by 2, middle location (512, 384).
        /// </summary>
        public float m_borderScale = 2.0f;
        public float m_midScaleX = 2f;
        public float m_midScaleY = 2f;
        public float m_midLocationX = 512f;
        public float m_midLocationY = 384f;

        /// <summary>
        /// Stays zero unless the caller passes a factor.
        /// </summary>
        public float m_middleScaleToAlignWithBordersFactor = 0.0f;

        public NinePieceFrameParams(Rectangle _middle, Rectangle _left, Rectangle _right, Rectangle _top, Rectangle _bottom, Rectangle _topLeftCorner, Rectangle _topRightCorner, Rectangle _bottomLeftCorner, Rectangle _bottomRightCorner, float _borderScale = 2.0f, float _midScaleX = 2f, float _midScaleY = 2f, float _midLocationX = 512f, float _midLocationY = 384f, float _middleScaleToAlignWithBordersFactor = 0.0f)
        {
            // Arguments are stored as given, with no check for empty or overlapping rectangles.
            m_middleInitialDrawRect = _middle;
            m_leftInitialDrawRect = _left;
            m_rightInitialDrawRect = _right;
            m_topInitialDrawRect = _top;
            m_bottomInitialDrawRect = _bottom;
            m_topLeftInitialDrawRect = _topLeftCorner;
            m_topRightInitialDrawRect = _topRightCorner;
            m_bottomLeftInitialDrawRect = _bottomLeftCorner;
            m_bottomRightInitialDrawRect = _bottomRightCorner;

            m_borderScale = _borderScale;
            m_midScaleX = _midScaleX;
            m_midScaleY = _midScaleY;
            m_midLocationX = _midLocationX;
            m_midLocationY = _midLocationY;

            m_middleScaleToAlignWithBordersFactor = _middleScaleToAlignWithBordersFactor;
        }
    }
}
