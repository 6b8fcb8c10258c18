/*
 * A dimmed full-screen overlay with a teacher sprite and a tutorial box that reveals a localized
 * message. Each frame UpdateIncfoScreen advances the text and handles tap or back input in two
 * steps: the first finishes the text and the second starts leaving. It also moves the box and the
 * teacher with their lerpers, and returns true once the exit slide and fade have ended. The
 * constructor consumes InfoController.ForceCompleteSetInfo; when the flag is set it chooses text
 * 2011 and a different frame style.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen.Info
{
    class InfoScreen : GameObject
    {
        TutorialBox tutbox;
        bool AutoCompleted;
        float ScreenTimer;
        bool Exiting;
        LerpHandler_Float lerper;

        GameObject Teacher;
        LerpHandler_Float TeacherLerper;
        public InfoScreen(SpriteFont GameFont)
        {
            tutbox = new TutorialBox();
            string text = SEngine.Localization.Localization.GetText(2010);
            if (InfoController.ForceCompleteSetInfo) {  text = SEngine.Localization.Localization.GetText(2011); }
            tutbox.SetUpTutorial(text, GameFont, ActiveTutorialMode.None, true, new Vector2(100, 50), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f);

            if (InfoController.ForceCompleteSetInfo)
            {
                // Reset here so only the screen built for the forced request shows the
                // complete-set text; the next opening falls back to text 2010.
                InfoController.ForceCompleteSetInfo = false;
                tutbox.paragraph.ff_frame.SetForMasseuese();
            }
            else
            {
                tutbox.paragraph.ff_frame.SetForSpeech();
            }
            SetAllColours(0, 0, 0);
            SetAlpha(false,0.3f,0,0.6f);
            AutoCompleted = false;
            ScreenTimer = 0;

            lerper = new LerpHandler_Float();

            Exiting = false;

            TeacherLerper = new LerpHandler_Float();
            TeacherLerper.SetLerp(true, 0, 1024, 3f);
            Teacher = new GameObject();
            Teacher.DrawRect = CharacterRectangles.Teacher;
            Teacher.SetDrawOriginToCentre();
            // Moves the origin to the bottom centre of the sprite, so vLocation (800, 650) marks
            // where the teacher's feet stand.
            Teacher.DrawOrigin.Y = Teacher.DrawRect.Height;
            Teacher.vLocation = new Vector2(800, 650);
        }

        public bool UpdateIncfoScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool finished = false;
            ScreenTimer += DeltaTime;
            if (tutbox.paragraph.ParagraphIsComplete)
            {
                AutoCompleted = true;
            }

            if (localplayer.playerinput.BackbuttonPressed)
            {
                // Within the first 0.2 s a back press does not skip the text. After that, the
                // first press finishes the text by feeding the box a 100 s step and empties tap
                // slot 0. A later press, once the text is done, starts the exit.
                if (!AutoCompleted & ScreenTimer > 0.2f)
                {
                    AutoCompleted = true;
                    tutbox.UpdateTutorialBox(100);
                    // An X below 0 marks slot 0 as holding no tap, so the tap-to-exit check
                    // further down cannot also fire this frame.
                    MultiTouchTapArray[0] = new Vector2(-1000, -1000);
                }
                else
                {
                    if (!Exiting)
                    {
                        if (AutoCompleted || tutbox.paragraph.ParagraphIsComplete)
                        {
                        
                            Exiting = true;
                            lerper.SetLerp(false, -1024, 0, 3f);
                            SetAlpha(true, 0.3f, 1f, 0f);
                            TeacherLerper.SetLerp(false, 1024, 0, 3f);
                        }
                    }
                }
                // The back flag is consumed whenever it is seen, so one press is handled only
                // once.
                localplayer.playerinput.BackbuttonPressed = false;
            }

            if (!AutoCompleted & MultiTouchTapArray[0].X >= 0& ScreenTimer>0.2f)
            {
                AutoCompleted = true;
                // A tap after 0.2 s, while the text is still revealing, skips to the end and is
                // then cleared. The same tap therefore cannot also close the screen, and a second
                // tap is needed to exit.
                tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                MultiTouchTapArray[0] = new Vector2(-1000, -1000);
            }

            if (!Exiting)
            {
                if (AutoCompleted || tutbox.paragraph.ParagraphIsComplete)
                {
                    if (MultiTouchTapArray[0].X >= 0)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, -1024, 0, 3f);
                        SetAlpha(true, 0.3f, 1f, 0f);
                        TeacherLerper.SetLerp(false, 1024, 0, 3f);
                    }
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);
            tutbox.UpdateTutorialBox(DeltaTime);
            UpdateColours(DeltaTime);
            TeacherLerper.UpdateLerpHandler(DeltaTime);


            // The exit lerp is set with -1024, so finishing waits for the box to pass -1000 and
            // for the overlay alpha to reach exactly 0.
            if (Exiting && lerper.Value < -1000 && fAlpha==0)
            {
                finished = true;
                Game1.CancelNextTapRelease = false;
            }

            return finished;
        }
        public void DrawInfoScreen(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero, Game1.ReferenceScreenRes, 0, true, Game1.WhitePixelRect, fAlpha, Color.Black, Vector2.Zero);
            // The negative X scale mirrors the teacher horizontally. Its X offset comes from
            // TeacherLerper, so the teacher slides with the entry and the exit.
            Teacher.Draw(pointspritebatchtoplayer, SpriteSheet, Teacher.vLocation + new Vector2(TeacherLerper.Value, 0), new Vector2(-Game1.PixelScale, Game1.PixelScale* Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, Teacher.DrawRect, Teacher.fAlpha, Color.White);
           tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0, lerper.Value));
        }
    }
}
