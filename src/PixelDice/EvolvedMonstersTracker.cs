using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace PixelDice
{
    public class EvolvedMonstersTracker
    {
        /// <summary>
        /// A saved list of monster indices; DoEvo keeps it free of duplicates.
        /// </summary>
        List<int> HasBeenEvolved;

        public EvolvedMonstersTracker()
        {
            HasBeenEvolved = new List<int>();
        }

        /// <summary>
        /// Add this monster ID to the list of already evolved monsters
        /// </summary>
        /// <param name="NonEvoMonsterIndex"></param>
        public void DoEvo(int NonEvoMonsterIndex)
        {
            if(HasBeenEvolved.Contains(NonEvoMonsterIndex) == false)
            {
                HasBeenEvolved.Add(NonEvoMonsterIndex);
            }
        }

        /// <summary>
        /// Check to see if this monster ID has been evolved already
        /// </summary>
        /// <param name="MonsterID"></param>
        /// <returns></returns>
        public bool HasTHisBeenEvolved(int MonsterID)
        {
            return(HasBeenEvolved.Contains(MonsterID));
        }

        public void SaveEvolvedMonstersTracker(BinaryWriter writer)
        {
            // The layout is a count followed by that many Int32 values; the loader expects exactly
            // this order.
            writer.Write(HasBeenEvolved.Count);

            for (int i = 0; i < HasBeenEvolved.Count; i++)
            {
                writer.Write(HasBeenEvolved[i]);
            }
        }

        public void LoadEvolvedMonstersTracker(BinaryReader reader)
        {
            int Count = 0;
            Count = reader.ReadInt32();
            // Replaces the list, so nothing from before the load is kept.
            HasBeenEvolved = new List<int>();
            for (int i = 0; i < Count; i++)
            {
                HasBeenEvolved.Add(reader.ReadInt32());
            }
        }


    }
}
