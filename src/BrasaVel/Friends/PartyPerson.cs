/*
 * Represents one party member by Selvanex ID, plus a cached ConnectedPlayer reference that is
 * never saved. Only the ID is written and read, in keyed or binary form. GetRef_friendEntry fills
 * the cache on first use by scanning the user's connected players, and PartyList can also set it
 * directly.
 */
using System;
using BrasaVel;
using SEngine;
using BrasaVel.FakeAccounts;
using System.IO;

namespace BrasaVel.Friends
{
    public class PartyPerson
    {
        public string SelvanexUID;
        ConnectedPlayer Ref_friendEntry;//not saved

        public PartyPerson(string _SelvanexUID)
        {
            SelvanexUID = _SelvanexUID;

        }

        public void SavePartyPerson(Writer writer)
        {
            writer.WriteString("p", SelvanexUID);
        }

        public void SavePartyPerson(BinaryWriter binarywriter)
        {
            binarywriter.Write(SelvanexUID);
        }

        public PartyPerson(Reader reader)
        {
            reader.ReadString("p", ref SelvanexUID);
        }

        public PartyPerson(BinaryReader binaryreader)
        {
            SelvanexUID = binaryreader.ReadString();
        }

        /// <summary>
        /// A non-null cached reference is returned as is, even if the user's connected players have
        /// changed since it was set.
        /// </summary>
        public ConnectedPlayer GetRef_friendEntry(UserData user)
        {
            if (Ref_friendEntry == null)
            {
                SetRef_friendEntry(user);
            }

            return Ref_friendEntry;
        }

        /// <summary>
        /// If several connected players share the Selvanex ID, the last one wins. This throws if
        /// there is still no reference afterwards, including when one was set earlier but no match
        /// is found now.
        /// </summary>
        public void SetRef_friendEntry(UserData user)
        {
            Ref_friendEntry = null;
            for (int i = 0; i < user.connectedPlayers.connectedplayers.Count; i++)
			{
            bool found;
            var frndpair = user.connectedPlayers.connectedplayers[i].socialdata.GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out found);
            if (found == true && frndpair.UID==SelvanexUID)
            {
                Ref_friendEntry = user.connectedPlayers.connectedplayers[i];
            }	
            }
            
            if(Ref_friendEntry == null)
            {
                throw new Exception("NO REF MADE");
            }
        }

        /// <summary>
        /// Accepts null, unlike the scanning overload, which throws when it finds nothing.
        /// </summary>
        public void SetRef_friendEntry(ConnectedPlayer _Ref_friendEntry)
        {
            Ref_friendEntry = _Ref_friendEntry;
        }

        public void SetScrubParties(bool SetToThis)
        {
            Flags.ScribPartiesNow = true;
        }
    }
}
