/*
 * Tracks one pending trophy-dice exchange with the server for a single user ID. SetUpNewEvent
 * stores the change and asks PVP_GameManager to download the user's current count.
 * CheckEventJustDownloaded then either stores the downloaded value locally or applies the change,
 * uploads the result and moves to SubmittingData. UploadComplete, the two error callbacks or the
 * timeout in UpdateEventScheduleItem set ToBeDeleted so the owner can drop the item. Each callback
 * returns true only when the given ID matches this item.
 */
using System;
using PixelDice.PVP_Criticals;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Mode
{
    class PVP_EventScheduleItem
    {
        #region Variables

        public bool ToBeDeleted;

        #endregion





        #region FIelds and Properties

        /// <summary>
        /// State only moves from WaitingForData to SubmittingData. Downloads are acted on only
        /// while waiting for data, and upload completion only while submitting.
        /// </summary>
        StateofEvent state;
        bool readingprivatetrophydice;
        int TrophyDiceLostOrGained;
        bool ThisPlayerLostTheBattle;
        bool ChestWasOpenedInThisBattle;
        string UserID;
        float TimerForTimeOut;
        bool RetrieveDataOnly;

        enum StateofEvent
        {
            WaitingForData,
            SubmittingData
        }

        #endregion





        public PVP_EventScheduleItem()
        {
            ToBeDeleted = false;
            state = StateofEvent.WaitingForData;
            TimerForTimeOut = 0;
        }

        /// <summary>
        /// Past 59 accumulated DeltaTime the item is flagged for deletion, whatever its state. The
        /// timer is reset at setup and again when a download arrives, so the upload gets a full
        /// period of its own.
        /// </summary>
        public void UpdateEventScheduleItem(float DeltaTime)
        {
            TimerForTimeOut += DeltaTime;
            if (TimerForTimeOut > 59)
            {
                ToBeDeleted = true;
            }
        }

        public void SetUpNewEvent(string UID, int _TrophyDiceLostOrGained, bool ThisPlayerLost, bool TheChestWasOpened, bool JustRerievingDataOnly, bool _readingprivatetrophydice)
        {
            Console.WriteLine("Setting Up New Event");
            UserID = UID;
            readingprivatetrophydice = _readingprivatetrophydice;
            PVP_GameManager.GetTrophyDiceFromServer(UID);
            TimerForTimeOut = 0;
            TrophyDiceLostOrGained = _TrophyDiceLostOrGained;
            ThisPlayerLostTheBattle = ThisPlayerLost;
            ChestWasOpenedInThisBattle = TheChestWasOpened;
            RetrieveDataOnly = JustRerievingDataOnly;
        }

        public bool CheckEventJustDownloaded(string _UID, int TrophyDIceReadFromServer)
        {
            bool result = false;
            if (state == StateofEvent.WaitingForData && UserID == _UID)
            {
                result = true;
                // A read-only event copies the server value into the local player's count or into
                // the opponent fields, depending on which ID it belongs to, and finishes at once.
                // An ID that matches neither stays pending until the timeout.
                if (RetrieveDataOnly)
                {
                    if (UserID == SignInController.mInstance.GetPlayerID())
                    {
                        Player.TrophyDiceCount = TrophyDIceReadFromServer;
                        ToBeDeleted = true;
                    }
                    else if (UserID == PVP_GameManager.OpponentID)
                    {
                        PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer = false;
                        PVP_GameManager.OpponentTrophyDice = TrophyDIceReadFromServer;

                        PVP_GameManager.OpponentTrophyDiceForDrawingOnly = PVP_GameManager.OpponentTrophyDice;

                        ToBeDeleted = true;

                        // Tells a caller that is waiting that the opponent's count has arrived.
                        if (PVP_GameManager.WaitingForTrophyDiceDownload == true)
                        {
                            PVP_GameManager.WaitingForTrophyDiceDownload = false;
                            PVP_GameManager.TrophyDiceDownloaded = true;
                        }
                    }
                }
                else
                {
                    TimerForTimeOut = 0;

                    // This bit is used so that dice count can never go below 0, can only reach 0.
                    if (TrophyDIceReadFromServer + TrophyDiceLostOrGained > 0)
                    {
                        TrophyDIceReadFromServer += TrophyDiceLostOrGained;
                    }
                    else
                    {
                        // Example: 3 on the server with a change of -5 sends 0, and with a change
                        // of 4 it sends 7. A sum of exactly 0 also lands here.
                        TrophyDIceReadFromServer = 0;
                    }

                    PVP_GameManager.SendTrophyDiceToServer(UserID, TrophyDIceReadFromServer);

                    // From here only UploadComplete, an error or the timeout removes the item, and
                    // further downloads for this ID are ignored.
                    state = StateofEvent.SubmittingData;

                    // Run just to keep local file up to date for should data disappear.    
                    if (UserID == SignInController.mInstance.GetPlayerID())
                    {
                        Player.TrophyDiceCount = TrophyDIceReadFromServer;
                    }
                    
                    if (UserID == PVP_GameManager.OpponentID)
                    {
                        PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer = false;
                        PVP_GameManager.OpponentTrophyDice = TrophyDIceReadFromServer;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Download and upload errors delete the item in either state, whereas UploadComplete also
        /// requires SubmittingData.
        /// </summary>
        public bool ErrorOnDownload(string UID)
        {
            bool result = false;
            if (UserID == UID)
            {
                result = true;
                ToBeDeleted = true;
            }

            return result;
        }

        public bool ErrorOnUpload(string UID)
        {
            bool result = false;
            if (UserID == UID)
            {
                result = true;
                    ToBeDeleted = true;
            }

            return result;
        }

        public bool UploadComplete(string UID)
        {
            bool result = false;
            if (UserID == UID && state == StateofEvent.SubmittingData)
            {
                result = true;
                ToBeDeleted = true; 
            }

            return result;
        }
    }
}
