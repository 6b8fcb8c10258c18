/*
 * Tracks one game event for the local user: the EventBase definition, the user's own score held in
 * pScore, a running CollectiveScore and two flags, HasScoreToSubmit and HasBeenClaimed.
 * HandleScore applies each new score according to the event's scoretype, where Overwrite keeps the
 * best score and Add accumulates. It caps pScore at TGTScore for DistributedTarget goals and
 * raises HasScoreToSubmit. SubmittedScoreToServer takes a submitted amount back off pScore for Add
 * events. Each save method writes its fields in a fixed order, and the matching reader constructor
 * must read them back in exactly that order.
 */
using SEngine.Objects;
using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using System;

namespace BrasaVel.User.U_Events
{
    public class UserEvent
    {
        /// <summary>
        /// Replaced as a whole by OverwriteBase; the score fields are left as they are when that
        /// happens.
        /// </summary>
        public EventBase eventbase;
        NumberObfiscatorV1 pScore;
        /// <summary>
        /// Under Overwrite it is set to the last accepted score. Under Add it grows by each
        /// accepted NewScore and is not reduced by SubmittedScoreToServer.
        /// </summary>
        int CollectiveScore;
        /// <summary>
        /// Set to true by HandleScore whenever a score is accepted; nothing in this class clears
        /// it.
        /// </summary>
        public bool HasScoreToSubmit;
        /// <summary>
        /// Get the collective score of all players in the target event (including me)
        /// </summary>
        /// <returns></returns>
        public int GetCollectiveScore()
        {
            return CollectiveScore;
        }

        public bool HasBeenClaimed = false;


        /// <summary>
        /// A new event starts with a fresh pScore built from SocialManagerMain.rnd. CollectiveScore
        /// is 0 and both flags are false.
        /// </summary>
        public UserEvent(EventBase _eventbase)
        {
            eventbase = _eventbase;
            pScore = new NumberObfiscatorV1(SocialManagerMain.rnd);
        }

        /// <summary>
        /// The read order is event base, pScore, CollectiveScore, HasScoreToSubmit, HasBeenClaimed,
        /// which mirrors SaveUserEvent(SEngine.Writer).
        /// </summary>
        public UserEvent(SEngine.Reader reader)
        {
            eventbase = new EventBase();
            LoadEventBase(reader);
            pScore = new NumberObfiscatorV1();
            pScore.LoadObfiscatorValuesFromFile(SEngine.Game1.Rnd, reader);
            reader.ReadInt("e", ref CollectiveScore);
            reader.ReadBool("e", ref HasScoreToSubmit);
            reader.ReadBool("e", ref HasBeenClaimed);
        }
        /// <summary>
        /// Same order as the SEngine reader, but read from the raw stream written by
        /// SaveUserEvent(BinaryWriter).
        /// </summary>
        public UserEvent(System.IO.BinaryReader binaryreader)
        {
            eventbase = new EventBase();
            LoadEventBase(binaryreader);
            pScore = new NumberObfiscatorV1();
            pScore.LoadObfiscatorValuesFromFile(SEngine.Game1.Rnd, binaryreader);
            CollectiveScore = binaryreader.ReadInt32();
            HasScoreToSubmit = binaryreader.ReadBoolean();
            HasBeenClaimed = binaryreader.ReadBoolean();
        }


        /// <summary>
        /// Every field is written under the key "e"; only the order tells the fields apart, so
        /// adding a field means changing both this method and the reader constructor at the same
        /// place.
        /// </summary>
        public void SaveUserEvent(SEngine.Writer writer)
        {
            SaveEvntBase(writer);
            pScore.SaveObfiscator(writer);
            writer.WriteInt("e", CollectiveScore);
            writer.WriteBool("e", HasScoreToSubmit);
            writer.WriteBool("e", HasBeenClaimed);
        }
        public void SaveUserEvent(System.IO.BinaryWriter binarywriter)
        {
            SaveEvntBase(binarywriter);
            pScore.SaveObfiscator(binarywriter);
            binarywriter.Write(CollectiveScore);
            binarywriter.Write(HasScoreToSubmit);
            binarywriter.Write(HasBeenClaimed);
        }

