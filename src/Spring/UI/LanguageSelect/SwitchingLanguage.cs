/*
 * Draws the modal "switching language" overlay: a dark backdrop at 80% alpha, animated wait text
 * and an eight-frame spinning icon. The owner calls `UpdateSwitchingLanguage` each frame to
 * advance both animations. `SetSuccess`, `SetError` and `SetNewText` stop the animations and swap
 * in a final icon or message. The constructor calls `SetPositionsOnRotate` so that the layout is
 * set before the first draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Generic;
using Spring.UI.Localization;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;

namespace Spring.UI.LanguageSelect
{
    class SwitchingLanguage : GameObject
    {
        BlackOut Bg;
        string WaitString;
        WaitIcon waiticon;

        PixelDice.AnimatedGameObject icon;
        public SwitchingLanguage()
        {
            waiticon = new WaitIcon();

            Bg = new BlackOut();

            Bg.SetAlpha(0.8F);

            icon = new PixelDice.AnimatedGameObject();
            icon.DrawRect = new Rectangle(0,253,35,35);
            icon.SetDrawOriginToCentre();
            // Eight frames at 0.12 s each, which is just under one second per loop.
            icon.SetUpSimpleSnimation(8,0.12f, new Random());
            icon.IsAnimating = true;
            SetPositionsOnRotate();
        }
        public void SetNewText(string Txt)
        {
            waiticon.SetNewText(Txt);
        }

        public void UpdateSwitchingLanguage(float DeltaTime)
        {
            waiticon.UpdateWaitIcon(DeltaTime);
            icon.UpdateAnimation(DeltaTime);

        }
        public void SetSuccess()
        {
            icon.IsAnimating = false;
            icon.DrawRect = new Rectangle(652,653,26,20);
            icon.SetDrawOriginToCentre();

        }
        public void SetError()
        {
            icon.IsAnimating = false;
            icon.DrawRect = new Rectangle(626, 648, 25, 25);
            icon.SetDrawOriginToCentre();

        }
        public void DrawSwitchingLanguage(Vector2 Offset, SpriteBatch spritebatch, Texture2D SocialUISheet,SpringFont springfont)
        {

            Bg.DrawBlackOut(Offset,spritebatch);
            waiticon.DrawWaitIcon(Offset, spritebatch, springfont);
            // The icon is drawn without `Offset`, at its own absolute location.
            icon.Draw(spritebatch, SocialUISheet);

        }
        public void SetPositionsOnRotate()
        {
            waiticon.SetPositionsOnRotate();
            icon.scale = OrientationMath.GetScaleToMatchRotation(3, false);
            icon.vLocation = new Vector2(512, 450);
           
        }
    }
}
