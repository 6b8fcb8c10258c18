/*
 * Runs the add-friend-by-code subpanel: an on-screen keyboard for typing a code, plus an
 * instruction paragraph above it. The constructor builds the keyboard and, when the user's
 * SpringUsers pair is linked, gives it the user's own UID to show. SetPositionsOnRotate builds the
 * paragraph and lays everything out, so it must run before the first draw. Update and draw both
 * shift the page by one reference screen along the orientation's axis. When the keyboard reports a
 * submit, update queues an AddFriendWithCodePopup carrying the typed string.
 */
using SEngine;
using SEngine.Player;using SEngine.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Generic;
using Spring.UI.Popup;
using Spring.UI.Themes;
using Spring.UI.Keyboard;
using BrasaVel;
using Spring.UI.Localization;

namespace Spring.UI.Panel.SubPanel.FriendCode
{
    class AddFriendWithCodeManager
    {
        /// <summary>
        /// Owns the typed input; its CurrentString is what a submit sends to the popup.
        /// </summary>
        KeyboardLayoutHolder keyboardlayoutholder;
        /// <summary>
        /// Stays null until SetPositionsOnRotate creates it.
        /// </summary>
        PixelDice.ParagraphTeletext teletext;
        /// <summary>
        /// Paragraph anchor at the panel's centre x and 50 units below the panel top, added to the
        /// draw offset.
        /// </summary>
        Vector2 LinePos;

        bool ShowingWaitScreen;

        public AddFriendWithCodeManager(PanelBase rootPanel, SocialManagerMain socialmanager )
        {
            // The 12 is passed to KeyboardLayoutHolder as given.
            keyboardlayoutholder = new KeyboardLayoutHolder( 12, rootPanel );

            bool IsLinked = false;
            // Only the IsLinked flag decides whether pair.UID is read.
            SocialPair pair = socialmanager.GetUser().GetThisSocialPair(SocialType.SpringUsers, out IsLinked);

            // The user's own code is shown only when the SpringUsers pair is linked.
            if (IsLinked)
            {
                keyboardlayoutholder.SetYourOwnCode(pair.UID);
            }

            ShowingWaitScreen = false;
        }

        public bool UpdateAddFriendWithCodeManager(float DeltaTime, Vector2 Offset, Player player, SocialManagerMain socialmanager )
        {
            // Offset is a Vector2 value parameter, so this shift stays local. Draw applies the
            // same shift, which keeps keyboard touches lined up with the drawn keys.
            if (Orientation.IsLandscape)
            {
                Offset.Y += Sengine.ReferenceScreenRes.Y;
            }
            else
            {
                Offset.X += Sengine.ReferenceScreenRes.X;
            }

            bool AllDoneInThisPanel = false;

            // AllDoneInThisPanel is false at this point, so the wait screen always returns false
            // and ShowingWaitScreen is never set true here.
            if (ShowingWaitScreen)
            {
                if (AllDoneInThisPanel)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
                
                bool AddFriendWithCode;

                // The keyboard reports a submit through the out flag, and only a true flag leads
                // to a popup.
                keyboardlayoutholder.UpdateKeyLayoutHolder(player, Offset, DeltaTime, out AddFriendWithCode);

                // Each submit queues a new popup with the current string; nothing here prevents
                // duplicates.
                if (AddFriendWithCode)
                {
                    Popup.AddFriendWithCodePopup popup = new AddFriendWithCodePopup(keyboardlayoutholder.CurrentString, socialmanager);
                    PopupQueueManager.Singleton.AddPopupToQueue(popup);
                }

            return false;
        }

        public void DrawAddFriendWithCodeManager(Vector2 Offset, Texture2D gameSprite, SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            if (Orientation.IsLandscape)
            {
                Offset.Y += Sengine.ReferenceScreenRes.Y;
            }
            else
            {
                Offset.X += Sengine.ReferenceScreenRes.X;
            }

                // Draw needs teletext, so SetPositionsOnRotate must run first.
                teletext.DrawParagraphTeletext(springfont, spritebatch, Offset + LinePos, true);

                keyboardlayoutholder.DrawKeyLayoutHolder(spritebatch, gameSprite, springfont, Offset);

        }

        public void SetPositionsOnRotate(PanelBase rootPanel )
        {
            // Each rotation replaces the paragraph, so its scale and wrapping follow the new
            // orientation.
            teletext = new PixelDice.ParagraphTeletext(false);

            float scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            float width = 300;

            // Width is computed but unused; the paragraph uses SubPanelWidth instead.
            if (!Orientation.IsLandscape)
            {
                width = 200;
            }

            // The text wraps to SubPanelWidth at the rotation-matched scale of 3.
            teletext.SetUpParagraphScaleCorrect(AssetContainer.Font, TextDB.GetText(StringID.AddInstructions), SpringUI_Main.SubPanelWidth, scale, TextSettings.LineHeightMultiplier);
            teletext.SetUpperCase( Themes.CurrentTheme.RenderTextInCaps );

            teletext.AutoCompleteParagraph();
            teletext.linemaker.SetAllColours(ColourData.TextColour);

            // Set before the keyboard layout so both use the same rootPanel geometry.
            LinePos = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 50f);

            keyboardlayoutholder.SetPositionsOnRotate( rootPanel );
        }
    }
}
