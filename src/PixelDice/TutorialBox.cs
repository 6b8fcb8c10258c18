using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;


#if __ANDROID__
using Android.OS;
#elif __APPLE__
using SocialManager;
using UIKit;
using SpringSaveIOS;
using Foundation;
#endif

namespace PixelDice
{
    class TutorialBox
    {
        public static float tapDelay = 0.3f;
        public static bool SetUpTutorialReady;

        public ParagraphTeletext paragraph;
        public bool ActiveForUpdate;
        public float VerticalScale;
        private bool Deactivating;

        private float timer; //so you don't get any false positives from tapping to speed up the tutorial
        #region Debug
        private string debugString;
        #endregion

        public TutorialBox()
        {
            Deactivating = false;
          
        }


        //========================= TUTORIAL STRING SET UP ==========================//
        public void ResetTutorial()
        {
            VerticalScale = 0f;
        }
        /// <summary>
        ///  Sets up the Tutorial box based on the panel requirement/position and string.
        /// </summary>
        public void SetUpTutorial(string StringToDraw, SpriteFont GameFont, ActiveTutorialMode tutorialmode, bool UsePssedInPositionAndSTring, Vector2 Position, string stringLength, float tscale, bool FlashingCursorAtEnd=false)
        {
            timer = 0f;
            VerticalScale = 0f;
            Deactivating = false;

            ActiveForUpdate = true;
            StringToDraw = StringToDraw.ToUpper();
            paragraph = new ParagraphTeletext(true);
            debugString = StringToDraw; //only used for debugging purpose


            if (UsePssedInPositionAndSTring)
            {
                //it doesn't do any redraws but draws regularly instead
                paragraph.SetUpParagraph(Position, 0f, GameFont, tscale, StringToDraw, tutorialmode, stringLength, true, false);
                paragraph.linemaker.scale = tscale;
            }
            else
            {
               
                if (tutorialmode == ActiveTutorialMode.Welcome_ThisIsYourHero)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, Game1.ReferenceScreenRes.Y * 0.14f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                          "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.53f, Game1.ReferenceScreenRes.Y * 0.12f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSlllllkkkkkkkkkkTkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.StopTheDice)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.06f, Game1.ReferenceScreenRes.Y * 0.3f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.45f, Game1.ReferenceScreenRes.Y * 0.1f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.6f, Game1.ReferenceScreenRes.Y * 0.15f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.05f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                        "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice || tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.05f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                          "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.074f, Game1.ReferenceScreenRes.Y * 0.35f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                          "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.EarnHealth || tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.55f, Game1.ReferenceScreenRes.Y * 0.07f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                          "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.CaptureMonsters)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.15f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
               
                else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters03)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.15f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                        "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.15f), 0f, GameFont, tscale, StringToDraw, tutorialmode,
                         "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet7_ItemDescription || tutorialmode == ActiveTutorialMode.Menu_ItemGet8_Assign1 || tutorialmode == ActiveTutorialMode.Menu_ItemGet9_Assign2)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.15f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, tscale, StringToDraw, tutorialmode, "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.HealthDice_TakeDamage || tutorialmode == ActiveTutorialMode.HealthDice_HealthGet)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.15f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                          "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.HealthDice_SafeDice)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.08f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                          "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.06f, Game1.ReferenceScreenRes.Y * 0.25f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                      "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.healthForcePlayerToAttack)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.75f, Game1.ReferenceScreenRes.Y * 0.4f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_SelectHeroes) //bottom of the screen
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.6f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                       "THISISTHELING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ClickCustomize)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.07f, Game1.ReferenceScreenRes.Y * 0.17f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                    "THISISeeeeeeeTHELING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_CustomizeIntroInfo)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.15f, Game1.ReferenceScreenRes.Y * 0.32f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                    "THISISeeesasdasdNG", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_AssignDice)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTasdasdasdHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_AssignDice2)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                      "THISFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_SummaryofDiceUpgrade)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTasYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1 || tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage2)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.55f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                      "THISISTHELINGSHOULDBELONGERTHANTHIT", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.25f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTHELINGDIT", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet2_SelectHeroes)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.65f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                    "THISISTHELINGDIT", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet3_Customize)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.1f, Game1.ReferenceScreenRes.Y * 0.23f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTHELINGDIT", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet4_TapItems)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.08f, Game1.ReferenceScreenRes.Y * 0.4f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTHEjjjjjjLINGDIT", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet5_Desc01 || tutorialmode == ActiveTutorialMode.Menu_ItemGet6_TapItem)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                    "THISISTHELENGTHOddddFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet7_ItemDescription)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.08f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                        "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if(tutorialmode==ActiveTutorialMode.Menu_ItemGet9_Assign2)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.2f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                               "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else if (tutorialmode == ActiveTutorialMode.Menu_ItemGet10_Summary)
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.35f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                      "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
                else
                {
                    paragraph.SetUpParagraph(new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Game1.ReferenceScreenRes.Y * 0.3f), 0f, GameFont, 4f, StringToDraw, tutorialmode,
                     "THISISTHELENGTHOFYOURSTRING", true, FlashingCursorAtEnd);
                }
            }
        }
        public void UpdateTutorialBox(float DeltaTime)
        {
            if (ActiveForUpdate)
            {
                if (Deactivating && VerticalScale > 0f)
                {
                    //moving tutorial box down
                    VerticalScale -= DeltaTime * 8f;
                    VerticalScale = Math.Max(0f, VerticalScale);
                    if (VerticalScale < 0.01f)
                    {
                        VerticalScale = 0f;
                    }
                }
                else if (VerticalScale < 1f && !Deactivating)
                {
                    VerticalScale += DeltaTime * 8f;
                    VerticalScale = Math.Min(1f, VerticalScale);
                }
                else
                {
                    //only updates the lines teletexting when it's at full height
                    paragraph.UpdateParagraphTeleText(DeltaTime);
                }



            }

            timer += DeltaTime;
        }

        /// <summary>
        /// So when the draw on the type writer fully completes before the box closes it shows it to the player first.
        /// </summary>
        /// <param name="clearInputs"> Playerinput.GameScreenTouch </param>
        public void CheckForTapToSkipText(Vector2[] MultiTouchTapArray, bool clearInputs, Player localplayer)
        {
            //100f is just a dummy value passed in to complete the paragraph
            if (paragraph != null && !paragraph.ParagraphIsComplete && timer >= tapDelay)
            {
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    UpdateTutorialBox(100f);
                    timer = 0f;
                }
                else
                {
                    for (int IDirs = 0; IDirs < MultiTouchTapArray.Length; IDirs++)
                    {
                        if (MultiTouchTapArray[IDirs].X > 0f && MultiTouchTapArray[IDirs].Y > 0f)
                        {

                            UpdateTutorialBox(100f);
                            timer = 0f;
                            if (clearInputs)
                            {
                                MultiTouchTapArray[IDirs] = new Vector2(-1000f, -1000f);
                            }
                        }
                    }
                }
            }
        }

        public void DeactivateBox()
        {
            Deactivating = true;
        }

        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Vector2.Zero);

        }
        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            if (VerticalScale > 0f)
            {
                paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating);
            }
        }


    }
}
