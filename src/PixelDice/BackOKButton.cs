/*
 * Builds and holds a single FramedButton that always reports ButtonResult.GoBack, whatever label
 * it shows. The constructor creates the default preset, and each setup method replaces the stored
 * button with a new instance at its own position, label, flags and look, so any state of the
 * previous button is dropped. Each frame, callers run UpdateBackOKButton to learn whether it was
 * pressed and DrawBackOKButton to draw it. Both skip their work while the field is null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// Holds a single back/OK style button. Each setup method replaces the button with one that has
    /// its own position, text and style.
    /// </summary>
    class BackOKButton
    {
        /// <summary>
        /// Public, so other code can read or replace it directly. Every setup method overwrites it
        /// wholesale rather than adjusting the existing button.
        /// </summary>
        public FramedButton Back_OKButton;
        /// <summary>
        /// Builds a narrow arrow button placed at the origin, with its draw width cut down to 20.
        /// </summary>
        public void SetArrow(Player localplayer)
        {
            // Uses the same GoBack result as the back presets, so a press on the arrow reads the
            // same as a back press to the caller.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(0f, 0f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            // Every preset assigns scale after SetToAlternateButtonSize(2), so the shared
            // Buttonscales value is the one left on the button when the method returns.
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, ">", "");
            Back_OKButton.SetButtonType(false);
            // Set after the text and type calls, so 20 is the width the button holds when this
            // method finishes.
            Back_OKButton.DrawRect.Width = 20;
        }
        /// <summary>
        /// Default back button in the lower left corner.
        /// </summary>
        public BackOKButton(Player localplayer)
        {
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100f, 700f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            // The first argument false selects one-line text, so the second string is left empty.
            Back_OKButton.SetButtonText(false, Localization.GetText(926), "");
            Back_OKButton.SetButtonType(false);
        }
        /// <summary>
        /// Same label as the default, but built with the sixth, eighth and last constructor flags
        /// true and SetButtonType(true). It sits 10 higher at (100, 690).
        /// </summary>
        public void BackOKButtonForInteriors(Player localplayer)
        {
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100f, 690f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, true, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, Localization.GetText(926), "");
            Back_OKButton.SetButtonType(true);
        }
        /// <summary>
        /// Variant placed on the right that uses a different localized label.
        /// </summary>
        public void BackOKButtonForOK(Player localplayer)
        {
            // Same constructor flags as the interiors preset except the last one, which is false
            // here.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900f, 690f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, Localization.GetText(1017), "");
            Back_OKButton.SetButtonType(true);
        }
        public void BackOKButtonForSkip(Player localplayer)
        {
            // Same flags as the interiors preset, but placed on the right with the label from
            // entry 1027.
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900f, 690f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, true, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, Localization.GetText(1027), "");
            Back_OKButton.SetButtonType(true);
        }
        public void BackOKButtonForGetDIceSaleShop(Player localplayer)
        {
            // Same label and flags as the skip preset, placed on the left and raised to (100,
            // 580).
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100f, 580f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, true, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, Localization.GetText(1027), "");
            Back_OKButton.SetButtonType(true);
        }
        /// <summary>
        /// Green two-line button with flashing gold text. The weekly monsters variant below is the
        /// same but drawn 10% larger.
        /// </summary>
        public void BackOKButtonForTyrantQuest(Player localplayer)
        {
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900f, 400f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            // The first argument true switches to two lines, taking one localized string for each
            // line.
            Back_OKButton.SetButtonText(true, Localization.GetText(2311), Localization.GetText(2312));
            Back_OKButton.SetButtonType(true);
            Back_OKButton.SetToGreen();
            Back_OKButton.GoldenFlashingText = true;
        }
        public void BackOKButtonForWeeklyMonsters(Player localplayer)
        {
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(900f, 500f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            // Multiplies the shared scale, so a base of 2 gives 2.2 for this button only.
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales * 1.1f;
            Back_OKButton.SetButtonText(true, Localization.GetText(2169), Localization.GetText(2170));
            Back_OKButton.SetButtonType(true);
            Back_OKButton.SetToGreen();
            Back_OKButton.GoldenFlashingText = true;
        }
        public void SetUpAltBB(Player localplayer)
        {
            // Constructor flags match the default preset, all false, but SetButtonType is called
            // with true and the button sits at (100, 550).
            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(100f, 550f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, Localization.GetText(926), "");
            Back_OKButton.SetButtonType(true);
        }
        public bool UpdateBackOKButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            // Passes a zero offset, so taps are checked against the button's own position with no
            // shift.
            return UpdateBackOKButton(MultiTouchTapArray, DeltaTime, Vector2.Zero);
        }
        /// <summary>
        /// Returns false while no button has been set up.
        /// </summary>
        public bool UpdateBackOKButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset)
        {
            bool back = false;
            if (Back_OKButton != null)
            {
                // The Offset is passed unchanged to the button's own update, which decides whether
                // any entry in the tap array pressed it.
                back = Back_OKButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
            }
            return back;
        }
        public void DrawBackOKButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (Back_OKButton != null)
            {
                // The draw scale comes from the engine's ultra-wide multiplier rather than being
                // fixed at 1.
                Back_OKButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
