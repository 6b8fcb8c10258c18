/*
 * Builds and draws a scalable bordered UI frame from four corner sprites, four bars stretched from
 * a single white pixel, a gradient fill behind them and a white overlay for hover and press
 * feedback. The constructor and SetPositionsOnRotate compute the same layout from the size and
 * scale: corners sit at the frame's corners, and the bars and fill are inset by the border.
 * DrawFrameBase reads TopLeft's colour and uses it for every corner and bar, so animating TopLeft
 * alone recolours the whole outline. UpdateFrameBase must run each frame to advance colour fades,
 * and it clears IsMouseOver, so callers set IsMouseOver after updating and before drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.UI.Interfaces;

namespace Spring.UI.Generic
{
	internal class FrameBase : FrameInterface
	{
		/// <summary>
		/// Width, Height and Scale keep the requested unrotated values so SetPositionsOnRotate can
		/// rebuild the layout, while FullSize holds the laid-out size that drawing and hit tests
		/// use.
		/// </summary>
		public FrameBase(Vector2 size, bool isButton = false, bool drawFromTopLeft = true, float scale = 4f)
		{
			DrawFromTopLeft = drawFromTopLeft;
			Width = size.X;
			Height = size.Y;
			Scale = scale;
			FullSize = size;

			// Each of the other three corners is anchored at its own corner point, so placing it
			// at the matching corner of FullSize keeps the sprite inside the frame.
			TopLeft = new GameObject { scale = scale, DrawRect = AssetContainer.TopLeftDrawRect };
			TopRight = new GameObject { scale = scale, DrawRect = AssetContainer.TopRightDrawRect };
			TopRight.SetDrawOriginToPoint(DrawOriginPosition.TopRight);
			BottomLeft = new GameObject { scale = scale, DrawRect = AssetContainer.BottomLeftDrawRect };
			BottomLeft.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
			BottomRight = new GameObject { scale = scale, DrawRect = AssetContainer.BottomRightDrawRect };
			BottomRight.SetDrawOriginToPoint(DrawOriginPosition.BottomRight);

			// Bars are one white pixel stretched by SideScale or TopScale at draw time; the bottom
			// and right bars anchor at their far edge so they can be placed at size.Y and size.X.
			BarLeft = new GameObject { DrawRect = AssetContainer.WhitePixelRect };
			BarTop = new GameObject { DrawRect = AssetContainer.WhitePixelRect };
			BarBottom = new GameObject { DrawRect = AssetContainer.WhitePixelRect };
			BarBottom.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
			BarRight = new GameObject { DrawRect = AssetContainer.WhitePixelRect };
			BarRight.SetDrawOriginToPoint(DrawOriginPosition.TopRight);

			TopRight.vLocation = new Vector2(FullSize.X, 0f);
			BottomLeft.vLocation = new Vector2(0f, FullSize.Y);
			BottomRight.vLocation = FullSize;

			Gradient = new GameObject() { vLocation = new Vector2(scale, scale) };
			Gradient.DrawRect = AssetContainer.BlueGradientDrawRect;
			// The fill covers the size minus one scale unit per side; for example, size 200×100,
			// scale 4 and a 32×16 gradient rect give (192/32, 92/16) = (6, 5.75).
			GradientScale = new Vector2((size.X - scale * 2) / Gradient.DrawRect.Width, (size.Y - scale * 2) / Gradient.DrawRect.Height);

			// The bars start inside the corners and overlap them by one source pixel: with scale 4
			// and a 5-pixel-wide corner rect, reduceXBy is 16, so a 200-wide top bar starts at x
			// 16 with length 200 − 32 = 168.
			float reduceXBy = scale * (TopLeft.DrawRect.Width - 1);
			float reduceYBy = scale * Sengine.ScreenRationReductionMultiplier.Y * (TopLeft.DrawRect.Height - 1);

			SideScale = new Vector2(scale, size.Y - reduceYBy * 2f);
			TopScale = new Vector2(size.X - reduceXBy * 2f, scale);
			TopScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			BarLeft.vLocation.Y = reduceYBy;
			BarRight.vLocation = new Vector2(size.X, BarLeft.vLocation.Y);
			BarTop.vLocation.X += reduceXBy;
			BarBottom.vLocation = new Vector2(BarTop.vLocation.X, size.Y);
			// Location is still zero here, so when the frame is not drawn from the top left it
			// moves by half the size and the frame centres on the draw offset.
			if (!DrawFromTopLeft)
			{
				Location -= size * 0.5f;
			}
			// This call must come after every corner and bar object exists, because it recolours
			// them.
			SetAsButton(isButton);
			// white overlay goes on top. when mouse hovers it wil shine through slightly.
			// when clicked it will be full opacity then fade out.
			WhiteOverlay = new GameObject();
			WhiteOverlay.DrawRect = AssetContainer.WhitePixelRect;
			WhiteOverlay.vLocation = new Vector2(scale, scale);
			// The overlay covers the same inner area as the gradient fill.
			WhiteScale = FullSize;
			WhiteScale -= new Vector2(scale * 2f, scale * 2f);
			IsMouseOver = false;
			WhiteOverlay.SetAlpha(0f);
		}

		/// <summary>
		/// This only swaps which gradient source rectangle is drawn; CUSTOM picks the greyscale
		/// gradient so that a tint applied through SetAllColours shows as that colour.
		/// </summary>
		public void SetColour(FrameColour colour)
		{
			switch (colour)
			{
				case FrameColour.RED:
					Gradient.DrawRect = AssetContainer.RedGradientDrawRect; break;
				case FrameColour.GREEN:
					Gradient.DrawRect = AssetContainer.GreenGradientDrawRect; break;
				case FrameColour.BLUE:
					Gradient.DrawRect = AssetContainer.BlueGradientDrawRect; break;
				case FrameColour.BROWN:
					Gradient.DrawRect = AssetContainer.BrownGradientDrawRect; break;
				case FrameColour.CUSTOM:
					Gradient.DrawRect = AssetContainer.GrayScaleGradientDrawRect; break;
			}
		}

		/// <summary>
		/// The greyscale gradient is tinted with the given RGB.
		/// </summary>
		public void SetColour(Vector3 colour)
		{
			this.SetColour(FrameColour.CUSTOM);
			Gradient.SetAllColours(colour);
		}

		/// <summary>
		/// Only the fill becomes translucent; the outline pieces keep their alpha.
		/// </summary>
		public void SetForTransparentUI()
		{
			Gradient.SetAlpha(0.4f);
		}

		/// <summary>
		/// Outline pieces get the button outline colour, or Vector3.One, a white tint that leaves
		/// the sprite colours as they are.
		/// </summary>
		public void SetAsButton(bool isButton)
		{
			IsButton = isButton;
			if (IsButton)
			{
				TopLeft.SetAllColours(ColourData.ButtonFrameOutlineColour);
				TopRight.SetAllColours(ColourData.ButtonFrameOutlineColour);
				BottomLeft.SetAllColours(ColourData.ButtonFrameOutlineColour);
				BottomRight.SetAllColours(ColourData.ButtonFrameOutlineColour);
				BarLeft.SetAllColours(ColourData.ButtonFrameOutlineColour);
				BarTop.SetAllColours(ColourData.ButtonFrameOutlineColour);
				BarRight.SetAllColours(ColourData.ButtonFrameOutlineColour);
				BarBottom.SetAllColours(ColourData.ButtonFrameOutlineColour);
			}
			else
			{
				TopLeft.SetAllColours(Vector3.One);
				TopRight.SetAllColours(Vector3.One);
				BottomLeft.SetAllColours(Vector3.One);
				BottomRight.SetAllColours(Vector3.One);
				BarLeft.SetAllColours(Vector3.One);
				BarTop.SetAllColours(Vector3.One);
				BarRight.SetAllColours(Vector3.One);
				BarBottom.SetAllColours(Vector3.One);
			}
		}

		public float GetHeight()
		{
			return FullSize.Y;
		}

		public float GetWidth()
		{
			return FullSize.X;
		}

		/// <summary>
		/// The border thickness is the bar scale, which is the scale argument given to the
		/// constructor.
		/// </summary>
		public float GetFrameBorderLeftRightWidth()
		{
			return SideScale.X;
		}

		public float GetFrameBorderTopBottomWidth()
		{
			return TopScale.Y;
		}

		/// <summary>
		/// A touch with negative X is rejected before the hit test. The buffer is added to both the
		/// width and the height of the tested area, which starts at Location plus offset.
		/// </summary>
		public bool CheckTouch(Vector2 touchLocation, Vector2 offset, float buffer = 0f)
		{
			if (touchLocation.X >= 0 && MathStuff.CheckPointCollision(false, Location + offset, 1f, FullSize.X + buffer, FullSize.Y + buffer, touchLocation))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Starts a 0.2-second timed colour change on TopLeft using its current target channels,
		/// and because every corner and bar draws with TopLeft's colour, the whole outline changes.
		/// The overlay alpha is animated only when the press comes from a hold. Both changes
		/// progress only through UpdateFrameBase.
		/// </summary>
		public void ActivateAnimation(bool fromHold)
		{
			float fadeTime = 0.2f;
			TopLeft.SetColours(false, fadeTime, 1f, 1f, 0f, TopLeft.fTargetRed, TopLeft.fTargetGreen, TopLeft.fTargetBlue);
			if (fromHold)
			{
				WhiteOverlay.SetAlpha(false, 0.2f, 0.5f, 0f);
			}
		}

		/// <summary>
		/// When on, the overlay is half-transparent white; when off, it is invisible.
		/// </summary>
		public void SetWhiteOverLay(bool isOn)
		{
			if (isOn)
			{
				WhiteOverlay.SetAlpha(0.5f);
			}
			else
			{
				WhiteOverlay.SetAlpha(0f);
			}
		}

		/// <summary>
		/// Advances the two animated objects and clears hover, so the hover darkening lasts one
		/// drawn frame unless the caller sets it again.
		/// </summary>
		public void UpdateFrameBase(float deltaTime)
		{
			WhiteOverlay.UpdateColours(deltaTime);
			TopLeft.UpdateColours(deltaTime);
			IsMouseOver = false;
		}

		/// <summary>
		/// Draw order sets the layering: gradient fill first, then the white overlay, then the
		/// corners and bars on top. The outline colour comes from TopLeft and is darkened channel
		/// by channel, with locked taking priority over hover; for example, a 255 channel becomes
		/// 85 when locked or 127 when hovered.
		/// </summary>
		public void DrawFrameBase(Vector2 offset, SpriteBatch spritebatch, bool isLocked = false)
		{
			offset += Location;

			Gradient.Draw(
				spritebatch,
				AssetContainer.SocialSprite,
				offset,
				GradientScale,
				Gradient.fAlpha);
			Color colour = TopLeft.GetColour();
			if (isLocked)
			{
				colour.R /= 3;
				colour.G /= 3;
				colour.B /= 3;
			}
			else if (IsMouseOver)
			{
				colour.R /= 2;
				colour.G /= 2;
				colour.B /= 2;
			}
			WhiteOverlay.Draw(spritebatch,
				AssetContainer.SocialSprite,
				offset,
				WhiteScale,
				WhiteOverlay.fAlpha);
			TopLeft.Draw(spritebatch,
				AssetContainer.SocialSprite,
				TopLeft.vLocation + offset,
				TopLeft.scale,
				TopLeft.Rotation,
				true,
				TopLeft.DrawRect,
				TopLeft.fAlpha,
				colour);
			TopRight.Draw(spritebatch,
				AssetContainer.SocialSprite,
				TopRight.vLocation + offset,
				TopRight.scale,
				TopRight.Rotation,
				true,
				TopRight.DrawRect,
				TopRight.fAlpha,
				colour);
			BottomRight.Draw(spritebatch,
				AssetContainer.SocialSprite,
				BottomRight.vLocation + offset,
				BottomRight.scale,
				BottomRight.Rotation,
				true,
				BottomRight.DrawRect,
				BottomRight.fAlpha,
				colour);
			BottomLeft.Draw(spritebatch,
				AssetContainer.SocialSprite,
				BottomLeft.vLocation + offset,
				BottomLeft.scale,
				BottomLeft.Rotation,
				true,
				BottomLeft.DrawRect,
				BottomLeft.fAlpha,
				colour);
			BarLeft.Draw(spritebatch,
				AssetContainer.SocialSprite,
				BarLeft.vLocation + offset,
				SideScale,
				0f,
				BarLeft.DrawRect,
				BarLeft.fAlpha,
				colour);
			BarRight.Draw(spritebatch,
				AssetContainer.SocialSprite,
				BarRight.vLocation + offset,
				SideScale,
				0f,
				BarRight.DrawRect,
				BarRight.fAlpha,
				colour);
			BarBottom.Draw(spritebatch,
				AssetContainer.SocialSprite,
				BarBottom.vLocation + offset,
				TopScale,
				0f,
				BarBottom.DrawRect,
				BarBottom.fAlpha,
				colour);
			BarTop.Draw(spritebatch,
				AssetContainer.SocialSprite,
				BarTop.vLocation + offset,
				TopScale,
				0f,
				BarTop.DrawRect,
				BarTop.fAlpha,
				colour);
		}

		/// <summary>
		/// Stores the new unrotated size and rebuilds the whole layout, which also resets Location
		/// and drops any value given through SetLocation.
		/// </summary>
		public void Resize(float newWidth, float newHeight)
		{
			Width = newWidth;
			Height = newHeight;
			this.SetPositionsOnRotate();
		}

		/// <summary>
		/// Recomputes FullSize and the corner scale for the current orientation, then repeats the
		/// constructor's layout with those values. Location goes back to zero, or to the centring
		/// offset.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			FullSize = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, Height), true, true, true);
			// scale to rotate
			float scale = OrientationMath.GetScaleToMatchRotation(Scale);
			// scale all
			TopLeft.scale = TopRight.scale = BottomLeft.scale = BottomRight.scale = scale;
			BarTop.scale = BarBottom.scale = FullSize.X;
			BarLeft.scale = BarRight.scale = FullSize.Y;
			float reduceXBy = scale * (TopLeft.DrawRect.Width - 1);
			float reduceYBy = scale * Sengine.ScreenRationReductionMultiplier.Y * (TopLeft.DrawRect.Height - 1);
			// repos accordingly
			TopRight.vLocation = new Vector2(FullSize.X, 0f);
			BottomLeft.vLocation = new Vector2(0f, FullSize.Y);
			BottomRight.vLocation = FullSize;
			BarLeft.vLocation.Y = reduceYBy;
			BarRight.vLocation = new Vector2(FullSize.X, BarLeft.vLocation.Y);
			BarTop.vLocation.X = reduceXBy;
			BarBottom.vLocation = new Vector2(BarTop.vLocation.X, FullSize.Y);
			SideScale = new Vector2(Scale, FullSize.Y - reduceYBy * 2f);
			TopScale = new Vector2(FullSize.X - reduceXBy * 2f, Scale);
			this.SetColour(ColourData.ButtonColour);
			// gradient
			Gradient.vLocation = new Vector2(Scale, Scale);
			GradientScale = new Vector2((FullSize.X - Scale * 2) / Gradient.DrawRect.Width, (FullSize.Y - Scale * 2) / Gradient.DrawRect.Height);
			Location = Vector2.Zero;
			if (!DrawFromTopLeft)
			{
				Location -= FullSize * 0.5f;
			}
		}
		#region INTERFACE
		float FrameInterface.GetHeight()
		{
			return GetHeight();
		}
		float FrameInterface.GetWidth()
		{
			return GetWidth();
		}
		Vector2 FrameInterface.GetLocation()
		{
			return Location;
		}
		float FrameInterface.GetFrameBorderLeftRightWidth()
		{
			return GetFrameBorderLeftRightWidth();
		}
		float FrameInterface.GetFrameBorderTopBottomWidth()
		{
			return GetFrameBorderTopBottomWidth();
		}
		/// <summary>
		/// WHITE falls back to the blue gradient, and BLACK leaves the current gradient as it is.
		/// </summary>
		void FrameInterface.SetColour(UIColour colour)
		{
			switch (colour)
			{
				case UIColour.RED:
					SetColour(FrameColour.RED); break;
				case UIColour.GREEN:
					SetColour(FrameColour.GREEN); break;
				case UIColour.BLUE:
					SetColour(FrameColour.BLUE); break;
				case UIColour.BROWN:
					SetColour(FrameColour.BROWN); break;
				case UIColour.WHITE:
					SetColour(FrameColour.BLUE); break;
				case UIColour.BLACK:
					break;
			}
		}
		void FrameInterface.SetColour(Vector3 colour)
		{
			SetColour(colour);
		}

		void FrameInterface.UpdateFrame(float deltaTime)
		{
			UpdateFrameBase(deltaTime);
		}
		void FrameInterface.SetLocation(Vector2 location)
		{
			Location = location;
		}
		/// <summary>
		/// Draws through the interface never apply the locked dimming.
		/// </summary>
		void FrameInterface.DrawFrame(Vector2 offset, SpriteBatch spritebatch)
		{
			DrawFrameBase(offset, spritebatch);
		}

		void FrameInterface.SetPositionsOnRotate()
		{
			SetPositionsOnRotate();
		}
		#endregion
		/// <summary>
		/// This offset is added to every draw and to hit testing; the caller sets it, and
		/// SetPositionsOnRotate resets it.
		/// </summary>
		public Vector2 Location;
		/// <summary>
		/// The caller sets this each frame to darken the outline; UpdateFrameBase clears it.
		/// </summary>
		public bool IsMouseOver;
		#region PRIVATES
		private GameObject TopLeft;
		private GameObject TopRight;
		private GameObject BottomLeft;
		private GameObject BottomRight;
		private GameObject BarLeft;
		private GameObject BarRight;
		private GameObject BarBottom;
		private GameObject BarTop;
		private GameObject Gradient;
		private GameObject WhiteOverlay;
		/// <summary>
		/// Stretch for the left and right bars: x is the bar thickness and y is the height between
		/// the corner insets.
		/// </summary>
		private Vector2 SideScale;
		/// <summary>
		/// Stretch for the top and bottom bars: x is the width between the corner insets and y is
		/// the bar thickness.
		/// </summary>
		private Vector2 TopScale;
		private Vector2 FullSize;
		private Vector2 GradientScale;
		private Vector2 WhiteScale;
		private bool IsButton;
		private bool DrawFromTopLeft;
		private float Scale;
		private float Width;
		private float Height;
		#endregion
	}
}
