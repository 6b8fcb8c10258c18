/*
 * Bitmap-font text drawing. A SpringFont owns FontBase pieces, each covering a range of characters
 * with one texture, plus one shared character-to-glyph dictionary that the pieces fill through
 * CreateFontSet. FontLoader fills that dictionary by a language's CharSet or by the characters of
 * a string, either at once or on a background Task that locks the dictionary and raises
 * IsLoadingLanguageFont while it works. Init must run before drawing so that the texture cache and
 * content manager exist. MeasureString and DrawString walk text with the same advance rules. A
 * missing glyph starts a load and is replaced by the '*' glyph.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace SEngine
{
    public class SpringFont
    {
        /// <summary>
        /// Pieces searched in list order, both for the texture of a character and for loading.
        /// </summary>
        public List<FontBase> fonts;
        /// <summary>
        /// Locked by readers and by the threaded loaders, because a background Task may add entries
        /// while text is measured or drawn.
        /// </summary>
        public Dictionary<char, SpringFontCharacter> SpringFontDictionary;

        /// <summary>
        /// While set, SpringFontUtil.LoadLanguageOnCharacter returns at once, so a frame full of
        /// missing glyphs starts at most one load. The loaders clear it when done.
        /// </summary>
        public bool IsLoadingLanguageFont = false;

        public SpringFont()
        {
            fonts = new List<FontBase>();
            SpringFontDictionary = new Dictionary<char, SpringFontCharacter>();
        }

        /// <summary>
        /// Contains goes through FontBase.Equals, which compares only the range and CharacterSet,
        /// so a second piece with the same range and set is not added even if its texture differs.
        /// </summary>
        public void AddFontBase(FontBase font)
        {
            if (!fonts.Contains(font))
                fonts.Add(font);
        }
    }

    public class SpringFontGenerator
    {

    }

    public static class SpringFontUtil
    {
        /// <summary>
        /// Char comparer whose hash copies the 16 bits of the char into both halves of the int; for
        /// example, 0x0041 hashes to 0x00410041.
        /// </summary>
        private class CharComparer : IEqualityComparer<char>
        {
            public static readonly CharComparer Default = new CharComparer();

            public bool Equals(char x, char y)
            {
                return x == y;
            }

            public int GetHashCode(char b)
            {
                return b | (b << 16);
            }

        }

        /// <summary>
        /// Vertical step per newline before scaling; it stays 0 until Init runs.
        /// </summary>
        private static float LineSpacing;

        /// <summary>
        /// While true, MeasureString returns zero and DrawString draws nothing.
        /// </summary>
        public static bool NeedToReloadDictionary = false;

        /// <summary>
        /// Textures keyed by file name, loaded once and then reused.
        /// </summary>
        public static Dictionary<string, Texture2D> FontTexture;

        internal static ContentManager refContentManager;
        /// <summary>
        /// Replaces the texture cache with an empty one on each call, so textures cached earlier
        /// are fetched again on next use.
        /// </summary>
        public static void Init(ref ContentManager ref_ContentManager)
        {
            FontTexture = new Dictionary<string, Texture2D>();
            // One line of every glyph set is 9 pixels tall once scaled, as the paragraphs' own
            // line height (the height of "X") is.
            LineSpacing = 9f;
            refContentManager = ref_ContentManager;
        }

        static internal Texture2D GetLanguageTexture(SpringFont font, char c)
        {
            // The name comes from the first piece whose range holds c.
            string TextureFileName = FontLoader.GetTextureFileName(font, c);

            if(!FontTexture.ContainsKey(TextureFileName))
            {
                Texture2D passTexture = refContentManager.Load<Texture2D>(TextureFileName);
                FontTexture.Add(TextureFileName, passTexture);
            }

            return FontTexture[TextureFileName];
        }

        /// <summary>
        /// Raises the loading flag before delegating, so calls made until the loader clears it are
        /// ignored.
        /// </summary>
        public static void LoadLanguageOnCharacter(SpringFont springFont, string characters, bool useThreading = true)
        {
            if (springFont.IsLoadingLanguageFont)
                return;

            springFont.IsLoadingLanguageFont = true;
            FontLoader.LoadLanguageOnCharacter(springFont, characters, useThreading);
        }

        /// <summary>
        /// Returns the width and height of text. A glyph's advance is added only when the next
        /// glyph is reached, and the last glyph's advance is added after the loop. For example,
        /// "ab" with a 5 wide and b 4 wide, each with RightSpacing 1, LeftSpacing 0 and scale 1: b
        /// starts at 6, so the width is 6 + 5 = 11.
        /// </summary>
        public static Vector2 MeasureString(string text, SpringFont springFont)
        {
            if (NeedToReloadDictionary)
                return Vector2.Zero;
            if (text.Length == 0)
                return Vector2.Zero;

            Vector2 retval = Vector2.Zero;
            Vector2 tCh = Vector2.Zero;
            int lines = 0;
            // Despite its name, this holds the largest glyph start X over all lines, which becomes
            // the width.
            float height = 0;
            float maxLineY = 0;
            bool forceprocess = false;
            bool firstInLine = true;
            SpringFontCharacter ch = null;

            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // A carriage return drops the pending advance of the glyph before it.
                if (c == '\r')
                {
                    forceprocess = false;
                    continue;
                }
                if (c == '\n')
                {
                    lines++;
                    // Each new line's height starts at LineSpacing and only grows with taller
                    // glyphs, so the result is lines times LineSpacing plus the tallest glyph on
                    // the last line.
                    maxLineY = LineSpacing;
                    tCh.X = 0;
                    tCh.Y = LineSpacing * lines;
                    forceprocess = false;
                    firstInLine = true;
                    continue;
                }

                if (forceprocess)
                {

                    // The first advance on a line uses the absolute LeftSpacing of the line's
                    // first glyph. With tCh.X at 0 and LeftSpacing -2, it adds 2.
                    if (firstInLine)
                    {
                        tCh.X += Math.Max(tCh.X + Math.Abs(ch.LeftSpacing), 0f);
                        firstInLine = false;
                    }
                    else
                    {
                        // Later glyphs add LeftSpacing as given, so negative values pull them
                        // closer.
                        tCh.X += ch.LeftSpacing;
                    }
                    tCh.X += (ch.DrawRect.Width + ch.RightSpacing) * ch.ScaleMultiplier;
                }
                lock (springFont.SpringFontDictionary)
                    forceprocess = springFont.SpringFontDictionary.TryGetValue(c, out ch);
                // Starts loading the pieces for the whole text, on a Task by default, and measures
                // this character as the '*' glyph meanwhile.
                if (!forceprocess)
                {
                    /// best solution i think could be ignore (yet skip) then load asap!
                    LoadLanguageOnCharacter(springFont, text);
                    lock (springFont.SpringFontDictionary)
                        springFont.SpringFontDictionary.TryGetValue('*', out ch);
                    forceprocess = true;
                }

                float pX = tCh.X;

                if (pX > height)
                {
                    height = pX;
                }
                // Glyph height after scaling, minus its bottom padding.
                if ((ch.DrawRect.Height * ch.ScaleMultiplier) - ch.BottomPadding > maxLineY)
                {
                    maxLineY = (ch.DrawRect.Height * ch.ScaleMultiplier) - ch.BottomPadding;
                }
            }

            // Adds the advance of the last glyph looked up.
            retval.X = height + (ch.DrawRect.Width + ch.RightSpacing) * ch.ScaleMultiplier;
            retval.Y = (lines * LineSpacing) + maxLineY;

            return retval;
        }

        /// <summary>
        /// Draws text glyph by glyph with the same advance rules as MeasureString, so measured and
        /// drawn widths match only while both loops agree. A matrix maps pen positions through
        /// origin, scale, rotation and position, in the way SpriteBatch treats a single sprite.
        /// </summary>
        public static void DrawString(SpriteBatch spriteBatch, SpringFont springFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scaleVal, SpriteEffects effects, float depth)
        {
            if (NeedToReloadDictionary)
                return;
            if (text.Length == 0)
                return;

            Vector2 scale = new Vector2(scaleVal, scaleVal);

            Vector2 pos = Vector2.Zero;
            Matrix transformation = Matrix.Identity;
            // Without rotation only scale and translation are set. For example, scale 2, origin
            // (10,0) and position (100,50) give M41 80. A pen point (6,-1) then lands at (92,48).
            if (rotation == 0)
            {
                transformation.M11 = scale.X;
                transformation.M22 = scale.Y;
                transformation.M41 = (pos.X - origin.X) * transformation.M11 + position.X;
                transformation.M42 = (pos.Y - origin.Y) * transformation.M22 + position.Y;
            }
            else
            {
                // Row-vector rotation: a point maps to (x·M11 + y·M21 + M41, x·M12 + y·M22 + M42),
                // so M41 and M42 put the origin at position.
                float cos = (float)Math.Cos(rotation);
                float sin = (float)Math.Sin(rotation);
                transformation.M11 = scale.X * cos;
                transformation.M12 = scale.X * sin;
                transformation.M21 = scale.Y * -sin;
                transformation.M22 = scale.Y * cos;
                transformation.M41 = (pos.X - origin.X) * transformation.M11 + (pos.Y - origin.Y) * transformation.M21 + position.X;
                transformation.M42 = (pos.X - origin.X) * transformation.M12 + (pos.Y - origin.Y) * transformation.M22 + position.Y;
            }

            bool forceprocess = false;
            bool firstInLine = true;
            Vector2 tCh = Vector2.Zero;

            SpringFontCharacter ch = null;

            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r')
                {
                    forceprocess = false;
                    continue;
                }
                if (c == '\n')
                {
                    tCh.X = 0f;
                    // A line break moves the pen down by unscaled LineSpacing, which the matrix
                    // then scales and rotates.
                    tCh.Y += LineSpacing;
                    forceprocess = false;
                    firstInLine = true;
                    continue;
                }

                if (forceprocess)
                {
                    if (firstInLine)
                    {
                        tCh.X += Math.Max(tCh.X + Math.Abs(ch.LeftSpacing), 0f);
                        firstInLine = false;
                    }
                    else
                    {
                        tCh.X += ch.LeftSpacing;
                    }
                    tCh.X += (ch.DrawRect.Width + ch.RightSpacing) * ch.ScaleMultiplier;
                }

                lock (springFont.SpringFontDictionary)
                    forceprocess = springFont.SpringFontDictionary.TryGetValue(c, out ch);
                if (!forceprocess)
                {
                    /// best solution i think could be ignore (yet skip) then load asap!
                    LoadLanguageOnCharacter(springFont, text);
                    lock (springFont.SpringFontDictionary)
                        springFont.SpringFontDictionary.TryGetValue('*', out ch);
                    forceprocess = true;
                }

                Vector2 p = tCh;
                // Bottom padding raises the glyph above the baseline.
                p.Y -= ch.BottomPadding;
                Vector2.Transform(ref p, ref transformation, out p);
                // Rounded to whole pixels. The sizes below are truncated, after both the call
                // scale and the glyph's own multiplier.
                int x = (int)Math.Round(p.X);
                int y = (int)Math.Round(p.Y);
                int width = (int)(ch.DrawRect.Width * scale.X * ch.ScaleMultiplier);
                int height = (int)(ch.DrawRect.Height * scale.Y * ch.ScaleMultiplier);
                Rectangle destinationRectangle = new Rectangle(x, y, width, height);

                // The texture is chosen by ch.Character, so a '*' fallback draws from the texture
                // holding '*', not from that of the missing character.
                spriteBatch.Draw(GetLanguageTexture(springFont, ch.Character), destinationRectangle, ch.DrawRect, color, rotation, Vector2.Zero, effects, depth);
            }
        }
    }

    /// <summary>
    /// Covers the characters from startIndex to endIndex inclusive, with one texture file. The base
    /// CreateFontSet adds nothing, so glyph entries come from overrides.
    /// </summary>
    public class FontBase
    {
        public CharSet CharacterSet;

        public bool isLoaded = false;


        public int startIndex;
        public int endIndex;

        public string TextureFileName;

        public virtual void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            
        }

        /// <summary>
        /// Non-FontBase objects are never equal. Otherwise equality means the same range and
        /// CharacterSet.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is FontBase))
                return false;

            return (this == (FontBase)obj);
        }

        /// <summary>
        /// Ignores TextureFileName and isLoaded.
        /// </summary>
        public static bool operator ==(FontBase curr, FontBase other)
        {
            return curr.startIndex == other.startIndex
                && curr.endIndex == other.endIndex
                && curr.CharacterSet == other.CharacterSet;
        }

        public static bool operator !=(FontBase curr, FontBase other)
        {
            return !(curr == other);
        }

        /// <summary>
        /// Uses the reference hash from object.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public CharSet GetCharSet() { return CharacterSet; }

        /// <summary>
        /// this class was intentionally built to be switch simple and easy to understand should be 
        /// a very quick function do not abuse.
        /// </summary>
        /// <param name="lang"></param>
        public static CharSet GetCharSetFromLanguage(Localization.Language lang)
        {
            // CharSet values are combined as flags. Russian is the only case without English, and
            // languages not listed get English alone.
            switch (lang)
            {
                case Localization.Language.Chinese_Simplified:
                    return (CharSet.English | CharSet.CJK);
                case Localization.Language.Chinese_Traditional:
                    return (CharSet.English | CharSet.CJK);
                case Localization.Language.Japanese:
                    return (CharSet.English | CharSet.CJK | CharSet.Hiragana);
                case Localization.Language.English:
                    return (CharSet.English);
                case Localization.Language.French:
                    return (CharSet.English | CharSet.ExtendedLatin);
                case Localization.Language.Spanish:
                    return (CharSet.English | CharSet.ExtendedLatin);
                case Localization.Language.Russian:
                    return (CharSet.Russian);
                case Localization.Language.Italian:
                    return (CharSet.English | CharSet.ExtendedLatin);
                case Localization.Language.German:
                    return (CharSet.English | CharSet.ExtendedLatin);
                case Localization.Language.Korean:
                    return (CharSet.English | CharSet.CJK);
                case Localization.Language.Portuguese:
                    return (CharSet.English | CharSet.ExtendedLatin);
                default:
                    return (CharSet.English);
            }
        }

        /// <summary>
        /// the actual recommended way of checking if your are the same charset.
        /// </summary>
        /// <param name="mainSet"></param>
        /// <param name="charSet"></param>
        /// <returns></returns>
        public static bool SharesCharSet(CharSet mainSet, CharSet charSet)
        {
            // True when the two sets have any flag in common; for example, English|CJK and CJK
            // share CJK.
            return ((mainSet & charSet) != 0);
        }

        public bool IsCharacterInThisClass(char inCharacter)
        {
            // Compares the character code with the inclusive range; for example, 32 to 126 covers
            // ' ' through '~'.
            return inCharacter >= startIndex && inCharacter <= endIndex;
        }
    }

    public class FontLoader
    {
        /// <summary>
        /// search the font for which texture the character is in.
        /// </summary>
        /// <returns></returns>
        static public string GetTextureFileName(SpringFont font, char c)
        {
            // When no piece covers c, the initial name is returned unchanged.
            string fileName = "";
            for (int j = 0; j < font.fonts.Count; j++)
            {
                if (font.fonts[j].IsCharacterInThisClass(c))
                {
                    fileName = font.fonts[j].TextureFileName;
                    break;
                }
            }

            return fileName;
        }


        /// <summary>
        /// Runs CreateFontSet once for each piece whose CharSet overlaps the language's set and
        /// that is not yet loaded, then marks it loaded. The threaded path does the same on a
        /// started Task and returns before loading ends. IsLoadingLanguageFont is cleared only when
        /// the work is finished.
        /// </summary>
        public static void LoadLanguage(Localization.Language languageType, SpringFont springFont, bool useThreading = false)
        {
            CharSet charset = FontBase.GetCharSetFromLanguage(languageType);

            if (!useThreading)
            {
                // The direct path fills the dictionary without taking its lock.
                springFont.IsLoadingLanguageFont = true;
                for (int i = 0; i < springFont.fonts.Count(); i++)
                {
                    if (FontBase.SharesCharSet(charset, springFont.fonts[i].GetCharSet()))
                    {
                        if (!springFont.fonts[i].isLoaded)
                        {
                            springFont.fonts[i].CreateFontSet(springFont.SpringFontDictionary);
                            springFont.fonts[i].isLoaded = true;
                        }
                    }
                }

                springFont.IsLoadingLanguageFont = false;
            }
            else
            {
                springFont.IsLoadingLanguageFont = true;
                Task loadLanguageTask = new Task(() =>
                {
                    for (int i = 0; i < springFont.fonts.Count(); i++)
                    {
                        if (FontBase.SharesCharSet(charset, springFont.fonts[i].GetCharSet()))
                        {
                            if (!springFont.fonts[i].isLoaded)
                            {
                                // The lock covers only CreateFontSet, so readers wait for a piece
                                // to finish adding glyphs. isLoaded is set after the lock is
                                // released.
                                lock (springFont.SpringFontDictionary)
                                    springFont.fonts[i].CreateFontSet(springFont.SpringFontDictionary);
                                springFont.fonts[i].isLoaded = true;
                            }
                        }
                    }

                    springFont.IsLoadingLanguageFont = false;
                });

                loadLanguageTask.Start();
            }
        }



        /// <summary>
        /// Try and load a certain set of character outside of the limitations of your current language.
        /// can be useful when storing charset separataly and you want to test your font.
        /// </summary>
        /// <param name="springFont"></param>
        /// <param name="Characters"></param>
        /// <param name="useThreading"></param>
        static public void LoadLanguageOnCharacter(SpringFont springFont, string Characters, bool useThreading = true)
        {
            if (!useThreading)
            {
                springFont.IsLoadingLanguageFont = true;
                foreach (char c in Characters)
                {
                    for (int i = 0; i < springFont.fonts.Count(); i++)
                    {
                        if (springFont.fonts[i].IsCharacterInThisClass(c))
                        {
                            if (!springFont.fonts[i].isLoaded)
                            {
                                springFont.fonts[i].CreateFontSet(springFont.SpringFontDictionary);
                                springFont.fonts[i].isLoaded = true;
                                // The break sits inside the load branch, so it ends the search
                                // only after a piece was actually loaded.
                                break;
                            }
                        }
                    }
                }

                springFont.IsLoadingLanguageFont = false;
            }
            else
            {
                springFont.IsLoadingLanguageFont = true;
                Task loadLanguageTask = new Task(() =>
                {
                    foreach (char c in Characters)
                    {
                        for (int i = 0; i < springFont.fonts.Count(); i++)
                        {
                            if (springFont.fonts[i].IsCharacterInThisClass(c))
                            {
                                if (!springFont.fonts[i].isLoaded)
                                {
                                    lock (springFont.SpringFontDictionary)
                                        springFont.fonts[i].CreateFontSet(springFont.SpringFontDictionary);
                                    springFont.fonts[i].isLoaded = true;
                                    break;
                                }
                            }
                        }
                    }

                    springFont.IsLoadingLanguageFont = false;
                });

                loadLanguageTask.Start();
            }
        }
    }

    /// <summary>
    /// One glyph. DrawRect is its source rectangle in the texture. Spacing and padding are in
    /// unscaled pixels, and ScaleMultiplier scales this glyph's width, height and advance in
    /// measuring and drawing.
    /// </summary>
    public class SpringFontCharacter
    {
        public char Character;
        /// <summary>
        /// the rectangle of the character from your sprite sheet.
        /// </summary>
        public Rectangle DrawRect { get; private set; }
        public float LeftSpacing;
        public float RightSpacing;
        public float ScaleMultiplier = 1;

        /// <summary>
        /// Raises the glyph when drawn and lowers its counted height when measured.
        /// </summary>
        public float BottomPadding;

        public SpringFontCharacter(char _Character, Rectangle _DrawRect, float _ScaleMultiplier, float _LeftSpacing = 0, float _RightSpacing = 0, float _BottomPadding = 0)
        {
            Character = _Character;
            DrawRect = _DrawRect;
            ScaleMultiplier = _ScaleMultiplier;
            LeftSpacing = _LeftSpacing;
            RightSpacing = _RightSpacing;

            BottomPadding = _BottomPadding;

        }

        /// <summary>
        /// this creation has the char set when making it but only used for old fonts.
        /// </summary>
        /// <param name="_Character"></param>
        /// <param name="src"></param>
        /// <param name="_DrawRect"></param>
        /// <param name="charset"></param>
        /// <param name="_ScaleMultiplier"></param>
        /// <param name="_LeftSpacing"></param>
        /// <param name="_RightSpacing"></param>
        [Obsolete("Use the new generator to generate new FontSet that uses lesser memory")]
        public SpringFontCharacter(char _Character, string src, Rectangle _DrawRect, CharSet charset, float _ScaleMultiplier, float _LeftSpacing = 0, float _RightSpacing = 0, float _BottomPadding = 0)
        {
            Character = _Character;
            DrawRect = _DrawRect;
            ScaleMultiplier = _ScaleMultiplier;
            LeftSpacing = _LeftSpacing;
            RightSpacing = _RightSpacing;

            BottomPadding = _BottomPadding;
        }
    }
}
