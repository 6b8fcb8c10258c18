/*
 * Builds a horizontal button out of three sprites: a left cap, a stretched middle that carries the
 * title, position and lerper, and a right cap. SetPos keeps the caps at the middle's edges.
 * Callers that move the middle through the lerper must call UpdateLerper, which re-applies SetPos,
 * so the caps follow. Colour picks a pair of one-pixel slices from the sprite sheet.
 */
namespace PixelDice
{
	internal class UIButton
	{
		private Microsoft.Xna.Framework.Vector2 mScale;
		/// <summary>
		/// Text offset for the title. Its Y is overwritten by SetScale, so the 1.08 default does
		/// not survive construction.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 mTextOffSet = new Microsoft.Xna.Framework.Vector2(0f, 1.08f);
		public UIObject[] mUIObject;
		/// <summary>
		/// Four 1x16 slices: 0 and 1 are the grey cap and middle, 2 and 3 the blue cap and middle.
		/// </summary>
		private Microsoft.Xna.Framework.Rectangle[] mRectangleRect;
		public UIButton(Microsoft.Xna.Framework.Vector2 _pos, Microsoft.Xna.Framework.Vector2 _scale)
		{
			this.mUIObject = new UIObject[3];
			this.mUIObject[0] = new UIObject(_pos, _scale.Y);
			this.mUIObject[1] = new UIObject(_pos, _scale.Y);
			this.mUIObject[2] = new UIObject(_pos, _scale.Y);
			this.mRectangleRect = new Microsoft.Xna.Framework.Rectangle[]
			{
				new Microsoft.Xna.Framework.Rectangle(244, 22, 1, 16),
				new Microsoft.Xna.Framework.Rectangle(247, 22, 1, 16),
				new Microsoft.Xna.Framework.Rectangle(250, 22, 1, 16),
				new Microsoft.Xna.Framework.Rectangle(253, 22, 1, 16)
			};
			// SetButtonColor needs mRectangleRect already filled. SetScale must come before
			// SetPos, which reads mScale.X to place the caps.
			this.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
			this.SetScale(_scale);
			this.SetPos(_pos);
			this.SetTitle("");
		}
		public UIButton(Microsoft.Xna.Framework.Vector2 _pos, Microsoft.Xna.Framework.Vector2 _scale, float _fontScale)
		{
			this.mUIObject = new UIObject[3];
			this.mUIObject[0] = new UIObject(_pos, _scale.Y);
			this.mUIObject[1] = new UIObject(_pos, _fontScale);
			this.mUIObject[2] = new UIObject(_pos, _scale.Y);
			this.mRectangleRect = new Microsoft.Xna.Framework.Rectangle[]
			{
				new Microsoft.Xna.Framework.Rectangle(244, 22, 1, 16),
				new Microsoft.Xna.Framework.Rectangle(247, 22, 1, 16),
				new Microsoft.Xna.Framework.Rectangle(250, 22, 1, 16),
				new Microsoft.Xna.Framework.Rectangle(253, 22, 1, 16)
			};
			this.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
			this.SetScale(_scale);
			// Placed after SetScale, which would otherwise reset the text offset to _scale.Y.
			this.mTextOffSet.Y = _fontScale;
			this.SetPos(_pos);
			this.SetTitle("");
		}
		public void LerpOffScreen()
		{
			this.mUIObject[1].LerpOffScreen();
		}
		/// <summary>
		/// The type is stored on the middle part before the move starts.
		/// </summary>
		public void LerpOffScreen(UIObject.LERP_TYPE _type)
		{
			this.mUIObject[1].mLerpType = _type;
			this.mUIObject[1].LerpOffScreen();
		}
		/// <summary>
		/// Call every frame while lerping. Only the middle part animates, and SetPos drags the caps
		/// along.
		/// </summary>
		public void UpdateLerper(float _deltaTime)
		{
			this.mUIObject[1].UpdateLerper(_deltaTime);
			this.SetPos(this.mUIObject[1].vLocation);
		}
		public bool IsLerpComplete()
		{
			return this.mUIObject[1].IsLerpComplete();
		}
		/// <summary>
		/// Any of the three parts counts as a hit. The || short-circuits, so once a part reports a
		/// click the later parts are not tested on that frame.
		/// </summary>
		public bool IsButtonClicked(float _deltaTime, Microsoft.Xna.Framework.Vector2[] _multiTouchTapArray)
		{
			return this.mUIObject[0].IsButtonClickedUniformScale(_deltaTime, _multiTouchTapArray) || (this.mUIObject[1].IsButtonClickedNonUniformScale(_deltaTime, _multiTouchTapArray, this.mScale) || this.mUIObject[2].IsButtonClickedUniformScale(_deltaTime, _multiTouchTapArray));
		}
		public bool IsButtonClicked(float _deltaTime, Microsoft.Xna.Framework.Vector2[] _multiTouchTapArray, Microsoft.Xna.Framework.Vector2 _offset)
		{
			return this.mUIObject[0].IsButtonClickedUniformScale(_deltaTime, _multiTouchTapArray, _offset) || (this.mUIObject[1].IsButtonClickedNonUniformScale(_deltaTime, _multiTouchTapArray, this.mScale, _offset) || this.mUIObject[2].IsButtonClickedUniformScale(_deltaTime, _multiTouchTapArray, _offset));
		}
		/// <summary>
		/// Middle first, then the caps over its ends, and the title last so it stays on top.
		/// </summary>
		public void DrawButton(Microsoft.Xna.Framework.Graphics.SpriteBatch _pointSpriteBatch, Microsoft.Xna.Framework.Graphics.Texture2D _spriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont _gameFont)
		{
			this.mUIObject[0].SetDrawOriginToCentre();
			this.mUIObject[1].SetDrawOriginToCentre();
			this.mUIObject[2].SetDrawOriginToCentre();
			this.mUIObject[1].DrawButtonNonUniformScale(_pointSpriteBatch, _spriteSheet, this.mScale);
			this.mUIObject[0].DrawButtonUniformScale(_pointSpriteBatch, _spriteSheet);
			this.mUIObject[2].DrawButtonUniformScale(_pointSpriteBatch, _spriteSheet);
			this.mUIObject[1].DrawTextWithOffset(_pointSpriteBatch, _gameFont, this.mTextOffSet);
		}
		public void DrawButton(Microsoft.Xna.Framework.Graphics.SpriteBatch _pointSpriteBatch, Microsoft.Xna.Framework.Graphics.Texture2D _spriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont _gameFont, Microsoft.Xna.Framework.Vector2 _offset)
		{
			this.mUIObject[0].SetDrawOriginToCentre();
			this.mUIObject[1].SetDrawOriginToCentre();
			this.mUIObject[2].SetDrawOriginToCentre();
			this.mUIObject[1].DrawButtonNonUniformScale(_pointSpriteBatch, _spriteSheet, this.mScale, _offset);
			this.mUIObject[0].DrawButtonUniformScale(_pointSpriteBatch, _spriteSheet, _offset);
			this.mUIObject[2].DrawButtonUniformScale(_pointSpriteBatch, _spriteSheet, _offset);
			this.mUIObject[1].DrawTextWithOffset(_pointSpriteBatch, _gameFont, this.mTextOffSet, _offset);
		}
		public string GetTitle()
		{
			return this.mUIObject[1].GetTitle();
		}
		public void SetTitle(string _title)
		{
			this.mUIObject[1].SetTitle(_title);
		}
		public Microsoft.Xna.Framework.Vector2 GetPos()
		{
			return this.mUIObject[1].vLocation;
		}
		public void SetPos(Microsoft.Xna.Framework.Vector2 _pos)
		{
			this.mUIObject[0].SetDrawOriginToCentre();
			this.mUIObject[1].SetDrawOriginToCentre();
			this.mUIObject[2].SetDrawOriginToCentre();
			// Caps are centred on the middle's edges: for X 400 and width 200 they sit at 300 and
			// 500.
			this.mUIObject[0].vLocation.X = _pos.X - this.mScale.X / 2f;
			this.mUIObject[0].vLocation.Y = _pos.Y;
			this.mUIObject[1].vLocation = _pos;
			this.mUIObject[2].vLocation.X = _pos.X + this.mScale.X / 2f;
			this.mUIObject[2].vLocation.Y = _pos.Y;
		}
		public void SetPos(float _posX, float _posY)
		{
			this.mUIObject[0].SetDrawOriginToCentre();
			this.mUIObject[1].SetDrawOriginToCentre();
			this.mUIObject[2].SetDrawOriginToCentre();
			this.mUIObject[0].vLocation.X = _posX - this.mScale.X / 2f;
			this.mUIObject[0].vLocation.Y = _posY;
			this.mUIObject[1].vLocation = new Microsoft.Xna.Framework.Vector2(_posX, _posY);
			this.mUIObject[2].vLocation.X = _posX + this.mScale.X / 2f;
			this.mUIObject[2].vLocation.Y = _posY;
		}
		/// <summary>
		/// Width includes both caps: mScale.X 200 with cap scales 2 gives (204, 2). Y is the cap
		/// scale, not mScale.Y.
		/// </summary>
		public Microsoft.Xna.Framework.Vector2 GetScale()
		{
			return new Microsoft.Xna.Framework.Vector2
			{
				X = this.mUIObject[0].scale + this.mScale.X + this.mUIObject[2].scale,
				Y = this.mUIObject[0].scale
			};
		}
		public void SetScale(Microsoft.Xna.Framework.Vector2 _scale)
		{
			this.mScale.X = _scale.X;
			this.mScale.Y = _scale.Y;
			// Caps scale uniformly from the height alone; the middle is stretched by mScale when
			// drawn.
			this.mUIObject[0].scale = _scale.Y * Game1.ScreenRationReductionMultiplier.Y;
			this.mUIObject[2].scale = _scale.Y * Game1.ScreenRationReductionMultiplier.Y;
			this.mTextOffSet.Y = this.mScale.Y;
		}
		public UIObject.BUTTON_COLOR GetButtonColor()
		{
			return this.mUIObject[0].GetButtonColor();
		}
		/// <summary>
		/// Only GREY and BLUE change the slices. Any other colour keeps the current slices but is
		/// still recorded on the left cap, which GetButtonColor reads back.
		/// </summary>
		public void SetButtonColor(UIObject.BUTTON_COLOR _color)
		{
			if (_color == UIObject.BUTTON_COLOR.GREY)
			{
				this.mUIObject[0].DrawRect = this.mRectangleRect[0];
				this.mUIObject[1].DrawRect = this.mRectangleRect[1];
				this.mUIObject[2].DrawRect = this.mRectangleRect[0];
			}
			else
			{
				if (_color == UIObject.BUTTON_COLOR.BLUE)
				{
					this.mUIObject[0].DrawRect = this.mRectangleRect[2];
					this.mUIObject[1].DrawRect = this.mRectangleRect[3];
					this.mUIObject[2].DrawRect = this.mRectangleRect[2];
				}
			}
			this.mUIObject[0].SetButtonColor(_color);
		}
		public void SetupLerper(UIObject.LERP_TYPE _lerpType, float _speed)
		{
			this.mUIObject[1].SetupLerper(_lerpType, _speed);
			this.SetPos(this.mUIObject[1].vLocation);
		}
	}
}
