/*
 * Types a paragraph line by line, revealing each line in turn, and draws the lines reached so far
 * stacked at a fixed spacing. UpdateLineMaker advances only the active line and moves on when that
 * line reports completion, setting ParagraphComplete after the last one. The two DrawLineMaker
 * overloads render the same lines through different font types, and both swap between each line's
 * two buffers to blink the '^' marker.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    public class TeletextLineMaker : GameObject
    {
        float LineSpace;

        // Lines are drawn in upper case unless this is cleared.
        public bool UpperCase = true;

        TeleText[] teletext;

        static float TextRate = 0.02f;
        static float PauseTimeAtEndOfLastLine = 0.01f;

        int ActiveLine;

        public bool ParagraphComplete;

        /// <summary>
        /// Uses the measured height of an "X" in the font as the line spacing.
        /// </summary>
        public TeletextLineMaker(string[] strings, SpriteFont GameFont, bool DrawCursorAtEnd)
            : this(strings, GameFont.MeasureString("X").Y, DrawCursorAtEnd)
        {
        }

        /// <summary>
        /// _LineSpace is the unscaled distance between lines.
        /// </summary>
        public TeletextLineMaker(string[] strings, float _LineSpace, bool DrawCursorAtEnd)
        {
            // An empty array gives no lines, so ParagraphComplete is never set and getFirstString
            // returns a single space.
            teletext = new TeleText[strings.Length];

            ParagraphComplete = false;

            for (int i = 0; i < strings.Length; i++)
            {
                // Every line gets the same letter rate of 0.02 and hold of 0.01, and only the last
                // line takes the caller's cursor flag.
                teletext[i] = new TeleText(strings[i], TextRate, PauseTimeAtEndOfLastLine, false);

                if (i == strings.Length - 1)
                {
                    teletext[i].ShowCursorAtEnd = DrawCursorAtEnd;
                }
            }

            ActiveLine = 0;

            // Scale 4 multiplies both the line spacing and the text size when drawing.
            scale = 4;
            LineSpace = _LineSpace;

        }

        public float calculatTotalHeight()
        {
            // Spacing times scale times line count; for example, a spacing of 10 with 3 lines
            // gives 10 × 4 × 3 = 120.
            return LineSpace * scale * teletext.Length;
        }

        public void UpdateLineMaker(float DeltaTime)
        {
            //i.e. update the lines that have been initialised and set them up progressival (teletyping)
            for (int i = 0; i < teletext.Length; i++)
            {
                if (i == 0)
                {
                    teletext[0].UpdateFlashingCursor(DeltaTime);
                }
                if (i == ActiveLine)
                {
                    bool LineHasCompleted = teletext[i].UpdateTeleText(DeltaTime);

                    if (LineHasCompleted == true)
                    {
                        // Lines before ActiveLine are complete and are no longer updated.
                        ActiveLine = ActiveLine + 1;

                        if (ActiveLine >= teletext.Length)
                        {
                            ParagraphComplete = true;
                        }
                    }
                }

            }
        }

        public string getFirstString()
        {
            string toreturn = " ";

            if (teletext.Length > 0)
            {
                // Returns the whole fixed-width buffer, including any trailing spaces not yet
                // typed over.
                toreturn = Convert.ToString(teletext[0].builder);
            }

            return toreturn;
        }

        public void DrawLineMaker(Vector2 TopLeft, SEngine.SpringFont springFont, SpriteBatch pointspritebatch, Vector2 Offset, bool DrawWithDropShadow = true)
        {
            // Draws every completed line plus the one being typed. After the paragraph ends,
            // ActiveLine equals the line count and the length bound stops the loop.
            for (int i = 0; i < teletext.Length && i <= ActiveLine; i++)
            {
                SEngine.TextFunctions.DrawTextWithDropShadow
                    (Convert.ToString(TeleText.DisplayingCursorNow ? teletext[i].builderNoCursor : teletext[i].builder),
                    scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                    Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * i * scale)),
                    GetColour(), fAlpha, springFont, pointspritebatch, DrawWithDropShadow, false, UpperCase, 1, 0, true);
            }
        }

        public void DrawLineMaker(Vector2 TopLeft, SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset, bool DrawWithDropShadow = true)
        {
            //draw every line that has been reached so far
            for (int i = 0; i < teletext.Length; i++)
            {
                if (i <= ActiveLine)
                {
                    // While the shared blink flag is set, the buffer without '^' is drawn,
                    // otherwise the one with it, so the marker flashes.
                    if (TeleText.DisplayingCursorNow == true)
                    {
                        TextFunctions.DrawTextWithDropShadow
                            (Convert.ToString(teletext[i].builderNoCursor), scale
                            * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                            Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * i * scale)),
                            GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ScreenResolution, DrawWithDropShadow, false, UpperCase, 1, 2, true);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow
                            (Convert.ToString(teletext[i].builder), scale
                            * SEngine.Sengine.UltraWideSreenDownardsMultiplier,
                            Offset + new Vector2(TopLeft.X, TopLeft.Y + (LineSpace * i * scale)),
                            GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ScreenResolution, DrawWithDropShadow, false, UpperCase, 1, 2, true);
                    }


                }
            }


        }
    }
}
