/*
 * Draws an outlined frame: a full-size rectangle in the outline colour, then this frame's own fill
 * drawn on top of it, shrunk by FrameEdge, so a border of the theme's line width shows around the
 * fill.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.UI.ButtonNew.Components;

namespace Spring.UI.GenericUI.ButtonNew.Components
{
	internal class OutLineFrame : newFrameBase
	{
		public OutLineFrame(float width, float height)
			: base(width, height)
		{
			// FrameEdge is subtracted from the whole size, so each side loses LineWidth when both
			// rectangles share a centre; for example, LineWidth 2 and size 100×40 leave a 96×36
			// fill.
			this.FrameEdge = new Vector2(Themes.CurrentTheme.LineWidth * 2f, Themes.CurrentTheme.LineWidth * 2f);
			Outer = new GameObject() { DrawRect = AssetContainer.WhitePixelRect };
			Outer.SetAllColours(ColourData.ButtonFrameOutlineColour);
			Outer.SetDrawOriginToCentre();
		}

		public override void DrawFrame(Vector2 offset, SpriteBatch spritebatch, bool Enabled)
		{
			offset += vLocation;
			Outer.Draw(spritebatch, AssetContainer.SocialSprite, offset, vScale);
			this.Draw(spritebatch, AssetContainer.SocialSprite, offset, vScale - FrameEdge);
		}
		#region PRIVATE
		private Vector2 FrameEdge;
		private GameObject Outer;
		#endregion
	}
}