        /// <summary>
        /// The field order must match SaveEvntBase(SEngine.Writer). enumout is reused as scratch
        /// for each int before it is assigned or cast to its enum, and TimeSecondary is read as a
        /// single byte.
        /// </summary>
        void LoadEventBase(SEngine.Reader reader)
        {
            //ok loading starts here..
            //eventbase
            eventbase.revealeventtime = reader.ReadDateTime("e");
            eventbase.starteventtime = reader.ReadDateTime("e");
            eventbase.endeventtime = reader.ReadDateTime("e");
            eventbase.eventexpiretime = reader.ReadDateTime("e");

            int enumout = 0;
            reader.ReadInt("e", ref enumout);
            eventbase.EntryTickets = enumout;
            reader.ReadInt("e", ref enumout);
            eventbase.ticketperiod = (Ev_TimePeriodForTickets)enumout;
            reader.ReadInt("e", ref enumout);
            eventbase.TicketRefreshAmount = enumout;
            byte secondarytimeout = 0;
            reader.ReadByte("e", ref secondarytimeout);
            eventbase.TimeSecondary = secondarytimeout;
            reader.ReadInt("e", ref enumout);
            eventbase.PlatformsAvailable = (EventPlatforms)enumout;
            reader.ReadInt("e", ref enumout);
            eventbase.entrygroup = (Ev_Group)enumout;
            reader.ReadInt("e", ref enumout);
            eventbase.scoretype = (Ev_ScoreType)enumout;
            reader.ReadInt("e", ref enumout);
            eventbase.goaltype = (Ev_GoalType)enumout;
            reader.ReadInt("e", ref enumout);
            eventbase.eventclan = (PartyType)enumout;
            reader.ReadInt("e", ref eventbase.TGTScore);
            reader.ReadString("e", ref eventbase.EventUID);
            reader.ReadString("e", ref eventbase.EventName);
            reader.ReadString("e", ref eventbase.ObjectiveString);
            reader.ReadBool("e", ref eventbase.IsAPersistentEvent);
            reader.ReadString("e", ref eventbase.RewardString);
            reader.ReadString("e", ref eventbase.ParticipationRewardString);
            reader.ReadString("e", ref eventbase.EventData);

            reader.ReadBool("e", ref eventbase.Beta);
        }

        /// <summary>
        /// Times arrive as Int64 tick counts, written from .Ticks in SaveEvntBase. new
        /// DateTime(ticks) gives DateTimeKind.Unspecified, because the kind is not stored.
        /// </summary>
        void LoadEventBase(System.IO.BinaryReader binaryreader)
        {
            //ok loading starts here..
            //eventbase
            eventbase.revealeventtime = new DateTime(binaryreader.ReadInt64());
            eventbase.starteventtime = new DateTime(binaryreader.ReadInt64());
            eventbase.endeventtime = new DateTime(binaryreader.ReadInt64());
            eventbase.eventexpiretime = new DateTime(binaryreader.ReadInt64());

            int enumout = 0;
            enumout = binaryreader.ReadInt32();
            eventbase.EntryTickets = enumout;
            enumout = binaryreader.ReadInt32();
            eventbase.ticketperiod = (Ev_TimePeriodForTickets)enumout;
            enumout = binaryreader.ReadInt32();
            eventbase.TicketRefreshAmount = enumout;
            byte secondarytimeout = 0;
            secondarytimeout = binaryreader.ReadByte();
            eventbase.TimeSecondary = secondarytimeout;
            enumout = binaryreader.ReadInt32();
            eventbase.PlatformsAvailable = (EventPlatforms)enumout;
            enumout = binaryreader.ReadInt32();
            eventbase.entrygroup = (Ev_Group)enumout;
            enumout = binaryreader.ReadInt32();
            eventbase.scoretype = (Ev_ScoreType)enumout;
            enumout = binaryreader.ReadInt32();
            eventbase.goaltype = (Ev_GoalType)enumout;
            enumout = binaryreader.ReadInt32();
            eventbase.eventclan = (PartyType)enumout;
            eventbase.TGTScore = binaryreader.ReadInt32();
            eventbase.EventUID = binaryreader.ReadString();
            eventbase.EventName = binaryreader.ReadString();
            eventbase.ObjectiveString = binaryreader.ReadString();
            eventbase.IsAPersistentEvent = binaryreader.ReadBoolean();
            eventbase.RewardString = binaryreader.ReadString();
            eventbase.ParticipationRewardString = binaryreader.ReadString();
            eventbase.EventData = binaryreader.ReadString();

            eventbase.Beta = binaryreader.ReadBoolean();
        }

