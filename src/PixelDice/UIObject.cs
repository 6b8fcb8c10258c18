/*
 * Screen element built on GameObject that slides in from, or out to, a point beyond one screen
 * edge through its Lerp_OffsetManager, tests touch points against its drawn rectangle, and draws
 * its texture and title with its own scale, colour and alpha. SetupLerper picks the entry edge and
 * speed, after which UpdateLerper must run each frame to copy the manager's offset into vLocation.
 * LerpOffScreen reuses the stored edge so the element leaves the way it came. Hit tests and draw
 * calls each have an overload taking an extra offset, and matching overloads keep the tested area
 * on what is drawn.
 */
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PixelDice
{
    class UIObject : GameObject
    {
        public enum LERP_TYPE
        {
            TOP,
            BOTTOM,
            LEFT,
            RIGHT
        };

        public enum BUTTON_COLOR
        {
            BLUE = 0,
            GREY,
            RED,
        };

        public LERP_TYPE mLerpType;
        private Lerp_OffsetManager mLerperOffsetManager;

        private string mTitle;

        private BUTTON_COLOR mButtonColor;

        /// <summary>
        /// The origin is centred, so vLocation names the element's middle rather than its top-left
        /// corner.
        /// </summary>
        public UIObject(Vector2 _pos, float _scale)
        {
            mLerperOffsetManager = new Lerp_OffsetManager();
            vLocation = _pos;
            scale = _scale;

            SetDrawOriginToCentre();
        }

        /// <summary>
        /// vLocation on entry is taken as the resting position and becomes the lerp's destination;
        /// any LERP_TYPE other than TOP, BOTTOM or LEFT falls through to RIGHT.
        /// </summary>
        public void SetupLerper(LERP_TYPE _lerpType, float _speed)
        {
            mLerpType = _lerpType;

            mLerperOffsetManager.SetLerpSpeed(_speed);
            if (mLerpType == LERP_TYPE.TOP)
            {
                LerpFromUp();
            }
            else if (mLerpType == LERP_TYPE.BOTTOM)
            {
                LerpFromBottom();
            }
            else if (mLerpType == LERP_TYPE.LEFT)
            {
                LerpFromLeft();
            }
            else
            {
                LerpFromRight();
            }

            // From here vLocation follows the manager's offset, so the resting position is held
            // only inside the manager.
            vLocation.X = mLerperOffsetManager.Offset.X;
            vLocation.Y = mLerperOffsetManager.Offset.Y;
        }

        /// <summary>
        /// Without these per-frame calls the element stays where SetupLerper placed it.
        /// </summary>
        public void UpdateLerper(float _deltaTime)
        {
            mLerperOffsetManager.UpdateLerp(_deltaTime);
            vLocation.X = mLerperOffsetManager.Offset.X;
            vLocation.Y = mLerperOffsetManager.Offset.Y;
        }

        public void SetToGreen()
        {
            SetAllColours(0.4f, 0.8f, 0.4f);
        }
        /// <summary>
        /// True once the manager reports the current lerp, entry or exit, as finished.
        /// </summary>
        public bool IsLerpComplete()
        {
            return mLerperOffsetManager.IsLerpComplete();
        }

        /// <summary>
        /// Starts one full reference-screen height above the top with X unchanged; the Bottom and
        /// Right versions start at twice the reference size, one screen past the far edge. Example:
        /// with a reference width of 1280, LerpFromLeft starts at X -1280 and LerpFromRight at
        /// 2560. Called directly, these set neither speed nor vLocation.
        /// </summary>
        public void LerpFromUp()
        {
            mLerperOffsetManager.SetUpCustomLerp(new Vector2(vLocation.X, -Game1.ReferenceScreenRes.Y), vLocation);
            mLerpType = LERP_TYPE.TOP;
        }

        public void LerpFromBottom()
        {
            mLerperOffsetManager.SetUpCustomLerp(new Vector2(vLocation.X, Game1.ReferenceScreenRes.Y * 2.0f), vLocation);
            mLerpType = LERP_TYPE.BOTTOM;
        }

        public void LerpFromLeft()
        {
            mLerperOffsetManager.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, vLocation.Y), vLocation);
            mLerpType = LERP_TYPE.LEFT;
        }

        public void LerpFromRight()
        {
            mLerperOffsetManager.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X * 2.0f, vLocation.Y), vLocation);
            mLerpType = LERP_TYPE.RIGHT;
        }

        /// <summary>
        /// Runs from the current vLocation to the same off-screen point the matching LerpFrom
        /// method started from, chosen by mLerpType, so the element exits on the side it entered.
        /// </summary>
        public void LerpOffScreen()
        {
            if (mLerpType == LERP_TYPE.LEFT)
            {
                mLerperOffsetManager.SetUpCustomLerp(vLocation, new Vector2(-Game1.ReferenceScreenRes.X, vLocation.Y));
            }
            else if (mLerpType == LERP_TYPE.RIGHT)
            {
                mLerperOffsetManager.SetUpCustomLerp(vLocation, new Vector2(Game1.ReferenceScreenRes.X * 2.0f, vLocation.Y));
            }
            else if (mLerpType == LERP_TYPE.TOP)
            {
                mLerperOffsetManager.SetUpCustomLerp(vLocation, new Vector2(vLocation.X, -Game1.ReferenceScreenRes.Y));
            }
            else
            {
                mLerperOffsetManager.SetUpCustomLerp(vLocation, new Vector2(vLocation.X, Game1.ReferenceScreenRes.Y * 2.0f));
            }
        }

        /// <summary>
        /// Returns true on the first touch point inside the rectangle at vLocation with the uniform
        /// scale; points whose X is 0 or less are skipped, so a touch at exactly X 0 never
        /// registers.
        /// </summary>
        public bool IsButtonClickedUniformScale(float _deltaTime, Vector2[] _touchInput)
        {
            bool isButtonClicked = false;

            for (int i = 0; i < _touchInput.Length; ++i)
            {
                if (_touchInput[i].X > 0.0f)
                {
                    isButtonClicked = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, _touchInput[i]);
                    if (isButtonClicked)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same test with the rectangle shifted by _offset, matching DrawButtonUniformScale with
        /// the same offset.
        /// </summary>
        public bool IsButtonClickedUniformScale(float _deltaTime, Vector2[] _touchInput, Vector2 _offset)
        {
            bool isButtonClicked = false;

            for (int i = 0; i < _touchInput.Length; ++i)
            {
                if (_touchInput[i].X > 0.0f)
                {
                    isButtonClicked = MathStuff.CheckPointCollision(true, vLocation + _offset, scale, DrawRect.Width, DrawRect.Height, _touchInput[i]);
                    if (isButtonClicked)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the _scale argument instead of the scale field, so callers pass the same scale they
        /// give DrawButtonNonUniformScale.
        /// </summary>
        public bool IsButtonClickedNonUniformScale(float _deltaTime, Vector2[] _touchInput, Vector2 _scale)
        {
            bool isButtonClicked = false;

            for (int i = 0; i < _touchInput.Length; ++i)
            {
                if (_touchInput[i].X > 0.0f)
                {
                    isButtonClicked = MathStuff.CheckPointCollisionNonUniformScale(true, vLocation, _scale, DrawRect.Width, DrawRect.Height, _touchInput[i]);
                    if (isButtonClicked)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsButtonClickedNonUniformScale(float _deltaTime, Vector2[] _touchInput, Vector2 _scale, Vector2 _offset)
        {
            bool isButtonClicked = false;

            for (int i = 0; i < _touchInput.Length; ++i)
            {
                if (_touchInput[i].X > 0.0f)
                {
                    isButtonClicked = MathStuff.CheckPointCollisionNonUniformScale(true, vLocation + _offset, _scale, DrawRect.Width, DrawRect.Height, _touchInput[i]);
                    if (isButtonClicked)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Draws the title at vLocation plus _textOffset with the element's scale, colour and
        /// alpha, so text fades and tints with the button.
        /// </summary>
        public void DrawTextWithOffset(SpriteBatch _spriteBatch, SpriteFont _font, Vector2 _textOffset)
        {
            TextFunctions.DrawJustifiedText(GetTitle(), scale, vLocation + _textOffset, GetColour(), fAlpha, _font, _spriteBatch, true, true);
        }

        public void DrawTextWithOffset(SpriteBatch _spriteBatch, SpriteFont _font, Vector2 _textOffset, Vector2 _offset)
        {
            TextFunctions.DrawJustifiedText(GetTitle(), scale, vLocation + _textOffset + _offset, GetColour(), fAlpha, _font, _spriteBatch, true, true);
        }

        /// <summary>
        /// Every draw call uses DrawRect as the source area and the DrawOrigin set by the
        /// constructor, the same rectangle the hit tests measure.
        /// </summary>
        public void DrawButtonNonUniformScale(SpriteBatch _spriteBatch, Texture2D _texture, Vector2 _scale)
        {
            Draw(_spriteBatch, _texture, vLocation, _scale, 0.0f, true, DrawRect, fAlpha, GetColour(), DrawOrigin);
        }
        public void DrawButtonNonUniformScale(SpriteBatch _spriteBatch, Texture2D _texture, Vector2 _scale, Vector2 _offset)
        {
            Draw(_spriteBatch, _texture, vLocation + _offset, _scale, 0.0f, true, DrawRect, fAlpha, GetColour(), DrawOrigin);
        }
        public void DrawButtonUniformScale(SpriteBatch _spriteBatch, Texture2D _texture)
        {
            Draw(_spriteBatch, _texture, vLocation, scale, 0.0f, true, DrawRect, fAlpha, GetColour(), DrawOrigin);
        }

        public void DrawButtonUniformScale(SpriteBatch _spriteBatch, Texture2D _texture, Vector2 _offset)
        {
            Draw(_spriteBatch, _texture, vLocation + _offset, scale, 0.0f, true, DrawRect, fAlpha, GetColour(), DrawOrigin);
        }

        /// <summary>
        /// Mirrors the texture horizontally; position, scale, colour and alpha are handled as in
        /// DrawButtonUniformScale.
        /// </summary>
        public void DrawButtonFlipHorizontal(SpriteBatch _spriteBatch, Texture2D _texture)
        {
            DrawFlipHorizontally(_spriteBatch, _texture, vLocation, scale, 0.0f, true, DrawRect, fAlpha, GetColour(), DrawOrigin);
        }
        public void DrawButtonFlipHorizontal(SpriteBatch _spriteBatch, Texture2D _texture, Vector2 _offset)
        {
            DrawFlipHorizontally(_spriteBatch, _texture, vLocation + _offset, scale, 0.0f, true, DrawRect, fAlpha, GetColour(), DrawOrigin);
        }

        public string GetTitle()
        {
            return mTitle;
        }

        public void SetTitle(string _title)
        {
            mTitle = _title;
        }

        public BUTTON_COLOR GetButtonColor()
        {
            return mButtonColor;
        }
        public void SetButtonColor(BUTTON_COLOR _color)
        {
            mButtonColor = _color;
        }

        public float GetAlpha()
        {
            return fAlpha;
        }

        /// <summary>
        /// fAlpha is read by every draw and text method in this class.
        /// </summary>
        public void SetAlpha(float _alpha)
        {
            fAlpha = _alpha;
        }
    }
}
