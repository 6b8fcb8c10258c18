/*
 * Shows a localized waiting message whose trailing dots grow over time, drawn justified at a fixed
 * spot. UpdateWaitIcon, when animating, rewrites Text on a timer. DrawWaitIcon renders Text, and
 * SetPositionsOnRotate sets the scale and location it uses.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.UI.Localization;

namespace Spring.UI.Panel.SubPanel.PleaseWait
{
    class PleaseWaitText : GameObject
    {
        string Text;
        string BaseText;
        int Count;
        bool IsAnimating;
        float Timer;
        float TimerDef;

        public PleaseWaitText(): base()
        {
            BaseText = Text = TextDB.GetText(StringID.Waiting);
            Count = 0;
            IsAnimating = false;
            TimerDef = 0.2f;
            if (UI.Themes.CurrentTheme.RenderTextInCaps)
            {
                BaseText = BaseText.ToUpper();
            }
        }

        public void UpdateWaitIcon(float DeltaTime)
        {
            if (IsAnimating)
            {
                Timer -= DeltaTime;

                // Each expiry moves Count through a five-step cycle: 1 to 3 show BaseText plus
                // that many dots, 4 shows a single space, and 5 resets Count to 0 and shows bare
                // BaseText.
                if (Timer < 0)
                {
                    Count += 1;
                    Text = BaseText;

                    for (int x = 0; x < Count; x++ )
                    { Text += "."; }

                    if (Count == 4)
                    { Text = " "; }
                    if (Count == 5)
                    {
                        Count = 0;
                        Text = BaseText;
                    }

                    // The timer is reset to the full interval rather than carrying over any
                    // overshoot below zero.
                    Timer = TimerDef;
                }
            }
        }

        public void DrawWaitIcon(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + offset, GetColour(), fAlpha, springfont, spritebatch, false, false, "Please wait...");
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4f, false);
            // The draw call adds the caller's offset to this location.
            vLocation = new Vector2(768, 300);
        }
    }
}