        void SaveEvntBase(SEngine.Writer writer)
        {
            writer.WriteDateTime("e", eventbase.revealeventtime);
            writer.WriteDateTime("e", eventbase.starteventtime);
            writer.WriteDateTime("e", eventbase.endeventtime);
            writer.WriteDateTime("e", eventbase.eventexpiretime);

            writer.WriteInt("e", eventbase.EntryTickets);
            writer.WriteInt("e", (int)eventbase.ticketperiod);
            writer.WriteInt("e", eventbase.TicketRefreshAmount);
            writer.WriteByte("e", eventbase.TimeSecondary);
            writer.WriteInt("e", (int)eventbase.PlatformsAvailable);

            writer.WriteInt("e", (int)eventbase.entrygroup);
            writer.WriteInt("e", (int)eventbase.scoretype);
            writer.WriteInt("e", (int)eventbase.goaltype);
            writer.WriteInt("e", (int)eventbase.eventclan);
            writer.WriteInt("e", eventbase.TGTScore);

            writer.WriteString("e", eventbase.EventUID);
            writer.WriteString("e", eventbase.EventName);
            writer.WriteString("e", eventbase.ObjectiveString);
            writer.WriteBool("e", eventbase.IsAPersistentEvent);
            writer.WriteString("e", eventbase.RewardString);
            writer.WriteString("e", eventbase.ParticipationRewardString);
            writer.WriteString("e", eventbase.EventData);

            writer.WriteBool("e", eventbase.Beta);
        }

        void SaveEvntBase(System.IO.BinaryWriter binarywriter)
        {
            // Writes each time as its Ticks value (Int64) so that LoadEventBase(BinaryReader) can
            // rebuild it with new DateTime.
            binarywriter.Write(eventbase.revealeventtime.Ticks);
            binarywriter.Write(eventbase.starteventtime.Ticks);
            binarywriter.Write(eventbase.endeventtime.Ticks);
            binarywriter.Write(eventbase.eventexpiretime.Ticks);

            binarywriter.Write(eventbase.EntryTickets);
            binarywriter.Write((int)eventbase.ticketperiod);
            binarywriter.Write(eventbase.TicketRefreshAmount);
            binarywriter.Write(eventbase.TimeSecondary);
            binarywriter.Write((int)eventbase.PlatformsAvailable);

            binarywriter.Write((int)eventbase.entrygroup);
            binarywriter.Write((int)eventbase.scoretype);
            binarywriter.Write((int)eventbase.goaltype);
            binarywriter.Write((int)eventbase.eventclan);
            binarywriter.Write(eventbase.TGTScore);

            binarywriter.Write(eventbase.EventUID);
            binarywriter.Write(eventbase.EventName);
            binarywriter.Write(eventbase.ObjectiveString);
            binarywriter.Write(eventbase.IsAPersistentEvent);
            binarywriter.Write(eventbase.RewardString);
            binarywriter.Write(eventbase.ParticipationRewardString);
            binarywriter.Write(eventbase.EventData);

            binarywriter.Write(eventbase.Beta);
        }

        /// <summary>
        /// Only the definition changes. The current score and flags carry over, so a server change
        /// to TGTScore or scoretype takes effect on the next HandleScore or ChackMaxTargetScore
        /// call.
        /// </summary>
        public void OverwriteBase(EventBase newbase)
        {
            eventbase = newbase;
        }



        /// <summary>
        /// This event is currently active
        /// </summary>
        /// <param name="timenow"></param>
        /// <returns></returns>
        public bool GetIsActive(DateTime timenow)
        {
            // Both bounds are strict: at exactly starteventtime or endeventtime the event is not
            // active.
            if (timenow > eventbase.starteventtime && timenow < eventbase.endeventtime)
            {
                return true;
            }

            return false;
        }

