/*
 * Builds and runs the display-name page: a table of the user's display names above a bottom bar
 * with two buttons labelled Change and Refresh. The constructor builds both parts, seeds the
 * selection with the current primary display name and keeps button 0 disabled. Each update runs
 * the bottom bar first, then the table; picking a row that differs from the live primary name
 * enables button 0. The OK case either closes the panel or queues a confirm popup, and the REFRESH
 * case rebuilds the table from the social manager's current user. Drawing and rotation handling
 * are passed on to both parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using SEngine;
using SEngine.Player;
using Spring.UI.Localization;
using Spring.UI.Cell;
using Spring.UI.DisplayContainers;
using Spring.UI.Generic;
using Spring.UI.ButtonNew;
using Spring.UI.Popup;
namespace Spring.UI.Panel.SubPanel.DisplayName
{
    // This is called DisplayNameManager, even tho it has more components to it than just displaynames, because it's THE display name page, not THE display name
    class DisplayNameManager
    {
        BottomBarButtons.BottomBarButtonManager bottomButtonsManager;
        Spring.UI.DisplayContainers.DisplayNameDisplayContainer displayContainer;
        /// <summary>
        /// Name picked in the table; starts as the primary display name and is reset to it on
        /// refresh. If it is null or empty, the OK case returns without doing anything.
        /// </summary>
        String DisplayNameSelected;

        public DisplayNameManager(BrasaVel.UserData user, PanelBase rootPanel)
        {
            List<string> myButtonLabels = new List<string>();
            myButtonLabels.Add(TextDB.GetText(StringID.Change));
            myButtonLabels.Add(TextDB.GetText(StringID.Refresh));
            bottomButtonsManager = new BottomBarButtons.BottomBarButtonManager(myButtonLabels, rootPanel);
            bottomButtonsManager.Activate();
            // Button 0 starts disabled because the selection equals the current primary name;
            // update enables it only when a different name is picked.
            bottomButtonsManager.SetButtonActive(0, false);
            DisplayNameSelected = user.socialpaircontainer.PrimaryDisplayName;

            Vector2 myTableLocation = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
            // Table height is the reference screen height minus the bottom bar, the panel's start
            // Y and the bottom padding. For example, with a height of 1024, a bar of 100, a start
            // of 150 and padding of 20, the table gets 754.
            Vector2 myTableSize = new Vector2(rootPanel.GetPanelSize().X, Sengine.ReferenceScreenRes.Y - bottomButtonsManager.GetBottomBarHeight() - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[(int)Padding.BOTTOM]);

            displayContainer = new DisplayNameDisplayContainer();
            // Row width is the panel width minus its left and right border width, matching the
            // offset that update and draw add to the panel start X.
            displayContainer.PopulateData(TextDB.GetText(StringID.DisplayName), user,
                ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, rootPanel.GetPanelSize().X-rootPanel.GetPanelBorderLeftRightWidth(), myTableLocation, myTableSize, 100, 20);

            rootPanel.SetHeaderText(TextDB.GetText(StringID.DisplayName));

            // The header back button is hidden only when the flag is set and the screen is in
            // landscape; in every other case it is shown.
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

        public void UpdateDisplayNameManager(Player player,BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            int item, button, tableID;
            String displayName,ImageURL;
            int touchedBottomBarButton;

            bottomButtonsManager.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out touchedBottomBarButton);

            // The table gets the same shifted offset as in draw, so touches line up with what is
            // on screen.
            displayContainer.Update(player, Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()), DeltaTime, out item, out button, out tableID, out ImageURL, out displayName);

            // A pick counts only when item is positive and button is 1. The name is compared with
            // the primary name read now from the social manager, not the one captured in the
            // constructor.
            if (item > 0 && button == 1)
            {
                DisplayNameSelected = displayName;
                if (DisplayNameSelected != socialmanager.GetUser().socialpaircontainer.PrimaryDisplayName)
                {
                    bottomButtonsManager.SetButtonActive(0, true);
                }
                else
                {
                    bottomButtonsManager.SetButtonActive(0, false);
                }
            }
            // -1 means no bottom-bar button was touched this frame.
            if (touchedBottomBarButton > -1)
            {
                switch (touchedBottomBarButton)
                {
                    case (int)bottombarButtons.OK:
                        // Ok to panel
                        if (DisplayNameSelected == null) return;
                        if (DisplayNameSelected.Count() == 0) return;
                        // Confirming the name that is already primary just closes the panel, with
                        // no popup.
                        if (socialmanager.GetUser().socialpaircontainer.PrimaryDisplayName == DisplayNameSelected)
                        {
                            ClosePanel=true;
                            return;
                        }
                        // Only the confirmation popup is queued here; the panel stays open and the
                        // selection is kept.
                        ConfirmChangeDisplayNamePopup mypopup = new ConfirmChangeDisplayNamePopup(DisplayNameSelected);
                        PopupQueueManager.Singleton.AddPopupToQueue(mypopup);
                        break;
                    case (int)bottombarButtons.REFRESH:
                        // Refesh all the names
                        Vector2 myTableLocation = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
                        Vector2 myTableSize = new Vector2(rootPanel.GetPanelSize().X, Sengine.ReferenceScreenRes.Y - bottomButtonsManager.GetBottomBarHeight() - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[(int)Padding.BOTTOM]);
                        displayContainer = new DisplayNameDisplayContainer();
                        displayContainer.PopulateData(TextDB.GetText(StringID.DisplayName), socialmanager.GetUser(),
                            ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, rootPanel.GetPanelSize().X - rootPanel.GetPanelBorderLeftRightWidth(), myTableLocation, myTableSize, 100, 20);

                        // Resetting the selection and disabling button 0 stops a pick made in the
                        // old table from being confirmed.
                        DisplayNameSelected = socialmanager.GetUser().socialpaircontainer.PrimaryDisplayName;
                        bottomButtonsManager.SetButtonActive(0, false);
                        break;
                }
            }
        }

        public void DrawDisplayNameManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY()), 0, AssetContainer.SocialSprite, springfont, spritebatch);
            bottomButtonsManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            // Both parts recompute their own positions after a rotation.
            bottomButtonsManager.SetPositionsOnRotate(rootPanel);
            displayContainer.SetPositionsOnRotate();
        }
    }
}
