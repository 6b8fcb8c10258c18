/*
 * Small shared UI pieces: a back button that slides in from off-screen, a colour palette, a cube
 * sprite and a full-screen dimming overlay with typewriter text. Each type pairs an update method
 * that advances its timers with a draw method that reads them, such as the button's lerp value and
 * the overlay's alpha. All of them draw through the shared batch, sheet and font held by
 * AssetContainer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;

namespace PixelDice.GenericUI
{
    class BackButton
    {
        TextButton backbtn;
        public SEngine.LerpHandler_Float lerper;
        float Mult = 1f;
        public BackButton()
        {
            backbtn = new TextButton("BACK", 150f);
            backbtn.vLocation = new Vector2(100f, 700f);
            lerper = new SEngine.LerpHandler_Float();
            // Counts from 1 to 0 over 3 seconds; the button sits 300 units off-screen at 1 and in
            // place at 0.
            lerper.SetLerp(true, 1f, 0f, 3, false);
        }
        /// <summary>
        /// Mirrors the button to the right side, so the slide-in comes from the right.
        /// </summary>
        public void steInverse(string Text)
        {
            Mult = -1;
            backbtn.Text = Text;
            backbtn.vLocation = new Vector2(924f, 700f);
        }
        public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Taps are ignored until the slide-in has fully finished.
            return lerper.Value==0 && backbtn.UpdateTextButton(DeltaTime, MultiTouchTapArray, Vector2.Zero);
        }
        public void DrawBackButton(bool UseTopBatch=false)
        {
            // Overload for callers with no extra offset; it passes zero.
            DrawBackButton(Vector2.Zero,UseTopBatch);
        }
        public void DrawBackButton(Vector2 Offset, bool UseTopBatch=false)
        {
            // At lerp value 0.5 with Mult 1 the offset is 0.5*-300 = -150, so the button is drawn
            // 150 units left of its spot. With Mult -1 it is drawn 150 units to the right.
            backbtn.DrawTextButton(new Vector2(lerper.Value * -300f * Mult, 0f) + Offset,UseTopBatch);
        }
    }
    class ColourData
    {
        internal static Vector3 EventCyan = new Vector3(70f / 255f, 224f / 255f, 170f / 255f);
        internal static Vector3 ButtonOuterBlue = new Vector3(0f, (198f / 255f), (1f / 1f));
        internal static Vector3 ButtonInnerBlue = new Vector3(59f / 255f, 86f / 255f, (125f / 255f));
    }
    class EvolutionCube : SEngine.GameObject
    {
        public EvolutionCube()
        {
            // Fixed 34x26 region of the sprite sheet; the centred origin makes the Offset passed
            // to the draw method locate the cube's middle.
            DrawRect = new Rectangle(951, 832, 34, 26);
            SetDrawOriginToCentre();
        }
        public void UpdateEvolutionCube()
        {

        }
        public void DrawEvolutionCube(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }
    }
    class SimpleTextBox
    {
        SEngine.Text.TextBox textbox;
        ParagraphTeletext text;
        /// <summary>
        /// Starts at the float default of 0, so the overlay fades in from fully transparent.
        /// </summary>
        float AP;

        public SimpleTextBox(string TXXT, float ScaleMult=1f, float Top=200f)
        {
            textbox = new SEngine.Text.TextBox();
            textbox.SetUpTextBox(TXXT, AssetContainer.GameFont, Vector2.Zero, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f * ScaleMult, 512f, false, 2, 1f, true);
            text = new ParagraphTeletext(false);
            text.SetUpParagraph(new Vector2(512f, Top), 0, AssetContainer.GameFont, 4, TXXT, "XXXXXXXXXXXXXXXXXXXXXXXXXXstringLengthXXXXXXXXXXXXX", true, false, 2, 1f, false, -1f);
        }
        /// <summary>
        /// The first call while text is still typing forces it to finish and returns false; a later
        /// call returns true. A tap therefore reveals all the text, and the next tap dismisses it.
        /// </summary>
        public bool TryToComplete()
        {
            if (text.ParagraphIsComplete)
            {
                return true;
            }
            else
            {
                text.AutoCompleteParagraph();
                return false;
            }

        }
        public void UpdateSimpleTextBox(float DeltaTime)
        {
            // Fade alpha ramps quickly toward the 0.8 cap; once past 0.7 it stops changing.
            if (AP < 0.7f)
            {
                // At a DeltaTime of 1/60, AP grows about 0.083 per update, goes past 0.7 on the
                // ninth update and settles at 0.75. The 0.8 clamp only applies with larger steps.
                AP += DeltaTime*5f;
                if (AP > 0.8f) { AP = 0.8f; }
            }
            text.UpdateParagraphTeleText(DeltaTime);
        }
        public void DrawSimpleTextBox()
        {
            // The fade is drawn before the text so the text stays above the dimmed scene.
            ScreenFade.ForceDrawFade(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AP);
            text.DrawParagraphTeletext(AssetContainer.GameFont, AssetContainer.pointspritebatch, Vector2.Zero, true);
        }
    }
}
