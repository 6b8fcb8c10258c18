using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace SEngine.Objects
{
    public class TextObject : BObject
    {
        /// <summary>
        /// The string to draw, this is the actual string encapsulated, and it's measurment will not consider spacing on the left, so space will be measured from the start of the first character.
        /// </summary>
        public string StringToDraw { get { return stringToDraw; } set { stringToDraw = value; } }

        /// <summary>                              
        /// This should be the same as the MeasuredSEngine.
        /// </summary>
        public Vector2 MeasuredStringSize
        {
            get
            {
                // Only updated by the SetText overloads that take a font; the single-argument
                // SetText leaves the old size.
                return StringSize;
            }
        }

        Vector2 StringSize;

        public string stringToDraw = string.Empty;
        public TextObject()
        {
            fAlpha = 1f;
            fTargetAlpha = 1f;
            SetAllColours(1f, 1f, 1f);
            scale = 1f;            
        }

        /// <summary>
        /// Sets up the text no prerecored stringsize.
        /// </summary>
        public void SetText(string StringToDraw)
        {
            stringToDraw = StringToDraw;
        }

        /// <summary>
        /// Sets up string for the C# visual studio draw method drawstring, measured and drawn with a SpringFont.
        /// </summary>
        /// <param name="StringToMeasure">Manually overrides what measured to string, so you may pre-measure a string, in this case any non numeral number was used to create the order in the string, to show the text in a given direction in proper English way like right to left.</param>
        public void SetText(string StringToDraw, SpringFont springFont, bool CenterJustify, bool RightJustify = false, bool ForceUpperCase = false, string StringToMeasure = "")
        {
            SetText(StringToDraw, CenterJustify, RightJustify, ForceUpperCase, StringToMeasure, null, springFont);
        }

        /// <summary>
        /// Note: this method is for SpriteFont and not the more lossey (which can be good for .svg transparency that we don't need in game mode sceens..., like the 3D-World transition plan which causes the game to load all assets one time before any transitions happen!) version SpringFont, see the other Parameter for that stuff.
        /// </summary>
        /// <param name="FontThatWillBeUsedToDraw">This could be handy as it removes the old complaint from XNA about you needed to pass in the SpriteFont to this class when you both wanted to measure and to set the Origin, But now you may use the last SpriteFont to load and that will be used to accuratly Measure the ultimate and only string of time.</param>
        public void SetText(string StringToDraw, SpriteFont FontThatWillBeUsedToDraw, bool CenterJustify, bool RightJustify = false, bool ForceUpperCase = false, string StringToMeasure = "")
        {
            SetText(StringToDraw, CenterJustify, RightJustify, ForceUpperCase, StringToMeasure, FontThatWillBeUsedToDraw, null);
        }

        private void SetText(string StringToDraw, bool CenterJustify, bool RightJustify = false, bool ForceUpperCase = false, string StringToMeasure = "", SpriteFont FontThatWillBeUsedToDraw = null, SpringFont springFont = null)
        {
            stringToDraw = StringToDraw;
            if (ForceUpperCase)
            {
                stringToDraw = stringToDraw.ToUpper();
            }

            // An empty measure string means the drawn text is measured, after upper-casing if that
            // was asked for.
            if (StringToMeasure == "")
            {
                StringToMeasure = stringToDraw;
            }

            // A SpriteFont takes priority when both fonts are given; with neither, the previous
            // size is kept.
            if (FontThatWillBeUsedToDraw != null)
            {
                StringSize = FontThatWillBeUsedToDraw.MeasureString(StringToMeasure);
            }
            else if (springFont != null)
            {
                StringSize = SpringFontUtil.MeasureString(StringToMeasure, springFont);
            }

            if (CenterJustify == true)
            {
                // Origin at half the width centers the text on its location; full width
                // right-aligns it.
                DrawOrigin = new Vector2(StringSize.X * .5f, 0);
            }
            else
            {
                if (RightJustify == true)
                {
                   
                    DrawOrigin = new Vector2(StringSize.X, 0);
                }
                else
                {
                    DrawOrigin = Vector2.Zero;
                }
            }
        }

        /// <summary>
        /// Vertical Percent Allignment TextObjects
        /// </summary>
        public void SetVerticalAllignment(float PercentZero_ToOne)
        {
            // Uses the last measured height, so call this after SetText; 0.5 centers the text
            // vertically.
            DrawOrigin.Y = StringSize.Y * PercentZero_ToOne;
        }

        public void DrawText(SpriteFont font, SpriteBatch spritebatch, Vector2 Offset, bool DrawWithDropShadow)
        {
            DrawText(stringToDraw, font, Offset, scale, vLocation, GetColour(), fAlpha, spritebatch, DrawWithDropShadow, true);
        }

        /// <summary>
        /// Depricated Version of Spring Font.
        /// </summary>
        public void DrawText(string stringToDraw, SpriteFont BigFont, Vector2 Offset, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch, bool DrawWithDropShadow, bool drawFullShadow)
        { 
                DrawText(stringToDraw, Offset, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, drawFullShadow, BigFont);
        }

        public void DrawText(SpringFont springFont, SpriteBatch spritebatch, Vector2 Offset, bool DrawWithDropShadow)
        {
            DrawText(stringToDraw, springFont, Offset, scale, vLocation, GetColour(), fAlpha, spritebatch, DrawWithDropShadow, true);
        }

        public void DrawText(string stringToDraw, SpringFont springFont, Vector2 Offset, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch, bool DrawWithDropShadow, bool drawFullShadow)
        {
            DrawText(stringToDraw, Offset, scale, Location, clr, Alpha, spritebatch, DrawWithDropShadow, drawFullShadow, null, springFont);
        }

        private void DrawText(string stringToDraw, Vector2 Offset, float scale, Vector2 Location, Color clr, float Alpha, SpriteBatch spritebatch, bool DrawWithDropShadow, bool drawFullShadow, SpriteFont BigFont = null, SpringFont springFont = null)
        {
            // Scale and location are converted to screen terms once here, so the shadow and the
            // text share the same values.
            scale = RenderMath.Rescale(scale);
            Location = RenderMath.Reposition(Location + Offset);

            if (DrawWithDropShadow)
            {
                if (BigFont != null)
                {
                    // The shadow offset grows with screen width, for example 2 pixels at a width
                    // of 800.
                    spritebatch.DrawString(BigFont, stringToDraw, Location + new Vector2(Game1.ScreenResolution.X / 400f, Game1.ScreenResolution.X / 400f), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                }
                else if (springFont != null)
                {
                    SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location + new Vector2(Game1.ScreenResolution.X / 400f, Game1.ScreenResolution.X / 400f), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                }

                // The two extra copies fill the right and bottom edges, making a solid shadow
                // block instead of one diagonal copy.
                if (drawFullShadow)
                {
                    if (BigFont != null)
                    {
                        spritebatch.DrawString(BigFont, stringToDraw, Location + new Vector2(Game1.ScreenResolution.X / 400f, 0), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                        spritebatch.DrawString(BigFont, stringToDraw, Location + new Vector2(0, Game1.ScreenResolution.X / 400f), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                    }
                    else if (springFont != null)
                    {
                        SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location + new Vector2(Game1.ScreenResolution.X / 400f, 0), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                        SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location + new Vector2(0, Game1.ScreenResolution.X / 400f), Color.Black * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
                    }
                }
            }
            // The main text is drawn last so it sits on top of its shadow.
            if (BigFont != null)
            {
                spritebatch.DrawString(BigFont, stringToDraw, Location, clr * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
            }
            else if (springFont != null)
            {
                SpringFontUtil.DrawString(spritebatch, springFont, stringToDraw, Location, clr * Alpha, Rotation, DrawOrigin, scale, SpriteEffects.None, 0);
            }
        }
    }
}
