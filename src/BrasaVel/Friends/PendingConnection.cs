/*
 * Records a social identity the user wants to connect to, along with the party types it should
 * join once it is resolved. Matching uses social type plus UID, against either a local SocialPair
 * or a server response's original type and UID. TryToAddToThisParty grows the party list without
 * duplicates. Saving writes the party count, one byte per party type, then the social pair, and
 * the two loading constructors read that layout back, passing a format version to SocialPair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using BrasaVel;
using Spring.Comms;
using System.IO;

namespace BrasaVel.Friends
{
    public class PendingConnection
    {
        public SocialPair LocalSocialPair;
        public List<PartyType> partiestoaddthisplayerto;

        public PendingConnection(SocialPair socialpair, PartyType party)
        {
            partiestoaddthisplayerto = new List<PartyType>();
            partiestoaddthisplayerto.Add(party);
            LocalSocialPair = new SocialPair(socialpair);
        }

        public PendingConnection(Reader reader, int VersionForLoad)
        {
            int counter = 0;

            partiestoaddthisplayerto = new List<PartyType>();
            reader.ReadInt("p", ref counter);
            byte b = 0;
            for (int i = 0; i < counter; i++)
            {
                reader.ReadByte("p", ref b);
                // Each party type is stored as a single byte, so only values from 0 to 255 survive
                // a save and load unchanged.
                partiestoaddthisplayerto.Add((PartyType)b);
            }
            LocalSocialPair = new SocialPair();
            LocalSocialPair.LoadSocialPair(reader, VersionForLoad);


        }

        public PendingConnection(BinaryReader binaryreader, int VersionForLoad)
        {
            int counter = 0;

            partiestoaddthisplayerto = new List<PartyType>();
            counter = binaryreader.ReadInt32();
            byte b = 0;
            for (int i = 0; i < counter; i++)
            {
                b = binaryreader.ReadByte();
                partiestoaddthisplayerto.Add((PartyType)b);
            }
            LocalSocialPair = new SocialPair();
            LocalSocialPair.LoadSocialPair(binaryreader, VersionForLoad);
        }

        public bool IsThisUser(SocialPair _socialpair)
        {
            if (LocalSocialPair.GetThisSocialtype() == _socialpair.GetThisSocialtype() && LocalSocialPair.UID == _socialpair.UID)
            {
                return true;
            }
            return false;
        }

        public bool TryToAddToThisParty(PartyType party)//if true returned wormed
        {
            bool RetValue = false;
            for (int i = 0; i < partiestoaddthisplayerto.Count; i++)
            {
                if (partiestoaddthisplayerto[i] == party)
                {
                    RetValue = true;
                }
            }
            // Returns true only when the type was newly appended. A type already listed returns
            // false with no change.
            if (RetValue == false)
            {
                partiestoaddthisplayerto.Add(party);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares against the social type and UID that the server response carries as the
        /// original request, the same two fields that IsThisUser checks locally.
        /// </summary>
        public bool IsThisPendingServerConnection(BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse serverpendingfriend)
        {
            if (LocalSocialPair.GetThisSocialtype() == serverpendingfriend.OriginalSocialType && LocalSocialPair.UID == serverpendingfriend.OriginalUID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The order is count, party bytes, social pair, which matches both loading constructors.
        /// SocialPair's own layout depends on the version supplied at load.
        /// </summary>
        public void SavePendingConnection(Writer writer)
        {
            writer.WriteInt("p", partiestoaddthisplayerto.Count);
            for (int i = 0; i < partiestoaddthisplayerto.Count; i++)
            {
                writer.WriteByte("p", (byte)partiestoaddthisplayerto[i]);
            }

            LocalSocialPair.SaveSocialPair(writer);

        }

        public void SavePendingConnection(BinaryWriter binarywriter)
        {
            binarywriter.Write(partiestoaddthisplayerto.Count);
            for (int i = 0; i < partiestoaddthisplayerto.Count; i++)
            {

                binarywriter.Write((byte)partiestoaddthisplayerto[i]);
            }
            LocalSocialPair.SaveSocialPair(binarywriter);
        }

    }
}
