/*
 * Static discard button whose size eases toward TargetScale, so other screens can show or hide it
 * by setting that field. Each update moves a shared scale factor 9 units per second and applies it
 * to the button and text sizes captured at setup, so a full grow or shrink takes about 0.11 s.
 * Taps only count while the factor is above zero, and the button is drawn only then.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class ItemSelectStaticButton_Discard
    {
        /// <summary>
        /// Null until SetUpDiscardButton runs; update and draw both check for that.
        /// </summary>
        static FramedButton DiscardItemButton;

        internal static float TargetScale;
        /// <summary>
        /// Starts at 0, so the first setup makes the button grow in from nothing.
        /// </summary>
        static float scale;
        static float DefaultTextScale;
        static float DefaultButtonScale;
        static bool ScaleBackUpAfter;

        internal static void SetUpDiscardButton(Player localplayer)
        {
            TargetScale = 1f;

            float Buttonscaleconstrictor;
            float PedometreBtnscale;
            PedometreBtnscale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            Buttonscaleconstrictor = 1f;


            DiscardItemButton = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.6f, 480f), false, 0, Buttonscaleconstrictor, false, 0, true, false, false, false, localplayer);
            DiscardItemButton.SetButtonText(true, Localization.GetText(628), Localization.GetText(629));
            DiscardItemButton.DrawRect.Width = 31;
            DiscardItemButton.FlashingText = true;
            DiscardItemButton.scale = PedometreBtnscale * Sengine.UltraWideSreenDownardsMultiplier;
            DefaultButtonScale = DiscardItemButton.scale;
            // UpdateSize multiplies these base sizes by the factor each frame, so the button never
            // compounds its own shrinking.
            DefaultTextScale = DiscardItemButton.ButtonText.scale;
        }
        internal static bool UpdateDiscardButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool UpdateIsPressed;
            UpdateIsPressed = false;

            if (DiscardItemButton != null)
            {
                if (scale > 0f)
                {
                    UpdateIsPressed = DiscardItemButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
                }

                if (scale != TargetScale)
                {
                    UpdateSize(DeltaTime);
                }
            }

            return UpdateIsPressed;
        }
        static void UpdateSize(float DeltaTime)
        {
            if (scale < TargetScale)
            {
                // With a DeltaTime of 1/60 s, the factor moves about 0.15 per frame. The clamp
                // below stops overshoot past 0 or 1: for example, 0.95 rising to 1.1 is held at 1,
                // which equals the target and ends the animation.
                scale += DeltaTime * 9f;
            }
            else if (scale > TargetScale)
            {
                scale -= DeltaTime * 9f;

            }
            scale = MathHelper.Clamp(scale, 0f, 1f);

            // With ScaleBackUpAfter set, reaching 0 while aiming for 0 flips the target back to 1,
            // so the button shrinks away and then grows back.
            if (scale == 0f && ScaleBackUpAfter)
            {
                if (TargetScale == 0f)
                {
                    TargetScale = 1f;
                }
            }

            DiscardItemButton.scale = scale * DefaultButtonScale;
            DiscardItemButton.ButtonText.scale = scale * DefaultTextScale;
        }
        internal static void DrawDiscardItemButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (scale > 0f)
            {
                if (DiscardItemButton != null)
                {
                    DiscardItemButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, 1f);
                }
            }
        }
    }
}
