/*
 * Holds a clan's name, ID, a flag and role for the local player, and three lists of UIDs for
 * leaders, moderators and members. Lookups scan the lists in the same fixed order: leaders, then
 * moderators, then members. Role changes work by removing a UID and adding it again to one list.
 * Two save/load pairs, one for the engine's Writer/Reader and one for BinaryWriter/BinaryReader,
 * write the same fields in the same order. Each load replaces the lists wholesale.
 */
using System;

using System.Collections.Generic;




namespace BrasaVel.User

{
    //adding to a party descriptor

    public class ClanDescriptor

    {
        /// <summary>
        /// Version is never written or read by the save and load methods here.
        /// </summary>
        private int Version = 1;
        public String ClanName;
        public String ClanID;
        public Boolean ClanContainsPlayer;
        /// <summary>
        /// Stored and serialized as given; no method here derives it from the three lists.
        /// </summary>
        public Spring.Comms.PartyUserRole playerrole;

        /// <summary>
        /// A UID is expected in at most one of the three role lists; RemoveThisUser removes only
        /// the first match it finds.
        /// </summary>
        public List<String> PixUIDS_OfLeaders;
        /// <summary>
        /// Only the load methods put UIDs here; UpdateUserRole never adds to this list.
        /// </summary>
        public List<String> PixUIDS_OfModerators;
        public List<String> PixUIDS_OfMembers;


        /// <summary>
        /// The lists start empty so the lookup and remove methods work on a fresh descriptor; the
        /// name and ID stay null until set or loaded.
        /// </summary>
        public ClanDescriptor()
        {
            PixUIDS_OfLeaders = new List<string>();
            PixUIDS_OfModerators = new List<string>();
            PixUIDS_OfMembers = new List<string>();

        }
        /// <summary>
        /// A moderator has no role of its own: it is a member (Normal).
        /// </summary>
        public Spring.Comms.PartyUserRole GetPlayerRole(String UID)
        {
            // Leaders are checked first, so a UID found in more than one list reports Leader.
            // String == compares by value and is case-sensitive.
            for (int i = 0; i < PixUIDS_OfLeaders.Count; i++)
            {
                if (PixUIDS_OfLeaders[i] == UID)
                    return Spring.Comms.PartyUserRole.Leader;

            }
            for (int i = 0; i < PixUIDS_OfModerators.Count; i++)
            {
                if (PixUIDS_OfModerators[i] == UID)
                    return Spring.Comms.PartyUserRole.Normal;

            }
            for (int i = 0; i < PixUIDS_OfMembers.Count; i++)
            {
                if (PixUIDS_OfMembers[i] == UID)
                    return Spring.Comms.PartyUserRole.Normal;

            }
            // Callers that may pass an unknown UID should test IsUserInAnyOfTheList first, since
            // this throws rather than returning a default role.
            throw new Exception("User not found in list!");

        }

