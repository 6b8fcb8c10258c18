/*
 * Provides a static font-generation entry point taking a content manager; its body is empty, so
 * calling it does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.Font
{
	internal class GenerateFonts
	{
		internal static void GenerateFontsNow(ContentManager contentManager)
		{
        }
	}
}
