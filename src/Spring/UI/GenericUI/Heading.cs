/*
 * A panel heading made of a solid coloured HeadingFrame with a line of text drawn over it, both
 * positioned at Location plus the caller's offset. SetPositionsOnRotate rescales the text for the
 * current orientation and resets the frame's position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.GenericUI._Heading;

namespace Spring.UI.GenericUI
{
	internal class Heading
	{
		public Heading(string text, Vector3 panelcolour, float length = -1f, float buttonHeight = 50f)
		{
			ButtonLength = length;
			Frame = new HeadingFrame(length, buttonHeight, panelcolour);
			Text = text;
			TextObject = new GameObject();
			TextObject.scale = 3f;
			TextObject.vLocation.Y = 2f;
			TextObject.SetAllColours(ColourData.PanelHeaderTextColour);
			// Caps are applied once here; text set later through SetText is stored as given,
			// although the caps flag is also passed to the text renderer.
			if (Themes.CurrentTheme.RenderTextInCaps) { Text = Text.ToUpper(); }
		}

		public void SetText(string text)
		{
			Text = text;
		}

		public void SetLocation(Vector2 location)
		{
			Location = location;
		}

		public void Update(float deltaTime)
		{
			Frame.UpdateFrame(deltaTime);
		}

		public void DrawHeading(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
		{
			Frame.DrawHeadingFrame(Location + Offset, spritebatch);
			// The text is drawn 2 units below the heading position, over the frame drawn just
			// before it.
			TextFunctions.DrawJustifiedText(Text, TextObject.scale, TextObject.vLocation + Location + Offset, TextObject.GetColour(),
				TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps);
		}

		public virtual void SetPositionsOnRotate()
		{
			this.TextObject.scale = OrientationMath.GetScaleToMatchRotation(3f);
			Frame.SetPositionsOnRotate();
		}

		public Vector2 Location;
		#region PRIVATE
		public float ButtonLength;
		private HeadingFrame Frame;
		private GameObject TextObject;
		private String Text;
		internal static float BufferSize = 4f;
		#endregion
	}
}
