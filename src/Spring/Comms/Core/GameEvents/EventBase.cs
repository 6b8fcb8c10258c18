/*
 * Builds event settings from a flat string array of alternating keys and values, and tests
 * platform bit flags. GetEventBaseFromStringArr is the only code here that fills the fields from
 * text, and the event metadata response handler calls it on the array it receives. Each setting
 * keeps its field default until a matching key appears. The two static helpers work only on
 * EventPlatforms values and touch no instance.
 */
using System;

namespace Spring.Comms.Core.GameEvents
{
    public class EventBase
    {
        /// <summary>
        /// These defaults stay when the array has no matching key. DateTime fields left unset stay
        /// at DateTime.MinValue, and strings stay null.
        /// </summary>
        public Ev_Group entrygroup = Ev_Group.Individual;
        public Ev_ScoreType scoretype = Ev_ScoreType.Additive;
        public Ev_ScoreType clanScoreType = Ev_ScoreType.Additive;
        public Ev_GoalType goaltype = Ev_GoalType.Best;
        public DateTime revealeventtime;
        public DateTime starteventtime;
        public DateTime endeventtime;
        public DateTime eventexpiretime;

        public int EntryTickets;
        public Ev_TimePeriodForTickets ticketperiod;
        public int TicketRefreshAmount;
        public byte TimeSecondary;
        public EventPlatforms PlatformsAvailable;
 
        public int TGTScore;
        public string EventUID;
        public string EventName;
        public string ObjectiveString;
       
        /// <summary>
        /// IsAPersistentEvent, Beta and TicketRefreshAmount have no key in the parser, so a parsed
        /// event leaves them at false and zero.
        /// </summary>
        public bool IsAPersistentEvent;

        public string RewardString;
        public string ParticipationRewardString;

        public string EventData;
        public bool Beta;

        public PartyType eventclan = PartyType.None;

        public EventBase()
        {
            eventclan = PartyType.None;
        }

        /// <summary>
        /// Reads allStrings in pairs: an even index holds the key and the next index holds its
        /// value. Keys compare case-sensitively, unknown keys are skipped, and a repeated key
        /// overwrites the earlier value. Example: {"EventName","Cup","TGTScore","500"} yields
        /// EventName Cup and TGTScore 500. In an odd-length array, a matched key in the last slot
        /// reads past the end and throws IndexOutOfRangeException; an unmatched key there is
        /// ignored.
        /// </summary>
        public static EventBase GetEventBaseFromStringArr(string[] allStrings)
        {
            EventBase EB = new EventBase();


            for (int i = 0; i < allStrings.Length; i += 2)
            {


                if (allStrings[i] == "EventName")
                {
                    EB.EventName = allStrings[i + 1];
                }
                else if (allStrings[i] == "EventData")
                {
                    EB.EventData = allStrings[i + 1];
                }
                else if (allStrings[i] == "EventUID")
                {
                    EB.EventUID = allStrings[i + 1];
                }
                else if (allStrings[i] == "ParticipationRewardString")
                {
                    EB.ParticipationRewardString = allStrings[i + 1];
                }
                else if (allStrings[i] == "RewardString")
                {
                    EB.RewardString = allStrings[i + 1];
                }
                else if (allStrings[i] == "ObjectiveString")
                {
                    EB.ObjectiveString = allStrings[i + 1];
                }
                else if (allStrings[i] == "goaltype")
                {
                    // The number is cast to the enum without checking, so a value with no named
                    // member is kept as it is. Non-numeric text throws FormatException from
                    // int.Parse.
                    EB.goaltype = (Ev_GoalType)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "scoretype")
                {
                    EB.scoretype = (Ev_ScoreType)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "entrygroup")
                {
                    EB.entrygroup = (Ev_Group)int.Parse(allStrings[i + 1]);
                }


                else if (allStrings[i] == "EntryTickets")
                {
                    EB.EntryTickets = int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "PlatformsAvailable")
                {
                    EB.PlatformsAvailable =(EventPlatforms) int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "ticketperiod")
                {
                    EB.ticketperiod  = (Ev_TimePeriodForTickets)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "TGTScore")
                {
                    EB.TGTScore = int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "TimeSecondary")
                {
                    // byte.Parse accepts only 0 to 255; larger values throw OverflowException.
                    EB.TimeSecondary = byte.Parse(allStrings[i + 1]);
                }

                else if (allStrings[i] == "starteventtime")
                {
                    // The value is a tick count in 100-nanosecond units since year 1, and it gives
                    // a DateTime of unspecified kind. A count outside DateTime's range throws
                    // ArgumentOutOfRangeException.
                    EB.starteventtime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "endeventtime")
                {
                    EB.endeventtime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "revealeventtime")
                {
                    EB.revealeventtime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "eventexpiretime")
                {
                    EB.eventexpiretime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "eventclan")
                {
                    EB.eventclan = (PartyType)(int.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "clanscoretype")
                {
                    EB.clanScoreType = (Ev_ScoreType)int.Parse(allStrings[i + 1]);
                }
            }
            return EB;
        }

        /// <summary>
        /// Returns true only when every bit of inFlagToCheckFor is also set in inPlatformFlags.
        /// Example: flags 0b0101 with check 0b0100 give true, but with check 0b0110 they give
        /// false. A check value of 0 always gives true.
        /// </summary>
        public static bool CheckPlatform(EventPlatforms inPlatformFlags, EventPlatforms inFlagToCheckFor)
        {
            if ((inPlatformFlags & inFlagToCheckFor) == inFlagToCheckFor)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Enum.ToString yields a member name, or the number when no member matches; combined names
        /// appear only if the enum is declared with the Flags attribute.
        /// </summary>
        public static string GetPlatformString(EventPlatforms inPlatformFlags)
        {
            return  inPlatformFlags.ToString();
        }
        //This is just here essentially for an example of how to use the Check function
        public void ExampleUseCaseForCheckPlatform()
        {
            CheckPlatform(PlatformsAvailable, EventPlatforms.PS4);
        }
    }
}
