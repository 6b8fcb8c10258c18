/*
 * Draws a plain filled rectangle by stretching one white pixel to the frame size and tinting it;
 * there is no border, so the border widths it reports are zero. vScale holds the drawn size and is
 * recomputed for the current orientation in SetPositionsOnRotate, which also resets the Location
 * field used for centring. The interface SetLocation and GetLocation work on the inherited
 * vLocation instead, while both draw methods add Location to the offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.UI.Interfaces;

namespace Spring.UI.Generic
{
	internal class SimpleFrame : GameObject, FrameInterface
	{
		/// <summary>
		/// Location starts at zero, so when not drawing from the top left it becomes minus half the
		/// size and the rectangle centres on the draw offset; for example, 100×40 gives (−50, −20).
		/// </summary>
		public SimpleFrame(float width, float height, bool drawFromTopLeft = true)
		{
			Width = width;
			Height = height;
			DrawRect = AssetContainer.WhitePixelRect;
			DrawFromTopLeft = drawFromTopLeft;
			vScale.X = Width;
			vScale.Y = Height;

			if (!DrawFromTopLeft)
			{
				Location = Location - vScale * 0.5f;
			}
		}

		public void DrawFrame(Vector2 offset, SpriteBatch spritebatch)
		{
			offset += Location;
			Draw(spritebatch, AssetContainer.SocialSprite, offset, vScale);
		}

		public void SetPositionsOnRotate()
		{
			vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, Height), true, true, true);
			Location = Vector2.Zero;
			if (!DrawFromTopLeft)
			{
				Location = Location - vScale * 0.5f;
			}
		}

		public Vector2 GetVScale()
		{
			return vScale;
		}

		#region INTERFACE
		float FrameInterface.GetHeight()
		{
			return vScale.Y;
		}

		float FrameInterface.GetWidth()
		{
			return vScale.X;
		}

		float FrameInterface.GetFrameBorderLeftRightWidth()
		{
			return 0f;
		}

		float FrameInterface.GetFrameBorderTopBottomWidth()
		{
			return 0f;
		}

		Vector2 FrameInterface.GetLocation()
		{
			return vLocation;
		}

		/// <summary>
		/// BROWN and any other value leave the current tint unchanged.
		/// </summary>
		void FrameInterface.SetColour(UIColour colour)
		{
			switch (colour)
			{
				case UIColour.RED:
					SetAllColours(1f, 0f, 0f);
					break;
				case UIColour.BLUE:
					SetAllColours(0f, 0f, 1f);
					break;
				case UIColour.GREEN:
					SetAllColours(0f, 1f, 0f);
					break;
				case UIColour.WHITE:
					SetAllColours(Vector3.One);
					break;
				case UIColour.BLACK:
					SetAllColours(Vector3.Zero);
					break;
			}
		}

		void FrameInterface.SetColour(Vector3 colour)
		{
			SetAllColours(colour);
		}

		/// <summary>
		/// There is no animation state to advance.
		/// </summary>
		void FrameInterface.UpdateFrame(float deltaTime)
		{
		}
		void FrameInterface.SetLocation(Vector2 location)
		{
			vLocation = location;
		}
		void FrameInterface.DrawFrame(Vector2 offset, SpriteBatch spritebatch)
		{
			Draw(spritebatch, AssetContainer.SocialSprite, offset + Location, vScale);
		}

		void FrameInterface.SetPositionsOnRotate()
		{
			SetPositionsOnRotate();
		}
		#endregion
		public Vector2 vScale;
		public Vector2 Location;
		#region PRIVATES
		private float Width;
		private float Height;
		private bool DrawFromTopLeft;
		#endregion
	}
}
