/*
 * Pairs a new display name with the player's PIX ID; the constructor takes the name first, then
 * the ID.
 */
using System;

namespace BrasaVel.ServerQuery.userNames
{
    //Used to set your display name
    class PlayerDisplayName
    {
        public String PlayerPIXUID;
        public String DisplayName;

        public PlayerDisplayName (String NewName, String PIXID)
        {
            PlayerPIXUID =PIXID;
            DisplayName = NewName;
        }
    }
}
