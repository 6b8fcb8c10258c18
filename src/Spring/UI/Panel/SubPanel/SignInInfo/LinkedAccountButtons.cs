/*
 * Creates the single action button under the linked-game info. It reads "Unlock" when the account
 * is ready to unlock, and otherwise shows the localized visit-store text. Its width is chosen
 * once, from the label's measured size. Update and draw both take an allowed flag: when false, the
 * button is hidden and touches are not checked.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.ButtonNew;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Localization;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.SignInInfo
{
    class LinkedAccountButtons
    {
        newButtonBase Button;

        public LinkedAccountButtons(bool isReadyToUnlock)
        {

            string buttontext = isReadyToUnlock ? "Unlock" : TextDB.GetText( StringID.Visitstore );

            if (Themes.CurrentTheme.RenderTextInCaps)
            {
                buttontext = buttontext.ToUpper();
            }

            float buttonLength = ButtonFactory.BUTTON_LENGTH_SMALL;

            // The label's measured width is tripled before the comparison. A label wider than the
            // small length gets the medium length, which is not checked against the label again.
            if (SpringFontUtil.MeasureString(buttontext, AssetContainer.Font).X * 3 > buttonLength)
            {
                buttonLength = ButtonFactory.BUTTON_LENGTH_MEDIUM;
            }

            Button = ButtonFactory.CreateNewButton(buttontext, DefaultButtonLength.COUNT, buttonLength);
        }

        public bool UpdateLinkedAccountButtons(Player player, float deltatime, Vector2 offset, bool allowed)
        {
            // Mouse-over is cleared at the start of each update, before the button animates and
            // before any touch check.
            Button.SetIsMouseOver(false);
            Button.Update(deltatime);
            bool touch = false;
            if (allowed)
            {
                touch = Button.CheckTouch(player, offset, true);
            }

            return touch;
        }

        public void DrawLinkedAccountButtons(Vector2 offset, SEngine.SpringFont springfont, SpriteBatch spritebatch, bool allowed)
        {
            if (allowed)
            {
                Button.DrawButtonBase(offset, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate( float x )
        {
            Button.SetPositionsOnRotate();
            // The button uses the given X and a fixed Y of 650, below the icon at 485.
            Button.SetLocation(new Vector2(x, 650));
        }
    }
}
