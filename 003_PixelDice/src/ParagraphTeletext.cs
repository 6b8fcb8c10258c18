using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Text;
namespace PixelDice
{
    /// <summary>
    /// Wraps a paragraph into lines no wider than a reference string and hands them to
    /// TeletextLineMaker for typed-out display, optionally inside a frame.
    /// </summary>
    class ParagraphTeletext
    {
        public TeletextLineMaker linemaker;
        float BoxHeight;
        float BoxWidth;
        Vector2 ParagraphTopLeft;
        float Padding;
        float TextScale;
        string TotalString;
        string[] Strings;
        int Numberoflines;
        public bool ParagraphIsComplete = false;
        public FF_Frame ff_frame;
        public bool DrawWithFrame = false;
        bool DrawCursorAtEnd = false;

        public ParagraphTeletext(bool DrawWithaFrame)
        {
            DrawWithFrame = DrawWithaFrame;
            DrawCursorAtEnd = false;
        }

        /// <summary>
        /// Tutorial modes replace TgtLength with fixed strings whose measured width becomes the
        /// wrap width. Returns the total text height as lines * scale * the height of "A".
        /// </summary>
        public float SetUpParagraph(Vector2 TopLeft,float PadSize,SpriteFont GameFont,float Textscale,string ParagraphString,ActiveTutorialMode tutorialmode,string TgtLength,bool drawWithFrame,bool FlashingCursorAtEnd=false)
        {
            DrawCursorAtEnd = FlashingCursorAtEnd;
            ParagraphIsComplete = false;
            TextScale = Textscale;
            Padding = PadSize;
            ParagraphTopLeft = TopLeft;
            if(tutorialmode == ActiveTutorialMode.Welcome)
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

            // Must run before the line maker and the frame are built, since both read Strings and
            // Numberoflines.
            BreakInToStrings(ParagraphString, TgtLength, GameFont,FlashingCursorAtEnd);
            linemaker = new TeletextLineMaker(Strings, GameFont,FlashingCursorAtEnd);

            if (DrawWithFrame == true)
            {
                // The frame height is one reference line times the line count. The width is
                // replaced below by the widest actual line.
                Vector2 MaxSizeVector = GameFont.MeasureString(TgtLength) * TextScale;
                MaxSizeVector.Y *= Numberoflines;



                float LargestLenght = 0;
                for (int i = 0; i < Strings.Length; i++)
                {
                    Vector2 Temp;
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

                MaxSizeVector.X = LargestLenght;

                ff_frame = new FF_Frame(TopLeft, MaxSizeVector, TextScale);
            }


            

            return Numberoflines * TextScale * GameFont.MeasureString("A").Y;
        }
        /// <summary>
        /// '~' forces a line break and consumes itself plus the next character. '^' is appended as
        /// the cursor marker. At most 20 lines are stored. The input must be non-empty, since the
        /// first character is read before any length check.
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
                            // A space ends the current word, but the space stays in the line for
                            // the width test.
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

                    // Width is measured with SpringFontUtil, not GameFont. The word that pushes a
                    // line past the reference width is left out of TargetLine and starts the next
                    // line.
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

                // The read position is recomputed from the lengths of the stored lines, so any
                // dropped overflow word is re-read on the next line.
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
        public void UpdateParagraphTeleText(float DeltaTime)
        {
            // Completion is read before the update, so the flag lags the line maker by one frame.
            ParagraphIsComplete = linemaker.ParagraphComplete;
            linemaker.UpdateLineMaker(DeltaTime);
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet,float VerticalScaleForFrame, Vector2 Offset, bool disableText)
        {
            if (DrawWithFrame == true)
            {
                ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, VerticalScaleForFrame,Offset);
            }
            if (disableText)
                DrawParagraphTeletext(GameFont, pointspritebatch,Offset);
            
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch pointspritebatch,Vector2 Offset)
        {
            linemaker.DrawLineMaker(ParagraphTopLeft, GameFont, pointspritebatch, Offset);
        }
    }

}
