using System.Collections.Generic;

namespace SEngine.Rendering
{
    /// <summary>
    /// this list order stores said objects be iterated through
  
    /// </summary>
    public class ZDepthDrawSorter
    {
        /// <summary>
        /// Indices into the caller's gameobjects list, highest Z first. They go stale if that list
        /// is reordered or shrunk.
        /// </summary>
        public List<int> DrawOrder;


        public ZDepthDrawSorter()
        {
            // the zs themselves are stored in gameobjects for when shit gets enabled and disabled
            DrawOrder = new List<int>();
        }


        /// <summary>
        /// This sorts the entire list area has to be UpdateZ enb a;ed on every object to get True  reuslt
        /// </summary>
        /// <param name="gameobjects"></param>
        public void SortEntrierList_useBActiveToExcludeFromList(List<GameObject> gameobjects)
        {
            // Rebuilt from scratch by insertion; every object is added, at about n squared
            // comparisons.
            DrawOrder = new List<int>();

            for (int i = 0; i < gameobjects.Count; i++)
            {
                AddNewEntryToList(i, gameobjects);
            }
        }

        public void AddNewEntryToList(int IndexOfNewEntry,  List<GameObject> gameobjects)
        {
            if (DrawOrder.Count == 0)
            {
                // its the first one, add it
                DrawOrder.Add(IndexOfNewEntry);
                return;
            }


            // now add it between everythign thats bigger than it in z and everythign thats smaller than it

            bool Done = false;

            for ( int DrawOrderIndex = 0; DrawOrderIndex < DrawOrder.Count; DrawOrderIndex++)
            {
                // Strict greater-than puts a new entry after existing ones of equal Z, so ties
                // keep insertion order. Done blocks a second insert while the list grows inside
                // this loop.
                if(!Done && gameobjects[IndexOfNewEntry].GetZDepth() > gameobjects[DrawOrder[DrawOrderIndex]].GetZDepth())
                {
                    // its bigger than the one at the current index, so insert this infront of the other object
                    // now it must go infront of (0,1,2,3) and behidn (4,5,6)

                    DrawOrder.Insert(DrawOrderIndex, IndexOfNewEntry);

                    Done = true;
                }
            }

            // Reached only when the new Z is not greater than any entry's Z.
            if(!Done)
            {
                // check against the last object infront oif it, if its not greater than it it wont be greater than the front/ top one


                if (gameobjects[IndexOfNewEntry].GetZDepth() > gameobjects[DrawOrder[DrawOrder.Count - 1]].GetZDepth())
                {
                    DrawOrder.Insert(DrawOrder.Count - 1, IndexOfNewEntry);
                    Done = true;
                    return;
                }
                // else if its smaler than the first and last , it goes at the back
                DrawOrder.Add(IndexOfNewEntry);


            }


        }




        // pointing at an index
        public void RemoveEntryFromListByZDepthListIndex(int IndexToRemove)
        {
            // A position within DrawOrder, not a gameobjects index.
            DrawOrder.RemoveAt(IndexToRemove);
        }

        // ponting at an object value
        public void RemoveEntryFromList(int IndexOfNewEntryToFindAndRemove)
        {
            // Removes only the last matching entry; a missing value leaves the list unchanged.
            // Other stored indices are not renumbered.
            bool Done = false;

            for (int DrawOrderIndex = DrawOrder.Count - 1; DrawOrderIndex > -1; DrawOrderIndex--)
            {
                if (!Done && DrawOrder[DrawOrderIndex] == IndexOfNewEntryToFindAndRemove)
                {
                    DrawOrder.RemoveAt(DrawOrderIndex);

                    Done = true;
                }
            }
        }


    }

}
