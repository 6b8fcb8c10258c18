/*
 * Carries a party result from a server request: member UIDs, display names, party type and error.
 * The constructor stores the given list references as they are, so later changes through either
 * reference are seen by both.
 */
using System.Collections.Generic;
using Spring;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using BrasaVel.Server;
using BrasaVel.ServerQuery;
using BrasaVel.PixBox.Messages;

namespace BrasaVel.Party
{
	class ServerReturendPartyHolder
	{
		public List< string > UIDs;
		public List< string > DisplayNames;
		public PartyType partyType;
		public ServerRequestErrorType error;
			
		public ServerReturendPartyHolder(List<string> SelvanexUIDs, List<string> dNames,  PartyType _partyType, ServerRequestErrorType err)
		{
			partyType = _partyType;
			UIDs = SelvanexUIDs;
			DisplayNames = dNames;
			error = err;
		}


}
}
