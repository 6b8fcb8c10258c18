/*
 * Builds a pair of localized buttons side by side, reads the left one as Cancel and the right one
 * as Confirm each frame, and draws both at a shared offset. The right button's label depends on
 * whether the player has enough money. A nonzero offset suppresses both results, so taps are
 * ignored while the page is shifted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.PVP_Criticals
{
    class BasicOverLayButtons
    {
        /// <summary>
        /// Index 0 is always read as Cancel and index 1 as Confirm in UpdateButtons, and
        /// DrawBasicOverlayButtons draws them in the same order.
        /// </summary>
        CharacterSelect_OKButton_NonStatic[] framedbuttons;
        public BasicOverLayButtons(Player localplayer, bool MoneyEnough)
        {
            framedbuttons = new CharacterSelect_OKButton_NonStatic[2];
            framedbuttons[0] = new CharacterSelect_OKButton_NonStatic();
            framedbuttons[0].ActivateNewButton(localplayer, new Vector2(350.0f, 600.0f));
            framedbuttons[0].OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(926), "");
            framedbuttons[0].OKButton.DrawRect.Width = 50;




            framedbuttons[1] = new CharacterSelect_OKButton_NonStatic();
            framedbuttons[1].ActivateNewButton(localplayer, new Vector2(674.0f, 600.0f));
            framedbuttons[1].OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1307), "");
            framedbuttons[1].OKButton.DrawRect.Width = 50;
            // SetButtonText runs a second time here, so this text replaces the label set just
            // above.
            if (MoneyEnough == false)
            {
                framedbuttons[1].OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1353), "");
            }


        }
        public void UpdateButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out bool Cancel, out bool Confirm, Vector2 Offset)
        {
            Confirm = false;
            Cancel = false;
            Cancel = framedbuttons[0].UpdateOKButton(MultiTouchTapArray, DeltaTime);
            Confirm = framedbuttons[1].UpdateOKButton(MultiTouchTapArray, DeltaTime);

            // Both buttons have already been updated by this point, so their internal state keeps
            // advancing even while the results are discarded.
            if (Offset != Vector2.Zero)
            {
                //buying iap
                //force cancel and confirm false with click
                Cancel = false;
                Confirm = false;
            }
        }


        public void DrawBasicOverlayButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            framedbuttons[0].DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
            framedbuttons[1].DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }

    }
}
