/*
 * Lays out a block of text as lines for a progressive reveal, optionally with a frame around it,
 * then advances and draws that reveal each frame. A SetUpParagraph overload must run first: it
 * breaks the string into Strings, builds a TeletextLineMaker from them and, when framing, sizes an
 * FF_Frame or a TextFrame from the widest line, returning the text height. UpdateParagraphTeleText
 * then advances the line maker and copies its completion into ParagraphIsComplete, and the draw
 * methods render the frame and the lines at ParagraphTopLeft plus the line maker's offset. Lines
 * come from one of two breaking schemes: BreakInToStrings, which fills 20 fixed slots against the
 * width of a sample string, or a word wrap against a maximum width.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Text;
namespace PixelDice
{
    public class ParagraphTeletext
    {
        /// <summary>
        /// Replaced by each set-up call; every update, draw and height query goes through it, so
        /// none of them work before a set-up.
        /// </summary>
        public TeletextLineMaker linemaker;
        float BoxHeight;
        float BoxWidth;
        Vector2 ParagraphTopLeft;
        float Padding;
        float TextScale;
        string TotalString;
        /// <summary>
        /// The broken lines: BreakInToStrings makes 20 slots and leaves the unused ones empty,
        /// while the word-wrap overload sizes the array to the line count.
        /// </summary>
        string[] Strings;
        int Numberoflines;
        public bool ParagraphIsComplete = false;
        /// <summary>
        /// Built only by the tutorial-mode overload; DrawFrame falls back to it when textframe is
        /// null.
        /// </summary>
        public FF_Frame ff_frame;
        // The frame of the newer framed set-up, which takes a frame scale; ff_frame is the older one.
        public SEngine.Text.TextFrame textframe;
        public bool DrawWithFrame = false;
        bool DrawCursorAtEnd = false;

        public ParagraphTeletext(bool DrawWithaFrame)
        {
            DrawWithFrame = DrawWithaFrame;
            DrawCursorAtEnd = false;
        }

        /// <summary>
        /// For the listed tutorial modes a fixed sample string replaces the caller's TgtLength; its
        /// measured width caps each line and its height times the line count gives the frame
        /// height. Any other mode keeps the caller's string. Framing follows DrawWithFrame as set
        /// in the constructor. Returns the line count times the height of "A" at TextScale.
        /// </summary>
        public float SetUpParagraph(Vector2 TopLeft,float PadSize,SpriteFont GameFont,float Textscale,string ParagraphString,ActiveTutorialMode tutorialmode,string TgtLength,bool drawWithFrame,bool FlashingCursorAtEnd=false)
        {
            DrawCursorAtEnd = FlashingCursorAtEnd;
            ParagraphIsComplete = false;
            TextScale = Textscale;
            Padding = PadSize;
            ParagraphTopLeft = TopLeft;
            if(tutorialmode == ActiveTutorialMode.Welcome_ThisIsYourHero)
            {
                TgtLength = "This is";
            }
            else if(tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
            {
                TgtLength = "This is ENEMEIEhhhhh";
            }
            else if(tutorialmode == ActiveTutorialMode.StopTheDice)
            {
                TgtLength = "ATTACK    ";
            }
            else if(tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
            {
                TgtLength = "ATTACK    ";
            }
            else if(tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
            {
                TgtLength = "ATTACK   dasdasdasdasdas";
            }
            else if(tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice)
            {
                TgtLength = "ATTACK   dasdasdaasdadsdfsdas";
            }
            else if(tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
            {
                TgtLength = "ATTACKas";

            }else if(tutorialmode == ActiveTutorialMode.EarnHealth)
            {
                TgtLength = "ATTACK   dsda   s";
            }

            BreakInToStrings(ParagraphString, TgtLength, GameFont,FlashingCursorAtEnd);
            linemaker = new TeletextLineMaker(Strings, GameFont,FlashingCursorAtEnd);
            // Cleared so that DrawFrame uses ff_frame for a paragraph set up this way.
            textframe = null;

            if (DrawWithFrame == true)
            {
                Vector2 MaxSizeVector = GameFont.MeasureString(TgtLength) * TextScale;
                MaxSizeVector.Y *= Numberoflines;



                float LargestLenght = 0;
                for (int i = 0; i < Strings.Length; i++)
                {
                    Vector2 Temp;
                    // Line widths come from the spring font when DebugFlags.SpringFontHack is on
                    // and from GameFont otherwise, while the height above always comes from
                    // GameFont.
                    if (DebugFlags.SpringFontHack == true)
                    {
                        Temp = SEngine.SpringFontUtil.MeasureString(Strings[i], AssetContainer.springFont) * TextScale;
                    }
                    else
                    {
                        Temp = GameFont.MeasureString(Strings[i]) * TextScale;
                    }
                    
                    if (Temp.X > LargestLenght)
                    {
                        LargestLenght = Temp.X;
                    }
                }

                // The frame is as wide as the widest actual line, not the sample string.
                MaxSizeVector.X = LargestLenght;

                ff_frame = new FF_Frame(TopLeft, MaxSizeVector, TextScale);
            }


            

            return Numberoflines * TextScale * GameFont.MeasureString("A").Y;
        }
        /// <summary>
        /// Builds each line word by word, a word running up to and including its space, and stops
        /// once the line, measured in AssetContainer.springFont, is wider than TargetStringLength;
        /// TargetLine keeps the last version that fitted. A '~' closes the line and is stored as a
        /// space. At most 20 lines are kept. The optional '^' is appended to the text, so it takes
        /// part in line breaking like any other character.
        /// </summary>
        public void BreakInToStrings(string StringToBeBroken,string TargetStringLength,SpriteFont GameFont,bool FlashingCursorAtEnd)
        {
            if(FlashingCursorAtEnd == true)
            {
                StringToBeBroken = StringToBeBroken + '^';
            }

            Numberoflines = 0;
            bool InitFinished = false;
            Strings = new string[20];
            for (int i = 0; i < Strings.Length; i++)
            {
                Strings[i] = "";
            }
            int TotalLetters=0;
            int TotalStringLength = StringToBeBroken.Length;
            int TargetstringCount=0;
            int TotalTargetStringChars = 0;
            while(InitFinished == false)
            {
                StringBuilder BuildString = new StringBuilder("");
                bool WordComplete = false;
                int NumberLetters = 0;
                
                string TargetLine="";
                
                while(WordComplete == false)//Loops for each Word
                {
                    bool EndOfValidChars = false;
                    while(EndOfValidChars == false)//Loops for each Character until EndOfVailidChars = True;
                    {
                        if (StringToBeBroken[TotalTargetStringChars] == '~')
                        {
                            BuildString.Append(' ');
                            EndOfValidChars = true;
                            WordComplete = true;
                            TotalTargetStringChars += 2;
                        }
                        else
                        {
                            BuildString.Append(StringToBeBroken[TotalTargetStringChars]);
                        }
                        
                        if(EndOfValidChars==false)
                        {
                            // NumberLetters indexes the character just appended, so a space ends
                            // the word after it has been kept in the builder.
                            if (Convert.ToString(BuildString)[NumberLetters] == ' ' && EndOfValidChars == false)
                            {
                                EndOfValidChars = true;

                                NumberLetters++;
                                TotalTargetStringChars++;
                            }
                            else if (EndOfValidChars == false)
                            {
                                NumberLetters++;
                                TotalTargetStringChars++;
                            }
                        }

                        if (TotalTargetStringChars >= TotalStringLength)
                        {
                            EndOfValidChars = true;
                        }
                    }

                    // Only the spring font measures here, whatever font the caller passed.
                    if (SEngine.SpringFontUtil.MeasureString(Convert.ToString(BuildString), AssetContainer.springFont).X > SEngine.SpringFontUtil.MeasureString(TargetStringLength, AssetContainer.springFont).X)
                    {
                        WordComplete = true;
                    }
                    else if (Convert.ToString(BuildString).Length + TotalLetters >= StringToBeBroken.Length)
                    {
                        WordComplete = true;
                        TargetLine = Convert.ToString(BuildString);

                        InitFinished = true;
                    }
                    else
                    {
                        TargetLine = Convert.ToString(BuildString);
                    }

                    
                    if (WordComplete == true)
                    {
                        Numberoflines++;
                    }


                }

                if (TargetstringCount < Strings.Length)
                {
                    Strings[TargetstringCount] = TargetLine;

                }
                else
                {
                    InitFinished = true;
                }

                TotalLetters += TargetLine.Length;

                // The read position is recomputed from the stored line lengths, so the next line
                // starts right after what was kept; a word that pushed the line past the limit is
                // read again as the start of the next line.
                TotalTargetStringChars = 0;
                for (int i = 0; i < Strings.Length; i++)
                {
                    TotalTargetStringChars += Strings[i].Length;
                }



                if (TotalTargetStringChars >= TotalStringLength)
                {
                    InitFinished = true;
                }
                else
                {
                    TargetstringCount++;
                }
            }
            //Remove Last Charater if Space
            for (int i = 0; i < Strings.Length; i++)
            {
                // Drops one trailing space from lines of three or more characters; shorter lines
                // keep it. This runs only after breaking, because the position recount above
                // depends on the stored lengths still including the spaces.
                int length = Strings[i].Length;
                length--;
                 if (length > 1 && Strings[i][length] == ' ')
                {
                    StringBuilder Stringbuilder = new StringBuilder("");
                    for (int j = 0; j < length; j++)
                    {
                        Stringbuilder.Append(Strings[i][j]);
                    }
                    Strings[i] = Convert.ToString(Stringbuilder);
                }
            }
        }
        /// <summary>
        /// The newer framed form: lines no wider than TgtLength, spaced by LineHeightModifier, and
        /// with drawWithFrame a TextFrame around them, ForceWidth wide when positive, otherwise as
        /// wide as the widest line. Returns the total text height.
        /// </summary>
        public float SetUpParagraph(Vector2 TopLeft, float PadSize, SpriteFont GameFont, float Textscale, string ParagraphString, string TgtLength, bool drawWithFrame, bool FlashingCursorAtEnd, float FrameScale, float LineHeightModifier, bool IsSpeechBubble, float ForceWidth)
        {
            return SetUpFramedParagraph(TopLeft, PadSize, s => GameFont.MeasureString(s), Textscale, ParagraphString, TgtLength, drawWithFrame, FlashingCursorAtEnd, FrameScale, LineHeightModifier, IsSpeechBubble, ForceWidth);
        }

        public float SetUpParagraph(Vector2 TopLeft, float PadSize, SEngine.SpringFont springFont, float Textscale, string ParagraphString, string TgtLength, bool drawWithFrame, bool FlashingCursorAtEnd, float FrameScale, float LineHeightModifier, bool IsSpeechBubble, float ForceWidth)
        {
            return SetUpFramedParagraph(TopLeft, PadSize, s => SEngine.SpringFontUtil.MeasureString(s, springFont), Textscale, ParagraphString, TgtLength, drawWithFrame, FlashingCursorAtEnd, FrameScale, LineHeightModifier, IsSpeechBubble, ForceWidth);
        }

        /// <summary>
        /// Shared body of the two framed overloads, with Measure standing in for either font's
        /// string measure. Empty slots from BreakInToStrings are dropped before the line maker sees
        /// them, and the frame height is the line maker's total height.
        /// </summary>
        float SetUpFramedParagraph(Vector2 TopLeft, float PadSize, Func<string, Vector2> Measure, float Textscale, string ParagraphString, string TgtLength, bool drawWithFrame, bool FlashingCursorAtEnd, float FrameScale, float LineHeightModifier, bool IsSpeechBubble, float ForceWidth)
        {
            DrawCursorAtEnd = FlashingCursorAtEnd;
            DrawWithFrame = drawWithFrame;
            Padding = PadSize;
            // null is passed for the font because BreakInToStrings measures only with
            // AssetContainer.springFont.
            BreakInToStrings(ParagraphString, TgtLength, null, FlashingCursorAtEnd);
            // SetUpLineMaker sets TextScale, which the width loop below reads, so it has to run
            // first.
            SetUpLineMaker(TopLeft, Measure, Textscale, LineHeightModifier, Array.FindAll(Strings, s => s.Length > 0));
            ff_frame = null;
            textframe = null;
            if (DrawWithFrame)
            {
                Vector2 Size = new Vector2(ForceWidth, linemaker.calculatTotalHeight());
                // A positive ForceWidth fixes the width; otherwise Size.X starts from it and grows
                // to the widest line at TextScale.
                if (ForceWidth <= 0)
                {
                    foreach (string line in Strings)
                    {
                        Size.X = Math.Max(Size.X, Measure(line).X * TextScale);
                    }
                }
                textframe = new SEngine.Text.TextFrame(TopLeft, Size, TextScale, FrameScale);
                // As with ff_frame, the padding goes on every side, so the frame starts up-left of
                // the text.
                textframe.vLocation -= textframe.Pad;
                textframe.IsSpeechBubble = IsSpeechBubble;
            }
            return linemaker.calculatTotalHeight();
        }

        /// <summary>
        /// Wraps the text at spaces into lines no wider than MaxLineWidth once scaled; '~' breaks
        /// the line and takes the character after it, as in BreakInToStrings. The text starts at
        /// the draw offset. Returns the total text height.
        /// </summary>
        public float SetUpParagraph(SEngine.SpringFont springFont, string ParagraphString, float MaxLineWidth, float Textscale, float LineHeightModifier)
        {
            Func<string, Vector2> Measure = s => SEngine.SpringFontUtil.MeasureString(s, springFont);
            DrawWithFrame = false;
            ff_frame = null;
            textframe = null;
            System.Collections.Generic.List<string> Parts = new System.Collections.Generic.List<string>();
            StringBuilder Part = new StringBuilder("");
            for (int i = 0; i < ParagraphString.Length; i++)
            {
                // A '~' ends a part, and i++ skips the character that follows it.
                if (ParagraphString[i] == '~')
                {
                    Parts.Add(Part.ToString());
                    Part.Clear();
                    i++;
                }
                else
                {
                    Part.Append(ParagraphString[i]);
                }
            }
            Parts.Add(Part.ToString());
            System.Collections.Generic.List<string> Lines = new System.Collections.Generic.List<string>();
            foreach (string Words in Parts)
            {
                string Line = "";
                // Splitting on single spaces keeps empty words from double spaces. A word wider
                // than the limit still gets its own line, because a line is pushed out only when
                // it already holds something. Example: limit 100 at scale 2 with "aa bb" measuring
                // 60 gives 120, so "aa" is stored and "bb" starts the next line.
                foreach (string Word in Words.Split(' '))
                {
                    string Longer = Line.Length == 0 ? Word : Line + " " + Word;
                    if (Line.Length > 0 && Measure(Longer).X * Textscale > MaxLineWidth)
                    {
                        Lines.Add(Line);
                        Line = Word;
                    }
                    else
                    {
                        Line = Longer;
                    }
                }
                // Each part ends with its own line, even an empty one, so consecutive '~'
                // characters give blank lines.
                Lines.Add(Line);
            }
            Strings = Lines.ToArray();
            Numberoflines = Strings.Length;
            SetUpLineMaker(Vector2.Zero, Measure, Textscale, LineHeightModifier, Strings);
            return linemaker.calculatTotalHeight();
        }

        /// <summary>
        /// As SetUpParagraph, with the line width matched to the screen's rotation.
        /// </summary>
        public float SetUpParagraphScaleCorrect(SEngine.SpringFont springFont, string ParagraphString, float MaxLineWidth, float Textscale, float LineHeightModifier)
        {
            return SetUpParagraph(springFont, ParagraphString, SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(MaxLineWidth, true), Textscale, LineHeightModifier);
        }

        /// <summary>
        /// Line spacing is the measured height of "X" times LineHeightModifier, for example 16 *
        /// 1.25 = 20. The line maker takes DrawCursorAtEnd when it is built, so callers set that
        /// field first.
        /// </summary>
        void SetUpLineMaker(Vector2 TopLeft, Func<string, Vector2> Measure, float Textscale, float LineHeightModifier, string[] Lines)
        {
            ParagraphIsComplete = false;
            TextScale = Textscale;
            ParagraphTopLeft = TopLeft;
            linemaker = new TeletextLineMaker(Lines, Measure("X").Y * LineHeightModifier, DrawCursorAtEnd);
            linemaker.scale = Textscale;
        }

        /// <summary>
        /// Types out every line at once.
        /// </summary>
        public void AutoCompleteParagraph()
        {
            // ParagraphIsComplete is read after this update, so it reflects this call's progress.
            linemaker.UpdateLineMaker(10000000);
            ParagraphIsComplete = linemaker.ParagraphComplete;
        }

        public void SetUpperCase(bool UpperCase)
        {
            linemaker.UpperCase = UpperCase;
        }

        public float GetHeightOfParagraph()
        {
            return linemaker.calculatTotalHeight();
        }

        public void UpdateParagraphTeleText(float DeltaTime)
        {
            // Completion is read before the update, so ParagraphIsComplete lags the line maker by
            // one call.
            ParagraphIsComplete = linemaker.ParagraphComplete;
            linemaker.UpdateLineMaker(DeltaTime);
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet,float VerticalScaleForFrame, Vector2 Offset, bool disableText, bool DrawWithDropShadow = true)
        {
            // The frame is drawn before the text, and the text is drawn only when disableText is
            // true.
            DrawFrame(pointspritebatch, HUDSheet, VerticalScaleForFrame, Offset);
            if (disableText)
                DrawParagraphTeletext(GameFont, pointspritebatch,Offset, DrawWithDropShadow);
            
        }

        public void DrawParagraphTeletext(SEngine.SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScaleForFrame, Vector2 Offset, bool DrawText, bool DrawWithDropShadow)
        {
            DrawFrame(pointspritebatch, HUDSheet, VerticalScaleForFrame, Offset);
            if (DrawText)
                DrawParagraphTeletext(springFont, pointspritebatch, Offset, DrawWithDropShadow);
        }

        // The frame and the lines move together with linemaker.vLocation, which is zero unless a
        // caller shifts the text.
        void DrawFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalScaleForFrame, Vector2 Offset)
        {
            if (DrawWithFrame == true)
            {
                // textframe, set by the framed overloads, takes priority; ff_frame from the
                // tutorial-mode overload is drawn at Offset alone.
                if (textframe != null)
                    textframe.DrawFF_Frame(pointspritebatch, HUDSheet, VerticalScaleForFrame, Offset + linemaker.vLocation);
                else
                    ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, VerticalScaleForFrame,Offset);
            }
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch,Vector2 Offset, bool DrawWithDropShadow = true)
        {
            linemaker.DrawLineMaker(ParagraphTopLeft + linemaker.vLocation, GameFont, pointspritebatch, Offset, DrawWithDropShadow);
        }

        public void DrawParagraphTeletext(SEngine.SpringFont springFont, SpriteBatch pointspritebatch, Vector2 Offset, bool DrawWithDropShadow = true)
        {
            linemaker.DrawLineMaker(ParagraphTopLeft + linemaker.vLocation, springFont, pointspritebatch, Offset, DrawWithDropShadow);
        }
    }

}
