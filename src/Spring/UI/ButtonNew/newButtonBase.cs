/*
 * Combines a frame, chosen by button style, with a text label. The frame is drawn first and the
 * label on top of it, both at Location plus the caller's offset. Touch checks go to the frame with
 * the same combined offset, using one of three touch sources from the player's input. A Locked
 * flag refuses touches and dims the label. The mouse-over flag is stored on the frame.
 * DrawButtonBase reads it for a small shift and then clears it, so callers must set it again
 * before each draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Spring.UI.ButtonNew.Components;
using SEngine.Player;

namespace Spring.UI.ButtonNew
{
    class newButtonBase
    {
        public Vector2 Location;
        public float ButtonLength;
        newFrameBase Frame;
        SEngine.GameObject TextObject;
        string Text;
        bool Locked;
        bool Selected;

        float DefaultButtonHeight;

        /// <summary>
        /// SIMPLEOUTLINE gets an outline frame; every other style gets the plain frame. The default
        /// length of -1 is passed to the frame unchanged.
        /// </summary>
        public newButtonBase(string text, Themes.UIButtonStyle buttonstyle, float length = -1f, float buttonHeight = 50f)
        {
            Selected = false;
            Locked = false;
            DefaultButtonHeight = buttonHeight;

            
            ButtonLength = length;
            if (buttonstyle == Themes.UIButtonStyle.SIMPLEOUTLINE)
            {
                Frame = new GenericUI.ButtonNew.Components.OutLineFrame(ButtonLength, buttonHeight);
            }
            else
            {
                Frame = new newFrameBase(ButtonLength, buttonHeight);
            }
            

            Text = text;
            TextObject = new SEngine.GameObject();
            TextObject.scale = 3f;
            TextObject.vLocation.Y = 2f;
            TextObject.SetAllColours(UI.ColourData.ButtonTextColour);
            float ScaledTextWidth = SEngine.SpringFontUtil.MeasureString(text, AssetContainer.Font).X * TextObject.scale;
            // Shrinks the label to fit 10 units inside the button. For length 200, a 40-unit
            // string at scale 3 measures 120 and fits. An 80-unit string measures 240, which
            // exceeds 190, so the scale becomes 3 × 190 / 240 = 2.375. The check is skipped when
            // ButtonLength - 10 is not positive, as with the default -1.
            if (ButtonLength - 10 > 0 && ScaledTextWidth > ButtonLength - 10)
            {
                TextObject.scale *= ((ButtonLength - 10) / ScaledTextWidth);
            }
            if (Themes.CurrentTheme.RenderTextInCaps)
            {
                Text = Text.ToUpper();
            }

        }
        public void SetText(string text)
        {
            Text = text;
        }
        public float GetHeight()
        {
            return Frame.GetHeight();
        }
        public float GetWidth()
        {
            return Frame.GetWidth();
        }
        public bool CheckTouch(Vector2 touchLocation, Vector2 offset, out bool buttonLocked)
        {
            buttonLocked = !Locked;
            return Frame.CheckTouch(touchLocation, offset + Location);
        }
        /// <summary>
        /// A locked button never reports a hit. Only the first entry of each touch array is tested.
        /// Taps and release taps need X &gt; 0, while the held touch location accepts X &gt;= 0.
        /// </summary>
        public bool CheckTouch(Player player, Vector2 offset, bool useReleaseTap = false, bool UseTouchLocation = false)        
        {
            if (Locked)
            {
                return false;
            }
            if (useReleaseTap)
            {
                if (player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    return Frame.CheckTouch(player.touchinput.ReleaseTapArray[0], offset + Location);
                }
            }
            else if (UseTouchLocation)
            {
                if (player.touchinput.MultiTouchTouchLocations[0].X >= 0)
                {
                    return Frame.CheckTouch(player.touchinput.MultiTouchTouchLocations[0], offset + Location);
                }
            }
            else
            {
                if (player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    return Frame.CheckTouch(player.touchinput.MultiTouchTapArray[0], offset + Location);
                }
            }
            return false;
        }
        public void SetLocation(Vector2 location)
        {
            Location = location;
        }
        public void Update(float deltaTime)
        {
            Frame.UpdateFrame(deltaTime);
        }
        bool GetLocked()
        {
            return Locked;
        }
        bool GetSelected()
        {
            return Selected;
        }
        void SetLocked(bool _Locked)
        {
            Locked = _Locked;
        }
        void Select(bool _Selected)
        {
            Selected = _Selected;
        }
        public void ActivateAnimation(bool fromHold)
        {
            throw new Exception("NOPE THIS IS STOOOPID");
        }
        public void SetIsMouseOver(bool isOver)
        {
            Frame.IsMouseOver = isOver;
        }
        public void UpdateFF_Button(float deltaTime)
        {
            Frame.UpdateFrameBase(deltaTime);
        }
        public void DrawButtonBase(Vector2 Offset, SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            if (Frame.IsMouseOver)
            {
                // Mouse-over moves both the frame and the text 2 units right and down.
                Offset += new Vector2(2f, 2f);
            }
            Frame.DrawFrame(Location + Offset, spritebatch, !Locked);

            float TextAlphaMultiplier = 1f;
            // A locked label is drawn with its colour at half strength.
            if (Locked)
            {
                TextAlphaMultiplier = 0.5f;
            }

            SEngine.TextFunctions.DrawJustifiedText(Text, TextObject.scale, TextObject.vLocation + this.Location + Offset, TextObject.GetColour() * TextAlphaMultiplier, TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps);
            // Cleared on every draw, so mouse-over lasts one draw unless SetIsMouseOver is called
            // again.
            Frame.IsMouseOver = false;
        }

        public virtual void SetPositionsOnRotate()
        {
            // Text scale is rebuilt from the base 3, not from the fitted scale the constructor
            // worked out.
            TextObject.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);

            Frame.SetPositionsOnRotate();
        }
    }
}
