/*
 * Static helpers that wrap the constructors of headings, background frames and themed frames.
 * CreateFrame reads CurrentTheme.ButtonStyle on each call, so the frame type follows the theme
 * active at build time.
 */
using Spring.UI.Generic;
using Spring.UI.GenericUI;
using Spring.UI.Interfaces;
using Spring.UI.Themes;
using Spring.UI.GenericUI.Background;
using Microsoft.Xna.Framework;

namespace Spring.UI.Factory
{
	/// <summary>
	/// Builds headings, background frames and theme-dependent frames.
	/// </summary>
	internal class FrameFactory
	{
		
		public static Heading CreateHeading(string text, float width, float height, Vector3 panelcolour)
		{
			// Heading takes the colour second, before width and height, unlike this method's
			// parameter order.
			return new Heading(text, panelcolour, width, height);
		}

		public static BackgroundFrame CreateBackgroundFrame(float width, float height, Vector3 framecolour)
		{
			return new BackgroundFrame (width, height, framecolour);
		}

		/// <summary>
		/// Only NINE_SLICE gives a FrameBase; SIMPLE, SIMPLEOUTLINE and any other style give a
		/// SimpleFrame.
		/// </summary>
		public static FrameInterface CreateFrame(float width, float height, bool drawFromTopLeft = true)
		{
			FrameInterface frame;
			// The button style, not a separate frame style, picks the frame type, so frames and
			// buttons follow the same theme setting.
			switch(CurrentTheme.ButtonStyle)
			{
				case UIButtonStyle.SIMPLE:
					{
						frame = new SimpleFrame(width, height, drawFromTopLeft);
						break;
					}
				case UIButtonStyle.SIMPLEOUTLINE:
					{
						frame = new SimpleFrame(width, height, drawFromTopLeft);
						break;
					}
				case UIButtonStyle.NINE_SLICE:
					{
						// FrameBase takes its size as a single Vector2 and receives
						// drawFromTopLeft as a named argument.
						frame = new FrameBase(new Vector2(width, height), drawFromTopLeft:drawFromTopLeft);
						break;
					}
				default:
					{
						frame = new SimpleFrame(width, height, drawFromTopLeft);
						break;
					}
			}
			return frame;
		}
	}
}
