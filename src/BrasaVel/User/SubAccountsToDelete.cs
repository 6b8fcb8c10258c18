/*
 * Holds a saved list of SocialPair entries, one per sub-account UID and social type waiting to be
 * deleted. Adding skips an entry when the same UID with the same social type is already queued.
 * Removing matches on UID alone, so one call drops that UID under every social type. Both set the
 * caller's ref flag only when the list actually changes. Save writes a count and then each pair,
 * and each loader rebuilds the list in that order, with the SEngine and BinaryWriter formats
 * paired to their own loader.
 */
using System;
using System.Collections.Generic;

namespace BrasaVel.User
{
    internal class SubAccountsToDelete
    {
        private List<SocialPair> subaccountswaitingtobedeletedfromserver;

        public SubAccountsToDelete()
        {
            subaccountswaitingtobedeletedfromserver = new List<SocialPair>();
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries still to be checked. The ref flag is
        /// only ever set to true, so an earlier true from the caller survives a call that removes
        /// nothing.
        /// </summary>
        public void RemovePendingDeleteRequest(string DeleteThisUID, ref bool ThisUserWantsToSave)
        {
            for (int i = subaccountswaitingtobedeletedfromserver.Count - 1; i > -1; i--)
            {
                if (subaccountswaitingtobedeletedfromserver[i].UID == DeleteThisUID)
                {
                    subaccountswaitingtobedeletedfromserver.RemoveAt(i);
                    ThisUserWantsToSave = true;
                }
            }
        }

        /// <summary>
        /// A UID already queued under a different social type still counts as new and gets its own
        /// entry.
        /// </summary>
        public void AddNewSubAccountToDelete(string SubAccount, Spring.Comms.SocialType socialtype, ref bool ThisUserWantsToSave)
        {
            //WE NEED THAT THIS IS NOT IN OUR LISTS ALREADY
            bool ThisAlreadyExists = false;
            for (int i = 0; i < subaccountswaitingtobedeletedfromserver.Count; i++)
            {
                if (subaccountswaitingtobedeletedfromserver[i].UID == SubAccount && subaccountswaitingtobedeletedfromserver[i].GetThisSocialtype() == socialtype)
                {
                    ThisAlreadyExists = true;
                }
            }


            if (!ThisAlreadyExists)
            {
                ThisUserWantsToSave = true;
                // Only the social type and UID are meaningful here; the two remaining SocialPair
                // strings are left empty.
                SocialPair sp = new SocialPair(socialtype, SubAccount, "", "");
                subaccountswaitingtobedeletedfromserver.Add(sp);
            }
            
        }

        /// <summary>
        /// The loaded list replaces the current one instead of merging with it, and a stored count
        /// of zero leaves it empty. VersionNumberForLoad is passed to each SocialPair so it can
        /// read its own layout.
        /// </summary>
        public void LoadSubAccountsToDelete(SEngine.Reader reader, int VersionNumberForLoad)
        {

            subaccountswaitingtobedeletedfromserver = new List<SocialPair>();
            int subscount = 0;
            // Reads the "s" count written by SaveSubAccountsToDelete(SEngine.Writer).
            reader.ReadInt("s", ref subscount);
            for (int i = 0; i < subscount; i++)
            {
                SocialPair sp = new SocialPair(reader, VersionNumberForLoad);
                subaccountswaitingtobedeletedfromserver.Add(sp);
            }
        }

        public void LoadSubAccountsToDelete(System.IO.BinaryReader binaryreader, int VersionNumberForLoad)
        {

            subaccountswaitingtobedeletedfromserver = new List<SocialPair>();
            int subscount = 0;
            // Reads the Int32 count written first by SaveSubAccountsToDelete(BinaryWriter).
            subscount = binaryreader.ReadInt32();
            for (int i = 0; i < subscount; i++)
            {
                SocialPair sp = new SocialPair(binaryreader, VersionNumberForLoad);
                subaccountswaitingtobedeletedfromserver.Add(sp);
            }
        }



        public void SaveSubAccountsToDelete(SEngine.Writer writer)
        {
            writer.WriteInt("s", subaccountswaitingtobedeletedfromserver.Count);
            for (int i = 0; i < subaccountswaitingtobedeletedfromserver.Count; i++)
            {
                subaccountswaitingtobedeletedfromserver[i].SaveSocialPair(writer);
            }
        }

        public void SaveSubAccountsToDelete(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(subaccountswaitingtobedeletedfromserver.Count);
            for (int i = 0; i < subaccountswaitingtobedeletedfromserver.Count; i++)
            {
                subaccountswaitingtobedeletedfromserver[i].SaveSocialPair(binarywriter);
            }
        }

    }
}
