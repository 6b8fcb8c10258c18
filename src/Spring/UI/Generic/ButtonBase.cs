/*
 * A bordered frame with a text label that serves the button interface. The frame length comes
 * either from a preset or from an explicit length. The public methods and the explicit interface
 * methods both route to the same frame, so touch, size and drawing behave the same through either
 * path. Touches are tested at Location plus the caller's offset and are refused while disabled.
 * Drawing shifts the button 2 units on mouse-over and darkens the label. Unlike newButtonBase,
 * this class leaves the mouse-over flag set after drawing.
 */
using System;
using Microsoft.Xna.Framework;

using SEngine.Player;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Interfaces;

namespace Spring.UI.Generic
{
    class ButtonBase : ButtonInterface
    {
        public Vector2 Location;
        public float ButtonLength;
        FrameBase Frame;
        SEngine.GameObject TextObject;
        string Text;

        bool IsButton;
        bool Enabled;

        float DefaultButtonHeight;

        internal static float BufferSize = 4f;
        public ButtonBase(string text, DefaultButtonLength defaultButtonLength = DefaultButtonLength.COUNT, float length = -1f, float buttonHeight = 50f, bool isButton = true)
        {
            // PLUS_BUTTON makes a square whose length equals the button height. COUNT, the
            // default, takes the length argument.
            switch (defaultButtonLength)
            {
                case DefaultButtonLength.PLUS_BUTTON: ButtonLength = buttonHeight; break;
                case DefaultButtonLength.SMALL: ButtonLength = 200; break;
                case DefaultButtonLength.MEDIUM: ButtonLength = 300; break;
                case DefaultButtonLength.LONG: ButtonLength = 400; break;
                case DefaultButtonLength.VERY_LONG: ButtonLength = 600; break;
                case DefaultButtonLength.COUNT: ButtonLength = length; break;
            }
            IsButton = isButton;
            DefaultButtonHeight = buttonHeight;
            Frame = new FrameBase(new Vector2(ButtonLength, buttonHeight), true, false, 4f);
            
            
            Text = text;
            TextObject = new SEngine.GameObject();
            TextObject.scale = 3f;
            TextObject.vLocation.Y = 2f;
            Enabled = true;
            // Upper-casing is done once here, so text given later through SetText is stored as
            // passed.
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
        public void SetAsButton(bool isButton)
        {
            Frame.SetAsButton(isButton);
        }
        

        /// <summary>
        /// buttonLocked reports the disabled state, but the hit test still runs, so the caller
        /// decides what to do with a touch on a disabled button.
        /// </summary>
        public bool CheckTouch(Vector2 touchLocation, Vector2 offset, out bool buttonLocked)
        {
            buttonLocked = !Enabled;
            return Frame.CheckTouch(touchLocation, offset + Location, 0f);
        }
        Vector2 ButtonInterface.GetLocation()
        {
           return Location; 
        }
        bool ButtonInterface.CheckTouch(Player player, Vector2 offset, bool useReleaseTap)
        {
            if (Enabled == false)
            {
                return false;
            }
            // Only the first entry of the chosen array is passed to the frame, with no coordinate
            // check in this class.
            if (useReleaseTap)
            {
               return Frame.CheckTouch(player.touchinput.ReleaseTapArray[0], offset + Location, 0f);
            }
            else
            {
                return  Frame.CheckTouch(player.touchinput.MultiTouchTapArray[0], offset + Location, 0f);
            }
            
        }
        float ButtonInterface.GetWidth()
        {
            return Frame.GetWidth();
        }
        float ButtonInterface.GetHeight()
        {
            return Frame.GetHeight();
        }
        void ButtonInterface.SetLocation(Vector2 location)
        {
            Location = location;
        }
        void ButtonInterface.Update(float deltaTime)
        {
            Frame.UpdateFrameBase(deltaTime);
        }
        bool ButtonInterface.Enabled()
        {
            return Enabled;
        }
        void ButtonInterface.SetEnable(bool enabled)
        {
            Enabled = enabled;
        }
        public void ActivateAnimation(bool fromHold)
        {
            Frame.ActivateAnimation(fromHold);
        }
        public void SetIsMouseOver(bool isOver)
        {
            Frame.IsMouseOver = isOver;
        }
        void ButtonInterface.SetIsMouseOver(bool isOver)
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
                Offset += new Vector2(2f, 2f);
            }
            Frame.DrawFrameBase(Location + Offset, spritebatch, !Enabled);

            
            Color TextColour = TextObject.GetColour();
            // Each colour channel is scaled and truncated to a byte. For example, 200 becomes 60
            // when disabled or 140 on mouse-over. The colour's alpha byte is untouched, and fAlpha
            // is passed separately.
            if (Enabled == false)
            {
                TextColour.R = (byte)(TextColour.R * 0.3f);
                TextColour.G = (byte)(TextColour.G * 0.3f);
                TextColour.B = (byte)(TextColour.B * 0.3f);
            }
            else if (Frame.IsMouseOver)
            {
                TextColour.R = (byte)(TextColour.R * 0.7f);
                TextColour.G = (byte)(TextColour.G * 0.7f);
                TextColour.B = (byte)(TextColour.B * 0.7f);
            }
           
            SEngine.TextFunctions.DrawJustifiedText(Text, TextObject.scale, TextObject.vLocation + this.Location + Offset, TextColour, TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps);
        }
        /// <summary>
        /// The same steps as DrawButtonBase, reached through the interface.
        /// </summary>
        void ButtonInterface.DrawButton(Vector2 offset, SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            if (Frame.IsMouseOver)
            {
                offset += new Vector2(2f, 2f);
            }
            Frame.DrawFrameBase(Location + offset, spritebatch, !Enabled);
            Color TextColour = TextObject.GetColour();
            if (Enabled == false)
            {
                TextColour.R = (byte)(TextColour.R * 0.3f);
                TextColour.G = (byte)(TextColour.G * 0.3f);
                TextColour.B = (byte)(TextColour.B * 0.3f);
            }
            else if (Frame.IsMouseOver)
            {
                TextColour.R = (byte)(TextColour.R * 0.7f);
                TextColour.G = (byte)(TextColour.G * 0.7f);
                TextColour.B = (byte)(TextColour.B * 0.7f);
            }

            SEngine.TextFunctions.DrawJustifiedText(Text, TextObject.scale, TextObject.vLocation + this.Location + offset, TextColour, TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps);
        }
        public virtual void SetPositionsOnRotate()
        {
            TextObject.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);

            Frame.SetPositionsOnRotate();

            // Must run after Frame.SetPositionsOnRotate, because it reads the frame's recomputed
            // location and height. It places the label at the frame's vertical midpoint.
            TextObject.vLocation.Y = Frame.Location.Y + (Frame.GetHeight() * 0.5f);
        }
        void ButtonInterface.SetPositionsOnRotate(float extraScale)
        {
            SetPositionsOnRotate();
        }
    }
}
