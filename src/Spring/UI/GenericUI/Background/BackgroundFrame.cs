/*
 * Draws a solid rectangle by stretching the white-pixel area of the social sprite to vScale,
 * centred on its location. Width and Height keep the size given at construction, while vScale is
 * the drawn size. vScale starts equal to that size and is replaced on rotation by an
 * orientation-adjusted value.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.GenericUI.Background
{
	internal class BackgroundFrame : GameObject
	{
		private float Width;
		private float Height;
		public Vector2 vScale;

		public BackgroundFrame (float width, float height, Vector3 framecolour)
		{
			Width = width;
			Height = height;
			DrawRect = AssetContainer.WhitePixelRect;
			this.vScale.X = this.Width;
			this.vScale.Y = height;
			this.SetAllColours(framecolour);
			SetDrawOriginToCentre();
		}

		public virtual void UpdateBackgroundFrame (float DeltTime)
		{
		}

		public Vector2 GetVScale()
		{
			return vScale;
		}

		public float GetWidth()
		{
			return Width;
		}

		public float GetHeight()
		{
			return Height;
		}

		public void SetLocation(Vector2 Location)
		{
			vLocation = Location;
		}

		public virtual void DrawBackgroundFrame (Vector2 offset, SpriteBatch spritebatch)
		{
			Draw (spritebatch, AssetContainer.SocialSprite, offset, vScale);
		}

		public void SetPositionsOnRotate()
		{
			this.vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, Height), true, true, true);
			// Rotation resets the location to zero, so SetLocation must be called again
			// afterwards.
			this.vLocation = Vector2.Zero;
		}
	}
}
