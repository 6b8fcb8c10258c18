using Spring.Comms.Core.GameEvents;
using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.Events;
using System;
using System.Collections.Generic;

namespace BrasaVel.User.U_Events
{
    /// <summary>
    /// Every event this player knows about, plus the index of the last event fetch, which is saved
    /// so the next fetch asks only for newer events.
    /// </summary>
    public class UserEvents
    {
        List<UserEvent> events;

        public int LastEventIndexGet = -1; //MINUS ONE REPRESENTS NEVER
        public bool EventsJustUpdated = false; // only flagged after LastEvent index change

        public UserEvents()
        {
            events = new List<UserEvent>();
        }

        public List<UserEvent> GetAllEvents()
        {
            return events;
        }

        public UserEvent GetEventByUID(string UID)
        {
            for(int i = 0; i < events.Count; i++)
            {
                if(events[i].eventbase.EventUID == UID)
                {
                    return events[i];
                }
            }
            return null;
        }

        public void ScoresHaveBeenSubmittedToLeaderBoard(List<EventScoreInfo> TheseScoresAreSubmitting, UserData user)
        {
            //Go over each of the scores we have just submitted
            for(int i = 0; i < TheseScoresAreSubmitting.Count; i++)
            {
                //cycle our events to find a match - when you get one, erase the submitted score value
                for(int j = 0; j < events.Count; j++)
                {
                    if(TheseScoresAreSubmitting[i].EventUID == events[j].eventbase.EventUID)
                    {
                        events[j].SubmittedScoreToServer(TheseScoresAreSubmitting[i].Score);
                        //once submitted - is our stored score the same as the submitted score?
                        int ThisEventsScore = events[j].GetScore();
                        // A difference means score arrived after the request was built, so the
                        // flag stays set and the new value goes out next time.
                        bool ScoreHasChangedSinceSending = TheseScoresAreSubmitting[i].Score != ThisEventsScore;

                        //IF the stored score has changed - we should leave the 'NeedsToBeSubmitted' flag so it remains in the Updates sent to the server
                        if(ScoreHasChangedSinceSending == false)
                        {
                            //if the two are the same (no new submission to the server has been made (which yields a new score and a new submit request)  -                        
                            //then its safe to assume that the server now has our score stored. so - it no longer needs to be submitted - clear the pending submit flag
                            events[j].HasScoreToSubmit = false;
                        }
                        //if its changed - we have received a score SINCE sending this request. In this case, this score will be submitted next time automatically

                        user.ThisUserWantsToSave = true;
                    }
                }
                
            }
        }

        /// <param name="eventsretrievedfromserver"> THERE SHOULD ALL BE NEW - don't return ones we already know about, or we have no parrity check and will overwrite our score with new data</param>
        /// <param name="NewEventIndexGet"></param>
        public void VallidateNewEventsOnGetFromServer(List<EventBase> eventsretrievedfromserver, int NewEventIndexGet)
        {
            //edge case here - we requested and got no more events. the server still bounces that our index id is correct. We should trust this and ignore this data
            if(eventsretrievedfromserver.Count == 0 && NewEventIndexGet < 0)
            {
                // An empty result with a negative index means nothing new; the stored index is
                // kept.
                return;
            }

            //Check we havent already requested new events and got them - these events should all be newer than the last event index we requested
            if(LastEventIndexGet >= NewEventIndexGet)
            {
                // The index must go up with every fetch; a repeat or lower index is treated as an
                // error, and the index is not updated.
                throw new Exception("WE JUST GOT THE SAME EVEN SET BACK...no need to ask for this");
            }
            // The index is stored before the merge, so it stays advanced even if the merge below
            // fails.
            LastEventIndexGet = NewEventIndexGet;


            for(int i = 0; i < events.Count; i++)
            {
                //we need to overwrite our logged events in case they have changed attributes on the server
                for (int j = eventsretrievedfromserver.Count - 1; j > -1; j-- )
                {
                    // Matched events keep their local score and only take the server's new base.
                    // They are removed from the incoming list so they are not added again below.
                    if (events[i].eventbase.EventUID == eventsretrievedfromserver[j].EventUID)
                    {
                        events[i].OverwriteBase(eventsretrievedfromserver[j]);
                        //RemoveThis one off the list (so we don't add it later)
                        eventsretrievedfromserver.RemoveAt(j);
                        // This flag is set to false for updates of known events, so only brand-new
                        // events leave it true.
                        EventsJustUpdated = false;
                    }
                }
            }

            //ADD THE REST as new Events
            for (int i = 0; i < eventsretrievedfromserver.Count; i++)
            {
                events.Add(new UserEvent(eventsretrievedfromserver[i]));
                EventsJustUpdated = true;
            }
        }

        /// <summary>
        /// Get the score by using an event UID
        /// </summary>
        /// <param name="EventUID"></param>
        /// <returns></returns>
        public int GetScoreFromLocalEvent(string EventUID)
        {
            for(int i = 0; i < events.Count; i++)
            {
                if(events[i].eventbase.EventUID == EventUID)
                {
                    return events[i].GetScore();
                }
            }
            // Unlike GetScoreFromEventByUID, an unknown UID throws here instead of returning 0.
            throw new Exception("trying to get a score from an event you havent got saved...");
        }

        internal void AddScoreTouserEvents(int NewScore, string EventUID)
        {
            for (int i = 0; i < events.Count; i++)
            {
                if (events[i].eventbase.EventUID == EventUID)
                {
                    // Scores for an unknown event UID are dropped without error.
                    events[i].HandleScore(NewScore);
                }
            }           
        }

