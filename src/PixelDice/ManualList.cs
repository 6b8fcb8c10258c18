/*
 * Runs a two-mode manual screen. In choosing mode a vertical list of titled buttons drops in, and
 * tapping one switches to reading mode. In reading mode the buttons lerp off the top, and the
 * tutorial boxes, laid side by side one screen width apart, slide horizontally through one shared
 * text lerp offset. The OK button or the back button returns to the list. Callers run Setup first,
 * because it clears the list, then AddButton once per entry, then Update and Draw every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class ManualList
    {
        /// <summary>
        /// Vertical gap between buttons. With the default start Y of 150, the third button (two
        /// already added) lands at 150 + 2 * 100 = 350.
        /// </summary>
        const float OFFSET_BUTTON_Y = 100f;
        const float FONT_HEIGHT = 4f;

        /// <summary>
        /// One reference screen width, so each tutorial box sits exactly one page to the right of
        /// the previous one.
        /// </summary>
        float OFFSET_TUT_X = Game1.ReferenceScreenRes.X;

        List<ManualItem> mListOfItems = new List<ManualItem>();
        /// <summary>
        /// Index of the selected entry, which is also its page number in reading mode.
        /// </summary>
        int mButtonPage;

        bool mIsChoosingButtonPage;
        bool mIsChosen;
        /// <summary>
        /// Target X of the text lerp, kept at minus the page index times OFFSET_TUT_X so that the
        /// current page lines up on screen.
        /// </summary>
        float mCurrentTutPosX;

        Vector2 mFormatButtonPos = new Vector2(800f, 150);
        Vector2 mFormatButtonScale = new Vector2(400f, 5f);

        Vector2 mFormatTutPos = new Vector2(230, 100);
        string mFormatTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float mFormatTutScale = 3f;

        /// <summary>
        /// Horizontal offset added to every tutorial box, both for drawing and for the on-screen
        /// test in Update.
        /// </summary>
        Lerp_OffsetManager mLerpText = new Lerp_OffsetManager();
        Lerp_OffsetManager mLerpButton = new Lerp_OffsetManager();

        float mLerpSpeed = 1.7f;

        UIButton mOK;

        public ManualList() { }

        /// <summary>
        /// Resets to choosing mode with an empty list. The text lerp starts at the screen's right
        /// edge, and the OK button starts one screen width to the left, off screen.
        /// </summary>
        public void Setup()
        {
            mIsChoosingButtonPage = true;
            mIsChosen = false;

            mListOfItems.Clear();
            mButtonPage = 0;

            mLerpText.SetUpCustomLerp(
                new Vector2(Game1.ReferenceScreenRes.X, mFormatTutPos.Y),
                mFormatTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mOK = new UIButton(
                new Vector2(-Game1.ReferenceScreenRes.X, 660f), new Vector2(100f, 4f));
            mOK.SetTitle(Localization.GetText(1368));
            mOK.LerpOffScreen();
        }

        public bool IsChoosingMode()
        {
            return mIsChoosingButtonPage;
        }

        public int GetButtonPage()
        {
            return mButtonPage;
        }

        public int GetTotalButton()
        {
            return mListOfItems.Count;
        }

        /// <summary>
        /// Sums each button's Y scale times the height of its mUIObject[1] draw rectangle. The gaps
        /// between buttons are not included, and an empty list gives 0.
        /// </summary>
        public float GetTotalLength()
        {
            float length = 0;

            for (int i = 0, count = mListOfItems.Count; i < count; i++)
            {
                length += mListOfItems[i].mButton.GetScale().Y *
                    mListOfItems[i].mButton.mUIObject[1].DrawRect.Height;
            }

            return length;
        }

        /// <summary>
        /// Reads the selected entry's title, so at least one entry must have been added.
        /// </summary>
        public string GetButtonTitle()
        {
            return mListOfItems[mButtonPage].mButton.GetTitle();
        }

        /// <summary>
        /// Shifts the content one page right, from wherever the lerp currently is. From page 2 the
        /// target moves from -2W to -W, where W is OFFSET_TUT_X. Page 0 is left unchanged.
        /// </summary>
        public void ActivatePrevTutorialMsg()
        {
            if (mButtonPage == 0) return;

            mButtonPage--;

            mLerpText.SetUpCustomLerp(
                new Vector2(mLerpText.Offset.X, 0),
                new Vector2(mCurrentTutPosX + OFFSET_TUT_X, 0));
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mCurrentTutPosX += OFFSET_TUT_X;
        }

        /// <summary>
        /// Mirror of ActivatePrevTutorialMsg: moves the target one page left, for example from -W
        /// to -2W, and does nothing on the last page.
        /// </summary>
        public void ActivateNextTutorialMsg()
        {
            if (mButtonPage + 1 == mListOfItems.Count) return;

            mButtonPage++;
            mLerpText.SetUpCustomLerp(
                new Vector2(mLerpText.Offset.X, 0),
                new Vector2(mCurrentTutPosX - OFFSET_TUT_X, 0));
            mLerpText.SetLerpSpeed(mLerpSpeed);

            mCurrentTutPosX -= OFFSET_TUT_X;
        }

        /// <summary>
        /// Only entries added after this call use the new position, because AddButton reads it at
        /// add time. Existing buttons keep their place.
        /// </summary>
        public void SetPos(Vector2 _pos)
        {
            mFormatButtonPos = _pos;
        }

        /// <summary>
        /// Like SetFirstButtonFormat, this affects only tutorial boxes added afterwards.
        /// </summary>
        public void SetFirstTutorialFormat(Vector2 _pos, string _length, float _scale)
        {
            mFormatTutPos = _pos;
            mFormatTutLength = _length;
            mFormatTutScale = _scale;
        }

        public void SetFirstButtonFormat(Vector2 _pos, Vector2 _scale)
        {
            mFormatButtonPos = _pos;
            mFormatButtonScale = _scale;
        }

        /// <summary>
        /// The entry's index is the current Count. It sets the button's Y step and the tutorial
        /// box's page slot. With the defaults, the second entry (Count 1) gets a button at (800,
        /// 250) and a box at (230 + W, 100).
        /// </summary>
        public void AddButton(string _title, string _message, 
            UIObject.BUTTON_COLOR _color, SpriteFont _gameFont)
        {
            ManualItem item = new ManualItem();

            Vector2 buttonPos;

            buttonPos.X = mFormatButtonPos.X;
            buttonPos.Y = mFormatButtonPos.Y + mListOfItems.Count * OFFSET_BUTTON_Y;

            UIButton _button = new UIButton(buttonPos, mFormatButtonScale, FONT_HEIGHT);
            _button.SetTitle(_title);
            _button.SetButtonColor(_color);
            item.mButton = _button;
            item.mButtonPos = buttonPos;
            item.SetupButtonLerper();

            TutorialBox _tut = new TutorialBox();
            // buttonPos is reused here to hold the tutorial box position.
            buttonPos.X = mFormatTutPos.X + mListOfItems.Count * OFFSET_TUT_X;
            buttonPos.Y = mFormatTutPos.Y;
            _tut.SetUpTutorial(_message, _gameFont, ActiveTutorialMode.None, true,
                buttonPos, mFormatTutLength, mFormatTutScale, false);
            item.mTutBox = _tut;

            mListOfItems.Add(item);
        }

        /// <summary>
        /// Returns true only on the frame the mode switches, either by picking an entry or by
        /// leaving reading mode, and false otherwise.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2 _offsetByScrollingBar, Player localplayer)
        {
            mOK.UpdateLerper(_deltaTime);

            if (mIsChoosingButtonPage)
            {
                for (int i = 0, count = mListOfItems.Count; i < count; i++)
                {
                    mListOfItems[i].UpdateLerper(_deltaTime);

                    // The hit test uses the lerped offset plus the scroll offset, because the
                    // button's own position was zeroed. The first tapped entry wins and returns at
                    // once, so later entries' lerpers skip this frame.
                    if (mListOfItems[i].mButton.IsButtonClicked(_deltaTime, _multiTouchTapArray,
                        new Vector2(mListOfItems[i].mLerper.Offset.X, 
                                    mListOfItems[i].mLerper.Offset.Y) + _offsetByScrollingBar))
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        mButtonPage = i;
                        mIsChoosingButtonPage = false;
                        LerpOffButtons();
                        SetupSelectedTutorial(mButtonPage);
                        return true;
                    }
                }
            }
            else
            {
                // Item lerpers keep running here so the buttons finish sliding off the top.
                for (int i = 0, count = mListOfItems.Count; i < count; i++)
                {
                    mListOfItems[i].UpdateLerper(_deltaTime);
                }

                mLerpText.UpdateLerp(_deltaTime);

                bool _isButtonClicked = false;

                _isButtonClicked = mOK.IsButtonClicked(_deltaTime, _multiTouchTapArray);

                // The back button counts only while the OK button is at X >= 0, that is, not
                // parked off to the left.
                if (localplayer.playerinput.BackbuttonPressed && mOK != null && mOK.GetPos().X >= 0f)
                    _isButtonClicked = true;

                if (_isButtonClicked)
                {
                    // Clears the flag so one back press is not handled again on a later frame.
                    localplayer.playerinput.BackbuttonPressed = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    LerpInButtons();
                    mIsChoosingButtonPage = true;
                    return true;
                }

                // A box updates and accepts tap-to-skip only while its shifted X is strictly
                // inside the screen and the slide has nearly finished. Off-page boxes stay frozen.
                for (int i = 0, count = mListOfItems.Count; i < count; i++)
                {
                    float x = mListOfItems[i].mTutBox.paragraph.ff_frame.vLocation.X
                        + mLerpText.Offset.X;
                    if (x > 0 && x < Game1.ReferenceScreenRes.X &&
                        mLerpText.IsLerpAlmostComplete())
                    {
                        mListOfItems[i].mTutBox.CheckForTapToSkipText(_multiTouchTapArray, true, localplayer);
                        mListOfItems[i].mTutBox.UpdateTutorialBox(_deltaTime);
                    }        
                }
            }

            return false;
        }

        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToplayer,
            Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            // The visibility test uses each button's own position, not its lerp offset.
            if (mIsChoosingButtonPage)
            {
                for (int i = 0, count = mListOfItems.Count; i < count; i++)
                {
                    float _posY = mListOfItems[i].mButton.GetPos().Y;
                    if (_posY >= 0f && _posY < Game1.ReferenceScreenRes.Y)
                    {
                        mListOfItems[i].DrawButton(_pointSpriteBatch,
                            _spriteSheet, _gameFont, _offset);
                    }
                }
            }
            else
            {
                // Draws the selected page plus its existing neighbours so they show during a
                // slide. Every box gets the same offset, because each already carries its own page
                // X.
                if (mButtonPage == 0)
                {
                    mListOfItems[mButtonPage].mTutBox.DrawTutorialBox(
                        _gameFont, _pointSpriteBatch, _HUDSheet,
                        new Vector2(mLerpText.Offset.X,mFormatTutPos.Y));
                    mListOfItems[mButtonPage + 1].mTutBox.DrawTutorialBox(
                        _gameFont, _pointSpriteBatch, _HUDSheet,
                        new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                }
                else if(mButtonPage + 1 == mListOfItems.Count)
                {
                    mListOfItems[mButtonPage - 1].mTutBox.DrawTutorialBox(
                        _gameFont, _pointSpriteBatch, _HUDSheet,
                        new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage].mTutBox.DrawTutorialBox(
                        _gameFont, _pointSpriteBatch, _HUDSheet,
                        new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                }
                else
                {
                    mListOfItems[mButtonPage - 1].mTutBox.DrawTutorialBox(
                      _gameFont, _pointSpriteBatch, _HUDSheet,
                      new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage].mTutBox.DrawTutorialBox(
                        _gameFont, _pointSpriteBatch, _HUDSheet,
                        new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                    mListOfItems[mButtonPage + 1].mTutBox.DrawTutorialBox(
                        _gameFont, _pointSpriteBatch, _HUDSheet,
                        new Vector2(mLerpText.Offset.X, mFormatTutPos.Y));
                }
            }
            // OK is drawn in both modes. In choosing mode it sits off screen after LerpOffScreen.
            mOK.DrawButton(_pointSpriteBatch, _spriteSheet, _gameFont);
        }

        /// <summary>
        /// Runs right after LerpOffButtons and replaces the text lerp set up there. For index 2 the
        /// slide runs from W to -2W, entering from the right.
        /// </summary>
        void SetupSelectedTutorial(int _index)
        {
            mLerpText.SetUpCustomLerp(
                new Vector2((_index - 1) * OFFSET_TUT_X, 0),
                new Vector2(-(_index) * OFFSET_TUT_X, 0));
            mCurrentTutPosX = -(_index) * OFFSET_TUT_X;
        }

        void LerpOffButtons()
        {
            // Places OK at its on-screen spot and lerps it in from the left.
            mOK.SetPos(new Vector2(100f, 660f));
            mOK.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            for (int i = 0, count = mListOfItems.Count; i < count; i++)
            {
                mListOfItems[i].mButton.LerpOffScreen(UIObject.LERP_TYPE.TOP);
            }

            mLerpText.SetUpCustomLerp(
                new Vector2(Game1.ReferenceScreenRes.X, mFormatTutPos.Y),
                mFormatTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);
        }

        /// <summary>
        /// Reverses LerpOffButtons. Each button drops back in from above through its lerper, and
        /// the text lerp returns from its current offset to the format position.
        /// </summary>
        void LerpInButtons()
        {
            mOK.LerpOffScreen();

            for (int i = 0, count = mListOfItems.Count; i < count; i++)
            {
                mListOfItems[i].SetupButtonLerper();
            }

            mLerpText.SetUpCustomLerp(
                new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y),
                mFormatTutPos);
            mLerpText.SetLerpSpeed(mLerpSpeed);
        }
    }
}
