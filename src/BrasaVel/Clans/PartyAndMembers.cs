/*
 * Keeps only the party type from its constructor; the UID list and user data passed in are not
 * stored.
 */
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.Clans;

namespace BrasaVel.Clans
{
	class PartyAndMembers
	{
		PartyType  partyType;


		public PartyAndMembers(List<string> SelvanexUIDs,  PartyType _partyType, UserData user)
		{
			partyType = _partyType;

		}

}
}
