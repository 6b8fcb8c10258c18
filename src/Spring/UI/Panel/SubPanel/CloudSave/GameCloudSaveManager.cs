/*
 * Drives the cloud save sub-panel by filling a button container with the available actions and
 * mapping each press to a save, load or Google Drive request. It then polls the shared static
 * CloudSaveManager.cloudesavestate until the request settles. currentState is the gate: in NONE
 * the buttons take input. Each request either queues a result popup at once or moves to a WAITING
 * state with a please-wait page. Each result branch ends in DoPopUp or DoCloudSaveComparisonPopup,
 * which queue a popup and put the state back to NONE, so a new request can start only after the
 * previous one has been answered.
 */
using System;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using BrasaVel.CloudSave;
using SEngine;
using Spring.UI.Localization;
using Spring.UI.Factory;
using Spring.UI.Panel.SubPanel.PleaseWait;
using System.Collections.Generic;
using Spring.UI.ButtonNew;
using Spring.UI.ButtonNew.Components;

namespace Spring.UI.Panel.SubPanel.CloudSave
{
    internal class GameCloudSaveManager
    {
        PanelButtonsContainer buttonContainer;

        CloudSaveManagerState currentState;
        /// <summary>
        /// This page is created fresh for each request that waits, and it is only updated or drawn
        /// while in a waiting state.
        /// </summary>
        PleaseWaitPage pleaseWaitPage;

        /// <summary>
        /// This list runs parallel to the container's buttons: entry i holds the action for the
        /// i-th button added, and the index reported by the container picks the action. With the
        /// Spring server flag on, indices 0, 1 and 2 are save, load and Google Drive; with the flag
        /// off, index 0 is Google Drive.
        /// </summary>
        List<CloudSaveButtons> cloudSaveButtonList;

        public GameCloudSaveManager(BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            // The container starts at the root panel's start position and covers the root panel's
            // size.
            buttonContainer = new PanelButtonsContainer(
                new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()),
                rootPanel.GetPanelSize());

            // The order of adding fixes each button's index, so the Spring server pair comes first
            // when enabled and Google Drive is added last.
            if (SpringUI_Info.UseAldezoServerCloudSave)
            {
                AddButton(CloudSaveButtons.SaveToSpringServer);
                AddButton(CloudSaveButtons.LoadFromSpringServer);
            }

            AddButton(CloudSaveButtons.OpenGoogleDriveInterface);

            // Positions are laid out only after all buttons exist.
            buttonContainer.SetPositionsOnRotate(rootPanel);


            currentState = CloudSaveManagerState.NONE;

            rootPanel.SetHeaderText(TextDB.GetText(StringID.CloudSave));

            // The header back button is hidden only in landscape and only when the flag asks for
            // it; otherwise it is shown.
            if (FlagSettings.RemoveSubPanelBackButtonIfLandScape && SEngine.Orientation.IsLandscape)
            {
                    rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }

            SetPositionsOnRotate();
        }
        
        void AddButton(CloudSaveButtons buttonType)
        {
            // A value without a case here keeps an empty label but is still added, so the pairing
            // of indices with the action list stays intact.
            string buttonString = "";

            switch (buttonType)
            {
                case CloudSaveButtons.SaveToSpringServer:                    
                    buttonString = TextDB.GetText(StringID.CloudSaveSave);
                    break;
                case CloudSaveButtons.LoadFromSpringServer:                    
                    buttonString = TextDB.GetText(StringID.CloudSaveLoad);
                    break;
                case CloudSaveButtons.OpenGoogleDriveInterface:                    
                    buttonString = TextDB.GetText(StringID.GoogleDrive);
                    break;
                case CloudSaveButtons.SaveToiCloud:                    
                    buttonString = TextDB.GetText(StringID.SaveAppleCloud);
                    break;
                case CloudSaveButtons.LoadFromiCloud:
                    buttonString = TextDB.GetText(StringID.LoadAppleCloud);
                    break;
            }

            buttonContainer.AddButton(buttonString, 400);

            // The list is created on first use, since it is still null when the constructor's
            // first AddButton call arrives.
            if (cloudSaveButtonList == null)
            {
                cloudSaveButtonList = new List<CloudSaveButtons>();
            }

            cloudSaveButtonList.Add(buttonType);
        }
               
