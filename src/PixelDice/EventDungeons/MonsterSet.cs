/*
 * Holds a list of integer monster IDs, starting empty.
 */
using System.Collections.Generic;

namespace PixelDice.EventDungeons
{
    class MonsterSet
    {
        public List<int> MonsrerIDs = new List<int>();
      
    }
}
