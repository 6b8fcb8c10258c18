/*
 * Builds and runs a scrolling credits screen. Setup creates a back button and calls CreditList,
 * which lays out every section once, placing each one below the measured height of the section
 * before it. CreditList also sizes a ScrollingBar's clamp from the total height. Each frame,
 * Update drives the auto-scroll, stopping it when FaceBookButton's scrolled Y enters a fixed band
 * and running it back at triple speed if it overshoots; it also hit-tests taps on that button and
 * handles the back button. Draw renders every credit item with the scroll offset and draws the
 * back button without it. Setup must run before Update or Draw, because it creates the scrolling
 * bar, the item list and FaceBookButton.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// Holds the credit screen's state. The constructor leaves every reference null, so all real
    /// setup happens in Setup.
    /// </summary>
    internal class Credits_Viewer
    {
        /// <summary>
        /// Back button. It lerps in and out to the left, and Update reports the screen finished
        /// once it has lerped off screen.
        /// </summary>
        UIButton mBack;
        /// <summary>
        /// Owns the scroll position. Its Y offset is added to every credit item and to
        /// FaceBookButton's hit position, and Update changes its speed each frame.
        /// </summary>
        ScrollingBar mScrollingBar;
        /// <summary>
        /// Credit sections in layout order. CreditList reads the most recently added one through
        /// index to place the next one.
        /// </summary>
        List<Credit_Item> mListOfCreditItems;

        /// <summary>
        /// Vertical space added after a section's measured height before the next section starts.
        /// For example, a section 900 tall that starts at offset 0 puts the next section at 1020.
        /// </summary>
        const float GAP_BETWEEN_EACH_HEADER = 120;
        /// <summary>
        /// Added to TEXT_FACEBOOK_OFFSET this gives 250 + 45 = 295, the distance below the banner's
        /// start where the visible icon is drawn. Setup adds the same 295 to FaceBookButton, so
        /// changing either constant means changing Setup too.
        /// </summary>
        const float GAP_FACEBOOK_OFFSET = 125 + 125f;
        /// <summary>
        /// Space kept above the screen's bottom edge, used for the scrolling bar's start position
        /// and its upper clamp.
        /// </summary>
        const float GAP_MENUBAR_OFFSET = 120f;
        /// <summary>
        /// Extra drop applied only to the contribute banner's header.
        /// </summary>
        const float FINAL_TOP_GAP_OFFSET = 60;
        const float TEXT_FACEBOOK_OFFSET = 45;
        /// <summary>
        /// X of the centre text column; FaceBookButton and its icon use it too.
        /// </summary>
        const float TEXT_POS = 500;
        /// <summary>
        /// Header, sub-header and text scales used by each section. The second section and the
        /// banner never call SetSubHeaderScale.
        /// </summary>
        const float HEADER_SCALE = 6;
        const float SUB_HEADER_SCALE = 4.5f;
        const float TEXT_SCALE = 3;
        /// <summary>
        /// X of the right image column. Left-column images use a literal 200 instead.
        /// </summary>
        const float IMAGE_POS = 800;
        const float IMAGE_SCALE = 5;
        /// <summary>
        /// Update multiplies this by 3, giving a speed of 150 for the return scroll after an
        /// overshoot.
        /// </summary>
        const float BOUNCE_SPEED = 50;
        /// <summary>
        /// Used negated (-50) as the normal auto-scroll speed, and also as the ScrollingBar's
        /// bounce speed.
        /// </summary>
        const float SCROLL_SPEED = 50;

        /// <summary>
        /// Running Y where the next section starts. After CreditList it holds the total scrollable
        /// height used for the clamp.
        /// </summary>
        float height_offset;
        /// <summary>
        /// Index of the last section added. It is read before each increment, so
        /// mListOfCreditItems[index] is always the previous section; with five sections it ends at
        /// 4.
        /// </summary>
        int index;
        /// <summary>
        /// Set once the scroll has overshot and is running back. The next frame that finds back_y
        /// at 475 or more stops the bounce and clears the flag.
        /// </summary>
        bool mIsBounce;
        /// <summary>
        /// True from the back-button click until the button has lerped fully off screen.
        /// </summary>
        bool mIsLerping;

        /// <summary>
        /// Speed passed to the back button's lerper when it is set up.
        /// </summary>
        float mLerpBackButtonSpeed = 1.7f;

        /// <summary>
        /// Hit target for the banner's icon. It is never drawn; CreditList creates it with the
        /// icon's sprite rect, and Setup scales and moves it to lie over that icon.
        /// </summary>
        GameObject FaceBookButton;

        public Credits_Viewer()
        {
        }

        /// <summary>
        /// Prepares the screen each time it is shown. It clears the lerp flag, shows the credits
        /// heading, builds a new back button and rebuilds the credit list from an empty list.
        /// </summary>
        public void Setup()
        {
            // Cleared so an exit state left from an earlier visit doesn't carry into this one.
            mIsLerping = false;
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.credits); //credits
            mBack = new UIButton(new Vector2(100, 550), new Vector2(100, 4));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpBackButtonSpeed);
            mBack.SetTitle(Localization.GetText(1367)); //"BACK"

            mListOfCreditItems = new List<Credit_Item>();
            // index must go back to 0 along with the new empty list, because CreditList indexes
            // that list with it. A value left from an earlier Setup would point past the end of
            // the new list.
            height_offset = 0;
            index = 0;
            // Must run before the next two lines, because CreditList is what creates
            // FaceBookButton.
            CreditList();

            // Scale 10 matches the icon ImageObject's SetScale(10), so the hit box has the same
            // size as the drawn icon.
            FaceBookButton.scale = 10;
            // 295 equals GAP_FACEBOOK_OFFSET + TEXT_FACEBOOK_OFFSET. It moves the button from the
            // banner's start down to the icon's Y.
            FaceBookButton.vLocation.Y += 295f;
        }

        /// <summary>
        /// Advances one frame. It returns false only on the frame the back button is found off
        /// screen after a click; every other path returns true. Index 0 of the touch array drives
        /// the scroll bar, and index 0 of the tap array is the only tap tested against
        /// FaceBookButton.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, Vector2[] _multiTouchTouchArray, Player localplayer)
        {
            // Scroll first, so the checks below use this frame's offset.
            mScrollingBar.Update(_deltaTime, _multiTouchTouchArray[0]);
            mBack.UpdateLerper(_deltaTime);
            // After a click the button keeps lerping. The exit is reported only once its X leaves
            // the range 0 to ReferenceScreenRes.X, and the flag is cleared at that point.
            if (mIsLerping)
            {
                if (mBack.GetPos().X < 0 || mBack.GetPos().X >= Game1.ReferenceScreenRes.X)
                {
                    mIsLerping = false;
                    // Returning false marks the end of the exit lerp.
                    return false;
                }
            }
            // The icon's Y as seen on screen: its layout Y plus the scroll offset. This value
            // decides when auto-scroll stops.
            float back_y = FaceBookButton.vLocation.Y + mScrollingBar.GetScrollingOffsetByY().Y;
            // A tap counts only when its X is non-negative.
            if (_multiTouchTapArray[0].X >= 0 && _multiTouchTapArray[0].X >= 0)
            {
                bool isFacebookButtonPressed = false;
                // Tested at vLocation plus the same scroll offset Draw applies to the items, using
                // the scale and rect size set in Setup.
                isFacebookButtonPressed = MathStuff.CheckPointCollision(true, FaceBookButton.vLocation +
                    mScrollingBar.GetScrollingOffsetByY(),
                    FaceBookButton.scale, FaceBookButton.DrawRect.Width, FaceBookButton.DrawRect.Height, _multiTouchTapArray[0]);
                if (isFacebookButtonPressed)
                {
                    // The native-app link is tried first. If opening it throws, the plain link is
                    // opened instead.
                    try
                    {
                        AppStoreLinker.OpenAppStore(SEngine.ExternalLinks.AldezoFacebookInNativeApp);
                    }
                    catch
                    {
                        AppStoreLinker.OpenAppStore(SEngine.ExternalLinks.AldezoFacebook);
                    }
                }
            }
            // There are three cases. Inside (435, 475) the scroll stops. At 435 or less it has
            // overshot, so the bounce flag is set and the speed becomes 150. At 475 or more it
            // auto-scrolls at -50, unless a bounce was running. For example, back_y 430 gives
            // speed 150, 450 gives 0, and 480 without a bounce gives -50. Because the first test
            // already takes 435 to 475, the effective split points are 435 and 475.
            if (back_y > 435 && back_y < 475)
            {
                mScrollingBar.SetScrollingSpeed(0);
            }
            else if (back_y <= 440)
            {
                mIsBounce = true;
                mScrollingBar.SetScrollingSpeed(BOUNCE_SPEED * 3);
            }
            else if (back_y >= 470)
            {
                // Moving back past the band after an overshoot ends the bounce. Returning here
                // skips the back-button check for that one frame.
                if (mIsBounce)
                {
                    // Called once per overshoot, since the flag is cleared at the same time.
                    mScrollingBar.StopBounce();
                    mIsBounce = false;
                    return true;
                }
                // Normal auto-scroll while the icon is still below the band on screen.
                mScrollingBar.SetScrollingSpeed(-SCROLL_SPEED);
            }

            bool isButtonClicked = false;
            // A tap on the back button, detected by the button's own hit test.
            isButtonClicked = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            // The platform back key counts as a click only while the button's X is 0 or more,
            // meaning it has not yet lerped off the left edge.
            if (localplayer.playerinput.BackbuttonPressed && mBack != null && mBack.GetPos().X >= 0)
            {
                isButtonClicked = true;
            }
            if (isButtonClicked)
            {
                // Plays the cancel sound, starts the exit lerp and sets mIsLerping. The false
                // return comes on a later frame, once the lerp has carried the button off screen.
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
                mIsLerping = true;
            }
            return true;
        }

        /// <summary>
        /// Credit items are drawn with the scroll offset. The back button is drawn after them on
        /// the top-layer batch with no offset, so it stays in place. FaceBookButton is never drawn;
        /// the banner's icon ImageObject is what appears on screen.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToplayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
            for (int i = 0; i < mListOfCreditItems.Count; i++)
            {
                mListOfCreditItems[i].Draw(_pointSpriteBatch, _spriteSheet, _gameFont, mScrollingBar.GetScrollingOffsetByY());
            }
            mBack.DrawButton(_pointSpriteBatchToplayer, _spriteSheet, _gameFont);
        }

        /// <summary>
        /// Builds the five sections in order, placing each from height_offset, then creates
        /// FaceBookButton and the ScrollingBar from the final height. Each later section reads the
        /// height of the one before it, so the sections must stay in this order, and each must be
        /// added to the list before the next one is positioned.
        /// </summary>
        private void CreditList()
        {
            Credit_Item ci;
            ImageObject newimg;
            HeaderAndArrayText hatext;
            // The layout starts at Y 0 with the first section's header and image.
            height_offset = 0;

            //ALDEZO CREDITS 
            newimg = new ImageObject();
            // Right-column portrait at the same Y as the header.
            newimg.SetPos(new Vector2(IMAGE_POS, height_offset));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(CharacterRectangles.MonsterHunter);
            ci = new Credit_Item();
            ci.AddImageObject(newimg);

            hatext = new HeaderAndArrayText();
            // Coloured strip behind the header, given as an offset from the header position and a
            // size.
            hatext.SetHeaderBackgroundColor(Color.CornflowerBlue, new Vector2(-178, -5), new Vector2(350, 53));
            hatext.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            hatext.SetHeaderScale(HEADER_SCALE);
            hatext.SetSubHeaderScale(SUB_HEADER_SCALE);
            hatext.SetTextScale(TEXT_SCALE);
            hatext.SetHeader("ALDEZO");
            // Text lines are keyed by the string passed as AddText's first argument; here every
            // line uses this one sub-header's string.
            hatext.AddSubHeader("Developers:");
            hatext.AddText("Developers:", "Alan Fenwick");
            hatext.AddText("Developers:", "Rosa Hale");
            hatext.AddText("Developers:", "Omar Pettit");
            hatext.AddText("Developers:", "Noel Fenwick");
            hatext.AddText("Developers:", "Tomas Reyes");
            hatext.AddText("Developers:", "Mina Corvo");
            hatext.AddText("Developers:", "Ada Brenner");
            // An empty entry is added as a line with no words between the name groups.
            hatext.AddText("Developers:", "");
            hatext.AddText("Developers:", "Previous Developers:");
            hatext.AddText("Developers:", "Felix Ortmann");
            hatext.AddText("Developers:", "Irene Vale");
            hatext.AddText("Developers:", "Victor Hask");
            hatext.AddText("Developers:", "");
            hatext.AddText("Developers:", "title image:");
            hatext.AddText("Developers:", "Nora Quill");

            // Attaches the text block to the section that already holds the portrait.
            ci.AddHeaderSubHeaderText(hatext);

            mListOfCreditItems.Add(ci);

            //SOLLENEX CREDITS
            ci = new Credit_Item();
            hatext = new HeaderAndArrayText();

            // The second section starts below the first, at the first section's height plus 120;
            // index then moves to this section's slot.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;
            // This section adds no sub-header. Its lines use an empty key, and it sets no
            // sub-header scale.
            hatext.SetHeaderBackgroundColor(Color.Red, new Vector2(-155, -5), new Vector2(300, 50));
            hatext.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            hatext.SetHeaderScale(HEADER_SCALE);
            hatext.SetTextScale(TEXT_SCALE);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(IMAGE_POS, height_offset));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(CharacterRectangles.SolleviaAnts);
            ci.AddImageObject(newimg);

            hatext.SetHeader("SOLLENEX");
            hatext.AddText("", "Henry Mott");
            hatext.AddText("", "Oscar Lindqvist");
            hatext.AddText("", "Leon Marsh");
            hatext.AddText("", "");
            hatext.AddText("", "Carl Dobbs");
            hatext.AddText("", "Edith Farrow");
            hatext.AddText("", "Gail Norris");
            hatext.AddText("", "martin Keller");
            hatext.AddText("", "Ralph Tully");
            hatext.AddText("", "Dean Wexler");
            hatext.AddText("", "Ivan Pollard");
            hatext.AddText("", "Luke Harmon");
            ci.AddHeaderSubHeaderText(hatext);
            mListOfCreditItems.Add(ci);

            //SPECIAL THANKS TO
            ci = new Credit_Item();
            hatext = new HeaderAndArrayText();
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;
            hatext.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            hatext.SetHeaderScale(HEADER_SCALE);
            hatext.SetSubHeaderScale(SUB_HEADER_SCALE);
            hatext.SetTextScale(TEXT_SCALE);

            newimg = new ImageObject();
            // Two portraits flank the header, one at a literal 200 on the left and one at
            // IMAGE_POS on the right, both at the section's top.
            newimg.SetPos(new Vector2(200, height_offset));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(CharacterRectangles.MinerGuy);
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(IMAGE_POS, height_offset));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(CharacterRectangles.DiceOlogistShopGuy);
            ci.AddImageObject(newimg);

            hatext.SetHeader("SPECIAL THANKS");
            // Each sub-header here holds its own lines, matched to it by the same string in
            // AddText.
            hatext.AddSubHeader("SME Centre:");
            hatext.AddSubHeader("Digipen:");
            hatext.AddSubHeader("Development Space:");
            hatext.AddSubHeader("Monogame:");
            hatext.AddSubHeader("Also:");
            hatext.AddSubHeader("Save Version:");
            hatext.AddText("SME Centre:", "Paula Drake");
            hatext.AddText("Digipen:", "Internship program");
            hatext.AddText("Development Space:", "Game Solution Centre Singapore");
            hatext.AddText("Monogame:", "cross platform engine, write once play anywhere!");
            hatext.AddText("Also:", "Frank Ossory");
            hatext.AddText("Also:", "Bluetide");
            hatext.AddText("Also:", "Simon Keel");
            // Concatenation converts Game1.VersionNumber to a string for AddText.
            hatext.AddText("Save Version:", "" + Game1.VersionNumber);
            ci.AddHeaderSubHeaderText(hatext);
            mListOfCreditItems.Add(ci);

            //LAST BUT NOT LEAST
            ci = new Credit_Item();
            hatext = new HeaderAndArrayText();
            // The fourth section starts below the third, at the third section's measured height
            // plus 120.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;
            hatext.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            hatext.SetHeaderScale(HEADER_SCALE);
            hatext.SetSubHeaderScale(SUB_HEADER_SCALE);
            hatext.SetTextScale(TEXT_SCALE);

            newimg = new ImageObject();
            // Portraits in this section sit at hand-set offsets from the section start (150, 370,
            // 675 and so on), not at positions taken from the measured text. Adding or removing
            // text lines below does not move these images, so their offsets must be edited by hand
            // to keep them level with the text.
            newimg.SetPos(new Vector2(200, height_offset + 150));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(18, 502, 17, 24));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(IMAGE_POS, height_offset + 150));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(16, 440, 15, 17));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 370));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(16, 352, 15, 17));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 675));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(22, 527, 21, 23));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 1000));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(112, 443, 12, 9));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 1270));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(257, 469, 28, 15));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 1500));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(16, 306, 15, 12));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 1800));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(384, 423, 24, 38));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 2075));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(376, 265, 24, 26));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 2355));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(16, 370, 15, 15));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 2600));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(455, 290, 19, 25));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 2900));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(18, 683, 17, 13));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 3150));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(69, 660, 14, 20));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 3450));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(117, 652, 17, 19));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 3700));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(125, 672, 11, 20));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 3950));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(74, 681, 19, 18));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 4170));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(321, 487, 10, 14));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 4400));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(52, 634, 16, 25));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 4580));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(497, 575, 16, 23));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 4780));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(228, 270, 9, 9));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 4960));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(567, 350, 23, 24));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 5155));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(574, 265, 18, 22));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 5390));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(472, 623, 21, 20));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 5670));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(394, 517, 11, 8));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 5870));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(389, 625, 16, 6));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 6130));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(461, 646, 22, 15));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();//weird one
            newimg.SetPos(new Vector2(200 + 180, height_offset + 6540));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(395, 662, 14, 20));
            ci.AddImageObject(newimg);

            // The larger sheet regions (over 100 pixels on a side) use scale 0.8 or 1 instead of
            // IMAGE_SCALE. Each sits at X 580 or 585 beside a scale-5 sprite at X 370 or 380 with
            // nearly the same Y.
            newimg = new ImageObject();//trap
            newimg.SetPos(new Vector2(200 + 380, height_offset + 6550));
            newimg.SetScale(0.8f);
            newimg.SetRect(new Rectangle(0, 1844, 154, 204));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(370, height_offset + 6890));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(453, 664, 22, 13));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();//tentacles
            newimg.SetPos(new Vector2(200 + 380, height_offset + 6900));
            newimg.SetScale(0.8f);
            newimg.SetRect(new Rectangle(155, 1850, 263, 198));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(370, height_offset + 7230));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(337, 678, 19, 17));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();//flame wall
            newimg.SetPos(new Vector2(200 + 380, height_offset + 7240));
            newimg.SetScale(1f);
            newimg.SetRect(new Rectangle(419, 1915, 149, 133));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(370, height_offset + 7545));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(353, 696, 11, 10));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();//dart
            newimg.SetPos(new Vector2(200 + 380, height_offset + 7540));
            newimg.SetScale(1f);
            newimg.SetRect(new Rectangle(681, 1916, 106, 132));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(370, height_offset + 7835));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(405, 683, 27, 21));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();//swinging blade
            newimg.SetPos(new Vector2(200 + 380 + 5, height_offset + 7845));
            newimg.SetScale(1f);
            newimg.SetRect(new Rectangle(569, 1916, 111, 132));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            // The last three portraits go back to the left column at X 200.
            newimg.SetPos(new Vector2(200, height_offset + 8150));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(338, 665, 20, 12));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 8530));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(341, 641, 11, 10));
            ci.AddImageObject(newimg);

            newimg = new ImageObject();
            newimg.SetPos(new Vector2(200, height_offset + 8870));
            newimg.SetScale(IMAGE_SCALE);
            newimg.SetRect(new Rectangle(333, 652, 15, 12));
            ci.AddImageObject(newimg);

            // Sub-headers are added one at a time, each followed by its lines, which are keyed by
            // the same string passed to AddSubHeader.
            hatext.SetHeader("Monster Contributors");
            hatext.AddSubHeader("Aldezo/Skulltulon");
            hatext.AddText("Aldezo/Skulltulon", "Walter Pryce");
            hatext.AddText("Aldezo/Skulltulon", "");
            hatext.AddText("Aldezo/Skulltulon", "A skull on a spring with snake");
            hatext.AddText("Aldezo/Skulltulon", "tongues in mouth and eyesockets");

            hatext.AddSubHeader("Hayter");
            hatext.AddText("Hayter", "Glen Ashby");
            hatext.AddText("Hayter", "");
            hatext.AddText("Hayter", "A scaly little monster with a");
            hatext.AddText("Hayter", "long snake-like tongue");

            hatext.AddSubHeader("Boc Boc");
            hatext.AddText("Boc Boc", "Robert Lyle");
            hatext.AddText("Boc Boc", "");
            hatext.AddText("Boc Boc", "A spindly, tropically coloured");
            hatext.AddText("Boc Boc", "emu-esque bird with");
            hatext.AddText("Boc Boc", "unfortunately under-developed");
            hatext.AddText("Boc Boc", "wings. Incapable of flight, but");
            hatext.AddText("Boc Boc", "can run fast and has a ferocious");
            hatext.AddText("Boc Boc", "peck. Its questionable diet");
            hatext.AddText("Boc Boc", "gives it a secondary attack");
            hatext.AddText("Boc Boc", "of rotten eggs");

            hatext.AddSubHeader("Kloppy Kat");
            hatext.AddText("Kloppy Kat", "Neil Carver");
            hatext.AddText("Kloppy Kat", "");
            hatext.AddText("Kloppy Kat", "A cat-like critter with hooves.");
            hatext.AddText("Kloppy Kat", "Its fur can adapt and change");
            hatext.AddText("Kloppy Kat", "colour, except it's colour");
            hatext.AddText("Kloppy Kat", "blind so it ends up being a");
            hatext.AddText("Kloppy Kat", "mixture of red and green");

            hatext.AddSubHeader("Hoggly");
            hatext.AddText("Hoggly", "Hugh Bellamy");
            hatext.AddText("Hoggly", "");
            hatext.AddText("Hoggly", "An aggressive boar/pig");
            hatext.AddText("Hoggly", "monster with oversized tusks");

            hatext.AddSubHeader("DizzyBee");
            hatext.AddText("DizzyBee", "Kiran Dosh");
            hatext.AddText("DizzyBee", "");
            hatext.AddText("DizzyBee", "Angry about the fact that he");
            hatext.AddText("DizzyBee", "hasn't been in a video-game since");
            hatext.AddText("DizzyBee", "2009, Dizzybee has come back angry,");
            hatext.AddText("DizzyBee", "and full of vengeful hatred");
            hatext.AddText("DizzyBee", "for all hero kind...");

            hatext.AddSubHeader("GearTock");
            hatext.AddText("GearTock", "GearTock");
            hatext.AddText("GearTock", "");
            hatext.AddText("GearTock", "A slave to the system,");
            hatext.AddText("GearTock", "a robot. Physical damage");
            hatext.AddText("GearTock", "dealer, a gambler");

            hatext.AddSubHeader("Sporrora");
            hatext.AddText("Sporrora", "Owen Prescott");
            hatext.AddText("Sporrora", "");
            hatext.AddText("Sporrora", "Purple Eyes, Mainly Green Body");
            hatext.AddText("Sporrora", "with Some Red Spots, Long slim");
            hatext.AddText("Sporrora", "arms and Legs with slender body");
            hatext.AddText("Sporrora", "and a square head. Don't forget");
            hatext.AddText("Sporrora", "a Creepy Smile");

            hatext.AddSubHeader("Cutehulhu");
            hatext.AddText("Cutehulhu", "Milo Garner");
            hatext.AddText("Cutehulhu", "");
            hatext.AddText("Cutehulhu", "Cutehulhu, Something Cthulhu");
            hatext.AddText("Cutehulhu", "related, but cute...and pink!");

            hatext.AddSubHeader("Soulder");
            hatext.AddText("Soulder", "MrPebble");
            hatext.AddText("Soulder", "");
            hatext.AddText("Soulder", "It is a neutral element, and");
            hatext.AddText("Soulder", "belongs in the same family as");
            hatext.AddText("Soulder", "anguloid. This rock formation has");
            hatext.AddText("Soulder", "magical abilities, but it's");
            hatext.AddText("Soulder", "source is unknown..");

            hatext.AddSubHeader("Tres Ojos");
            hatext.AddText("Tres Ojos", "MrPebble");
            hatext.AddText("Tres Ojos", "");
            hatext.AddText("Tres Ojos", "This monster emerged from the");
            hatext.AddText("Tres Ojos", "dark towers sewers, but it only");
            hatext.AddText("Tres Ojos", "wishes to make friends after years");
            hatext.AddText("Tres Ojos", "of solitude.");

            hatext.AddSubHeader("Semaphore");
            hatext.AddText("Semaphore", "MrPebble");
            hatext.AddText("Semaphore", "");
            hatext.AddText("Semaphore", "This monster travels through");
            hatext.AddText("Semaphore", "dimensions, it enjoys living");
            hatext.AddText("Semaphore", "in solidarity.");

            hatext.AddSubHeader("Rad Roach");
            hatext.AddText("Rad Roach", "MrPebble");
            hatext.AddText("Rad Roach", "");
            hatext.AddText("Rad Roach", "When this roach's DNA was modified");
            hatext.AddText("Rad Roach", "with a potent energy drink it grew");
            hatext.AddText("Rad Roach", "times its size and now this");
            hatext.AddText("Rad Roach", "walking oxymoron fears no other");
            hatext.AddText("Rad Roach", "monster bigger or smaller than him!");

            hatext.AddSubHeader("Family Cat");
            hatext.AddText("Family Cat", "Diego Romero");
            hatext.AddText("Family Cat", "");
            hatext.AddText("Family Cat", "I would love to immortalize my");
            hatext.AddText("Family Cat", "family cat in your game, I took");
            hatext.AddText("Family Cat", "time to 'draw' her pixel-art like.");

            hatext.AddSubHeader("Clawster");
            hatext.AddText("Clawster", "MrPebble");
            hatext.AddText("Clawster", "");
            hatext.AddText("Clawster", "It would be a water element.");
            hatext.AddText("Clawster", "I can't think of a description though");
            hatext.AddText("Clawster", "haha.");

            hatext.AddSubHeader("PyroShame");
            hatext.AddText("PyroShame", "Ciaran Doyle");
            hatext.AddText("PyroShame", "");
            hatext.AddText("PyroShame", "None of the pyro and none of");
            hatext.AddText("PyroShame", "the shame...");

            hatext.AddSubHeader("Shojer");
            hatext.AddText("Shojer", "Ethan Morrow");
            hatext.AddText("Shojer", "Drawn by Ethan with crayons!");
            hatext.AddText("Shojer", "and re-imagined by the");
            hatext.AddText("Shojer", "aldezo art team.");

            hatext.AddSubHeader("Beakles");
            hatext.AddText("Beakles", "R.J. de Wilde");
            hatext.AddText("Beakles", "It is one enemy consisting");
            hatext.AddText("Beakles", "of two birds.");

            hatext.AddSubHeader("Bokling");
            hatext.AddText("Bokling", "R.J. de Wilde");
            hatext.AddText("Bokling", "These are my boklings.");
            hatext.AddText("Bokling", "Small, quick and annoying.");

            hatext.AddSubHeader("Cornix");
            hatext.AddText("Cornix", "R.J. de Wilde");
            hatext.AddText("Cornix", "This horned demon is");
            hatext.AddText("Cornix", "surrounded by a thick fog,");
            hatext.AddText("Cornix", "spun from pure nightmares.");

            hatext.AddSubHeader("Hyac");
            hatext.AddText("Hyac", "R.J. de Wilde");
            hatext.AddText("Hyac", "Elemental Drake.");

            hatext.AddSubHeader("Trogon");
            hatext.AddText("Trogon", "Carla Jean Whitby");
            hatext.AddText("Trogon", "He's a black and blue monster.");
            hatext.AddText("Trogon", "The black stands for evil and");
            hatext.AddText("Trogon", "the blue is water that runs");
            hatext.AddText("Trogon", "through his veins. He is very");
            hatext.AddText("Trogon", "strong. If he sees you, either");
            hatext.AddText("Trogon", "run or fight.");

            hatext.AddSubHeader("Umbra");
            hatext.AddText("Umbra", "Pablo Serrano");
            hatext.AddText("Umbra", "A little creature that was");
            hatext.AddText("Umbra", "expelled from the depths");
            hatext.AddText("Umbra", "because it don't like to");
            hatext.AddText("Umbra", "hurt, only to heal!");

            hatext.AddSubHeader("Stalker");
            hatext.AddText("Stalker", "Pablo Serrano");
            hatext.AddText("Stalker", "A small, fragile and annoying");
            hatext.AddText("Stalker", "creature that lurks on the");
            hatext.AddText("Stalker", "Dark Glade looking for easy preys.");

            hatext.AddSubHeader("Smorga's Borg");
            hatext.AddText("Smorga's Borg", "Gary Kettle");
            hatext.AddText("Smorga's Borg", "Smorga was head scientist at");
            hatext.AddText("Smorga's Borg", "Aldezo Corp's cybernetic's");
            hatext.AddText("Smorga's Borg", "division until going raving mad");
            hatext.AddText("Smorga's Borg", "and creating multitudes of these");
            hatext.AddText("Smorga's Borg", "misshapen cyborgs made of random");
            hatext.AddText("Smorga's Borg", "robot and monster parts.");

            hatext.AddSubHeader("David");
            // Single-space entries pad this block with rows that have no visible words.
            hatext.AddText("David", "Rory Kettle");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");
            hatext.AddText("David", " ");

            hatext.AddSubHeader("Marble Clarvelous");
            hatext.AddText("Marble Clarvelous", "Rory Kettle");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");
            hatext.AddText("Marble Clarvelous", " ");

            hatext.AddSubHeader("Octopoid");
            hatext.AddText("Octopoid", "Selma Rook");
            hatext.AddText("Octopoid", " ");
            hatext.AddText("Octopoid", " ");
            hatext.AddText("Octopoid", " ");
            hatext.AddText("Octopoid", " ");
            hatext.AddText("Octopoid", " ");
            hatext.AddText("Octopoid", " ");

            hatext.AddSubHeader("Galaxyan");
            hatext.AddText("Galaxyan", "Selma Rook");
            hatext.AddText("Galaxyan", " ");
            hatext.AddText("Galaxyan", " ");
            hatext.AddText("Galaxyan", " ");
            hatext.AddText("Galaxyan", " ");
            hatext.AddText("Galaxyan", " ");
            hatext.AddText("Galaxyan", " ");

            hatext.AddSubHeader("Weighter");
            hatext.AddText("Weighter", "Selma Rook");
            hatext.AddText("Weighter", " ");
            hatext.AddText("Weighter", " ");
            hatext.AddText("Weighter", " ");
            hatext.AddText("Weighter", " ");
            hatext.AddText("Weighter", " ");
            hatext.AddText("Weighter", " ");

            hatext.AddSubHeader("King Leer");
            hatext.AddText("King Leer", "Ferntop77");
            hatext.AddText("King Leer", "Six members of a nearly-extinct tribe");
            hatext.AddText("King Leer", "of floating eyeballs attempted to come");
            hatext.AddText("King Leer", "to a consensus on who the leader would");
            hatext.AddText("King Leer", "be. Now held together by an unknown,");
            hatext.AddText("King Leer", "magma-like substance, they stare at");
            hatext.AddText("King Leer", "each other, constantly wondering how");
            hatext.AddText("King Leer", "they got into such a situation.");

            hatext.AddSubHeader("Baby Xenon");
            hatext.AddText("Baby Xenon", "Ferntop77");
            hatext.AddText("Baby Xenon", "A monster hunter (who is said to also");
            hatext.AddText("Baby Xenon", "said to also be a viking) hunting in");
            hatext.AddText("Baby Xenon", "the Open Plains made a ground-breaking");
            hatext.AddText("Baby Xenon", "discovery. He found a baby Xenon! Could");
            hatext.AddText("Baby Xenon", "this be the evidence that the monsters");
            hatext.AddText("Baby Xenon", "we have been facing all these years");
            hatext.AddText("Baby Xenon", "weren't in their weakest forms? More");
            hatext.AddText("Baby Xenon", "importantly, does this mean the");
            hatext.AddText("Baby Xenon", "developers are going to have to draw");
            hatext.AddText("Baby Xenon", "another 279 sprites to prove this theory?");

            hatext.AddSubHeader("Squiggles");
            hatext.AddText("Squiggles", "Ferntop77");
            hatext.AddText("Squiggles", "Since the propeller on its head is");
            hatext.AddText("Squiggles", "too small to lift itself more than 4");
            hatext.AddText("Squiggles", "feet off the ground, it prefers to use");
            hatext.AddText("Squiggles", "it only in emergency situations.");


            // The text block is attached before the item is added, so the later
            // GetTotalHeightOfTitles call on this item can include it when the banner is placed.
            ci.AddHeaderSubHeaderText(hatext);
            mListOfCreditItems.Add(ci);

            // CONTRIBUTE BANNER

            ci = new Credit_Item();
            newimg = new ImageObject();
			hatext = new HeaderAndArrayText();

            // The banner starts below the contributors section, at that section's measured height
            // plus 120; index becomes 4, the banner's slot.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;
            // Only the header gets FINAL_TOP_GAP_OFFSET (60); the icon uses its own offsets.
            hatext.SetHeaderPos(new Vector2(TEXT_POS, height_offset + FINAL_TOP_GAP_OFFSET));
            hatext.SetHeaderScale(HEADER_SCALE);
            hatext.SetTextScale(TEXT_SCALE);
            // The icon is drawn at height_offset + 250 + 45 = height_offset + 295, at scale 10.
            // Setup later moves FaceBookButton to this same point.
            newimg.SetPos(new Vector2(TEXT_POS, height_offset + GAP_FACEBOOK_OFFSET + TEXT_FACEBOOK_OFFSET));
            newimg.SetScale(10);
            newimg.SetRect(new Rectangle(398, 38, 9, 9));
            ci.AddImageObject(newimg);

            hatext.SetHeader("Contribute A monster to The game!");
            // A localized line followed by a fixed English line, both under an empty key.
            hatext.AddText("", Localization.GetText(1804));
            hatext.AddText("", "Selected ideas will be put into the game");
            ci.AddHeaderSubHeaderText(hatext);
            mListOfCreditItems.Add(ci);

            // Created here rather than in Setup because its Y depends on height_offset at the
            // banner. It shares the icon's sprite rect, so its width and height match the icon for
            // hit testing.
            FaceBookButton = new GameObject();
            FaceBookButton.DrawRect = new Rectangle(398, 38, 9, 9);                                                     
            FaceBookButton.SetDrawOriginToCentre();
            FaceBookButton.vLocation = new Vector2(TEXT_POS, height_offset);

            // Extends the total to the full scroll length by adding (500 + 9*2*5 + banner height +
            // 120) times the screen ratio's Y. For example, with a banner height of 200 and a
            // ratio of 1, that adds 500 + 90 + 200 + 120 = 910. Here index is 4, the banner
            // itself.
            height_offset += (TEXT_POS + (FaceBookButton.DrawRect.Height * 2 * 5) + mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER) * Game1.ScreenRatioUpwardsMultiplier.Y;

            // Built only after height_offset is final, because its clamp depends on it.
            mScrollingBar = new ScrollingBar(new Vector2(0, Game1.ReferenceScreenRes.Y - GAP_MENUBAR_OFFSET));
            // The lower Y clamp is ReferenceScreenRes.Y minus the total height, so a longer credit
            // list allows more scrolling. The upper Y clamp is the start position plus 1.
            mScrollingBar.SetClamp(new Vector2(0, Game1.ReferenceScreenRes.Y - height_offset),
                                  new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y - GAP_MENUBAR_OFFSET + 1));
            // Starts the auto-scroll at -50 at once; Update then adjusts the speed each frame.
            mScrollingBar.SetBounceSpeed(SCROLL_SPEED);
            mScrollingBar.SetScrollingSpeed(-SCROLL_SPEED);
        }
    }
}
