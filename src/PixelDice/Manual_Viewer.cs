/*
 * Runs the manual screen by driving a ManualList together with an intro text box, teacher and hero
 * portraits, a vertical scrolling bar and a page switcher. Setup rebuilds the topic list before
 * anything reads its count. Each Update advances every lerp, keeps the scroll offset within bounds
 * and handles the back button. It then passes release taps and the scroll offset to the list. When
 * the list reports a mode flip, the viewer's own widgets slide out (topic opened) or back in (list
 * shown). Finally the switcher arrows are sent to the list's Prev and Next, and the switcher title
 * is rebuilt from the list's current page.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// The manual screen: intro text with portraits, the scrollable topic list, a page switcher for
    /// the open topic, and a back button.
    /// </summary>
    class Manual_Viewer
    {
        /// <summary>
        /// Shown only while a topic is open; its arrows go to ManualList, and Update resets its
        /// value and title from the list's page.
        /// </summary>
        TweakButton mPage;
        UIButton mBack;
        /// <summary>
        /// Shared by the page switcher and the intro text; the back button uses the slower
        /// mLerpBackSpeed.
        /// </summary>
        float mLerpSpeed = 1.7f;
        float mLerpBackSpeed = 1.3f;
        /// <summary>
        /// Set when back is pressed and cleared on the frame Update returns false, once the back
        /// button has slid past X 0.
        /// </summary>
        bool mIsLerping = false;
        Hero mGame1Hero;
        MonsterHunter_CharacterPortraitManager mCharacterPortraitManager;
        /// <summary>
        /// Intro text shown while the topic list is visible. It is set up at Vector2.Zero, so
        /// mLerpText's offset alone places it on screen.
        /// </summary>
        TutorialBox mTutbox;

        /// <summary>
        /// Resting place of the intro text; the hidden place is the same X, one reference screen
        /// height above.
        /// </summary>
        Vector2 mTutPos = new Vector2(60f, 200f);
        string mTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float mTutScale = 3f;

        /// <summary>
        /// Offset for the intro text only; ManualList keeps its own lerps for its boxes and
        /// buttons.
        /// </summary>
        Lerp_OffsetManager mLerpText;

        /// <summary>
        /// Only its Y offset is used, both to draw the list buttons and to hit-test them.
        /// </summary>
        ScrollingBar mScrollingBar;


        /// <summary>
        /// Created once with the viewer, but ManualList.Setup clears it, so every Setup refills it
        /// from scratch.
        /// </summary>
        ManualList mManualList = new ManualList();

        /// <summary>
        /// Order here is the list and page order. The stamina topic is added only when stamina is
        /// enabled, so page numbers shift.
        /// </summary>
        public void LoadManualTexts(SpriteFont _gameFont)
        {
            mManualList.AddButton(Localization.GetText(392),
                Localization.GetText(410), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(393),
                Localization.GetText(411), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(394),
                Localization.GetText(412), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(395),
                Localization.GetText(413), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(396),
                Localization.GetText(414), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(397),
                Localization.GetText(415), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(398),
                Localization.GetText(416), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(399),
                Localization.GetText(417), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(400),
                Localization.GetText(418), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            if (Game1.g_isStaminaEnabled)
            {
                mManualList.AddButton(Localization.GetText(401),
                    Localization.GetText(419), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            }
            mManualList.AddButton(Localization.GetText(402),
                Localization.GetText(420), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(403),
                Localization.GetText(421), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(404),
                Localization.GetText(422), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(405),
                Localization.GetText(423), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(406),
                Localization.GetText(424), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(407),
                Localization.GetText(425), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(408),
                Localization.GetText(426), UIObject.BUTTON_COLOR.BLUE, _gameFont);
            mManualList.AddButton(Localization.GetText(409),
                Localization.GetText(427), UIObject.BUTTON_COLOR.BLUE, _gameFont);  
            // Added after every other topic, so it is always the last page, whether or not the
            // stamina topic is present.
            mManualList.AddButton(Localization.GetText(2602),
             Localization.GetText(2603), UIObject.BUTTON_COLOR.BLUE, _gameFont);
        }

        public Manual_Viewer()
        {

        }

        /// <summary>
        /// The list must be filled before the page limit is read from its count.
        /// </summary>
        public void Setup(Hero _hero, SpriteFont _gameFont)
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Manual);
            mIsLerping = false;

            // Clearing happens inside ManualList.Setup, so calling this Setup again rebuilds the
            // topics instead of appending duplicates.
            mManualList.Setup();
            LoadManualTexts(_gameFont);

            mPage = new TweakButton(new Vector2(300f, 50f), new Vector2(450f, 4f));
            mPage.SetLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            mPage.mStepValue = 1;
            mPage.mMinLimit = 1;
            // Equals the topic count: 19 with stamina enabled, 18 without.
            mPage.mMaxLimit = mManualList.GetTotalButton();
            mPage.mCurrentValue = 1;

            // Rests at X 100 and slides in from the left; the back key checks below depend on its
            // X position.
            mBack = new UIButton(new Vector2(100f, 660f), new Vector2(100f, 4f));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpBackSpeed);
            mBack.SetTitle(Localization.GetText(1367));

            mGame1Hero = _hero;
            mCharacterPortraitManager = new MonsterHunter_CharacterPortraitManager();
            mCharacterPortraitManager.SetUpMonsterHunterPortraits(mGame1Hero, false, 620f);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 620f), new Vector2(300f, 700f),
                new Vector2(-Game1.ReferenceScreenRes.X, 620f), new Vector2(510f, 700f));
            mCharacterPortraitManager.SetUpTeacher();

            mTutbox = new TutorialBox();
            mTutbox.SetUpTutorial(Localization.GetText(391), _gameFont, ActiveTutorialMode.None, true,
                Vector2.Zero, mTutLength, mTutScale, false);
            mTutbox.paragraph.ff_frame.SetForSpeech();

            mLerpText = new Lerp_OffsetManager();
            // The intro text starts one screen height above and drops down to mTutPos.
            mLerpText.SetUpCustomLerp(new Vector2(mTutPos.X,-Game1.ReferenceScreenRes.Y), mTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mScrollingBar = new ScrollingBar(Vector2.Zero);
            // The hard clamp of -1600 to half the screen height lies outside the soft limits of
            // -1200 and 0 that Update pushes back to, which leaves room to overshoot.
            mScrollingBar.SetClamp(
                new Vector2(0, -1600f),
                new Vector2(0, Game1.ReferenceScreenRes.Y/2));
            mScrollingBar.SetBounceSpeed(100f);
            // Starts at rest; Update sets a speed only while pushing an overscrolled offset back.
            mScrollingBar.SetScrollingSpeed(0);
        }

        /// <summary>
        /// The bounce flags mark an overshoot past 50 or -1600. The scroll flags mark a push-back
        /// in progress toward 0 or -1200.
        /// </summary>
        bool mIsBounceTop = false;
        bool mIsBounceBottom = false;
        bool mIsScrollTop = false;
        bool mIsScrollBottom = false;

        /// <summary>
        /// Returns false once the back button has fully slid off after being pressed; otherwise
        /// true.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray,
            Vector2[] _multiTouchTouchArray, Vector2[] _releaseTapArray, Vector2 _dragVector, Player localplayer)
        {
            mPage.UpdateLearper(_deltaTime);
            mBack.UpdateLerper(_deltaTime);
            mCharacterPortraitManager.UpdateMonsterHunterPortraits(_deltaTime);

            mLerpText.UpdateLerp(_deltaTime);
            mCharacterPortraitManager.UpdateMonsterHunterPortraits(_deltaTime);

            // Only the first touch slot drives scrolling.
            mScrollingBar.Update(_deltaTime, _multiTouchTouchArray[0]);

            // A tap this frame skips the text; on other frames the text keeps typing out.
            if (_multiTouchTapArray[0].X > 0)
            {
                mTutbox.CheckForTapToSkipText(_multiTouchTapArray, false,localplayer);
            }
            else
            {
                mTutbox.UpdateTutorialBox(_deltaTime);
            }


            //check boundary
            float _currentOffset = mScrollingBar.GetScrollingOffsetByY().Y;

            // Past the top (above 0) or bottom (below -1200) the bar is pushed back at 1000 until
            // it returns, then snapped exactly onto the limit.
            if (_currentOffset > 0)
            {
                mIsScrollTop = true;
                mScrollingBar.SetScrollingSpeed(-1000);
            }
            else if (_currentOffset < -1200f)
            {
                mIsScrollBottom = true;
                mScrollingBar.SetScrollingSpeed(1000);
            }

            // Example: an offset of 30 sets speed -1000; when a later frame reads -5, the speed is
            // zeroed and the bar is snapped to exactly 0.
            if (_currentOffset <= 0 && mIsScrollTop)
            {
                mIsScrollTop = false;
                mScrollingBar.SetScrollingSpeed(0);
                mScrollingBar.SetScrollingPosY(0);
            }
            // Example: an offset of -1300 sets speed 1000; when a later frame reads -1190, the
            // speed is zeroed and the bar is snapped to -1200.
            if (_currentOffset >= -1200f &&
                mIsScrollBottom)
            {
                mIsScrollBottom = false;
                mScrollingBar.SetScrollingSpeed(0);
                mScrollingBar.SetScrollingPosY(-1200f);
            }

            // The bounce flags are set at 50 above the top or at the -1600 clamp, and the bounce
            // is stopped once the offset comes back inside.
            if (_currentOffset >= 50f)
            {
                mIsBounceTop = true;
            }
            else if (_currentOffset < 0f && mIsBounceTop)
            {
                mScrollingBar.StopBounce();
                mIsBounceTop = false;
            }

            if (_currentOffset <= -1600f)
            {
                mIsBounceBottom = true;
            }
            else if (_currentOffset >= -1200f &&
                mIsBounceBottom)
            {
                mScrollingBar.StopBounce();
                mIsBounceBottom = false;
            }




            // Leaving is reported only after the back button is off screen (X < 0), so its
            // slide-out can play.
            if (mIsLerping && mBack.GetPos().X < 0)
            {
                // Cleared so that a later visit, after Setup, does not leave at once.
                mIsLerping = false;
                return false;
            }

            bool _isButtonClicked = false;

                // The on-screen back button is tested every frame, even while it is sliding.
                _isButtonClicked = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);

            // Uses X > 0 so the system back key is ignored while the button is off screen, for
            // example while a topic is open.
            if (localplayer.playerinput.BackbuttonPressed && mBack != null && mBack.GetPos().X > 0)
                _isButtonClicked = true;

            if (_isButtonClicked)
            {
                // Consumed so the same key press is not handled again elsewhere.
                localplayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                // Slides left; a later frame sees X < 0 and returns false to the caller.
                mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
                mIsLerping = true;

                // The portraits leave together with the back button.
                mCharacterPortraitManager.LerpBackToPedia();

                mLerpText.SetUpCustomLerp(new Vector2(mTutPos.X, -Game1.ReferenceScreenRes.Y), mTutPos);
                mLerpText.SetLerpSpeed(mLerpSpeed);
            }

            // The list is given release taps, not touch-downs, so dragging to scroll does not also
            // select a topic.
            if(mManualList.Update(_deltaTime, _releaseTapArray, mScrollingBar.GetScrollingOffsetByY(), localplayer))
            {
                if (mManualList.IsChoosingMode())
                {
                    // Back in the list, so the intro text, portraits and back button return.
                    LerpInViewer();
                }
                else
                {
                    // Page switcher values start at 1, list pages at 0.
                    mPage.mCurrentValue = mManualList.GetButtonPage() + 1;
                    LerpOffViewer();
                    // Scroll is reset when a topic opens, so closing it shows the list from the
                    // top.
                    mScrollingBar.SetScrollingPos(Vector2.Zero);
                }   
                
            }

            // Reads touches, not taps. Any result other than LEFT or RIGHT leaves the page
            // unchanged.
            TweakButton.BUTTON_TYPE _button = mPage.UpdateOption(_deltaTime, _multiTouchTouchArray);

            if (_button == TweakButton.BUTTON_TYPE.LEFT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
                // The sound plays even on the first page, where ManualList ignores Prev.
                mManualList.ActivatePrevTutorialMsg();
            }
            else if (_button == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                mManualList.ActivateNextTutorialMsg();
            }
            
            // Title shows the topic name and page, e.g. "Title: 3/19".
            mPage.SetTitle(mManualList.GetButtonTitle() + ": "
                + (mManualList.GetButtonPage() + 1) + "/" + mManualList.GetTotalButton());

            return true;
        }

        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToplayer,
            Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
            // The intro text and the page switcher are never drawn together; the list mode picks
            // one.
            if (mManualList.IsChoosingMode())
            {
                mTutbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet,
                    new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y));
            }
            else
            {
                mPage.DrawTweakButton(_pointSpriteBatch, _spriteSheet, _gameFont);
            }
            // The scroll offset is passed on so the buttons are drawn where they are hit-tested.
            mManualList.Draw(_pointSpriteBatch, _pointSpriteBatchToplayer,
                _spriteSheet, _HUDSheet, _gameFont, mScrollingBar.GetScrollingOffsetByY());
            // Unlike the other widgets here, the back button goes to the top-layer batch.
            mBack.DrawButton(_pointSpriteBatchToplayer, _spriteSheet, _gameFont);
            // Portraits are drawn 20 above their lerped positions.
            mCharacterPortraitManager.DrawMonsterHunterPortrait(_pointSpriteBatch, _spriteSheet, new Vector2(0f, -20f));
        }

        /// <summary>
        /// Hides the intro text, portraits and back button while a topic is open.
        /// </summary>
        void LerpOffViewer()
        {
            // The reverse of the drop-in: from the resting place up to one screen height above.
            mLerpText.SetUpCustomLerp(mTutPos, new Vector2(mTutPos.X, -Game1.ReferenceScreenRes.Y));
            mLerpText.SetLerpSpeed(mLerpSpeed);
            mCharacterPortraitManager.LerpBackToPedia();
            mBack.LerpOffScreen();
        }

        void LerpInViewer()
        {
            mLerpText.SetUpCustomLerp(new Vector2(mTutPos.X, -Game1.ReferenceScreenRes.Y), mTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 620f), new Vector2(300f, 700f),
                new Vector2(-Game1.ReferenceScreenRes.Y, 620f), new Vector2(510f, 700f));
            // Placed at Y 600 and then slid in from the left, so it is on screen again and the
            // back key works.
            mBack.SetPos(new Vector2(100f, 600f));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpBackSpeed);
        }

    }
}
