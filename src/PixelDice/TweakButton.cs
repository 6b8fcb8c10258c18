/*
 * Holds a float setting and shows it as a titled UIButton with a left and right arrow sprite on
 * either side. UpdateOption is called once per frame with the touch points. It checks both arrows,
 * asks the shared hold controller whether the value may change on this frame, and then steps
 * mCurrentValue through DecrementCurrentValue or IncrementCurrentValue. It also swaps the arrow
 * frame and reports which way the value moved. Position and lerping live in the main button, and
 * SetPos places the arrows around it, so after the main button moves the arrows must be realigned
 * with SetPos.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice
{
	internal class TweakButton
	{
		/// <summary>
		/// Result of UpdateOption. LEFT or RIGHT is returned only on a frame where the value was
		/// actually stepped; every other frame yields NONE.
		/// </summary>
		public enum BUTTON_TYPE
		{
			NONE,
			LEFT,
			CENTRE,
			RIGHT
		}
		/// <summary>
		/// mMinLimit and mMaxLimit are the inclusive bounds used by the step methods. Non-cyclic
		/// stepping stops exactly on them.
		/// </summary>
		public float mMinLimit;
		public float mMaxLimit;
		public float mStepValue;
		/// <summary>
		/// Not clamped when assigned directly. A value above mMaxLimit is pulled back to mMaxLimit
		/// by the next right press in non-cyclic mode.
		/// </summary>
		public float mCurrentValue;
		/// <summary>
		/// When set, stepping past one limit jumps to the other limit instead of stopping.
		/// </summary>
		public bool mIsCyclic;
		/// <summary>
		/// Last answer from the hold controller: whether this frame is allowed to change the value.
		/// </summary>
		private bool mEnabledForModifyingValue;
		private TweakButton.BUTTON_TYPE mButtonType;
		private UIObject.BUTTON_COLOR mButtonColor;
		/// <summary>
		/// Four 11x14 source frames side by side on the sheet. UpdateOption uses 0 and 1 for GREY
		/// and 2 and 3 for every other colour, switching to 1 or 3 while an arrow is held without
		/// stepping.
		/// </summary>
		private Rectangle[] mTriangleRect;
		/// <summary>
		/// Index 0 is the left arrow and index 1 the right; both share the same frames, and the
		/// left one is drawn flipped.
		/// </summary>
		private UIObject[] mTriButton;
		private UIButton mMainButton;
		private Vector2 mScale;
		/// <summary>
		/// One controller serves both arrows, so it is fed every frame, with false when neither or
		/// both arrows are pressed.
		/// </summary>
		private ButtonHoldController_ForIncrements mIncrements = new ButtonHoldController_ForIncrements();
		public TweakButton(Vector2 _pos, Vector2 _scale)
		{
			this.mTriangleRect = new Rectangle[]
			{
				new Rectangle(256, 21, 11, 14),
				new Rectangle(268, 21, 11, 14),
				new Rectangle(280, 21, 11, 14),
				new Rectangle(292, 21, 11, 14)
			};
			this.mTriButton = new UIObject[2];
			this.mTriButton[0] = new UIObject(_pos, _scale.Y);
			this.mTriButton[1] = new UIObject(_pos, _scale.Y);
			this.mMainButton = new UIButton(_pos, _scale);
			this.mScale = _scale;
			// Must follow the creation of the arrows and main button, because SetButtorColor
			// writes to all of them.
			this.SetButtorColor(UIObject.BUTTON_COLOR.BLUE);
			// Arrow scale has to be set before SetPos, which uses it to push each arrow clear of
			// the main button.
			this.mTriButton[0].scale = _scale.Y * Game1.ScreenRationReductionMultiplier.Y;
			this.mTriButton[1].scale = _scale.Y * Game1.ScreenRationReductionMultiplier.Y;
			this.SetPos(_pos);
			this.mTriButton[0].fAlpha = (this.mTriButton[1].fAlpha = 1f);
			this.mTriButton[0].SetAllColours(1f, 1f, 1f);
			this.mTriButton[1].SetAllColours(1f, 1f, 1f);
		}
		/// <summary>
		/// The lerper may change the main button's position, so the arrows are realigned
		/// afterwards.
		/// </summary>
		public void SetLerper(UIObject.LERP_TYPE _lerpType, float _speed)
		{
			this.mMainButton.SetupLerper(_lerpType, _speed);
			this.SetPos(this.mMainButton.GetPos());
		}
		public void LerpOffScreen()
		{
			this.mMainButton.LerpOffScreen();
		}
		public void LerpOffScreen(UIObject.LERP_TYPE _lerpType)
		{
			this.mMainButton.LerpOffScreen(_lerpType);
		}
		public bool IsLerpComplete()
		{
			return this.mMainButton.IsLerpComplete();
		}
		/// <summary>
		/// Call every frame while lerping. Only the main button is animated, and the arrows are
		/// moved to follow its new position.
		/// </summary>
		public void UpdateLearper(float _deltaTime)
		{
			this.mMainButton.UpdateLerper(_deltaTime);
			this.SetPos(this.mMainButton.GetPos());
		}
		/// <summary>
		/// Per-frame input step. The pressed arrow is checked against the limits and the hold
		/// controller before the value changes. Its frame is set to 0 or 2 after a step and to 1 or
		/// 3 otherwise. When neither arrow is pressed, both arrows are reset to 0 or 2.
		/// </summary>
		public TweakButton.BUTTON_TYPE UpdateOption(float _deltaTime, Vector2[] _multiTouchTouchLocations)
		{
			bool leftArrowClicked = false;
			bool rightArrowClicked = false;
			leftArrowClicked = this.mTriButton[0].IsButtonClickedUniformScale(_deltaTime, _multiTouchTouchLocations);
			rightArrowClicked = this.mTriButton[1].IsButtonClickedUniformScale(_deltaTime, _multiTouchTouchLocations);
			// Pressing both arrows cancels out: nothing changes, and the controller is told no
			// press is active.
			if (leftArrowClicked && rightArrowClicked)
			{
				this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(false, _deltaTime);
				this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
				return TweakButton.BUTTON_TYPE.NONE;
			}
			if (leftArrowClicked)
			{
				this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(leftArrowClicked, _deltaTime);
				// Cyclic values never block on a limit, so only the hold controller decides
				// whether to step.
				if (this.mIsCyclic)
				{
					if (this.mEnabledForModifyingValue)
					{
						this.DecrementCurrentValue(this.mStepValue, this.mIsCyclic);
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[0];
						}
						else
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[2];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.LEFT;
						return TweakButton.BUTTON_TYPE.LEFT;
					}
					if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[1];
					}
					else
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[3];
					}
					this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
					return TweakButton.BUTTON_TYPE.NONE;
				}
				else
				{
					// Exact float comparison works because a non-cyclic step that overshoots is
					// clamped to the limit itself. For example, min 0, step 0.3 from 1 gives about
					// 0.7, 0.4, 0.1, then clamps to exactly 0, and later left presses stop here.
					if (this.mCurrentValue != this.mMinLimit)
					{
						if (this.mEnabledForModifyingValue)
						{
							this.DecrementCurrentValue(this.mStepValue, this.mIsCyclic);
							if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
							{
								this.mTriButton[0].DrawRect = this.mTriangleRect[0];
							}
							else
							{
								this.mTriButton[0].DrawRect = this.mTriangleRect[2];
							}
							this.mButtonType = TweakButton.BUTTON_TYPE.LEFT;
							return TweakButton.BUTTON_TYPE.LEFT;
						}
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[1];
						}
						else
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[3];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
						return TweakButton.BUTTON_TYPE.NONE;
					}
					else
					{
						// At the lower limit the arrow shows its held frame and nothing is
						// returned as a change, though the controller has already been updated.
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[1];
						}
						else
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[3];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
						return TweakButton.BUTTON_TYPE.NONE;
					}
				}
			}
			else
			{
				if (rightArrowClicked)
				{
					this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(rightArrowClicked, _deltaTime);
					if (this.mIsCyclic)
					{
						if (this.mEnabledForModifyingValue)
						{
							this.IncrementCurrentValue(this.mStepValue, this.mIsCyclic);
							if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[0];
							}
							else
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[2];
							}
							this.mButtonType = TweakButton.BUTTON_TYPE.RIGHT;
							return TweakButton.BUTTON_TYPE.RIGHT;
						}
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[1].DrawRect = this.mTriangleRect[1];
						}
						else
						{
							this.mTriButton[1].DrawRect = this.mTriangleRect[3];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
						return TweakButton.BUTTON_TYPE.NONE;
					}
					else
					{
						// Mirror of the left branch: the value steps up unless it already equals
						// mMaxLimit.
						if (this.mCurrentValue != this.mMaxLimit)
						{
							if (this.mEnabledForModifyingValue)
							{
								this.IncrementCurrentValue(this.mStepValue, this.mIsCyclic);
								if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
								{
									this.mTriButton[1].DrawRect = this.mTriangleRect[0];
								}
								else
								{
									this.mTriButton[1].DrawRect = this.mTriangleRect[2];
								}
								this.mButtonType = TweakButton.BUTTON_TYPE.RIGHT;
								return TweakButton.BUTTON_TYPE.RIGHT;
							}
							if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[1];
							}
							else
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[3];
							}
							this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
							return TweakButton.BUTTON_TYPE.NONE;
						}
						else
						{
							// At the upper limit frame 3 is used whatever the colour.
							this.mTriButton[1].DrawRect = this.mTriangleRect[3];
							this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
							return TweakButton.BUTTON_TYPE.NONE;
						}
					}
				}
				else
				{
					// No arrow pressed: both arrows return to their resting frame for the colour.
					if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[0];
						this.mTriButton[1].DrawRect = this.mTriangleRect[0];
					}
					else
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[2];
						this.mTriButton[1].DrawRect = this.mTriangleRect[2];
					}
					this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(false, _deltaTime);
					this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
					return TweakButton.BUTTON_TYPE.NONE;
				}
			}
		}
		/// <summary>
		/// Same decision logic as the overload without an offset. Only the first three touch points
		/// are shifted by _offset before hit testing, so the arrows can be tested while drawn at a
		/// displaced position.
		/// </summary>
		public TweakButton.BUTTON_TYPE UpdateOption(float _deltaTime, Vector2[] _multiTouchTouchLocations, Vector2 _offset)
		{
			bool leftArrowClicked = false;
			bool rightArrowClicked = false;
			Vector2[] touchLocations = (Vector2[])_multiTouchTouchLocations.Clone();
			// Only a copy is shifted, so the caller's touch array is left as it was; an array
			// shorter than three throws.
			touchLocations[0] = _multiTouchTouchLocations[0] + _offset;
			touchLocations[1] = _multiTouchTouchLocations[1] + _offset;
			touchLocations[2] = _multiTouchTouchLocations[2] + _offset;
			leftArrowClicked = this.mTriButton[0].IsButtonClickedUniformScale(_deltaTime, touchLocations);
			rightArrowClicked = this.mTriButton[1].IsButtonClickedUniformScale(_deltaTime, touchLocations);
			if (leftArrowClicked && rightArrowClicked)
			{
				this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(false, _deltaTime);
				this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
				return TweakButton.BUTTON_TYPE.NONE;
			}
			if (leftArrowClicked)
			{
				this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(leftArrowClicked, _deltaTime);
				if (this.mIsCyclic)
				{
					if (this.mEnabledForModifyingValue)
					{
						this.DecrementCurrentValue(this.mStepValue, this.mIsCyclic);
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[0];
						}
						else
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[2];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.LEFT;
						return TweakButton.BUTTON_TYPE.LEFT;
					}
					if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[1];
					}
					else
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[3];
					}
					this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
					return TweakButton.BUTTON_TYPE.NONE;
				}
				else
				{
					if (this.mCurrentValue != this.mMinLimit)
					{
						if (this.mEnabledForModifyingValue)
						{
							this.DecrementCurrentValue(this.mStepValue, this.mIsCyclic);
							if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
							{
								this.mTriButton[0].DrawRect = this.mTriangleRect[0];
							}
							else
							{
								this.mTriButton[0].DrawRect = this.mTriangleRect[2];
							}
							this.mButtonType = TweakButton.BUTTON_TYPE.LEFT;
							return TweakButton.BUTTON_TYPE.LEFT;
						}
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[1];
						}
						else
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[3];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
						return TweakButton.BUTTON_TYPE.NONE;
					}
					else
					{
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[1];
						}
						else
						{
							this.mTriButton[0].DrawRect = this.mTriangleRect[3];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
						return TweakButton.BUTTON_TYPE.NONE;
					}
				}
			}
			else
			{
				if (rightArrowClicked)
				{
					this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(rightArrowClicked, _deltaTime);
					if (this.mIsCyclic)
					{
						if (this.mEnabledForModifyingValue)
						{
							this.IncrementCurrentValue(this.mStepValue, this.mIsCyclic);
							if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[0];
							}
							else
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[2];
							}
							this.mButtonType = TweakButton.BUTTON_TYPE.RIGHT;
							return TweakButton.BUTTON_TYPE.RIGHT;
						}
						if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
						{
							this.mTriButton[1].DrawRect = this.mTriangleRect[1];
						}
						else
						{
							this.mTriButton[1].DrawRect = this.mTriangleRect[3];
						}
						this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
						return TweakButton.BUTTON_TYPE.NONE;
					}
					else
					{
						if (this.mCurrentValue != this.mMaxLimit)
						{
							if (this.mEnabledForModifyingValue)
							{
								this.IncrementCurrentValue(this.mStepValue, this.mIsCyclic);
								if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
								{
									this.mTriButton[1].DrawRect = this.mTriangleRect[0];
								}
								else
								{
									this.mTriButton[1].DrawRect = this.mTriangleRect[2];
								}
								this.mButtonType = TweakButton.BUTTON_TYPE.RIGHT;
								return TweakButton.BUTTON_TYPE.RIGHT;
							}
							if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[1];
							}
							else
							{
								this.mTriButton[1].DrawRect = this.mTriangleRect[3];
							}
							this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
							return TweakButton.BUTTON_TYPE.NONE;
						}
						else
						{
							this.mTriButton[1].DrawRect = this.mTriangleRect[3];
							this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
							return TweakButton.BUTTON_TYPE.NONE;
						}
					}
				}
				else
				{
					if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY)
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[0];
						this.mTriButton[1].DrawRect = this.mTriangleRect[0];
					}
					else
					{
						this.mTriButton[0].DrawRect = this.mTriangleRect[2];
						this.mTriButton[1].DrawRect = this.mTriangleRect[2];
					}
					this.mEnabledForModifyingValue = this.mIncrements.UpdateIncrementalController(false, _deltaTime);
					this.mButtonType = TweakButton.BUTTON_TYPE.NONE;
					return TweakButton.BUTTON_TYPE.NONE;
				}
			}
		}
		/// <summary>
		/// Main button first, so both arrows are drawn over it. The left arrow reuses the right
		/// arrow's frame mirrored horizontally.
		/// </summary>
		public void DrawTweakButton(SpriteBatch _spriteBatch, Texture2D _texture, SpriteFont _font, Vector2 _offset)
		{
			this.mMainButton.DrawButton(_spriteBatch, _texture, _font, _offset);
			this.mTriButton[0].DrawButtonFlipHorizontal(_spriteBatch, _texture, _offset);
			this.mTriButton[1].DrawButtonUniformScale(_spriteBatch, _texture, _offset);
		}
		public void DrawTweakButton(SpriteBatch _spriteBatch, Texture2D _texture, SpriteFont _font)
		{
			this.mMainButton.DrawButton(_spriteBatch, _texture, _font);
			this.mTriButton[0].DrawButtonFlipHorizontal(_spriteBatch, _texture);
			this.mTriButton[1].DrawButtonUniformScale(_spriteBatch, _texture);
		}
		public string GetTitle()
		{
			return this.mMainButton.GetTitle();
		}
		public void SetTitle(string _title)
		{
			this.mMainButton.SetTitle(_title);
		}
		public float GetCurrentValue()
		{
			return this.mCurrentValue;
		}
		public void SetCurrentValue(float _currentValue)
		{
			this.mCurrentValue = _currentValue;
		}
		public Vector2 GetPos()
		{
			return this.mMainButton.GetPos();
		}
		/// <summary>
		/// Each arrow sits half the main button's width, plus one cap height, plus its own scaled
		/// origin, away from the centre. For example, X 400, GetScale (204, 2), arrow scale 2 and
		/// origin X 5 give 400-102-2-10 = 286 on the left and 514 on the right.
		/// </summary>
		public void SetPos(Vector2 _pos)
		{
			this.mMainButton.SetPos(_pos);
			// Refresh the origins first, so DrawOrigin matches the arrows' current frames before
			// it is used below.
			this.mTriButton[0].SetDrawOriginToCentre();
			this.mTriButton[1].SetDrawOriginToCentre();
			this.mTriButton[0].vLocation.X = this.mMainButton.GetPos().X - this.mMainButton.GetScale().X / 2f - this.mMainButton.GetScale().Y - this.mTriButton[0].scale * this.mTriButton[0].DrawOrigin.X;
			this.mTriButton[1].vLocation.X = this.mMainButton.GetPos().X + this.mMainButton.GetScale().X / 2f + this.mMainButton.GetScale().Y + this.mTriButton[1].scale * this.mTriButton[1].DrawOrigin.X;
			this.mTriButton[0].vLocation.Y = this.mMainButton.GetPos().Y;
			this.mTriButton[1].vLocation.Y = this.mMainButton.GetPos().Y;
		}
		/// <summary>
		/// Asks the main button rather than reading mButtonColor, and SetButtorColor passes GREY to
		/// the main button when RED is chosen.
		/// </summary>
		public UIObject.BUTTON_COLOR GetButtorColor()
		{
			return this.mMainButton.GetButtonColor();
		}
		/// <summary>
		/// All tints go back to white first, so leaving RED clears the red tint. A colour other
		/// than GREY, RED or BLUE is stored but leaves the frames as they were.
		/// </summary>
		public void SetButtorColor(UIObject.BUTTON_COLOR _color)
		{
			this.mButtonColor = _color;
			this.mTriButton[0].SetAllColours(1f, 1f, 1f);
			this.mTriButton[1].SetAllColours(1f, 1f, 1f);
			this.mMainButton.mUIObject[0].SetAllColours(1f, 1f, 1f);
			// RED reuses the grey frames and grey main button, then tints the arrows and the main
			// button's first part red.
			if (this.mButtonColor == UIObject.BUTTON_COLOR.GREY || this.mButtonColor == UIObject.BUTTON_COLOR.RED)
			{
				this.mTriButton[0].DrawRect = this.mTriangleRect[0];
				this.mTriButton[1].DrawRect = this.mTriangleRect[0];
				this.mMainButton.SetButtonColor(UIObject.BUTTON_COLOR.GREY);
				if (this.mButtonColor == UIObject.BUTTON_COLOR.RED)
				{
					this.mTriButton[0].SetAllColours(0.8f, 0.1f, 0.1f);
					this.mTriButton[1].SetAllColours(0.8f, 0.1f, 0.1f);
					this.mMainButton.mUIObject[0].SetAllColours(0.8f, 0.1f, 0.1f);
				}
			}
			else
			{
				if (this.mButtonColor == UIObject.BUTTON_COLOR.BLUE)
				{
					this.mTriButton[0].DrawRect = this.mTriangleRect[2];
					this.mTriButton[1].DrawRect = this.mTriangleRect[2];
					this.mMainButton.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
				}
			}
		}
		public bool IsCyclic()
		{
			return this.mIsCyclic;
		}
		public void SetCyclicflag(bool _flag)
		{
			this.mIsCyclic = _flag;
		}
		/// <summary>
		/// Returns false only when a non-cyclic step is clamped. Example with min 0, max 5, step 1:
		/// cyclic from 0 gives -1, so the value wraps to 5. Non-cyclic from 0.5 gives -0.5, so it
		/// clamps to 0.
		/// </summary>
		private bool DecrementCurrentValue(float _valueToDecrement, bool _isCyclic)
		{
			float newValue = this.mCurrentValue;
			newValue -= _valueToDecrement;
			if (_isCyclic)
			{
				// Wrapping lands on the opposite limit itself; any remainder of the step is
				// dropped.
				if (newValue < this.mMinLimit)
				{
					this.mCurrentValue = this.mMaxLimit;
				}
				else
				{
					this.mCurrentValue = newValue;
				}
				return true;
			}
			if (newValue < this.mMinLimit)
			{
				this.mCurrentValue = this.mMinLimit;
				return false;
			}
			this.mCurrentValue = newValue;
			return true;
		}
		/// <summary>
		/// Mirror of DecrementCurrentValue. With max 5 and step 1, cyclic from 4.5 gives 5.5 and
		/// wraps to mMinLimit, not to 0.5 above it. Non-cyclic clamps to 5 and returns false.
		/// </summary>
		private bool IncrementCurrentValue(float _valueToIncrement, bool _isCyclic)
		{
			float newValue = this.mCurrentValue;
			newValue += _valueToIncrement;
			if (_isCyclic)
			{
				if (newValue > this.mMaxLimit)
				{
					this.mCurrentValue = this.mMinLimit;
				}
				else
				{
					this.mCurrentValue = newValue;
				}
				return true;
			}
			if (newValue > this.mMaxLimit)
			{
				this.mCurrentValue = this.mMaxLimit;
				return false;
			}
			this.mCurrentValue = newValue;
			return true;
		}
	}
}
