/*
 * Hosts a numeric keypad, the entered string shown above it with a blinking cursor, and one OK
 * bottom button. Each update applies keypad presses to CurrentString: key values below 10 append
 * that digit up to MaxCharacters, and any other value removes the last character. The OK button is
 * then enabled only when the string is full and differs from the stored own code. A press of that
 * button is reported through PressedAddFriend. Positions come from the root panel and are rebuilt
 * by SetPositionsOnRotate, which also sets the portrait offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using SEngine;
using Spring.UI.Panel.SubPanel.BottomBarButtons;


namespace Spring.UI.Keyboard
{
    class KeyboardLayoutHolder
    {
        Keyboard keyboardlayoutmanager;
        
        public string CurrentString;

        TextDisplayForKeyboard textfisplayforkeys;
        Vector2 Position;

        int MaxCharacters;
        float CursorTimer;

        /// <summary>
        /// Recomputed only after a keypad press, not after ClearEntry.
        /// </summary>
        public bool StringIsAtMaximum;

        Vector2 ExtraOffsetBetweenKeysAndText;
        Vector2 DDITIONALOffset;

        BottomBarButtonManager bottombuttonmanager;

        string MyFriendCode;
        public KeyboardLayoutHolder(int _MaxCharacters, Panel.PanelBase rootPanel)
        {
            MyFriendCode = "----------";
            keyboardlayoutmanager = new Keyboard();
            // Only an initial placement; SetPositionsOnRotate moves it to the panel centre.
            Position = new Vector2(rootPanel.GetPanelStartX() * 0.5f, rootPanel.GetPanelCenterY());
            textfisplayforkeys = new TextDisplayForKeyboard(_MaxCharacters);
            MaxCharacters = _MaxCharacters;
            CurrentString = "";
            StringIsAtMaximum = false;
            List<string> text = new List<string>() { Localization.TextDB.GetText(Localization.StringID.OK) };
            bottombuttonmanager = new BottomBarButtonManager(text, rootPanel);
        }
        public void SetYourOwnCode(string code)
        {
            MyFriendCode = code;
        }
        public void ClearEntry()
        {
            CurrentString = string.Empty;
        }
        
        public bool UpdateKeyLayoutHolder(SEngine.Player.Player player, Vector2 Offset, float DeltaTime, out bool PressedAddFriend)
        {
            PressedAddFriend = false;
            bool returnValue = false;

            // The last argument tells the keypad whether the string is already full. A return
            // value of -1 means no key was pressed.
            int Value = keyboardlayoutmanager.UpdateKeyboardManager(player, (Offset + Position + ExtraOffsetBetweenKeysAndText + DDITIONALOffset), DeltaTime, true, CurrentString.Length >= MaxCharacters);

            if (Value > -1)
            {
                returnValue = true;
                // After a key press, touch input is cleared and the cursor timer is reset to its
                // full 0.6. That keeps the cursor hidden for the next 0.4 seconds.
                player.touchinput.EmptyTouchInput();
                CursorTimer = 0.6f;
                if (Value < 10)
                {
                    // For example, with MaxCharacters 10, "12" and key 7 become "127", while a
                    // full string ignores further digits.
                    if (CurrentString.Length < MaxCharacters)
                    {
                        this.CurrentString += Value.ToString();
                    }
                }
                else
                {
                    string str = "";
                    // Copies all but the last character. On an empty string the loop runs zero
                    // times, so the string stays empty.
                    for (int i = 0; i < CurrentString.Length - 1; i++)
                    {
                        str += CurrentString[i];
                    }
                    CurrentString = str;
                }

                StringIsAtMaximum = CurrentString.Length == MaxCharacters;


                // Matching the own code keeps OK disabled even when the string is full.
                if (StringIsAtMaximum && CurrentString != MyFriendCode)
                {
                    bottombuttonmanager.Activate();
                }
                else
                {
                    bottombuttonmanager.Deactivate();
                }
            }

            int checkvalue = -1;

            // The bottom bar is updated every call, whether or not a key was pressed.
            bottombuttonmanager.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out checkvalue);
            if (checkvalue > -1)
            {
                PressedAddFriend = true;
            }

            // The timer counts down from 0.6 and wraps. Drawing shows the cursor only at or below
            // 0.2, so it is visible about 0.2 seconds of every 0.6.
            CursorTimer -= DeltaTime;
            if (CursorTimer < 0)
            {
                CursorTimer = 0.6f;
            }

            return returnValue;
        }
        public void DrawKeyLayoutHolder(SpriteBatch pointspritebatch, Texture2D spritesheet, SpringFont springfont, Vector2 Offset)
        {
            keyboardlayoutmanager.DrawKeyboardManager(pointspritebatch, (Offset + Position + ExtraOffsetBetweenKeysAndText) + DDITIONALOffset);
            string Text = CurrentString;
            // No cursor is shown once the string is full.
            if (CursorTimer <= 0.2f && Text.Length < MaxCharacters) // Show Cursor
            {
                Text += "_";
            }
            textfisplayforkeys.DrawTextDisplayForKeyBoard(pointspritebatch, spritesheet, springfont, Text, (Offset + Position) + DDITIONALOffset);

            bottombuttonmanager.DrawBottomBarButtonManager(Offset, springfont, pointspritebatch);
        }

        public void SetPositionsOnRotate(Panel.PanelBase rootPanel)
        {
            keyboardlayoutmanager.SetPositionsOnRotate();

            ExtraOffsetBetweenKeysAndText = new Vector2(0, -50f);
            DDITIONALOffset = Vector2.Zero;
            // In portrait, the text moves up and the whole layout moves down by orientation-scaled
            // spacings. In landscape, the text offset stays -50 and there is no extra shift.
            if (SEngine.Orientation.IsLandscape == false)
            {
                ExtraOffsetBetweenKeysAndText.Y = -SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(120f);
                DDITIONALOffset.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(60f); ;
            }

            // Position.Y already includes ExtraOffsetBetweenKeysAndText.Y. The keypad adds that
            // offset again when drawn; the text display does not.
            Position = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() + ExtraOffsetBetweenKeysAndText.Y);
            textfisplayforkeys.SetPostionsOnRotate();

            bottombuttonmanager.SetPositionsOnRotate(rootPanel);
        }
    }

    /// <summary>
    /// Draws a light grey box 150 units above its offset with black entry text inside. The box is
    /// sized for MaxCharacters digits at the current scale, so SetPostionsOnRotate must run before
    /// the first draw.
    /// </summary>
    class TextDisplayForKeyboard : GameObject
    {
        SEngine.GameObject FrameThing;
        Vector2 vScale;
        Vector2 BaseScale;

        int MaxCharacters;

        Vector2 ExtraOffsetForText;

        public TextDisplayForKeyboard(int _MaxCharacters)
        {
            MaxCharacters = _MaxCharacters;

            FrameThing = new SEngine.GameObject();
            FrameThing.DrawRect = AssetContainer.WhitePixelRect;
            FrameThing.SetDrawOriginToCentre();
            FrameThing.vLocation.X = 0;
            this.SetAllColours(0f, 0f, 0f);
            FrameThing.SetAllColours(0.8f, 0.8f, 0.8f);
        }


        public void UpdateTextDisplayForKeyBoard()
        {

        }

        public void DrawTextDisplayForKeyBoard(SpriteBatch pointspritebatch, Texture2D spritesheet, SpringFont springfont, string CurrentString, Vector2 Offset)
        {
            Offset.Y -= 150;
            FrameThing.Draw(pointspritebatch, spritesheet, Offset, this.vScale);

            // An empty entry draws only the box.
            if (string.IsNullOrEmpty(CurrentString) == false)
            {
                TextFunctions.DrawTextWithDropShadow(CurrentString, this.scale, Offset + this.vLocation + ExtraOffsetForText, this.GetColour(), this.fAlpha, springfont, pointspritebatch, Themes.CurrentTheme.RenderTextInCaps);
            }
        }

        public void SetPostionsOnRotate()
        {
            this.scale =  SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(6f);
            this.scale *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;
            ExtraOffsetForText.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(-20f);
            FrameThing.vLocation.Y = 0;
            string ToMeasure = "";
            // Measures MaxCharacters nines, so 10 characters gives "9999999999". The text starts
            // half that width left of the box centre, so a full entry sits centred.
            for (int i = 0; i < MaxCharacters; i++)
            {
                ToMeasure += "9";
            }
            BaseScale = SpringFontUtil.MeasureString(ToMeasure, AssetContainer.Font) * scale;
            this.vLocation = new Vector2(-BaseScale.X * 0.5f, 0);

            this.vScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BaseScale, true, false, true);

            Vector2 Addition = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5f, 5f), true, false, true);
            // Adds a 5-unit margin, converted for the current orientation, around the measured
            // text.
            this.vScale += Addition;

        }
    }
}
