/*
 * Runs the friend-code page: the player's own code shown by PlayerFriendCodeManager, plus a button
 * that slides in an AddFriendWithCodeManager. A float lerper between 0 and -1 drives the slide,
 * and its value times the reference screen size is added to every offset, vertically in landscape
 * and horizontally in portrait. Pressing the button creates a fresh sub-manager and lerps toward
 * -1. The sub-manager reporting done, or ClosePanel arriving while slid, lerps back to 0. In that
 * second case ClosePanel is cleared, so back returns to the code page instead of closing the
 * panel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.UI.Localization;
namespace Spring.UI.Panel.SubPanel.FriendCode
{
    class FriendCodePageManager
    {
        Spring.UI.ButtonNew.newButtonBase addButton;
        /// <summary>
        /// At 0 the code page is at rest; at -1 everything drawn with the offset moves a full
        /// reference screen up in landscape or left in portrait.
        /// </summary>
        LerpHandler_Float lerper;
        PlayerFriendCodeManager myFriendCodeManager;
        /// <summary>
        /// Stays null until the add button is first pressed. Update and draw touch it only when the
        /// lerper is non-zero, which can only happen after that press, and rotation checks it for
        /// null.
        /// </summary>
        AddFriendWithCodeManager addFriendWithCodeManager;

        public FriendCodePageManager(BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            lerper.Value = 0;
            lerper.TargetValue = 0;
            addButton = Spring.UI.Factory.ButtonFactory.CreateNewButton(TextDB.GetText(StringID.AddFriendFromCode), Generic.DefaultButtonLength.LONG, Factory.ButtonFactory.BUTTON_LENGTH_LONG);
            addButton.SetPositionsOnRotate();
            // Centred horizontally on the panel and raised by its own height from the panel's
            // bottom edge.
            addButton.SetLocation(new Vector2(rootPanel.GetPanelPosition().X+rootPanel.GetPanelSize().X*0.5f,rootPanel.GetPanelEndY()-addButton.GetHeight()));
            myFriendCodeManager = new PlayerFriendCodeManager(socialmanager,rootPanel);
            rootPanel.SetHeaderText(TextDB.GetText(StringID.FriendCode));


            if (FlagSettings.RemoveSubPanelBackButtonIfLandScape)
            {
                if (Orientation.IsLandscape)
                {
                    rootPanel.SetHeaderBackButtonActive(false);
                }
                else
                {
                    rootPanel.SetHeaderBackButtonActive(true);
                }
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }
        }

        public void UpdateFriendCodePageManager(Player player, BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            
            addButton.Update(DeltaTime);
            // Offset is a value parameter, so the shift is local to this call; draw applies the
            // same shift so touch areas match the drawn positions.
            if (Orientation.IsLandscape)
            {
                Offset.Y += Sengine.ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                Offset.X += Sengine.ReferenceScreenRes.X * lerper.Value;
            }

            // The first check, with the flag pair false/true, only sets hover; the second, with
            // true/false, triggers the sub-page.
            if (addButton.CheckTouch(player,Offset,false,true))
            {
                addButton.SetIsMouseOver(true);
            }
            if (addButton.CheckTouch(player, Offset, true, false))
            {
                // Each press builds a new sub-manager, so anything typed into an earlier one is
                // discarded.
                addFriendWithCodeManager = new AddFriendWithCodeManager(rootPanel,socialmanager);
                addFriendWithCodeManager.SetPositionsOnRotate(rootPanel);
                rootPanel.SetHeaderText(TextDB.GetText(StringID.AddFriendFromCode));
                // Starts the slide from 0 toward -1 and turns the back button on, so back can
                // return from the sub-page.
                lerper.SetLerp(false, 0, -1, 3, false);
                rootPanel.SetHeaderBackButtonActive(true);
            }

            // The sub-page takes input only while the lerper has left 0 and its target is
            // non-zero. During the slide back the target is 0, so it is not updated.
            if (lerper.Value != 0 && lerper.TargetValue != 0)
            {
                if (addFriendWithCodeManager.UpdateAddFriendWithCodeManager(DeltaTime, Offset, player, socialmanager))
                {
                    lerper.SetLerp(false, -1, 0, 3, false);
                }
            }

            // Back pressed while slid: ClosePanel is consumed and the header restored. The back
            // button is hidden again only in landscape with the flag set; otherwise it stays
            // active.
            if (lerper.Value != 0 && ClosePanel == true)
            {
                lerper.SetLerp(false, -1, 0, 3, false);
                ClosePanel = false;
                rootPanel.SetHeaderText(TextDB.GetText(StringID.FriendCode));

                if (FlagSettings.RemoveSubPanelBackButtonIfLandScape)
                {
                    if (Orientation.IsLandscape)
                    {
                        rootPanel.SetHeaderBackButtonActive(false);
                    }
                }
            }
            // Runs every frame whatever the slide state, so a code arriving while the sub-page is
            // shown is still picked up.
            myFriendCodeManager.UpdatePlayerFriendCodeManager(socialmanager, DeltaTime, Offset);
        }

        public void DrawFriendCodePageManager(Vector2 Offset, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            if(Orientation.IsLandscape)
            {
                Offset.Y += Sengine.ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                Offset.X += Sengine.ReferenceScreenRes.X * lerper.Value;
            }
            myFriendCodeManager.DrawPlayerFriendCodeManager(Offset, spriteSheet, springFont, spriteBatch);

            addButton.DrawButtonBase(Offset, springFont, spriteBatch);
            // The sub-page is drawn for any non-zero value, including the whole slide back.
            if (lerper.Value != 0)
            {
                addFriendWithCodeManager.DrawAddFriendWithCodeManager(Offset,spriteSheet, springFont, spriteBatch);
            }
        }
        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            myFriendCodeManager.SetPositionsOnRotate(rootPanel);
            if (addFriendWithCodeManager != null)
            {
                addFriendWithCodeManager.SetPositionsOnRotate(rootPanel);
            }
            addButton.SetPositionsOnRotate();
            // After rotation the button sits a fixed 100 units above the panel's end, not its own
            // height as in the constructor.
            addButton.SetLocation(new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelEndY() - 100));
        }
    }
}
