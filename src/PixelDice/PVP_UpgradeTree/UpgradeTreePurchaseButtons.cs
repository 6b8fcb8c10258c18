/*
 * Creates the single buy button for an upgrade tree entry and labels it with localized text 1370.
 * The button is green when the player can afford the entry, or shown as an error with golden
 * flashing text when not. A tap is reported to the caller; an unaffordable tap also plays a cancel
 * sound and opens the in-app purchase overlay, marked as coming from the upgrade tree.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_UpgradeTree
{
    /// <summary>
    /// Buy button for one tree entry. It exists only for the rung that can be bought next (the Locked
    /// state); every other state leaves ButtonsActive false and the array null.
    /// </summary>
    class UpgradeTreePurchaseButtons
    {
        FramedButton[] framedbuttons;
        /// <summary>
        /// Copied from the affordability flag only in the Locked case; for any other state it keeps
        /// its default of false.
        /// </summary>
        public bool CanBuy;
        /// <summary>
        /// Holds the same value as CanBuy and only selects the cancel sound in update.
        /// </summary>
        bool playerHasEnoughMoneyToBuy;
        bool ButtonsActive;

        public UpgradeTreePurchaseButtons(bool _CanAffordItem, UpgradeTreeEntry _treeentry, Player localplayer)
        {
            if (_treeentry.status == UpgradeTree_EntryState.Locked)
            {
                framedbuttons = new FramedButton[1];

                // Fixed screen position; the scale and width set in the loop below adjust its
                // size.
                framedbuttons[0] = new FramedButton(ButtonResult.OK, new Vector2(827, 580), false,0,1, false, 0, false, false, false, false, localplayer);

                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    framedbuttons[i].scale = 4.2f;
                    framedbuttons[i].DrawRect.Width = 20;
                }

                if (_CanAffordItem)
                {
                    playerHasEnoughMoneyToBuy = true;

                    framedbuttons[0].SetToGreen();
                }
                else
                {
                    playerHasEnoughMoneyToBuy = false;

                    framedbuttons[0].SetToError();
                    // The error state is explicitly enabled, and UpdatePurchaseButtons relies on a
                    // tap here to reach the purchase overlay path.
                    framedbuttons[0].enabled = true;
                    framedbuttons[0].GoldenFlashingText = true;
                }

                framedbuttons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(1370), "");
                ButtonsActive = true;

                // Set last, after the button's look already reflects the same flag.
                CanBuy = _CanAffordItem;
            }
            else
            {
                ButtonsActive = false;
            }
        }

        /// <summary>
        /// Returns true on the frame the button is tapped, whether or not the player can afford it;
        /// the caller decides what a buy means.
        /// </summary>
        public bool UpdatePurchaseButtons(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            bool ThisCardWasPressed = false;

            if (ButtonsActive)
            {
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    // After one button reports a press, later buttons are not updated in the same
                    // frame.
                    if (!ThisCardWasPressed)
                    {
                        ThisCardWasPressed = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                        if (ThisCardWasPressed)//did we press the buy button
                        {
                            if (!playerHasEnoughMoneyToBuy)//cant afford this, make a negative sound
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            }

                            // Index 0 is the only button; an unaffordable tap opens the overlay
                            // and sets FromPVP_UpgradeTree so the overlay knows where it was
                            // opened from.
                            if (i == 0 && !CanBuy)
                            {
                                Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                                IAP_GoldUncutDiceViewer.FromPVP_UpgradeTree = true;
                            }
                        }
                    }
                }
            }

            return ThisCardWasPressed;
        }

        public void DrawPurchaseButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (ButtonsActive)
            {
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    // The same sprite sheet and batch fill both pairs of sheet and batch
                    // arguments.
                    framedbuttons[i].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, 1f);
                }
            }

        }
    }
}
