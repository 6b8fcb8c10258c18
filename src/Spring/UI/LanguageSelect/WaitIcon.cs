/*
 * Animates a "please wait" label that gains one, two and then three trailing dots, then goes
 * blank, then starts over, one step every 0.2 s. `SetNewText` replaces the label and stops the
 * cycle for good. The text is drawn centred around `vLocation` plus the given offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.Localization;

namespace Spring.UI.LanguageSelect
{
    class WaitIcon : GameObject
    {
        float Timer;
        static float TimerDef = 0.2f;
        string Text;
        string BaseText;
        int CNt;
        bool IsAniamting;

        public WaitIcon(  )
        {
            // Localized base text, upper-cased; the dots are appended to this.
            BaseText = TextDB.GetText(StringID.PleaseWait).ToUpper();
            Text = BaseText;
            CNt = 0;
            IsAniamting = true;
        }

        public void UpdateWaitIcon(float DeltaTime)
        {
            if (IsAniamting == true)
            {
                Timer -= DeltaTime;
                // `Timer` starts at 0, so the first update moves to one dot at once.
                if (Timer < 0)
                {
                    CNt++;
                    Text = BaseText;
                    for (int x = 0; x < CNt; x++)
                    {
                        Text += ".";
                    }
                    // Step 4 shows a single space (a blank beat), and step 5 shows the bare text
                    // and resets the count to 0.
                    if (CNt == 4)
                    {
                        Text = " ";
                    }
                    else if (CNt == 5)
                    {
                        CNt = 0;
                        Text = BaseText;
                    }
                    Timer = TimerDef;
                }
            }
        }
        public void SetNewText(string _Text)
        {
            Text = _Text;
            IsAniamting = false;
        }
        public void DrawWaitIcon(Vector2 Location, SpriteBatch spritebatch,SpringFont springfont)
        {

            // The longest animated form, the base text plus "...", is passed as the final argument
            // alongside the current text.
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + Location, base.GetColour(), fAlpha, springfont, spritebatch, false,false, BaseText + "...");
        }

        public  void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4,false);
            vLocation = new Vector2(512, 300);
        }
    }
}
