/*
 * Shows the result of removing friends as a single message, drawn as a white paragraph above an
 * "Ok" button. The constructor builds the text and the button. The paragraph and the button's
 * location are only set in SetPositionsOnRotate, so that call must come before
 * DrawConfirmPartyAction and again after each rotation. UpdateConfirmPartyAction reports whether
 * the button took the player's first release tap.
 */
using SEngine;
using SEngine.Player;using SEngine.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Generic;
using Spring.UI.Localization;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.Friends
{
    class ConfirmPartyAction
    {
        ButtonBase button;
        PixelDice.ParagraphTeletext teletext;
        
        Vector2 LinePos;
        string BaseText;

        /// <summary>
        /// Example: counts 2 and 1 give "2  removed successfully. 1  removed failed because they
        /// are still in your clan". Counts 0 and 3 give only the second part, because BaseText is
        /// still null there and C# concatenates null as an empty string.
        /// </summary>
        public ConfirmPartyAction( int FriendsRemovedSuccessfully, int NumberOfFriendsNotRemovedDueToBeingInClan)
        {
            if (FriendsRemovedSuccessfully > 0)
            {
                BaseText = FriendsRemovedSuccessfully.ToString() + "  removed successfully";
            }

            if (NumberOfFriendsNotRemovedDueToBeingInClan > 0)
            {
                if (FriendsRemovedSuccessfully > 0)
                {
                    BaseText += ". ";
                }

                BaseText = BaseText + NumberOfFriendsNotRemovedDueToBeingInClan.ToString() + "  removed failed because they are still in your clan";
            }

            // When both counts are zero, neither branch above sets BaseText, so a single space is
            // used to give the paragraph some text to lay out.
            if (FriendsRemovedSuccessfully == 0 && NumberOfFriendsNotRemovedDueToBeingInClan == 0)
            {
                BaseText = " ";
            }
            
            Create();
        }

        public bool UpdateConfirmPartyAction(Player player, Vector2 Offset)
        {
            bool getsTouch;
            // Only the first entry of ReleaseTapArray is hit-tested, and the getsTouch result from
            // CheckTouch is discarded.
            return button.CheckTouch(player.touchinput.ReleaseTapArray[0], Offset, out getsTouch);
        }

        public void DrawConfirmPartyAction(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            teletext.DrawParagraphTeletext(springfont, spritebatch, Offset + LinePos, true);
            button.DrawButtonBase(Offset, springfont, spritebatch);
        }

        void Create()
        {
            button = new ButtonBase("Ok", DefaultButtonLength.COUNT, 100, 50, true);
        }

        public void SetPositionsOnRotate( SpringFont springfont )
        {
            button.Location = new Vector2(512f, 500);

            // A new teletext is built on every call, so the paragraph is rewrapped to the current
            // width and scale after a rotation.
            teletext = new PixelDice.ParagraphTeletext(false);

            // Portrait keeps the scale derived from 4 and narrows the width to 200. Landscape
            // keeps the width at 300 and uses the scale derived from 3. The width is passed
            // through the rotation math on its own in SetUpParagraph.
            float scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4f, false);
            float width = 300;

            if (Orientation.IsLandscape)
            {
                scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            }
            else
            {
                width = 200;
            }

            teletext.SetUpParagraph(springfont, BaseText, SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(width, true), scale, TextSettings.LineHeightMultiplier);
            teletext.AutoCompleteParagraph();
            teletext.linemaker.SetAllColours(Vector3.One);

            // X matches the button's 512 so text and button share a centre line; Y sits 240 below
            // the first panel padding.
            LinePos = new Vector2(512f, SpringUI_Main.Paddings[0] + 240);
        }
    }
}