        public int GetScoreFromEventByUID(string EventUID)
        {
            for (int i = 0; i < events.Count; i++)
            {
                if (events[i].eventbase.EventUID == EventUID)
                {
                    return events[i].GetScore();
                }
            }
            // Zero here is also what an event with no score returns, so callers cannot tell the
            // two apart.
            return 0;
        }

        public int GetCollectiveScoreFromEventByUID(string inEventUID)
        {
            for (int i = 0; i < events.Count; i++)
            {
                if (events[i].eventbase.EventUID == inEventUID)
                {
                    return events[i].GetCollectiveScore();
                }
            }
            return 0;
        }

        public bool StillHasScoresToSubmitToServer()
        {
            for(int i = 0; i < events.Count; i++)
            {
                if(events[i].HasScoreToSubmit)
                {
                    return true;
                }
            }
            return false;
        }


        public void SubmitNewScoresToServer(UserData user)
        {


            List<EventScoreInfo> SubmissionList = new List<EventScoreInfo>();

            for (int i = 0; i < events.Count; i++)
            {
                if (events[i].HasScoreToSubmit)
                {
                    bool VallidForSubmit = false;
                    string ClanID = "";
                    bool HasClan = true;
                    // A clan event needs this player to be in a party of that type. Events with no
                    // party type are sent with an empty clan ID.
                    if(events[i].eventbase.eventclan != Spring.Comms.PartyType.NotInParty)
                    {
                        bool HasThisPartyType = false;
                        var party = user.Partylists.GetThisParty(events[i].eventbase.eventclan, out HasThisPartyType);
                        if(HasThisPartyType)
                        {
                            ClanID = party.GetClanDescriptor().ClanID;
                            HasClan = true;
                        }
                        else
                        {
                            HasClan = false;
                        }
                    }

                    //SUBMIT - we are going over all the events - do we need to submit their score?
                    string PixUID = user.GetPixUID(out VallidForSubmit);

                    if(VallidForSubmit && HasClan)
                    {
                        SubmissionList.Add(new EventScoreInfo(events[i].eventbase.EventUID, events[i].GetScore(), PixUID, ClanID));
                    }
                    else
                    {
                        // One event that cannot be sent throws before anything is sent, so none of
                        // the queued scores go out.
                        throw new Exception("Use doesnt have the things they need to submit their score");
                    }                    
                }
            }

            // No request is made when nothing is pending.
            if(SubmissionList.Count > 0) //send notification that your on your way
                BrasaVel.ServerQuery.ServerQueryManager.SubmitEventScores(SubmissionList, user);
        }


        public List<UserEvent> GetActiveEvents(DateTime TimeNow)
        {
            List<UserEvent> returnEvents = new List<UserEvent>();
            for(int i = 0; i < events.Count; i++)
            {
                if(events[i].GetIsActive(TimeNow))
                {
                    returnEvents.Add(events[i]);
                }
            }
            return returnEvents;
        }

        

        public List<UserEvent> GetExpiredEventsByDateTime(DateTime TimeToCheckAgainst, bool UnclaimedOnly)
        {
            List<UserEvent> returnEvents = new List<UserEvent>();
            for (int i = 0; i < events.Count; i++)
            {
                // This uses GetExpired, so it returns events that have expired by the given
                // time.
                if (events[i].GetExpired(TimeToCheckAgainst))
                {
                    if (UnclaimedOnly && events[i].HasBeenClaimed)
                    {
                        //we only want unclaimed events - this one is claimed, so dont return
                        continue;
                    }


                    returnEvents.Add(events[i]);
                }
            }
            return returnEvents;
        }


        public List<UserEvent> GetExpiredEvents(DateTime TimeNow, bool UnclaimedOnly)
        {
            List<UserEvent> returnEvents = new List<UserEvent>();
            for (int i = 0; i < events.Count; i++)
            {
                if (events[i].GetExpired(TimeNow))
                {
                    if (UnclaimedOnly && events[i].HasBeenClaimed)
                    {
                        //we only want unclaimed events - this one is claimed, so dont return
                        continue;
                    }

                    returnEvents.Add(events[i]);
                }
            }
            return returnEvents;
        }


        public UserEvents(SEngine.Reader reader)
        {
            int eventcount = 0;
            // LastEventIndexGet is read before the event count, matching SaveUserEvents.
            reader.ReadInt("u", ref LastEventIndexGet);

            reader.ReadInt("u", ref eventcount);
            events = new List<UserEvent>();
            for (int i = 0; i < eventcount; i++)
            {
                events.Add(new UserEvent(reader));
            }
        }

        public UserEvents(System.IO.BinaryReader binaryreader)
        {
            int eventcount = 0;
            LastEventIndexGet = binaryreader.ReadInt32();

            eventcount = binaryreader.ReadInt32();
            events = new List<UserEvent>();
            for (int i = 0; i < eventcount; i++)
            {
                events.Add(new UserEvent(binaryreader));
            }
        }


        public void SaveUserEvents(SEngine.Writer writer)
        {
            writer.WriteInt("u", LastEventIndexGet);

            writer.WriteInt("u", events.Count);
            for(int i = 0; i < events.Count; i++)
            {
                events[i].SaveUserEvent(writer);
            }
        }

        public void SaveUserEvents(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(LastEventIndexGet);

            binarywriter.Write(events.Count);
            for (int i = 0; i < events.Count; i++)
            {
                events[i].SaveUserEvent(binarywriter);
            }
        }
    }
}
