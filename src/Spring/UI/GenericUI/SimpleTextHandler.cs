using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace Spring.UI.GenericUI
{
	/// <summary>
	/// A block of text typed out line by line in the SpringUI font. Lines wrap at LineWidth, a share
	/// of the reference screen width, and '~' breaks a line.
	/// </summary>
	internal class SimpleTextHandler
	{
		public PixelDice.ParagraphTeletext paragraph;

		public SimpleTextHandler(string Text, bool DrawWithaFrame, float LineWidth, float TextScale)
		{
			paragraph = new PixelDice.ParagraphTeletext(DrawWithaFrame);
			paragraph.SetUpParagraph(AssetContainer.Font, Text, Sengine.ReferenceScreenRes.X * LineWidth, TextScale, TextSettings.LineHeightMultiplier);
		}

		public float GetHeightOfParagraph()
		{
			return paragraph.GetHeightOfParagraph();
		}

		public void UpdateSimpleTextHandler(float DeltaTime)
		{
			paragraph.UpdateParagraphTeleText(DeltaTime);
		}

		/// <summary>
		/// Alpha is the text's alpha for this draw.
		/// </summary>
		public void DrawSimpleTextHandler(Vector2 Location, float Alpha, SpriteBatch spritebatch)
		{
			paragraph.linemaker.fAlpha = Alpha;
			paragraph.DrawParagraphTeletext(AssetContainer.Font, spritebatch, Location, true);
		}
	}
}
