/*
 * Draws a tappable button as a frame-coloured rectangle, a smaller main-coloured rectangle on top,
 * and a centred text line, all shifted by a per-button screen transition offset. SetButtonDefaults
 * has to run before any button is built. The constructor copies the static size, pixel rectangle,
 * border width, colours and text scale into instance fields. Each frame, UpdateFramedButton
 * advances the transition and tests the caller's tap positions against the bordered area, and
 * DrawFramedButton draws at the same position. Setup and drawing each have public overloads for a
 * SpriteFont or a SpringFont that forward to one private method.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;

namespace SEngine.Buttons
{ 
    public class FramedButton : GameObject
    {
        #region < STATIC VARS >

        /// <summary>
        /// Static defaults shared by every button. SetButtonDefaults fills them, and the
        /// constructor, SetToError and SetToImportant copy the chosen pair into the instance.
        /// </summary>
        public static Vector3 ButtonPrimaryColour;
        public static Vector3 ButtonFrameColour;

        public static Vector3 ButtonPrimaryErrorColour;
        public static Vector3 ButtonFrameErrorColour;

        public static Vector3 ButtonPrimaryConfirmColour;
        public static Vector3 ButtonFrameConfirmColour;

        /// <summary>
        /// Text scale that makes the sample string's height 85 percent of the default button
        /// height; it is copied into each button's StringColour.scale.
        /// </summary>
        public static float ButtonTextSize;

        static Vector2 DefaultButtonSize;
        static float Static_BorderWidth;
        /// <summary>
        /// Source rectangle on the sprite sheet, used for both the border fill and the main fill.
        /// </summary>
        static Rectangle PixelRect;

        static Vector3 TextColourNormal;
        static Vector3 TextColourError;
        static Vector3 TextColourConfirm;
        #endregion

        #region < INTERNAL VARS >
        /// <summary>
        /// Supplies the slide offset added to the position for drawing and hit-testing, and decides
        /// when taps start to count.
        /// </summary>
        ScreenTransitionLerper screentransitionlerper;

        string TextString01;
        string TextString02;

        /// <summary>
        /// Set by the constructor when stringTwo is not the text "null", and by SetButtonString.
        /// </summary>
        bool usingTwoStrings;

        /// <summary>
        /// Size of the main fill before screen-ratio scaling; the border fill is this plus
        /// bordersize on each axis.
        /// </summary>
        Vector2 ButtonSize;

        float bordersize; Vector3 FrameClr; Vector3 MainClr;

        /// <summary>
        /// Returned by every UpdateFramedButton call, whether or not the button was pressed.
        /// </summary>
        public ButtonResultBaseClass buttonresultClass;

        /// <summary>
        /// A GameObject used only to carry the text colour, alpha and scale.
        /// </summary>
        GameObject StringColour;

        #endregion

        /// <summary>
        /// A Width of -1 keeps the default width; any other value replaces the width only, never
        /// the height.
        /// </summary>
        public FramedButton(Vector2 LocationOfButton, ScreenTransitionLerpType lerptype,string StringOne, ButtonResultBaseClass _buttonresult, float Width = -1.0f, string stringTwo = "null")
        {
            buttonresultClass = _buttonresult;

            DrawRect = PixelRect;

            DrawOrigin = new Vector2(0.5f, 0.5f);

            // Each button owns its lerper. UpdateFramedButton advances it, and both update and
            // draw add its current offset.
            screentransitionlerper = new ScreenTransitionLerper(lerptype, Vector2.Zero);

            vLocation = LocationOfButton;



            TextString01 = StringOne;
            TextString02 = stringTwo;

            // The sentinel is the four-letter text "null", not a null reference; passing null here
            // sets usingTwoStrings to true.
            if (!(stringTwo == "null"))
            {
                usingTwoStrings = true;
            }

            bordersize = Static_BorderWidth;

            ButtonSize = DefaultButtonSize;

            if (Width != -1.0f)
            {
                ButtonSize.X = Width;
            }

            MainClr = ButtonPrimaryColour;
            FrameClr = ButtonFrameColour;

            StringColour = new SEngine.GameObject();
            StringColour.SetAllColours(TextColourNormal.X, TextColourNormal.Y, TextColourNormal.Z);
            // Text scale is fixed here. Later SetButtonDefaults calls leave it unchanged for this
            // button, but SetNewScale rescales it.
            StringColour.scale = ButtonTextSize;
        }

        /// <summary>
        /// Switches text, fill and border to the error colours. No method in this class switches
        /// back to the normal ones.
        /// </summary>
        public void SetToError()
        {
            StringColour.SetAllColours(TextColourError.X, TextColourError.Y, TextColourError.Z);

            MainClr = ButtonPrimaryErrorColour;
            FrameClr = ButtonFrameErrorColour;
        }
        /// <summary>
        /// Same as SetToError, using the confirm colours.
        /// </summary>
        public void SetToImportant()
        {
            StringColour.SetAllColours(TextColourConfirm.X, TextColourConfirm.Y, TextColourConfirm.Z);
            MainClr = ButtonPrimaryConfirmColour;
            FrameClr = ButtonFrameConfirmColour;
        }

        /// <summary>
        /// Passing no second string turns two-string mode off but keeps the old second string
        /// stored.
        /// </summary>
        public void SetButtonString(string FirstString, string SecondString = null)
        {
            TextString01 = FirstString;

            if (SecondString != null)
            {
                TextString02 = SecondString;
                usingTwoStrings = true;
            }
            else
            {
                usingTwoStrings = false;
            }
        }

        /// <summary>
        /// The public overloads pick a font type and forward to the private overload with the other
        /// font null.
        /// </summary>
        public static void SetButtonDefaults(Vector3 BtnMainClr, Vector3 BtnFrameClr, Vector3 BtnErrorClr, Vector3 BtnFrameErrorClr,
               Vector3 BtnConfirmClr, Vector3 BtnConfirmFrameClr, Rectangle WhitepixelRect, Vector2 _DefaultButtonSize, SpriteFont GameFont, float BorderWidth,
               Vector3 _TextColourNormal, Vector3 _TextColourError, Vector3 _TextColourConfirm, float _TextOffset)
        {
            SetButtonDefaults(BtnMainClr, BtnFrameClr, BtnErrorClr, BtnFrameErrorClr, BtnConfirmClr, BtnConfirmFrameClr, WhitepixelRect, _DefaultButtonSize,
                BorderWidth, _TextColourNormal, _TextColourError, _TextColourConfirm, _TextOffset, GameFont, null);

        }

        public static void SetButtonDefaults(Vector3 BtnMainClr, Vector3 BtnFrameClr, Vector3 BtnErrorClr, Vector3 BtnFrameErrorClr,
               Vector3 BtnConfirmClr, Vector3 BtnConfirmFrameClr, Rectangle WhitepixelRect, Vector2 _DefaultButtonSize, SpringFont springFont, float BorderWidth,
               Vector3 _TextColourNormal, Vector3 _TextColourError, Vector3 _TextColourConfirm, float _TextOffset)
        {
            SetButtonDefaults(BtnMainClr, BtnFrameClr, BtnErrorClr, BtnFrameErrorClr, BtnConfirmClr, BtnConfirmFrameClr, WhitepixelRect, _DefaultButtonSize,
                BorderWidth, _TextColourNormal, _TextColourError, _TextColourConfirm, _TextOffset, null, springFont);

        }

        /// <summary>
        /// Sets the statics that each constructor copies. The text scale comes from measuring a
        /// fixed sample string with whichever font is given, and the sprite font is checked first.
        /// </summary>
        static void SetButtonDefaults(Vector3 BtnMainClr, Vector3 BtnFrameClr, Vector3 BtnErrorClr, Vector3 BtnFrameErrorClr,
            Vector3 BtnConfirmClr, Vector3 BtnConfirmFrameClr, Rectangle WhitepixelRect, Vector2 _DefaultButtonSize, float BorderWidth,
            Vector3 _TextColourNormal, Vector3 _TextColourError, Vector3 _TextColourConfirm, float _TextOffset, SpriteFont GameFont = null,SpringFont springFont=null)
        {
            PixelRect = WhitepixelRect;
            DefaultButtonSize = _DefaultButtonSize;

            Vector2 StaticTempStringSize = Vector2.Zero;
            //set button's other text stuffs e.g. text scale size.
            if (GameFont != null)
                StaticTempStringSize = GameFont.MeasureString("QWQWERTYUIOASDFKZXCBN");
            else if (springFont != null)
                StaticTempStringSize = SpringFontUtil.MeasureString("QWQWERTYUIOASDFKZXCBN", springFont);

            // Example: default height 60 and sample height 40 give 1.5, then 1.275 after the 0.85
            // factor.
            ButtonTextSize = DefaultButtonSize.Y / StaticTempStringSize.Y;
            ButtonTextSize *= 0.85f;

            //actual settings

            ButtonPrimaryColour = BtnMainClr;
            ButtonFrameColour = BtnFrameClr;
            ButtonPrimaryErrorColour = BtnErrorClr;
            ButtonFrameErrorColour = BtnFrameErrorClr;
            ButtonPrimaryConfirmColour = BtnConfirmClr;
            ButtonFrameConfirmColour = BtnConfirmFrameClr;

            Static_BorderWidth = BorderWidth;

            TextColourNormal = _TextColourNormal;
            TextColourConfirm = _TextColourConfirm;
            TextColourError = _TextColourError;
            // TextOffset is read at draw time, so changing it affects buttons that already exist.
            TextOffset = _TextOffset;
        }

        public void SetNewButtonWidth(float Width, bool AddToExistingWidth = false)
        {
            if (AddToExistingWidth == true) { ButtonSize.X += Width; } else { ButtonSize.X = Width; }
        }

        /// <summary>
        /// Resets both axes to the default size times the multiplier, dropping any width set by the
        /// constructor or SetNewButtonWidth. Text scale follows the same multiplier.
        /// </summary>
        public void SetNewScale(float Multiplier)
        {
            ButtonSize = DefaultButtonSize * Multiplier;

            StringColour.scale = ButtonTextSize * Multiplier;
        }


        /// <summary>
        /// Offset is added to the button position and should match the one passed to
        /// DrawFramedButton, so that taps line up with what is drawn.
        /// </summary>
        public ButtonResultBaseClass UpdateFramedButton(Vector2[] MultiTouchTapArray, float DeltaTime, out bool PlayerPressedButton,  Vector2 Offset)
        {
            PlayerPressedButton = false;
            ButtonResultBaseClass returnresult = buttonresultClass;

            screentransitionlerper.UpdateScreenTransitionlerper(DeltaTime);

            // Taps are ignored until the transition lerper reports it is close enough.
            if (screentransitionlerper.CloseEnoughForButtonPress)
            {

                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Entries with negative X are treated as empty. Once a hit is found the
                    // remaining taps are skipped, so at most one tap is consumed.
                    if (MultiTouchTapArray[i].X >= 0 && !PlayerPressedButton)
                    {
                        // The hit area is the bordered size, and only its height is scaled by the
                        // screen ratio's Y component.
                        PlayerPressedButton = MathStuff.CheckPointCollision(true, vLocation + screentransitionlerper.CurrentLerperOffset + Offset, 1f, (ButtonSize.X + bordersize), (ButtonSize.Y + bordersize) * Sengine.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapArray[i]);
                        if (PlayerPressedButton == true)
                        {
                            // The caller's array is changed in place. The consumed tap gets a
                            // negative X, so buttons updated later with the same array ignore it.
                            MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                        }
                    }
                }
            }

            return returnresult;
        }


        /// <summary>
        /// Vertical text shift per unit of text scale, set by SetButtonDefaults.
        /// </summary>
        static float TextOffset;


        /// <summary>
        /// The public overloads choose the font type and forward with the other font null.
        /// </summary>
        public void DrawFramedButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet,  Vector2 Offset)
        {
            DrawFramedButton(pointspritebatch, SpriteSheet,Offset,GameFont,null);
        }
        public void DrawFramedButton(SpriteBatch pointspritebatch, SpringFont springFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            DrawFramedButton(pointspritebatch, SpriteSheet, Offset, null, springFont);
        }

        /// <summary>
        /// Both fills share position, rotation and DrawOrigin, so the border is the main rectangle
        /// enlarged by bordersize. It is drawn first so the main fill covers its centre.
        /// </summary>
        void DrawFramedButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,SpriteFont GameFont=null, SpringFont springFont=null)
        {
            //draw button boarder,
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset + screentransitionlerper.CurrentLerperOffset
                , ((ButtonSize + new Vector2(bordersize, bordersize)) * Sengine.ScreenRatioUpwardsMultiplier), 0, true, DrawRect, fAlpha,
                new Color(FrameClr.X, FrameClr.Y, FrameClr.Z), DrawOrigin);

            //draw main button colour
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset + screentransitionlerper.CurrentLerperOffset, (ButtonSize * Sengine.ScreenRatioUpwardsMultiplier), 0, true, DrawRect, fAlpha,
                new Color(MainClr.X, MainClr.Y, MainClr.Z), DrawOrigin);

            // If neither font is given, no text is drawn.
            if (usingTwoStrings == false)
            {
                //draw Text for one liner...
                if (GameFont != null)
                {
                    // Example: text scale 1.275 and TextOffset 4 shift the text 5.1 units along Y
                    // from the button position.
                    TextFunctions.DrawJustifiedText(TextString01, StringColour.scale, vLocation + Offset + screentransitionlerper.CurrentLerperOffset + new Vector2(0, (StringColour.scale * TextOffset)),
                         StringColour.GetColour(), StringColour.fAlpha, GameFont, pointspritebatch, true, true);
                }
                else if (springFont != null)
                {
                    TextFunctions.DrawJustifiedText(TextString01, StringColour.scale, vLocation + Offset + screentransitionlerper.CurrentLerperOffset + new Vector2(0, (StringColour.scale * TextOffset)),
                         StringColour.GetColour(), StringColour.fAlpha, springFont, pointspritebatch, true, true);
                }
            }
        }
    }
}
