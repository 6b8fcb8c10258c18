using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.IO.Compression;
using System.Dynamic;

namespace PixelDice
{
    /// <summary>
    /// Writes player saves to two places: a GZip-compressed file in isolated storage, then an
    /// uncompressed copy in the private app folder. All writes that go through SaveThisPlayer share
    /// one lock.
    /// </summary>
    static class SaveLoad
    {
        static readonly object _lock = new object();
        /// <summary>
        /// While this is false, every save goes straight over the main file, and the temporary
        /// EXTRA files and both clean-up steps are never used.
        /// </summary>
        static readonly bool useDoubleSaveMechanism = false;

        /// <summary>
        /// This saves the game in a format that could be read by an android save, which needs to be formatted slightly
        /// different in order to be accessed
        /// </summary>
        public static void SaveAndroidPhysicalSave(PixelDice.Player localplayer)
        {
            //set up directory and file
            Java.IO.File dirGame = new Java.IO.File
            (Microsoft.Xna.Framework.Game.Activity.ApplicationContext.GetDir
            ("TDDSaveData", Android.Content.FileCreationMode.Private).ToString());

            //Checks we have a directory to save to
            if (dirGame != null && dirGame.Exists() == false)
                try
                {
                    {
                        dirGame.Mkdirs();
                        Console.WriteLine("---Directory not found. Creating new directory...---");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("ERROR TRYING TO CREATE DIRECTORY: MESSAGE: " + e.Message);
                }

            //set up main save name
            String strSaveName = "AndroidSave.txt";
            //set up temporary save name
            String EXTRASaveName = "AndroidSaveEXTRA.txt";

            //Store the file to save with reference to the temporary save (otherwise, originally this was set up to write directly to the save)
            Java.IO.File fileSet;
            // In double-save mode the data goes to the EXTRA file first, and CleanUpPhysicalStore
            // later swaps it in over the main file.
            if (useDoubleSaveMechanism == true)
            {
                fileSet = new Java.IO.File(System.IO.Path.Combine(dirGame.CanonicalPath, EXTRASaveName));
            }
            else
            {
                fileSet = new Java.IO.File(System.IO.Path.Combine(dirGame.CanonicalPath, strSaveName));
            }

            //Checks we have a file to save to
            if (fileSet != null && fileSet.Exists() == false)
                try
                {
                    fileSet.CreateNewFile();
                    Console.WriteLine("---Backup Save File not found. Creating new Backup Save File...---");
                }
                catch (Exception e)
                {
                    Console.WriteLine("ERROR TRYING TO CREATE SAVE FILE: MESSAGE: " + e.Message);
                }

            //open the stream to the file we want to save to
            MemoryStream ms = new MemoryStream();
            //Checks we have a file to save to
            if (ms != null && fileSet.Exists() == true)
                try
                {
                    //Write the save data to the open memory stream
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        //write the version number at the beggining of the file
                        try
                        {
                            // The version number has to come first, because readers of this layout
                            // expect it before the player data.
                            PixelDice.SaveSystem.SavedVersionNumber.SaveVersionNumber(writer);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("ERROR TRYING TO WRITE TO INITIAL STREAM VERSION NUMBER: MESSAGE: " + e.Message);
                            return;
                        }


                        // Each stage catches its own exception. A failed stage stops the save
                        // before the file is opened, so the existing file is kept.
                        try
                        {
                            //Write the save data to the stream
                            PixelDice.SaveSystem.SaveGameUtil.SaveGame(writer, localplayer);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("ERROR TRYING TO WRITE TO INITIAL STREAM SAVE GAME DATA: MESSAGE: " + e.Message);
                            return;
                        }

                        //write the file from the memory stream to the actual save file
                        using (var file = new Java.IO.FileOutputStream(fileSet))
                        {
                            try
                            {
                                // The whole buffer is written in one call only after both stages
                                // have run. The physical file therefore holds whatever reached the
                                // memory stream, uncompressed.
                                file.Write(ms.ToArray());
                            }
                            catch (Exception ee)
                            {
                                Console.WriteLine("ERROR SAVING TO JAVA FILE: MESSAGE: " + ee.Message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("SOMETHING WENT WRONG SOMEWHERE WHILE TRYING TO SAVE A FILE TO ANDROID: MESSAGE: " + e.Message);
                }//end of catch statement

            if (useDoubleSaveMechanism == true)
            {
                CleanUpPhysicalStore(); //causes a 'clean-up' of the save only if we are in force double-save mode
            }
        } 

//########################################################
        /// <summary>
        /// This is a fairly large function that completely overwrites a file on the Isolated Storage area of the device
        /// The reason we overwrite the X file EVERY TIME is that the game does not incrementally save, and always refers
        /// to the save as a complete object, therefore every save data we have, always needs to be present in the file being 
        /// save to, therefore every time we write it to the file, a file already exists we need to override completely.
        /// </summary>
        /// <param name="localplayer">The object we are trying to save into the file</param>
        /// <param name="SaveIndex">0 writes the isolated storage save (and then the backup), 1 writes the Android backup save</param>
        public static void SaveThisPlayer(Player localplayer, int SaveIndex = 0)
        {
            //check if the debug flags blocks saving
            if (DebugFlags.BlockSave == true)
            {
                //Debugging rendered false flags so that nothing is saved to the player unwittingly
                return;
            }

            // When this is set, the save is skipped entirely, so what is already on disk is not
            // overwritten with bad data.
            bool abortNewSaveData = false; //used later to decide when we have valid data to save

            if (localplayer == null)
            {
                abortNewSaveData = true;
            }
            else
            {
                // A seen/captured value below -1 while the first area is completed is read as a
                // sign that the save was never loaded properly. Writing then would wipe real
                // progress, so the save is aborted.
                if (localplayer.MonstersSeenOrCaptured[1] < -1) //catch for if the save file has been read incorrectly / not at all
                    if (Player.CompletedLevelsPerArea[0] > 0)  //assumes the player has completed the first area of the game
                        abortNewSaveData = true;

            }

            //Determine if we are trying to save to a back-up save
            if (abortNewSaveData == false) //do our saving on the backup if we're ok to save
            {
                string saveFileName = "highscore"; //our save file
                if (useDoubleSaveMechanism == true)
                {
                    string tempSaveFileName = "highscoreEXTRA"; //<-- where we write initially when double save monitoring is activated

                    if (SaveIndex == 0) //has the effect of assuming the first part of a save is in principle 'valid data' which could be argued is not the case
                    {
                        saveFileName = tempSaveFileName;
                    }
                }

                // Index 1 goes to the physical Android file, so the name "highscore_Bak" set here
                // is never opened by the code shown.
                if (SaveIndex == 1) //trys to save a backup file
                {
                    saveFileName = "highscore_Bak";
                }

                // This guards the storage writes and the swap of the temporary file. The recursive
                // backup call below runs after the lock is released and takes it again.
                lock (_lock)
                {

                    if (SaveIndex == 0)
                    {
                        using (IsolatedStorageFile storage = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
                        {
                            // FileMode.Create truncates any existing file, so every save replaces
                            // the whole file and never appends.
                            using (IsolatedStorageFileStream stream
                                = new IsolatedStorageFileStream(saveFileName, FileMode.Create, storage))
                            {
                                using (GZipStream compressionStream =
                                    new GZipStream(stream, CompressionMode.Compress))
                                {
                                    using (BinaryWriter writer = new BinaryWriter(compressionStream))
                                    {
                                        // Both the version number and the player data are written
                                        // only when the stream is writable. Otherwise the new file
                                        // is left empty.
                                        if (stream.CanWrite)
                                        {
                                            //write the version number at the beggining of the file
                                            PixelDice.SaveSystem.SavedVersionNumber.SaveVersionNumber(writer);

                                            //Write the main data to the file / stream
                                            //Use the static class Save Game Util due to the fact that the save needs to be written to multiple formats
                                            //PC uses the Isolated Storage File / Store - Android Uses a Physical File
                                            //the actual shape of the Save Object is controlled in Save System> Scope Class located here:
                                            //Game Session > Pixel Dice XNA Project > PixelDice > SaveSystem > Scope Class.cs
                                            PixelDice.SaveSystem.SaveGameUtil.SaveGame(writer, localplayer);

                                            // Closing the writer also closes the GZip stream,
                                            // which writes the compressed trailer. Without it the
                                            // file would not decompress.
                                            writer.Flush();
                                            writer.Close();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //handles Android file writing
                    if (SaveIndex == 1)
                    {
                        try
                        {
                            SaveLoad.SaveAndroidPhysicalSave(localplayer); //note this function handles temporary saves
                        }
                        catch (Exception e)
                        {
                            //return to the log file NOT the backup save location, immeadite log attention setting
                            Console.WriteLine("SOMETHING TERRIBLE HAPPENED WHILE TRYING TO WRITE TO THE BACKUP ANDROID FILE!");
                            Console.WriteLine("Error message is: " + e.Message);
                        }
                    }


                    if (useDoubleSaveMechanism == true)
                    {
                         CleanUpISFStore(); //replace the main isolated store save with the temporary one when double saving
                    }

                }


                // A main save always goes on to write the Android backup, so one call with index 0
                // produces both copies.
                if (SaveIndex == 0)
                {
                    SaveThisPlayer(localplayer, 1);
                }


                Console.WriteLine("GAME SAVED");
            }
        }

        /// <summary>
        /// Swaps the temporary isolated-storage save in over the main one. It does nothing unless
        /// both files exist.
        /// </summary>
        public static void CleanUpISFStore()
        {

            String ISFSaveName = "highscore";
            String EXTRASaveName = "highscoreEXTRA";

            try
            {
                // Open the application's isolated storage file store.
                using (IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Check to see whether  the save file exists in the isolated store.
                    if (isoFile.FileExists(ISFSaveName) == true && isoFile.FileExists(EXTRASaveName))
                    {

                        // Delete the actual
                        isoFile.DeleteFile(ISFSaveName);

                        // The main file is deleted before the move. If the move fails, only the
                        // EXTRA file remains until the next clean-up.
                        try
                        {
                            isoFile.MoveFile(EXTRASaveName, ISFSaveName);
                        } 
                        catch (Exception w)
                        {
                            Console.WriteLine(w.Message);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// The physical-file version of CleanUpISFStore: it replaces AndroidSave.txt with
        /// AndroidSaveEXTRA.txt when both exist.
        /// </summary>
        public static void CleanUpPhysicalStore()
        {
            Java.IO.File dirGame = new Java.IO.File
(Microsoft.Xna.Framework.Game.Activity.ApplicationContext.GetDir
("TDDSaveData", Android.Content.FileCreationMode.Private).ToString());

            //Checks we have a directory to save to
            if (dirGame != null && dirGame.Exists() == false)
            {
                return; //no directory exists - therefore we have no files to clean up!
            }

            //set up main save name
            String strSaveName = "AndroidSave.txt";
            //set up temporary save name
            String EXTRASaveName = "AndroidSaveEXTRA.txt";

            //Store the file to save with reference to the temporary save (otherwise, originally this was set up to write directly to the save)
            Java.IO.File fileSet = new Java.IO.File(System.IO.Path.Combine(dirGame.CanonicalPath, EXTRASaveName));
            Java.IO.File fileDelete = new Java.IO.File(System.IO.Path.Combine(dirGame.CanonicalPath, strSaveName));

            if (fileSet != null && fileDelete != null)
            {
                if (fileSet.Exists() == true && fileDelete.Exists() == true)
                    try
                    {
                        //delete the known useless file that's replaced by the data in the extra file
                        bool thisResult = fileDelete.Delete();
                        Console.WriteLine(thisResult);
                        // RenameTo reports failure through its return value, not an exception, so
                        // a failed rename is only logged.
                        bool thatResult = fileSet.RenameTo(fileDelete); //rename the current file to the file to remove
                        Console.WriteLine(thatResult);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("ERROR TRYING TO CREATE SAVE FILE: MESSAGE: " + e.Message);
                    }
            }
        }

        /// <summary>
        /// Encodes a bool as "1" or "0", the format that GetStringtoBool reads back.
        /// </summary>
        public static string GetBoolTostring(bool thisbool)
        {
            string toReturn = "0";

            if (thisbool == true)
            {
                toReturn = "1";
            }

            return toReturn;
        }

        public static bool GetStringtoBool(string MySTring)
        {
            bool toReturn = false;
            // Convert.ToInt32 throws on text that is not a number. Only exactly 1 gives true, so
            // "2" gives false.
            int theInt = Convert.ToInt32(MySTring);

            if (theInt == 1)
            {
                toReturn = true;
            }

            return toReturn;
        }

        internal static IsolatedStorageFile GetUserStoreAsAppropriateForCurrentPlatform()
        {
            return IsolatedStorageFile.GetUserStoreForApplication();
        }

        /// <summary>
        /// This function resets all of the game variables to defaults, it's important that when new save variables are 
        /// added to the system when attempting to overhaul the save, this function holds accurate reflection of the 
        /// actual default value to use in the game, i.e. does not leave information behind from a playthrough that was not reset
        /// alters the current save data (actually local player)
        /// </summary>
        public static void ResetSaveData(ref PixelDice.Player localplayer)
        {
            //recreate the array that holds the save player (that way it no longer has any record of the save that was there before)
            localplayer = new PixelDice.Player();

            //Any player variables that I have set up as STATIC values (should only be used for script transport or something that 
            //needs to be agnostic)
            PixelDice.Player.ResetStaticVariablesToDefaults(localplayer);
            // The static variables are reset against the new player before the player array is set
            // up again.
            PixelDice.Player.SetUpPlayerArray();
        }

        public static void LoadScores(PixelDice.Player localplayer, int saveIndex = 0, bool fromCloud = false)
        {
            PixelDice.SaveSystem.SaveSelectionHandler.LoadForCorrectDataSystem(localplayer, saveIndex, fromCloud);
        }
    }
}
