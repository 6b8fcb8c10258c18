using System;
using System.Runtime;
using System.Security.Cryptography;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using SEngine.Utils;

namespace SEngine.Time
{
    /// <summary>
    /// Gives device UTC shifted by the offset measured at the last server answer, or plain device
    /// UTC when there is none.
    /// </summary>
    public class DateTimeManager
    {
        TryToGetADate getdatetime;
        public bool IsCurrentlyUsingServerTime;
        private DateTime timenow;

        private Int64 DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet;
        private DateTime UTCAtLastServerDateTimeGet;
        public DateTime TimeOfLastServerGet;
        // should we try to get a new datetime.
        private Boolean isQueryingForServerDateTime;


        private DateTime LastServerTimeRecorded; // Used to check that time isnt jsut being changed
		public bool TriedToGetDateThisFrame;

        public DateTimeManager()
        {
            IsCurrentlyUsingServerTime = false;
            timenow = System.DateTime.UtcNow;
            isQueryingForServerDateTime = false;

            LastServerTimeRecorded = new DateTime ();
        }


		public void ForceDataTmeFromSpringserver(DateTime _dateTime)
		{
			IsCurrentlyUsingServerTime = true;
			TimeOfLastServerGet = _dateTime; // This isnt hte time of the last server get, but this is what Im forcing it to be
			// Offset in ticks from device UTC to the given time. GetDateTimeNow adds it to device
			// UTC later.
			DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet = TimeOfLastServerGet.Ticks - System.DateTime.UtcNow.Ticks;
			UTCAtLastServerDateTimeGet = System.DateTime.UtcNow;

			LastServerTimeRecorded = TimeOfLastServerGet;
		}



        // this is called when the function trygetdatetime is finsihed
        private void OnDateTimeRetrieved(String _errorStr, DateTime _dateTime)
        {
			// Any error text turns server time off and leaves the earlier offset and times
			// untouched.
			if (String.IsNullOrEmpty ( _errorStr) == false)
            {
                // Handle error.
                IsCurrentlyUsingServerTime = false;
            }
            else
            {
                IsCurrentlyUsingServerTime = true;
                TimeOfLastServerGet = _dateTime;
                DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet = TimeOfLastServerGet.Ticks - System.DateTime.UtcNow.Ticks;
                UTCAtLastServerDateTimeGet = System.DateTime.UtcNow;

				LastServerTimeRecorded = TimeOfLastServerGet;
            }
            // Cleared on both outcomes so TryToGetDateTime can start another request.
            isQueryingForServerDateTime = false;
        }





        public void UpdateDateTimeToServerNow()
        {
            TryToGetDateTime();
        }




		/// <summary>
		/// Allow us to not have to constantly try and get the time if its never going to be gotten
		/// </summary>
		public bool TimeHasBeenGotFromServerAtLeastOnce()
		{
			// Zero ticks is the unset state. LoadTime can restore a saved value.
			return LastServerTimeRecorded.Ticks != 0 ? true : false;
		}

		/// <summary>
		/// Sometimes we want the time from the last server get, if we care about how much time has passed since then
		/// </summary>
		public DateTime GetLastServerTime(out bool TimeHasBeenSet)
		{
			TimeHasBeenSet = false;
			if (LastServerTimeRecorded.Ticks != 0)
				TimeHasBeenSet = true;

			return LastServerTimeRecorded;
		}

		/// <summary>
		/// Inteded for non-urgent situations that must be handled but can wait
		/// </summary>
		public void SmartForceGetTimeFromServer()
		{
			// Check that the time has been used dirty
			DateTime utcTimeNow = System.DateTime.UtcNow;
			TimeSpan TimeTookTimeTake = utcTimeNow - UTCAtLastServerDateTimeGet;
			int TimeAbsVal = (int)System.Math.Abs (TimeTookTimeTake.TotalHours);

			System.Console.WriteLine ("[DATETIME] timedifference(H) = " + TimeAbsVal);

			// Requests only when more than 8 hours have passed since the last answer. Before any
			// answer, that reference is DateTime's zero, so it always requests.
			if (TimeTookTimeTake.TotalHours > 8)
				TryToGetDateTime();
		}
			

        public DateTime GetDateTimeNow(out Boolean WasServerTime, Boolean ForceUpdate = false)
        {

            Boolean UseDebug = false;

            WasServerTime = false;

            if (UseDebug == true)
            {
                WasServerTime = true;
                return System.DateTime.UtcNow;
            }

            if (ForceUpdate)
            {
                TryToGetDateTime();
            }




            // The server offset counts as valid for 8 hours after the answer. Past that, the
            // shifted time is still returned but flagged as not server time, and a new request
            // starts.
            if (IsCurrentlyUsingServerTime == true)
            {
                DateTime Yada = new DateTime (System.DateTime.UtcNow.Ticks + DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet);


                // then we can say that this has been waiting on the system for too long, and therefore it makes sense to ke
                if (System.DateTime.UtcNow > UTCAtLastServerDateTimeGet.AddHours (8))
                {
                IsCurrentlyUsingServerTime = false;
                    TryToGetDateTime ();

                    // Must do this, otherwise the true server time will be the value that gets saved causing save file crashes in certain days. OVer June
                    WasServerTime = false;
            }
                else
                {
                    WasServerTime = true;
            }



                return Yada;
        }

            return System.DateTime.UtcNow;
        }


        /// <summary>
        /// Only one request runs at a time. The flag is cleared by OnDateTimeRetrieved or when
        /// construction throws. TriedToGetDateThisFrame is set even if a request is in flight and
        /// is not cleared here.
        /// </summary>
        private void TryToGetDateTime()
        {
			TriedToGetDateThisFrame = true;
            if (isQueryingForServerDateTime == false)
            {
                isQueryingForServerDateTime = true;

                // First time, set up how we are going to retrieve the time
                try
                {
                    getdatetime = new TryToGetADate(OnDateTimeRetrieved, true);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    isQueryingForServerDateTime = false;
                }
            }
        }

		public void SaveTime(Writer writer)
		{
			
			// Only the last server time is saved, not the offset. After loading, server time stays
			// off until a new answer arrives.
			writer.WriteLong ("t", LastServerTimeRecorded.Ticks);
		}

		public void LoadTime(Reader reader)
		{

			long ti = 0;
			reader.ReadLong ("t", ref ti);
			LastServerTimeRecorded = new DateTime (ti);
		}

		public void MergeDateTimeManagersForMultiplePlayers(DateTimeManager date_timemanager)
		{
			bool hasBeentime;
			DateTime RecordedTimeToBeMergedWithThisCurrentTimeManager = date_timemanager.GetLastServerTime (out hasBeentime);


			// Keeps the later of the two recorded server times. An unset one never replaces this
			// one.
			if (hasBeentime == true && RecordedTimeToBeMergedWithThisCurrentTimeManager > LastServerTimeRecorded)
			{
				LastServerTimeRecorded = RecordedTimeToBeMergedWithThisCurrentTimeManager;
			}
		}
    }
}