        public void UpdateGameCloudSaveManager(Player player, BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 offset, ref bool closePanel)
        {
            if (currentState == CloudSaveManagerState.NONE)
            {                
                // A value of -1 means no button was pressed this frame.
                int buttonPushed = -1;
                buttonContainer.UpdatePanelButtonsContainer(player, DeltaTime, offset, out buttonPushed);

                if (buttonPushed > -1)
                {
                    switch (cloudSaveButtonList[buttonPushed])
                    {
                        case CloudSaveButtons.SaveToSpringServer:
                            SaveToCloud(socialmanager);
                            break;
                        case CloudSaveButtons.LoadFromSpringServer:
                            LoadFromCloud(socialmanager);
                            break;
                        case CloudSaveButtons.OpenGoogleDriveInterface:
                            OpenGoogleDrive(socialmanager);
                            break;
                        case CloudSaveButtons.SaveToiCloud:
                            break;
                         case CloudSaveButtons.LoadFromiCloud:
                            break;

                    }
                }
            }

            // This block runs in the same Update call that started a request, so an outcome
            // already set can produce its popup at once. Each waiting state keeps the please-wait
            // page animating and then checks the shared cloudesavestate.
            if (currentState == CloudSaveManagerState.WAITING_SAVE ||
                currentState == CloudSaveManagerState.WAITING_LOAD ||
                currentState == CloudSaveManagerState.WAITING_GDRIVE ||
                currentState == CloudSaveManagerState.WAITING_ICLOUD)
            {      
                pleaseWaitPage.UpdatePleaseWaitPage(DeltaTime);

                if (currentState == CloudSaveManagerState.WAITING_SAVE)
                {
                    // A save settles as soon as the shared state leaves NONE, and whichever value
                    // it then holds selects the popup. For example, SAVE_FAIL gives the failed
                    // headline followed by the unknown-error reason.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.NONE)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.SAVE_SUCCESS)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveSuccess));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.SAVE_FAIL)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NOT_SIGNED_IN)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.NotSignedIn));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.TIME_OUT)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorTimeOut));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NO_NETWORK_CONNECTION)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.NoServerConnectionRetry));
                        }
                        else
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                    }
                }
                else if (currentState == CloudSaveManagerState.WAITING_LOAD)
                {
                    // A load settles once the shared state leaves WAITING_RESPONSE.
                    // FOUND_STANDARD_SAVE opens the comparison popup instead of a message.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.WAITING_RESPONSE)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.FOUND_STANDARD_SAVE)
                        {
                            DoCloudSaveComparisonPopup();
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NOT_SIGNED_IN)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NotSignedIn));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.EMPTY_CLOUD_SAVE)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.EmptyCloudSave));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.TIME_OUT)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorTimeOut));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NO_NETWORK_CONNECTION)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NoServerConnectionRetry));
                        }
                        else
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                    }
                }
                else if (currentState == CloudSaveManagerState.WAITING_GDRIVE)
                {
                    // Only the Google Drive wait pumps CloudSaveManager.UpdateCloudSaveManager
                    // here each frame; the other waits just read the shared state.
                    CloudSaveManager.UpdateCloudSaveManager();

                    // OpenGoogleDrive sets WAITING_RESPONSE before sending, so this branch settles
                    // only on the reply. It settles at once on the NO_SAVE_FOUND that
                    // OpenGoogleDrive sets when there is no save string.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.WAITING_RESPONSE)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.SAVE_SUCCESS)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveSuccess));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.SAVE_FAIL)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.FOUND_STANDARD_SAVE)
                        {
                            DoCloudSaveComparisonPopup();
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NO_SAVE_FOUND)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NOT_SIGNED_IN)
                        {
                            DoPopUp(TextDB.GetText(StringID.NotSignedInGoogleDrive));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.EMPTY_CLOUD_SAVE)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.EmptyCloudSave));
                        }
                        else
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }

                    }
                }
                else if (currentState == CloudSaveManagerState.WAITING_ICLOUD)
                {
                    // This wait treats both NONE and WAITING_RESPONSE as still pending.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.NONE && CloudSaveManager.cloudesavestate != CloudSaveState.WAITING_RESPONSE)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.SAVE_SUCCESS)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveSuccess));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.SAVE_FAIL)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.FOUND_STANDARD_SAVE)
                        {
                            DoCloudSaveComparisonPopup();
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NO_SAVE_FOUND)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NOT_SIGNED_IN)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NotSignedIniCloud));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.EMPTY_CLOUD_SAVE)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.EmptyCloudSave));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.UNSUPPORTED_TASK)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NotSignedIniCloud));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NO_NETWORK_CONNECTION)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NoServerConnectionRetry));
                        }
                        else
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Queues a message popup and returns to NONE. Leaving the waiting state also stops the
        /// please-wait page from being updated or drawn, and the buttons take input again.
        /// </summary>
        void DoPopUp(string text)
        {
            Spring.UI.Popup.CloudSave.CloudSavePopup popup = new Spring.UI.Popup.CloudSave.CloudSavePopup(text);
            Spring.UI.Popup.PopupQueueManager.Singleton.AddPopupToQueue(popup);

            currentState = CloudSaveManagerState.NONE;
        }

        /// <summary>
        /// Queues a comparison popup instead of a message and returns to NONE, the same way DoPopUp
        /// does.
        /// </summary>
        void DoCloudSaveComparisonPopup()
        {
            Spring.UI.Popup.CloudSave.CloudSaveComparisonPopup popup = new Spring.UI.Popup.CloudSave.CloudSaveComparisonPopup("", 0, 0);
            Spring.UI.Popup.PopupQueueManager.Singleton.AddPopupToQueue(popup);

            currentState = CloudSaveManagerState.NONE;
        }

        void SaveToCloud(BrasaVel.SocialManagerMain socialmanager)
        {
            // The guard stops a second request from starting while one is still being waited on.
            if (currentState == CloudSaveManagerState.NONE)
            {
                string saveString;
                string customString;

                // customString is the text that gets appended to the save string before the
                // upload.
                SpringUI_Main.GetCloudSaveInformation(out customString, out saveString);

                // While an account conflict blocks saving, no request is sent. Instead the state
                // becomes WAITING_SAVE with the shared state forced to SAVE_FAIL, so later in the
                // same Update call the polling path shows the failed message with the
                // unknown-error reason.
                if (BrasaVel.SocialManagerMain.BlockSaveGameDuringAccountConflict)
                {
                    currentState = CloudSaveManagerState.WAITING_SAVE;
                    pleaseWaitPage = new PleaseWaitPage();
                    pleaseWaitPage.SetPositionsOnRotate();

                    CloudSaveManager.cloudesavestate = CloudSaveState.SAVE_FAIL;

                    return;
                }

                SocialPair pair = null;
                bool recieverFound = false;
                // The Spring social pair supplies the UID the save is stored under. Without a pair
                // no request is made and success stays false.
                pair = socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.SPRING, out recieverFound);

                bool success = false;
                bool pairExists = false;
                if (recieverFound)
                {
                    CloudSaveManager.HasPix = true;

                    // The uploaded string is the save string with customString appended by the
                    // stripper helper.
                    CloudSaveManager.TryToSaveToCloud(Spring.Comms.SocialType.SPRING, out success, pair.UID, Spring.UI.Utils.CloudSaveStripper.AppendCloudDescriptorToSaveString(saveString, customString), "");
                    pairExists = true;
                }
                else
                {
                    CloudSaveManager.HasPix = false;
                }

                // success only reports that the request was accepted; the actual outcome is read
                // later from cloudesavestate while in WAITING_SAVE.
                if (success)
                {
                    pleaseWaitPage = new PleaseWaitPage();
                    pleaseWaitPage.SetPositionsOnRotate();
                    currentState = CloudSaveManagerState.WAITING_SAVE;
                }
                else
                {
                    // Failure reasons are checked in order, and a lost server connection wins over
                    // a missing pair. So a user who is both offline and without a pair sees the
                    // connection message.
                    if (!Spring.Comms.SpringCommManager.Singleton.ConnectedToServer)
                    {
                        DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.NoServerConnectionRetry));
                    }
                    else if (!pairExists)
                    {
                        DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.NotSignedIn));
                    }
                    else
                    {
                        DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                    }
                }
            }
        }

        void LoadFromCloud(BrasaVel.SocialManagerMain socialmanager)
        {
            // This uses the same guard and pair lookup as SaveToCloud, but appends nothing and
            // makes no account-conflict check.
            if (currentState == CloudSaveManagerState.NONE)
            {
                SocialPair pair = null;
                bool recieverFound = false;
                //If a pair is known to exist, we search for it.
                pair = socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.SPRING, out recieverFound);

                bool success = false;
                if (recieverFound)
                {
                    CloudSaveManager.TryToLoadFromCloudSave(Spring.Comms.SocialType.SPRING, out success, pair.UID);
                }

                // On success the wait page appears and WAITING_LOAD polls for the reply. Otherwise
                // the same order of reasons as for saving applies, under the load-failed headline.
                if (success)
                {
                    pleaseWaitPage = new PleaseWaitPage();
                    pleaseWaitPage.SetPositionsOnRotate();

                    currentState = CloudSaveManagerState.WAITING_LOAD;
                }
                else
                {
                    if (!Spring.Comms.SpringCommManager.Singleton.ConnectedToServer)
                    {
                        DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NoServerConnectionRetry));
                    }
                    else if (!recieverFound)
                    {
                        DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.NotSignedIn));
                    }
                    else
                    {
                        DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                    }
                }
            }
        }

        void OpenGoogleDrive(BrasaVel.SocialManagerMain socialmanager)
        {
            // The state is set first, so the polling block later in the same Update call handles
            // the Drive result. No NONE guard is needed because Update calls this method only from
            // NONE.
            currentState = CloudSaveManagerState.WAITING_GDRIVE;
            pleaseWaitPage = new PleaseWaitPage();

            string customString;
            string saveString;

            SpringUI_Main.GetCloudSaveInformation(out customString, out saveString);

            // The appended string is built before the null check, but it is only sent when
            // saveString is not null.
            string saveProcessedString = Spring.UI.Utils.CloudSaveStripper.AppendCloudDescriptorToSaveString(saveString, customString);

            // A missing save string is reported through the shared state as NO_SAVE_FOUND. Later
            // in the same Update call this becomes a load-failed popup with the unknown-error
            // reason.
            if (saveString == null)
            {
                CloudSaveManager.cloudesavestate = CloudSaveState.NO_SAVE_FOUND;
            }
            else
            {
                // Resetting to WAITING_RESPONSE first keeps a value left over from an earlier
                // request from settling this wait before the reply arrives.
                CloudSaveManager.cloudesavestate = CloudSaveState.WAITING_RESPONSE;
                CloudSaveManager.TryToOpenGoogleDrive(saveProcessedString, "", GetCloudSaveFileName());
            }
        }
        /// <summary>
        /// Builds a file name from local time: SAVE followed by the day, month, year, hour and
        /// second, joined by underscores. Numbers are not zero-padded, so day 5 and hour 9 appear
        /// as 5 and 9.
        /// </summary>
        string GetCloudSaveFileName()
        {
            return "SAVE" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString() + "_" +
                            DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Second.ToString();
        }

        public void DrawGameCloudSaveManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            // The please-wait page is drawn only during the Spring server save and load waits. The
            // Drive wait updates the page but does not draw it.
            buttonContainer.DrawPanelButtonsContainer(offset, spritebatch);

            if (currentState == CloudSaveManagerState.WAITING_SAVE ||
                currentState == CloudSaveManagerState.WAITING_LOAD)
            {
                pleaseWaitPage.DrawPleaseWaitPage(offset, springfont, spritebatch);
            }
        }
        public void SetPositionsOnRotate()
        {
        }
    }
}