        /// <summary>
        /// Same scan order as GetPlayerRole, but it returns false instead of throwing.
        /// UpdateUserRole uses it as its guard.
        /// </summary>
        public Boolean IsUserInAnyOfTheList(String UID)
        {
            for (int i = 0; i < PixUIDS_OfLeaders.Count; i++)
            {
                if (PixUIDS_OfLeaders[i] == UID)
                    return true;

            }
            for (int i = 0; i < PixUIDS_OfModerators.Count; i++)
            {
                if (PixUIDS_OfModerators[i] == UID)
                    return true;

            }
            for (int i = 0; i < PixUIDS_OfMembers.Count; i++)
            {
                if (PixUIDS_OfMembers[i] == UID)
                    return true;

            }

            return false;

        }
        /// <summary>
        /// Remove thsi user from the clan
        /// </summary>
        /// <param name="UID"></param>
        /// <returns></returns>
        public Boolean RemoveThisUser(String UID)
        {
            // Stops at the first match, so the later lists are not searched once a UID is removed.
            // The return stays false when nothing was removed.
            for (int i = 0; i < PixUIDS_OfLeaders.Count; i++)
            {
                if (PixUIDS_OfLeaders[i] == UID)
                {
                    PixUIDS_OfLeaders.RemoveAt(i);
                    return true;
                }

            }
            for (int i = 0; i < PixUIDS_OfModerators.Count; i++)
            {
                if (PixUIDS_OfModerators[i] == UID)
                {
                    PixUIDS_OfModerators.RemoveAt(i);
                    return true;
                }

            }
            for (int i = 0; i < PixUIDS_OfMembers.Count; i++)
            {
                if (PixUIDS_OfMembers[i] == UID)
                {
                    PixUIDS_OfMembers.RemoveAt(i);
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// Give this member a customer role in this party descripto
        /// </summary>
        public Boolean UpdateUserRole(String UID, Spring.Comms.PartyUserRole role)
        {
            // The membership check comes first, so an unknown UID throws before any list is
            // changed.
            bool result = IsUserInAnyOfTheList(UID);
            if (!result)
            {
                throw new Exception("Member is not in the clan! Handle?");
            }
            // The removal must happen before the add so the UID ends up in one list only. Example:
            // leaders ["a"], members ["b"]; UpdateUserRole("b", Leader) first empties members,
            // then leaders becomes ["a","b"].
            RemoveThisUser(UID);
            // Only Leader and Normal add the UID back. Any other role value leaves it removed from
            // all three lists.
            switch (role)
            {
                case Spring.Comms.PartyUserRole.Leader:
                    {
                        PixUIDS_OfLeaders.Add(UID);

                        break;
                    }
                case Spring.Comms.PartyUserRole.Normal:
                    {
                        PixUIDS_OfMembers.Add(UID);

                        break;
                    }
            }

            // Returns true whenever the UID was present at the start, whichever branch of the
            // switch ran.
            return true;
        }


        /// <summary>
        /// The field order here must match LoadClanDescriptor: name, ID, contains-player flag,
        /// role, then each list as a count followed by its UIDs.
        /// </summary>
        public void SaveClanDescriptor(SEngine.Writer writer)
        {
            // Every field uses the same "p" tag, so the Reader must consume them in exactly this
            // sequence.
            writer.WriteString("p", ClanName);
            writer.WriteString("p", ClanID);
            writer.WriteBool("p", ClanContainsPlayer);
            // The enum goes out as its underlying int; LoadClanDescriptor casts it back.
            writer.WriteInt("p", (int)playerrole);
            // Each count is written before its UIDs so the loader knows how many strings to read
            // for that list.
            writer.WriteInt("p", PixUIDS_OfLeaders.Count);
            for (int i = 0; i < PixUIDS_OfLeaders.Count; i++)
            {
                writer.WriteString("p", PixUIDS_OfLeaders[i]);
            }
            writer.WriteInt("p", PixUIDS_OfModerators.Count);
            for (int i = 0; i < PixUIDS_OfModerators.Count; i++)
            {
                writer.WriteString("p", PixUIDS_OfModerators[i]);
            }
            writer.WriteInt("p", PixUIDS_OfMembers.Count);
            for (int i = 0; i < PixUIDS_OfMembers.Count; i++)
            {
                writer.WriteString("p", PixUIDS_OfMembers[i]);
            }
        }
        /// <summary>
        /// BinaryWriter.Write(string) throws on null, which is why the name and ID fall back to
        /// empty here. Strings are length-prefixed; for example, "X" is written as a length byte of
        /// 1 followed by the character.
        /// </summary>
        public void SaveClanDescriptor(System.IO.BinaryWriter binarywriter)
        {
            // A name or ID never set (a friends list has none) is written empty, as the Writer's
            // save writes it.
            binarywriter.Write(ClanName ?? "");
            binarywriter.Write(ClanID ?? "");
            binarywriter.Write(ClanContainsPlayer);

            // Written as a 4-byte int; the binary loader reads it back with ReadInt32.
            binarywriter.Write((int)playerrole);
            // Each count is a 4-byte int, so two leaders add the bytes for 2 and then two
            // length-prefixed strings.
            binarywriter.Write(PixUIDS_OfLeaders.Count);
            for (int i = 0; i < PixUIDS_OfLeaders.Count; i++)
            {
                binarywriter.Write(PixUIDS_OfLeaders[i]);
            }
            binarywriter.Write(PixUIDS_OfModerators.Count);
            for (int i = 0; i < PixUIDS_OfModerators.Count; i++)
            {
                binarywriter.Write(PixUIDS_OfModerators[i]);
            }
            binarywriter.Write(PixUIDS_OfMembers.Count);
            for (int i = 0; i < PixUIDS_OfMembers.Count; i++)
            {
                binarywriter.Write(PixUIDS_OfMembers[i]);
            }
        }
        public void LoadClanDescriptor(SEngine.Reader reader)
        {
            // The ref calls overwrite the current name, ID and flag in place, in the order the
            // Writer overload saved them.
            reader.ReadString("p", ref ClanName);
            reader.ReadString("p", ref ClanID);
            reader.ReadBool("p", ref ClanContainsPlayer);
            int PlayerRoleInt = 0;
            reader.ReadInt("p", ref PlayerRoleInt);

            // The cast does not validate the int, so any stored number becomes a PartyUserRole
            // value as it is.
            playerrole = (Spring.Comms.PartyUserRole)PlayerRoleInt;

            // The lists are replaced rather than cleared, so loading never merges with earlier
            // contents.
            PixUIDS_OfLeaders = new List<string>();
            PixUIDS_OfModerators = new List<string>();
            PixUIDS_OfMembers = new List<string>();
            int leadercount = 0;
            // A count of zero or less skips the loop and leaves this list empty.
            reader.ReadInt("p", ref leadercount);
            for (int i = 0; i < leadercount; i++)
            {
                // Starts empty so the IsNullOrEmpty check below still catches a string the reader
                // left unset.
                string tostore = string.Empty;
                reader.ReadString("p", ref tostore);
                // An empty or null UID in the save aborts the load, leaving the descriptor partly
                // filled.
                if (String.IsNullOrEmpty(tostore))
                    throw new Exception();
                PixUIDS_OfLeaders.Add(tostore);
            }
            int mod_count = 0;
            reader.ReadInt("p", ref mod_count);
            for (int i = 0; i < mod_count; i++)
            {
                string tostore = string.Empty;
                reader.ReadString("p", ref tostore);
                if (String.IsNullOrEmpty(tostore))
                    throw new Exception();
                PixUIDS_OfModerators.Add(tostore);
            }
            int membercount = 0;
            reader.ReadInt("p", ref membercount);
            for (int i = 0; i < membercount; i++)
            {
                string tostore = string.Empty;
                reader.ReadString("p", ref tostore);
                if (String.IsNullOrEmpty(tostore))
                    throw new Exception();
                PixUIDS_OfMembers.Add(tostore);
            }
        }
        /// <summary>
        /// Each count is read as a 32-bit int and then that many length-prefixed strings, as
        /// SaveClanDescriptor(BinaryWriter) writes them.
        /// </summary>
        public void LoadClanDescriptor(System.IO.BinaryReader binaryreader)
        {
            // ReadString expects the length prefix that BinaryWriter.Write(string) produced. A
            // save made by the Writer overload is not readable here.
            ClanName = binaryreader.ReadString();
            ClanID = binaryreader.ReadString();
            ClanContainsPlayer = binaryreader.ReadBoolean();
            int PlayerRoleInt = 0;
            // The role int follows the boolean directly, as in the binary save.
            PlayerRoleInt = binaryreader.ReadInt32();

            playerrole = (Spring.Comms.PartyUserRole)PlayerRoleInt;

            PixUIDS_OfLeaders = new List<string>();
            PixUIDS_OfModerators = new List<string>();
            PixUIDS_OfMembers = new List<string>();
            int leadercount = 0;
            // Read as a 32-bit little-endian int, matching binarywriter.Write(Count).
            leadercount = binaryreader.ReadInt32();
            for (int i = 0; i < leadercount; i++)
            {
                string tostore = string.Empty;
                tostore = binaryreader.ReadString();
                // The same empty-UID rule as the Reader overload, so both formats reject a blank
                // UID the same way.
                if (String.IsNullOrEmpty(tostore))
                    throw new Exception();
                PixUIDS_OfLeaders.Add(tostore);
            }
            int mod_count = 0;
            mod_count = binaryreader.ReadInt32();
            for (int i = 0; i < mod_count; i++)
            {
                string tostore = string.Empty;
                tostore = binaryreader.ReadString();
                if (String.IsNullOrEmpty(tostore))
                    throw new Exception();
                PixUIDS_OfModerators.Add(tostore);
            }
            int membercount = 0;
            membercount = binaryreader.ReadInt32();
            for (int i = 0; i < membercount; i++)
            {
                string tostore = string.Empty;
                tostore = binaryreader.ReadString();
                if (String.IsNullOrEmpty(tostore))
                    throw new Exception();
                PixUIDS_OfMembers.Add(tostore);
            }
        }

    }

}
