/*
 * Shows a please-wait screen by reusing the SwitchingLanguage animation. Updates advance it, and
 * drawing renders it with the social sprite sheet. SetPositionsOnRotate forwards layout and is
 * also called once on construction.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.ButtonNew;
using Spring.UI.Generic;
using Spring.UI.LanguageSelect;
using Spring.UI.Localization;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.PleaseWait
{
    class PleaseWaitPage : GameObject
    {
        SwitchingLanguage pleaseWaitAnim;

        public PleaseWaitPage()
        {
            pleaseWaitAnim = new SwitchingLanguage();
            SetPositionsOnRotate();
        }

        public void UpdatePleaseWaitPage(float DeltaTime)
        {
            pleaseWaitAnim.UpdateSwitchingLanguage(DeltaTime);
        }

        public void DrawPleaseWaitPage(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            // The animation is drawn at Vector2.Zero, so the offset argument does not move it.
            pleaseWaitAnim.DrawSwitchingLanguage(Vector2.Zero, spritebatch, AssetContainer.SocialSprite, springfont);
        }

        public void SetPositionsOnRotate()
        {
            pleaseWaitAnim.SetPositionsOnRotate();
        }
    }
}
