using SEngine;
using SEngine.Localization;


namespace PixelDice.Font
{
	/// <summary>
	/// Puts the game's glyph sheets (the FontSet_ classes) into a SpringFont and loads the sheets a
	/// language needs.
	/// </summary>
	internal static class LoadFontSet
	{
		internal enum FontType
		{
			PixelFont
		}

		/// <summary>
		/// The number of languages PlayerStats hands to Localization.SetupLocalization; the game
		/// has text for the languages before it in the Language enum, English to
		/// Chinese_Traditional.
		/// </summary>
		const int LocalizedLanguageCount = 10;

		internal static bool CheckIfLanguageLocalized(Language lang)
		{
			return (int)lang < LocalizedLanguageCount;
		}

		/// <summary>
		/// Only registers the sheets; none is read until LoadLanguage asks for its CharSet.
		/// </summary>
		internal static void AddFonts(SpringFont springFont, FontType fonttype)
		{
			switch (fonttype)
			{
				case FontType.PixelFont:
					springFont.AddFontBase(new FontSet_English());
					springFont.AddFontBase(new FontSet_RussianWide_Russian());
					springFont.AddFontBase(new FontSet_JapanesePunctuation_CJK());
					springFont.AddFontBase(new FontSet_Hiragana_Hiragana());
					springFont.AddFontBase(new FontSet_JapaneseRoman_CJK());
					springFont.AddFontBase(new FontSet_Kanji_CJK_01());
					springFont.AddFontBase(new FontSet_Kanji_CJK_02());
					springFont.AddFontBase(new FontSet_Kanji_CJK_03());
					springFont.AddFontBase(new FontSet_Kanji_CJK_04());
					springFont.AddFontBase(new FontSet_Kanji_CJK_05());
					springFont.AddFontBase(new FontSet_Kanji_CJK_06());
					springFont.AddFontBase(new FontSet_Kanji_CJK_07());
					springFont.AddFontBase(new FontSet_Kanji_CJK_08());
					break;
			}
		}

		/// <summary>
		/// Loads every sheet of the game's SpringFont that the language's CharSet shares.
		/// </summary>
		internal static void LoadLanguage(Language lang, bool useThreading)
		{
			FontLoader.LoadLanguage(lang, AssetContainer.springFont, useThreading);
		}
	}
}
