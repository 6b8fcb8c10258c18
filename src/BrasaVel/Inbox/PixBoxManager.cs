/*
 * Holds polling state for inbox updates: a last-request time given at construction, plus flags for
 * an update in progress and for a known server status. UpdatePixBoxManager only goes on while
 * SpringCommManager reports a connection, no update is running and the status is known. It then
 * compares the last-request time against a two-second window before setting the updating flag.
 */
using System;
using Spring.Comms;

namespace BrasaVel.Inbox
{
    class PixBoxManager
    {
        bool IsUpdatingPixBox;
        public PixBoxManager(DateTime timeLastRequested)
        {
            IsUpdatingPixBox = false;
            HasServerStatus = false;

            TimeLastRequested = timeLastRequested;
        }

        bool HasServerStatus;
        DateTime TimeLastRequested;
        DateTime TimeLastServerRequested;
        public void UpdatePixBoxManager()
        {
            if (SpringCommManager.Singleton.ConnectedToServer == true)
            {
                if (IsUpdatingPixBox == false)
                {
                    if (HasServerStatus)
                    {
                        // The window ends 2000 ms after the last request; a request at time t
                        // gives t plus 2 seconds.
                        DateTime TimeToCheck = TimeLastRequested.AddMilliseconds(2000.0f);
                        DateTime time = TimeLastRequested;
                        if (time > TimeToCheck && IsUpdatingPixBox == false)
                        {
                            IsUpdatingPixBox = true;
                        }
                    }
                }
            }
        }
    }
}
