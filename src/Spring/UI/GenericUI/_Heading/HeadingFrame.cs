/*
 * A solid rectangle for a heading: one white pixel stretched to width×height, tinted with the
 * panel colour and drawn centred on the offset it receives.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace Spring.UI.GenericUI._Heading
{
	internal class HeadingFrame : GameObject
	{
		public HeadingFrame(float width, float height, Vector3 panelcolour)
		{
			Width = width;
			Height = height;
			DrawRect = AssetContainer.WhitePixelRect;
			vScale.X = Width;
			vScale.Y = height;
			this.SetAllColours(panelcolour);
			SetDrawOriginToCentre();
		}

		/// <summary>
		/// These are empty virtual hooks, because the frame has no animated state.
		/// </summary>
		public virtual void UpdateFrameBase(float DeltTime)
		{
		}

		public Vector2 GetVScale()
		{
			return vScale;
		}
		public virtual void UpdateFrame(float deltaTime)
		{
		}

		public virtual void DrawHeadingFrame(Vector2 offset, SpriteBatch spritebatch)
		{
			Draw(spritebatch, AssetContainer.SocialSprite, offset, vScale);
		}

		/// <summary>
		/// Only the position is reset; the size in vScale is not recalculated.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			this.vLocation = Vector2.Zero;
		}

		#region PRIVATE
		private float Width;
		private float Height;
		public Vector2 vScale;
		#endregion
	}
}
