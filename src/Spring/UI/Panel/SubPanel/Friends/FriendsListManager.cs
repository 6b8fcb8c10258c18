/*
 * Runs the friends-list subpanel: a checkable table of friends above a bottom bar with Cancel and
 * Remove Friends buttons. The constructor builds the bar first because the table's height is
 * derived from the bar's height. Each update passes input to the bar and the table. Checking or
 * unchecking an entry switches the bar on or off. Cancel sets the caller's ClosePanel flag. Remove
 * deletes every checked UID, queues a result popup and re-lays out the table. Update and draw
 * compute the same table offset, so touches line up with the drawn rows.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.DisplayContainers;
using Spring.UI.Generic;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Popup;
using Spring.UI.Themes;
using BrasaVel;
using System.Collections.Generic;

namespace Spring.UI.Panel.SubPanel.Friends
{
    class FriendsListManager
    {
        /// <summary>
        /// Button indices follow the order of buttonTexts.
        /// </summary>
        BottomBarButtonManager bottomButtonsManager;

        FriendsListDisplayContainer displayContainer;

        int FriendCount;

        public FriendsListManager(UserData user, PanelBase rootPanel)
        {
            
            List<string> buttonTexts = new List<string>();
            buttonTexts.Add(TextDB.GetText(StringID.Cancel));
            buttonTexts.Add( TextDB.GetText( StringID.RemoveFriends ));

            // Must exist before Size is computed, which reads GetBottomBarHeight.
            bottomButtonsManager = new BottomBarButtonManager( buttonTexts, rootPanel );

            Vector2 Position = new Vector2( rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY() );

            // The height fills from the panel top down to the bottom bar.
            Vector2 Size = new Vector2(rootPanel.GetPanelSize().X, Sengine.ReferenceScreenRes.Y - bottomButtonsManager.GetBottomBarHeight() - rootPanel.GetPanelStartY());

            displayContainer = new FriendsListDisplayContainer();

            // Row width is panel width minus the border width; for example, a panel width of 600
            // with a border width of 20 gives 580. The 100 is passed as given.
            displayContainer.SetupTable( TextDB.GetText( StringID.Friends ), user, PartyType.PlayerCharacterGroup, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, true, rootPanel.GetPanelSize().X - rootPanel.GetPanelBorderLeftRightWidth() , 100, Position, Size );

            rootPanel.SetHeaderText( TextDB.GetText( StringID.Friends ));

            // The header back button is hidden only when the flag is set and the device is in
            // landscape.
            if (FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }

        }

        public void UpdateFriendsListManager( Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel )
        {
            int SelectedIndex;
            int SelectedColumn;
            int TouchedIndex;
            string FriendName;
            string UID;
            bool Checked;

            int buttonhit;

            // Any buttonhit value below 0 is treated as no press.
            bottomButtonsManager.UpdateBottomBarButtonManager( player, DeltaTime, Offset, out buttonhit );

            // The table offset is the caller offset plus panel start x plus border width, and
            // panel start y. DrawFriendsListManager adds the same amounts.
            displayContainer.Update(player, Offset + new Vector2( rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()), DeltaTime, out SelectedIndex, out SelectedColumn, out TouchedIndex, out FriendName, out UID, out Checked );
            
            // Index 0 is excluded, so a selection there never changes the bar state.
            if( SelectedIndex > 0 )
            {
                // The bar state follows only the most recently selected entry, whether or not
                // other entries stay checked.
                if( Checked )
                {
                    bottomButtonsManager.Activate();
                }
                else
                {
                    bottomButtonsManager.Deactivate();
                }
            }

            // Button 0 is Cancel and button 1 is Remove, matching the order of buttonTexts.
            if (buttonhit > -1)
            {
                switch (buttonhit)
                {
                    case 0:
                        // ClosePanel is passed by reference, so the caller sees the close request.
                        ClosePanel = true;
                        break;

                    case 1:
                        RemoveFriends(socialmanager);
                        // Refresh the layout after removal so the list reflects the changed
                        // friends.
                        SetPositionsOnRotate();
                        break;
                }
            }
           
        }

        /// <summary>
        /// Removes each checked friend through UserData, counts the successes and reports them in a
        /// queued RemoveFriendsPopup.
        /// </summary>
        void RemoveFriends(SocialManagerMain socialmanager, bool ForceRemoveFromAllParties = false)
        {
            // Checked UIDs are read from column 1.
            List<string> player_checked_UIDs = displayContainer.GetUIDForAllCheckedEntries(1);

            UserData user = socialmanager.GetUser();

            // This count is never incremented here, so the popup always receives zero for clan
            // failures.
            int NumberOfFriendsNotRemovedDueToBeingInClan = 0;
            int FriendsRemovedSuccessfully = 0;

            // An empty selection still queues a popup with zero counts.
            for (int i = 0; i < player_checked_UIDs.Count; i++)
            {
                bool YesScheme;

                // A true YesScheme counts as a success. The final true is passed as given.
                user.RemoveFriendByUID(player_checked_UIDs[i], PartyType.PlayerCharacterGroup, out YesScheme, true);

                if (YesScheme)
                {
                    FriendsRemovedSuccessfully++;
                }
            }

            // For example, three checked entries with two successes give a popup with counts 2 and
            // 0.
            RemoveFriendsPopup popup = new RemoveFriendsPopup(FriendsRemovedSuccessfully, NumberOfFriendsNotRemovedDueToBeingInClan);
            PopupQueueManager.Singleton.AddPopupToQueue(popup);
        }

        public void DrawFriendsListManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel )
        {
            // The 0 and SocialSprite are passed as given.
            displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()) , 0, AssetContainer.SocialSprite, springfont, spritebatch);

            bottomButtonsManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            // Only the table is re-laid out. The bottom bar keeps its positions.
            displayContainer.SetPositionsOnRotate();
        }
    }

}
