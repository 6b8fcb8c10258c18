
/*
 * Keeps a static list of pending trophy-dice network events and routes server callbacks to them.
 * AddEvent builds an item from a battle result and appends it. UpdateAllEvents advances each item
 * every frame and drops the ones that flag themselves for deletion. The download, upload and error
 * callbacks each carry a UID and walk the list in insertion order, stopping at the first item that
 * reports it handled that UID.
 */
namespace PixelDice.PVP_Mode
{
    internal class PVP_NetworkEventScheduler
    {
        internal static void AddEvent(string UID, int TrophyDiceAFterBattle, bool ThisPlayerLost, bool TheChestWasOpened, bool RetrieveCountOnly, bool readingprivatetrophydice = false)
        {
            
           
            // The item's own setup receives every parameter unchanged. The scheduler only stores
            // the item and keeps no other state about it.
            PVP_EventScheduleItem item = new PVP_EventScheduleItem();
            item.SetUpNewEvent(UID, TrophyDiceAFterBattle, ThisPlayerLost, TheChestWasOpened, RetrieveCountOnly, readingprivatetrophydice);
            // Items are only appended, so the oldest event for a UID sits first and wins the
            // first-match search in the callbacks below.
            scheduleevents.Add(item);
        }

        static System.Collections.Generic.List<PVP_EventScheduleItem> scheduleevents = new System.Collections.Generic.List<PVP_EventScheduleItem>();

        internal static void UpdateAllEvents(float DeltaTime)
        {
           
            // The loop runs backwards so that removing the current item does not shift the indices
            // of items not yet visited.
            for (int loop = scheduleevents.Count - 1; loop > -1; loop--)
            {
                // Null entries are skipped and left in the list.
                if (scheduleevents[loop] != null)
                {
                    
                    scheduleevents[loop].UpdateEventScheduleItem(DeltaTime);
                    if (scheduleevents[loop].ToBeDeleted)
                    {
                        scheduleevents.Remove(scheduleevents[loop]);
                    }
                }
            }
        }

        internal static void TrophyDIceCountDownloadedFromServer(int DiceCount, string UID)
        {
            bool eventfound = false;
            // After an item returns true, the flag stops any later items, including ones with the
            // same UID, from seeing this download.
            foreach (PVP_EventScheduleItem item in scheduleevents)
            {
                if (!eventfound)
                {
                   eventfound= item.CheckEventJustDownloaded(UID, DiceCount);
                }
            }
        }

        internal static void TrophyDiceUploaded(string UID)
        {
            bool eventfound = false;
            // Same first-match rule as the download callback: only the earliest item accepting
            // this UID is told the upload finished.
            foreach (PVP_EventScheduleItem item in scheduleevents)
            {
                if (!eventfound)
                {
                    eventfound = item.UploadComplete(UID);
                }
            }
        }

        internal static void TrophyDiceDownloadError(string UID)
        {
            bool eventfound = false;
            // A download error reaches only the first item that accepts the UID.
            foreach (PVP_EventScheduleItem item in scheduleevents)
            {
                if (!eventfound)
                {
                    eventfound= item.ErrorOnDownload(UID);
                }
            }
        }
        internal static void TrophyDiceUploadError(string UID)
        {
            bool eventfound = false;
            // An upload error reaches only the first item that accepts the UID.
            foreach (PVP_EventScheduleItem item in scheduleevents)
            {
                if (!eventfound)
                {
                    eventfound = item.ErrorOnUpload(UID);
                }
            }
        }

        
    }
}
