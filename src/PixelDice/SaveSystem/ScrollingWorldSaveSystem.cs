/*
 * Saves the PVPStructManager.oppDatas list as a plain text file in the platform's isolated user
 * store, one value per line. Saving writes the entry count, then six lines per entry: name, ID,
 * the three colour components and the hero flag. Loading reads the same layout back in the same
 * order and puts each entry into the list by position. The two methods must therefore be changed
 * together.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
namespace PixelDice.SaveSystem
{
    internal class ScrollingWorldSaveSystem
    {
        /// <summary>
        /// Load and save share this one file name, and the single file holds the whole list.
        /// </summary>
        private static string SaveFileName = "SavedEnemyList";

        internal static void LoadSeenEnemiesStructArrayAndIndex(int Index)
        {
            string Path = SaveFileName;
            using (IsolatedStorageFile isolatedStorageFile = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
            {
                // If the file is missing, nothing is read and oppDatas stays as it is.
                if (isolatedStorageFile.FileExists(Path))
                {
                    using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(Path, FileMode.Open, isolatedStorageFile))
                    using (StreamReader writer = new StreamReader(isoStream))
                    {
                        OpponentData tempData = default(OpponentData);
                        string line;
                        // Each line read here is treated as a count, and that many six-line groups
                        // are read before the next count. A file written by the save method
                        // contains one such block.
                        while ((line = writer.ReadLine()) != null)
                        {
                            // A non-numeric line makes Convert.ToInt32 throw, and this method does
                            // not catch the exception.
                            int countOfItems = Convert.ToInt32(line);
                            for (int i = 0; i < countOfItems; i++)
                            {

                                tempData.name = Convert.ToString(writer.ReadLine());
                                tempData.ID = Convert.ToInt32(writer.ReadLine());
                                // Floats are parsed using the current culture, which is the same
                                // culture the writer's WriteLine used to format them.
                                tempData.colour.X = (float)Convert.ToDouble(writer.ReadLine());
                                tempData.colour.Y = (float)Convert.ToDouble(writer.ReadLine());
                                tempData.colour.Z = (float)Convert.ToDouble(writer.ReadLine());
                                tempData.isHero = Convert.ToBoolean(writer.ReadLine());

                                // Entries are placed starting at index 0: existing positions are
                                // overwritten and new ones are appended. For example, if the list
                                // holds 5 entries and the file holds 3, indices 0 to 2 are
                                // replaced and indices 3 and 4 remain.
                                if (PVPStructManager.oppDatas.Count <= i)
                                    PVPStructManager.oppDatas.Add(tempData);
                                else
                                    PVPStructManager.oppDatas[i] = tempData;

                            }


                        }
                    }
                }
            }
        }

        internal static void SaveSeenEnemiesStructArrayAndIndex(int Index)
        {
            string Path = SaveFileName;
            using (IsolatedStorageFile isolatedStorageFile = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
            using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(Path, FileMode.Create, isolatedStorageFile))
            using (StreamWriter writer = new StreamWriter(isoStream))
            {
                // The count has to come first, because the loader reads it to know how many
                // six-line groups follow.
                writer.WriteLine(PVPStructManager.oppDatas.Count);
                for (int i = 0; i < PVPStructManager.oppDatas.Count; i++)
                {
                    writer.WriteLine(PVPStructManager.oppDatas[i].name);
                    writer.WriteLine(PVPStructManager.oppDatas[i].ID);
                    writer.WriteLine(PVPStructManager.oppDatas[i].colour.X);
                    writer.WriteLine(PVPStructManager.oppDatas[i].colour.Y);
                    writer.WriteLine(PVPStructManager.oppDatas[i].colour.Z);
                    // The hero flag is written as True or False, which Convert.ToBoolean reads
                    // back.
                    writer.WriteLine(PVPStructManager.oppDatas[i].isHero);
                }

            }
        }
    }
}
