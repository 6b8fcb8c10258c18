/*
 * Carries a player's party data: identifiers, a display name, a level, a map of integer pairs, a
 * list of memory streams and a version string.
 */
using System.Collections.Generic;
using System.IO;

namespace PixelDice.Database
{
    public class HeroPartyPackage
    {
        public string rangekey;
        public string displayname;
        public string playerid;
        public List<MemoryStream> memstream;
        public int level;
        public Dictionary<int, int> heroration;
        public string version;                      //game version of user

        //Constructor
        public HeroPartyPackage()
        {
            // The constructor does not set rangekey, memstream or version, so they stay null until
            // a caller fills them.
            level = 0;
            displayname = "";
            playerid = "";
            heroration = new Dictionary<int, int>();
        }
    }
}
