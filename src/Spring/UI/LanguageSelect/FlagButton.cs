/*
 * Builds one language button, drawn either as a framed text label or as a flag picture. The
 * constructor chooses the sprite for the language with `GetFlagRect` and, in frame mode, builds
 * four nine-slice frames (grey, green, and a hover version of each) plus a translucent yellow one.
 * `UpdateFlagButton` tracks whether a touch is held over the button and reports an activation when
 * a release lands on it. `DrawFlagButton` picks what to draw from the hover state and the
 * `selected` and `tempSelected` flags that the owner sets each frame. English has a second flag
 * laid over its own that fades in and out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Player;
using SEngine;

namespace Spring.UI.LanguageSelect
{
    class FlagButton : GameObject
    {
        public Language language;
        GameObject OtherFlag;
        bool selected;
        bool tempSelected;
        /// <summary>
        /// Static: each new button replaces it, so all buttons share the last tick built, and a
        /// rotation on any button rescales it for all of them.
        /// </summary>
        static GameObject Tick;

        bool MouseIsOver;
        bool UseFramesNotFlags;
        Vector2 ButtonScale;
        GameObjectNineSlice GreyFrame;
        GameObjectNineSlice GrayFrameMouseOver;
        GameObjectNineSlice GreenFrame;
        GameObjectNineSlice GreenFameMouseOver;
        /// <summary>
        /// Tinted yellow at half alpha; drawn over an unhovered frame to mark the
        /// controller-highlighted entry.
        /// </summary>
        GameObjectNineSlice AlphaGreenFrame;

        public FlagButton( Language _language, bool _UseFramesNotFlags = true)
        {
            // Must be set before `GetFlagRect` below, which reads it to choose between label and
            // flag sprites.
            UseFramesNotFlags = _UseFramesNotFlags;
            language = _language;
            DrawRect = GetFlagRect(language);
            SetDrawOriginToCentre();

            if (language == Language.English)
            {
                OtherFlag = new GameObject();
                OtherFlag.DrawRect = new Rectangle(156,215,52,37);
                OtherFlag.SetDrawOriginToCentre();
            }

            Tick = new GameObject();
            Tick.DrawRect = new Rectangle(27, 126, 11,9);
            Tick.SetDrawOriginToCentre();
            Tick.scale = 5;

            if (UseFramesNotFlags == true)
            {

                ButtonScale = new Vector2(200,30);
                // Nine-slice source of 21×21 px with 7 px borders, so the frame can stretch to any
                // button size.
                GreyFrame = new GameObjectNineSlice(new Rectangle(394,253,21,21),7);
                GreyFrame.scale = 3;
                GrayFrameMouseOver = new GameObjectNineSlice(new Rectangle(372, 253, 21, 21), 7);
                GrayFrameMouseOver.scale = 3;
                GreenFrame = new GameObjectNineSlice(new Rectangle(350, 253, 21, 21), 7);
                GreenFrame.scale = 3;
                GreenFameMouseOver = new GameObjectNineSlice(new Rectangle(328, 253, 21, 21), 7);
                GreenFameMouseOver.scale = 3;
                // `ButtonScale` is the on-screen size of the frame, 200×30 multiplied by the pixel
                // scale picked here, and it is also the hit box in frame mode.
                scale = RenderMath.GetPixelSizeBestMatch(2 * Sengine.ScreenRationReductionMultiplier.Y * Sengine.UltraWideSreenUpwardsMultiplier);
                ButtonScale *= scale;
                AlphaGreenFrame = new GameObjectNineSlice(new Rectangle(372, 253, 21, 21), 7);
                AlphaGreenFrame.SetAllColours(1, 1, 0);
                AlphaGreenFrame.scale = 3;
                AlphaGreenFrame.fAlpha = 0.5f;

            }
        }
        public void SetSelected(bool _selected)
        {
            selected = _selected;
        }
        public void SetTempSelected(bool _tempSelected)
        {
            tempSelected = _tempSelected;
        }
        /// <summary>
        /// Returns true when the button was activated this frame. That happens either when a touch
        /// that was over the button last frame has now lifted (the first touch X is negative), or
        /// when a release tap lands inside the hit box. `MouseIsOver` is then worked out again from
        /// the current touch, so the hover state always comes from the current frame.
        /// </summary>
        public bool UpdateFlagButton(float DeltaTime,Player player, Vector2 Offset)
        {
            bool val = false;

            if (OtherFlag != null)
            {
                // Cycles the English overlay's alpha in every mode, though it is only drawn in
                // flag mode.
                OtherFlag.AlphaCycle(2, 1, 0);
                OtherFlag.UpdateColours(DeltaTime);
            }

            if (MouseIsOver== true)
            {
                if (player.touchinput.MultiTouchTouchLocations[0].X < 0)
                {
                    MouseIsOver = false;
                    val = true;
                }
            }

            MouseIsOver = false;
            if (player.touchinput.ReleaseTapArray[0].X > 0)
            {
                if (UseFramesNotFlags == true)
                {
                    // Frame mode hit-tests the unscaled `ButtonScale` box, with its height
                    // stretched by the screen-ratio multiplier to match how the frame is drawn.
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1, ButtonScale.X, ButtonScale.Y*Sengine.ScreenRatioUpwardsMultiplier.Y, player.touchinput.ReleaseTapArray[0]) == true)
                    {
                        val = true;
                    }
                }
                else
                {
                    // Flag mode hit-tests the sprite's own size times `scale`.
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.ReleaseTapArray[0]) == true)
                    {
                        val = true;
                    }
                }
            }
            if(player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (UseFramesNotFlags == true)
                {
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1, ButtonScale.X, ButtonScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y, player.touchinput.MultiTouchTouchLocations[0]) == true)
                    {
                        MouseIsOver = true;
                    }
                }
                else
                {
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.MultiTouchTouchLocations[0]) == true)
                    {
                        MouseIsOver = true;
                    }
                }
            }
            return val;
        }
        /// <summary>
        /// Frame mode picks one of four frames from hover × selected. The yellow temp-selection
        /// overlay is shown only when the button is not hovered. The label is then drawn at half
        /// scale and nudged 2 px down-right while hovered, which makes it look pressed. Flag mode
        /// grows the flag by 10% on hover, draws the English overlay at the same size, and adds the
        /// shared tick when selected.
        /// </summary>
        public void DrawFlagButton(Vector2 Offset, SpriteBatch spritebatch,Texture2D SocialUI)
        {

            if (UseFramesNotFlags == true)
            {
                if (MouseIsOver == true)
                {
                    if (selected == true)
                    {
                        GreenFameMouseOver.DrawGameObjectNineSlice(spritebatch, SocialUI, Offset + vLocation, ButtonScale * Sengine.ScreenRatioUpwardsMultiplier);
                    }
                    else
                    {
                        GrayFrameMouseOver.DrawGameObjectNineSlice(spritebatch, SocialUI, Offset + vLocation, ButtonScale * Sengine.ScreenRatioUpwardsMultiplier);
                    }
                }
                else
                {
                    if (selected == true)
                    {
                        GreenFrame.DrawGameObjectNineSlice(spritebatch, SocialUI, Offset + vLocation, ButtonScale * Sengine.ScreenRatioUpwardsMultiplier);
                    }
                    else
                    {
                        GreyFrame.DrawGameObjectNineSlice(spritebatch, SocialUI, Offset + vLocation, ButtonScale * Sengine.ScreenRatioUpwardsMultiplier);
                    }
                    if (tempSelected == true)
                    {
                        AlphaGreenFrame.DrawGameObjectNineSlice(spritebatch, SocialUI, Offset + vLocation, ButtonScale * Sengine.ScreenRatioUpwardsMultiplier);
                    }
                }
                if (MouseIsOver == true)
                {
                    Offset += new Vector2(2,2);
                }
                base.Draw(spritebatch, SocialUI, Offset, scale / 2, fAlpha);
            }
            else
            {
                float addscale = 1;
                if (MouseIsOver == true)
                {
                    addscale = 1.1f;
                }
                base.Draw(spritebatch, SocialUI, Offset, scale * addscale, fAlpha);
                if (OtherFlag != null)
                {
                    OtherFlag.Draw(spritebatch, SocialUI, Offset + vLocation, scale* addscale, OtherFlag.fAlpha);
                }
                if (selected == true)
                {
                    // The tick has no location of its own, so it is drawn at the button's
                    // position.
                    Tick.Draw(spritebatch, SocialUI, Offset + vLocation);
                }
            }
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(2,false);
            if (OtherFlag !=null)
            {
                OtherFlag.scale = scale;
                // The overlay shares the base flag's origin so that the two stay lined up at the
                // new scale.
                OtherFlag.DrawOrigin = DrawOrigin;
            }
            Tick.scale=scale*2;

        }
        /// <summary>
        /// Maps a language to its sprite source rectangle, with one rectangle for the framed label
        /// and one for the flag. Languages not listed here fall to the `default` rectangle in both
        /// modes.
        /// </summary>
        Rectangle GetFlagRect(Language _language)
        {
            bool useFrames = UseFramesNotFlags;
            Rectangle rect = new Rectangle(0, 0, 1, 1);

            switch (_language)
            {
                default:
                    rect = new Rectangle(356, 215, 51, 37);
                    break;
                case Language.English:
                    if (useFrames == true) { rect = new Rectangle(245, 318, 105, 30); } else { rect = new Rectangle(0, 215, 51, 37); }
                    break;
                case Language.French:
                    if (useFrames == true) { rect = new Rectangle(208, 289, 76, 28);  } else { rect = new Rectangle(208, 215, 51, 37); }
                    break;
                case Language.German:
                    if (useFrames == true) { rect = new Rectangle(0, 289, 103,28); } else { rect = new Rectangle(312, 215, 51, 37); }
                    break;
                case Language.Italian:
                    if (useFrames == true) { rect = new Rectangle(104, 289, 103, 28); } else { rect = new Rectangle(260, 215, 51, 37); }
                    break;
                case Language.Portuguese_BR:
                    if (useFrames == true) { rect = new Rectangle(0, 356, 129, 27); } else { rect = new Rectangle(364, 215, 51, 37); }
                    break;
                case Language.Spanish_EU:
                    if (useFrames == true) { rect = new Rectangle(0, 318, 118, 37);  } else { rect = new Rectangle(104, 215, 51, 37); }
                    break;
                case Language.Spanish_SA:
                    if (useFrames == true) { rect = new Rectangle(119,318,125,34); }   else { rect = new Rectangle(52,215,51,37); } 
                    break;
                case Language.Russian:
                    if (useFrames == true) { rect = new Rectangle(130,353,125,23); }   else { rect = new Rectangle(416, 215, 51, 37); }
                    break;
                case Language.Japanese:
                    if (useFrames == true) { rect = new Rectangle(285,289,71,27); }  else { rect = new Rectangle(468, 215, 51, 37); }
                    break;
                case Language.Arabic:
                    if (useFrames == true) { rect = new Rectangle(0, 384, 163, 35); }  else { rect = new Rectangle(468, 215, 51, 37); }
                    break;

            }
            return rect;

        }
    }
}
