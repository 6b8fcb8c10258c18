/*
 * Builds a two-button purchase confirm panel, updates it from each frame's tap positions, and
 * draws it. The constructor must run before the update or draw methods. When either button is
 * pressed, the update opens the in-app purchase overlay and returns true. The caller therefore
 * learns that a button was pressed, but not which one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace PixelDice.PVP_UpgradeTree
{
    /// <summary>
    /// Two-button purchase confirmation: cancel at index 0, green OK at index 1.
    /// </summary>
    class ConfirmBuy
    {
        FramedButton[] framedbuttons;

        public ConfirmBuy(Player localplayer)
        {
            framedbuttons = new FramedButton[2];
                framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2((Game1.ReferenceScreenRes.X * 0.3f), 640), false, 0, 1f, false, 0, false, false, false, false, localplayer);
                framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(827, 580), false, 0, 1f, false, 0, false, false, false, false, localplayer);

            for (int c = 0; c < framedbuttons.Length; c++)
            {
                // Scale and width are set after construction, overriding the 1f scale passed to
                // the constructor, so both buttons draw at 4.2 with a 20-pixel-wide source
                // rectangle.
                framedbuttons[c].scale = 4.2f;
                framedbuttons[c].DrawRect.Width = 20;
            }

            framedbuttons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(1371), "");
            framedbuttons[1].SetToGreen();
            framedbuttons[1].SetButtonText(false, SEngine.Localization.Localization.GetText(1369), "");

        }

        public bool UpdateConfirmButtons( Vector2[] MultiTouchTapArray, float DeltaTime,Player localplayer,SpriteFont GameFont)
        {
            bool buypressed = false;
            // Stops at the first pressed button, so one frame starts at most one purchase; note
            // the cancel button also opens the purchase overlay.
            for (int c = 0; c < framedbuttons.Length; c++)
            {
                if (!buypressed)
                {
                    // Once a button reports a press, the buttons after it are not updated at all
                    // for the rest of this frame.
                    buypressed = framedbuttons[c].UpdateButton(MultiTouchTapArray, DeltaTime);
                    if (buypressed)
                    {
                        Game1.iapoverlay.ActivateIAP(localplayer,true, GameFont);
                    }
                }
            }
            return buypressed;
        }

        public void DrawConfirmButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            for (int c = 0; c < framedbuttons.Length; c++)
            {
                // The same sprite batch and sheet fill both pairs of batch and texture parameters,
                // and both buttons share the one offset.
                framedbuttons[c].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, 1f);
            }
        }
    }
}
