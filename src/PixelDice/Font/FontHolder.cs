using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Localization;


namespace PixelDice.Font
{
	internal class FontHolder
	{
		internal static bool HasInit;
		/// <summary>
		/// HasInit is set before any loading, so it is already true even if a later step throws.
		/// </summary>
		internal static void InitializeFonts(ContentManager contentManager, Language lang)
		{
			HasInit = true;

			SpringFontUtil.Init(ref contentManager);

			AssetContainer.springFont = new SpringFont();
			LoadFontSet.AddFonts(AssetContainer.springFont, LoadFontSet.FontType.PixelFont);

			// UI font assigned in memory, not loaded from content manager. So AFTER setting up font, initialize UI system
			Spring.UI.SpringUI_Main.Instance.InitContents(AssetContainer.springFont);

			// The language is loaded last, after the font set exists and the UI has been handed
			// the font.
			LoadFontSet.LoadLanguage(lang, false);

		}
		public FontHolder ()
		{

		}
	}
}