        public bool GetExpired(DateTime timenow)
        {
            // At exactly endeventtime the event is neither active nor expired. eventexpiretime
            // plays no part in this check.
            if(timenow > eventbase.endeventtime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads pScore with SmartGetValue(true, 0), whereas the checks in HandleScore and
        /// ChackMaxTargetScore pass false.
        /// </summary>
        public int GetScore()
        {
            int returnscore = pScore.SmartGetValue(true, 0);
            return pScore.SmartGetValue(true, 0);
        }

        public void HandleScore(int NewScore)
        {
            // Overwrite accepts only a strictly higher score. With 40 stored, a NewScore of 35 or
            // 40 is ignored, while 55 is stored. With DistributedTarget and TGTScore 50, a stored
            // 50 blocks any further update, and a stored 40 followed by a NewScore of 70 becomes
            // 50 after ChackMaxTargetScore.
            if(eventbase.scoretype == Ev_ScoreType.Overwrite) // Overwrite is local score in this case, not an addon to the collective
            {
                if (pScore.SmartGetValue(false, 0) < NewScore)
                {
                    //BUT - is our goal already achieved? if so dont add value
                    if(eventbase.goaltype == Ev_GoalType.DistributedTarget && pScore.GetUnvallidatedValue() >= eventbase.TGTScore)
                    {
                        //do nothing - we already won this event
                    }
                    else
                    {
                        //ok - we can update our score
                        pScore.ForceSetNewValue(SocialManagerMain.rnd, NewScore);

                        //now double check we havent gone over the maximum
                        ChackMaxTargetScore();

                        //we have a new one - flag it for sending, and save it out locally
                        HasScoreToSubmit = true;
                        CollectiveScore = NewScore;
                        
                    }
                    
                }
                // ELSE
                // we havent got a better score, so the old one stays there and waits for submitting
            }
            else if (eventbase.scoretype == Ev_ScoreType.Add) // ADD is combined collective for global totals - this currently ignores individual scores
            {
                // Once a DistributedTarget total has reached TGTScore, further points are dropped
                // and HasScoreToSubmit is not raised again.
                if (eventbase.goaltype == Ev_GoalType.DistributedTarget && pScore.GetUnvallidatedValue() >= eventbase.TGTScore)
                {
                    //also do nothing in this instance as we already have hit the target
                }
                else
                {
                    // Example: pScore 30, NewScore 40 and TGTScore 50 gives 70, which
                    // ChackMaxTargetScore then lowers to 50.
                    pScore.SmartAddValue_MinimumThreshold(false, NewScore, 0, 0);

                    //now double check we havent gone over the maximum
                    ChackMaxTargetScore();

                    HasScoreToSubmit = true;
                    CollectiveScore += NewScore;
                }
            }
            else
            {
                // Any scoretype other than Overwrite or Add throws, so a new Ev_ScoreType value
                // needs its own branch here.
                throw new Exception("THIS SCORING TYPE IS NOT HANDLED");
            }
        }

        /// <summary>
        /// For Add events the submitted amount is subtracted, so pScore keeps only points gained
        /// since that submission. For example, 70 stored and 50 submitted leaves 20. The method
        /// throws if the result is below zero. Overwrite events keep their best score unchanged.
        /// </summary>
        public void SubmittedScoreToServer(int ValueSubmitted)
        {
            if (eventbase.scoretype == Ev_ScoreType.Add) // if this is not add, then dont touch pScore
            {
                pScore.AddOrRemoveValue(-ValueSubmitted);
                if(pScore.GetUnvallidatedValue() < 0)
                {
                    throw new Exception("CAN NOT GO NEGATIVE");
                }
            }
        }

        /// <summary>
        /// Applies only to DistributedTarget goals. A score equal to TGTScore is left alone, and
        /// anything above it is reset to exactly TGTScore, with a line written to the console.
        /// </summary>
        private void ChackMaxTargetScore()
        {
            int unvalidatedscore = pScore.SmartGetValue(false, 0);
            if(eventbase.goaltype == Ev_GoalType.DistributedTarget)
            {
                if(unvalidatedscore > eventbase.TGTScore)
                {
                    pScore.ForceSetNewValue(SocialManagerMain.rnd, eventbase.TGTScore);
                    System.Console.WriteLine("SCORE WAS CAPPED BACK TO MAX");
                }
            }
        }
    }
}
