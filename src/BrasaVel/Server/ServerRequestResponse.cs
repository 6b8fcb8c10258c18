/*
 * A plain result record that the server query classes fill and pass to their callbacks; an account
 * lookup that succeeds sets error, pixId, gameId and socialType together.
 */
using System.Collections.Generic;
using Spring.Comms;
using System.Collections.Generic;

namespace BrasaVel.Server
{
    public class ServerRequestResponse
    {
        public string friendCode;
        public string displayName;
        public string pixId;
        public string gameId;
        public int partyType;
        public List<string> pixIds;
        public List<string> friendDisplayNames;
        public ServerRequestErrorType error;
        public List<Dictionary<SocialType, string>> socialDataFromFB;
        public SocialType socialType;
    }
}
