/*
 * Builds, updates and draws the Previous and Next page buttons of a monster encyclopedia page,
 * together with the page-number caption beside them. MonsterPedia creates a new instance on every
 * page build and passes whether the source list ran out, so that the Next button can be left out.
 * A tap records the target page type and number, slides every shown button off, and rebuilds the
 * parent MonsterPedia; once all buttons reach their targets, the recorded page is built. Button
 * scales come from static values that MonsterPedia sets before creating this object.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using static PixelDice.DiceBuilder_FramedButtons;
using SEngine.Localization;

namespace PixelDice
{
    class MonsterPediaButtons
    {
        /// <summary>
        /// Two slots; a slot stays null when its button is not shown, and every loop skips null
        /// slots.
        /// </summary>
        FramedButton[] MonsterpediaButtons;

        private float ButtonScale;

        private float ButtonTargetScale;

        /// <summary>
        /// Page type and number to build once the slide-off completes; they hold None and -1 until
        /// a button is tapped.
        /// </summary>
        private MonsterPediaPageType nextpagetype;

        /// <summary>
        /// Blocks further taps once a page turn has begun.
        /// </summary>
        private bool WaitingForPageTurn;

        private int NextPageNumber;

        /// <summary>
        /// Places up to two buttons: Previous from page 1 onwards, and Next below page 23 unless
        /// PageWasFilled is set.
        /// </summary>
        public void SetUpNewMonsterPediaButtons(MonsterPediaPageType monsterpediaPageType, int CurrentMonsterPage, bool PageWasFilled, Player localplayer)
        {
            NextPageNumber = -1;

            WaitingForPageTurn = false;

            nextpagetype = MonsterPediaPageType.None;

            MonsterpediaButtons = new FramedButton[2];

            int Index = 0;

            float ButtonHeigh = 150;

            // Layout is given in fractions of the reference screen width, e.g. with a width of
            // 1920 Previous sits at x 998.4 and Next one spacing of 249.6 further right, at 1248.
            float ButtonStartX = Game1.ReferenceScreenRes.X * 0.52f;

            float ButtonSpacingX = Game1.ReferenceScreenRes.X * 0.13f;

            bool ShouldDrawLeftCornerCloses = true;

            // Both fusion overlay modes move the row down to 670, start it at 45% of the width and
            // turn off the corner flags passed to each button.
            if (Game1.overlaymode == OverlayMode.Fusion || Game1.overlaymode == OverlayMode.FusionSetUp)
            {
                ButtonHeigh = 670;

                ButtonStartX = Game1.ReferenceScreenRes.X * 0.45f;

                ShouldDrawLeftCornerCloses = false;
            }

            float curscale = MonsterPedia.ButtonSacleForConstrictor;

            if (CurrentMonsterPage > 0)
            {
                MonsterpediaButtons[Index] = new FramedButton(ButtonResult.MonsterPedia_PreviousPage, new Vector2(ButtonStartX + (ButtonSpacingX * Index), ButtonHeigh), false, 1, curscale, true, 0, false, ShouldDrawLeftCornerCloses, false, ShouldDrawLeftCornerCloses, localplayer);

                Index++;
            }

            

            if (CurrentMonsterPage < 23 && PageWasFilled == false)
            {
                // Next is always placed at the second column position but stored in the first free
                // slot, so on page 0 it is slot 0 yet still sits one spacing to the right.
                MonsterpediaButtons[Index] = new FramedButton(ButtonResult.MonsterPedia_NextPage, new Vector2(ButtonStartX + (ButtonSpacingX * 1), ButtonHeigh), false, 1, curscale, true, 0, false, ShouldDrawLeftCornerCloses, false, ShouldDrawLeftCornerCloses, localplayer);

                Index++;
            }

            // After construction, each button's scale is replaced by MonsterPedia.Buttonscale
            // times the vertical screen-ratio multiplier, overriding the scale given to the
            // constructor, and its rect width is set to 10.
            for(int i = 0; i < MonsterpediaButtons.Length; i++)
            {
                if (MonsterpediaButtons[i] != null)
                {
                    MonsterpediaButtons[i].scale = MonsterPedia.Buttonscale * Game1.ScreenRationReductionMultiplier.Y;

                    MonsterpediaButtons[i].DrawRect.Width = 10;
                }
            }

        }

        public void LerpOffScreen()
        {
            for (int i = 0; i < MonsterpediaButtons.Length; i++)
            {
                if (MonsterpediaButtons[i] != null)
                {
                    MonsterpediaButtons[i].LerpOffScreen();
                }
            }
        }

        /// <summary>
        /// Handles taps and returns true on the frame a page turn starts.
        /// </summary>
        public bool UpdateMonsterPediaButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, MonsterPedia monsterpediaparent, Player localplayer,ScrollingBackground scrollingbackgroundformenu)
        {
            bool PageTurnNowLerpingOut = false;
            bool Touched = false;

            for (int i = 0; i < MonsterpediaButtons.Length; i++)
            {
                if (MonsterpediaButtons[i] != null)
                {
                    // The rect is widened five times only while the button checks for taps and is
                    // then restored, e.g. the width of 10 set at build becomes 50 for the hit
                    // test.
                    int OuterWidthSave = MonsterpediaButtons[i].DrawRect.Width;

                    MonsterpediaButtons[i].DrawRect.Width *= 5;

                    Touched =  MonsterpediaButtons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

  
                    MonsterpediaButtons[i].DrawRect.Width = OuterWidthSave;

                    if (Touched && WaitingForPageTurn == false)
                    {
                        // The three list-type results go to page 0 of that type and are built only
                        // after the slide-off finishes.
                        if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPedia_AllMonsters)
                        {
                            nextpagetype = MonsterPediaPageType.AllMonsters;

                            NextPageNumber = 0;

                            WaitingForPageTurn = true;
                        }
                        else if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPedia_SeenMonsters)
                        {
                            nextpagetype = MonsterPediaPageType.SeenMonsters;

                            NextPageNumber = 0;

                            WaitingForPageTurn = true;
                        }
                        else if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPedia_CollectedMonsters)
                        {
                            nextpagetype = MonsterPediaPageType.CapturedMonsters;

                            NextPageNumber = 0;

                            WaitingForPageTurn = true;
                        }
                        else if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPedia_PreviousPage)
                        {
                            nextpagetype = monsterpediaparent.monsterpediapageType;

                            NextPageNumber = monsterpediaparent.CurrentMonsterPage - 1;

                            WaitingForPageTurn = true;

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);

                            // Previous and Next rebuild the parent at once, which gives the parent
                            // a new MonsterPediaButtons, so this object's waiting state matters
                            // only for the rest of this call.
                            monsterpediaparent.SetUpMonsterPedia(localplayer, monsterpediaparent.monsterpediapageType, monsterpediaparent.CurrentMonsterPage - 1, false, scrollingbackgroundformenu);

                        }
                        else if (MonsterpediaButtons[i].buttonresult == ButtonResult.MonsterPedia_NextPage)
                        {
                            nextpagetype = monsterpediaparent.monsterpediapageType;

                            NextPageNumber = monsterpediaparent.CurrentMonsterPage + 1;

                            WaitingForPageTurn = true;

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);

                            monsterpediaparent.SetUpMonsterPedia(localplayer, monsterpediaparent.monsterpediapageType, monsterpediaparent.CurrentMonsterPage + 1, false, scrollingbackgroundformenu);
                        }

                        // Every shown button slides off at three times its normal lerp speed.
                        if (WaitingForPageTurn)
                        {
                            for (int k = 0; k < MonsterpediaButtons.Length; k++)
                            {
                                if (MonsterpediaButtons[k] != null)
                                {
                                    MonsterpediaButtons[k].LerpSpeedMultiplier = 3;

                                    MonsterpediaButtons[k].LerpOffScreen();
                                }
                            }

                            PageTurnNowLerpingOut = true;
                        }

                      
                    }
                }
            }

            // The recorded page is built once every shown button has reached its active target
            // location.
            if (WaitingForPageTurn)
            {
                bool Done = true;
                for (int i = 0; i < MonsterpediaButtons.Length; i++)
                {
                    if (MonsterpediaButtons[i] != null)
                    {
                        if (MonsterpediaButtons[i].vLocation != MonsterpediaButtons[i].ActiveTargetLocation)
                        {
                            Done = false;
                        }
                    }
                }

                if (Done)
                {
                    monsterpediaparent.SetUpMonsterPedia(localplayer, nextpagetype, NextPageNumber, false, scrollingbackgroundformenu);
                }
            }

            
            return PageTurnNowLerpingOut;

        }

        public void DrawMonsterPediaButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, MonsterPedia monsterpediaparent)
        {
            // EJDR ends true if any button was drawn, and FirstRectHeight then holds the Y of the
            // last button drawn.
            bool EJDR = false;

            float FirstRectHeight = 0;


            for (int i = 0; i < MonsterpediaButtons.Length; i++)
            {
                if (MonsterpediaButtons[i] != null)
                {
                    MonsterpediaButtons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + Monsterpedia_Location.TrasitionToInfoOffset, Sengine.UltraWideSreenDownardsMultiplier);

                    EJDR = true;

                    FirstRectHeight = MonsterpediaButtons[i].vLocation.Y;
                    
                }
            }

            // The caption is the localized text followed by the one-based page number, e.g. page
            // index 2 shows 3, drawn at x 600 (530 in the fusion overlay) and 5 below the button
            // row.
            if (EJDR)
            {
                float TextOffsetX = 600;

                if (Game1.overlaymode == OverlayMode.Fusion)
                {
                    TextOffsetX = 530;
                }

                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(1793) + (monsterpediaparent.CurrentMonsterPage+1), 3.5f, new Vector2(TextOffsetX, FirstRectHeight + 5)  + Offset + Monsterpedia_Location.TrasitionToInfoOffset, Color.White, 0.6f, GameFont, pointspritebatch, true);
            }

        }
    }
}
