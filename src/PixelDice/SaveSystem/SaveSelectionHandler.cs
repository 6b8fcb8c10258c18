using System;
using System.IO;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using PixelDice.Server;
using PixelDice.Quests;
using PixelDice.Coppa;
#if ANDROID
using Android.Content;
using Java.IO;
#endif

namespace PixelDice.SaveSystem
{
    class SaveSelectionHandler
    {
        private static readonly object _lock = new object();

        public static void LoadForCorrectDataSystem(Player localplayer, Stream stream, bool calledFromCloudSave = false)
        {
            lock (_lock)
            {
                using(var gzipStream = new GZipStream(stream, CompressionMode.Decompress))
                {
                    using (var reader = new BinaryReader(gzipStream))
                    {
                        localplayer.stats = new PlayerStats(localplayer);
                        localplayer.evolvedmostertracker = new EvolvedMonstersTracker();

                        SavedVersionNumber.LoadVersionNumber(reader);
                        // The cloud screen refuses a save from a newer game by this number.
                        CloudSave.SetSavedFileVersionNumber(SavedVersionNumber.VersionNumberFromSave);
                        int VersionNumber = (int)(System.Math.Round(SavedVersionNumber.VersionNumberFromSave));

                        if ((SavedVersionNumber.VersionNumberFromSave >= 1) && (SavedVersionNumber.VersionNumberFromSave < 1.105f))
                        {
                            SaveVersion_0_5.LoadVersion_0_5(localplayer, reader, calledFromCloudSave);
                        }
                        else if (SavedVersionNumber.VersionNumberFromSave > 1.105f && SavedVersionNumber.VersionNumberFromSave < 1.12)
                        {
                            SaveVersion_1_11.LoadVersion_1_11(localplayer, reader, calledFromCloudSave);
                        }
                        else if (SavedVersionNumber.VersionNumberFromSave < 1.135)
                        {
                            SaveVersion1_1_3.LoadVersion_1_13(localplayer, reader, calledFromCloudSave);
                        }
                        else if (SavedVersionNumber.VersionNumberFromSave < 1.145f)
                        {
                            SaveVersion1_1_4.LoadVersion_1_14(localplayer, reader, calledFromCloudSave);
                        }
                        else if (SavedVersionNumber.VersionNumberFromSave < 100)
                        {
                            SaveVersion1_1_5.LoadVersion1_1_5(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) < 1150)
                        {
                            SaveVersion__114.LoadVersion114(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1150)
                        {
                            SaveVersion__115.LoadVersion115(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1151)
                        {
                            SaveVersion__1151.LoadVersion1151(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1152)
                        {
                            SaveVersion__1152.LoadVersion1152(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1153)
                        {
                            Save_1153.LoadVersion1153(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1154)
                        {
                            Save_1154.LoadVersion1154(localplayer, reader, calledFromCloudSave);
                        }
                        else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1155)
                        {
                            Save_1155.LoadVersion1155(localplayer, reader, calledFromCloudSave);
                        }
                        else if(VersionNumber == 1156 || VersionNumber == 1157)
                        {
                            Save_1156.LoadVersion1156(localplayer, reader, calledFromCloudSave);
                        }
                        else
                        {
                            Save_1158.LoadPlayer(localplayer, reader, calledFromCloudSave, 0, VersionNumber);
                        }

                        if(SavedVersionNumber.VersionNumberFromSave < 1157)
                        {
                            Player.ForceRevallidate(localplayer);
                        }
                    }
                }
            }
        }

        public static void UpdateSaveFile(Player localplayer)
        {
            if (SavedVersionNumber.VersionNumberFromSave != Game1.VersionNumber)
            {
                SavedVersionNumber.VersionNumberFromSave = Game1.VersionNumber;
                SaveLoad.SaveThisPlayer(localplayer);

            }
        }

        //ANDROID PHYSICAL BACKUP
        public static void LoadAndroidPhysicalBackupFile(Player localplayer, bool fromCloud)
        {
            #if ANDROID
            var context = Game.Activity.ApplicationContext;
            var savedir = context.GetDir("TDDSaveData", FileCreationMode.Private);

            if (savedir != null && !savedir.Exists())
            {
                try
                {
                    savedir.Mkdirs();
                    System.Console.WriteLine("---Directory not found WHILE ATTEMPTING TO LOAD. Creating new directory...---");
                }
                catch(System.Exception e)
                {
                    System.Console.WriteLine("ERROR TRYING TO CREATE DIRECTORY: MESSAGE: " + e.Message);
                }
            }


            var userbackupfilename = System.IO.Path.Combine(savedir.CanonicalPath, "AndroidSave.txt");
            var BackupSaveFile = new Java.IO.File(userbackupfilename);

            if(BackupSaveFile != null && !BackupSaveFile.Exists())
            {
                try
                {
                    BackupSaveFile.CreateNewFile();
                    System.Console.WriteLine("---Backup Save File not found WHILE ATTEMPTING TO LOAD. Creating new Backup Save File...---");
                }
                catch(System.Exception e)
                {
                    System.Console.WriteLine("ERROR TRYING TO CREATE SAVE FILE: MESSAGE: " + e.Message);
                }
            }





            if(BackupSaveFile != null && BackupSaveFile.Exists())
            {
               
                using (var fileInputStream = new FileInputStream(BackupSaveFile))
                {
                    using (new Java.IO.ByteArrayOutputStream())
                    {
                        using (var backupStream = new MemoryStream())
                        {
                            try
                            {
                                using (var wr = new BinaryWriter(backupStream))
                                {
                                    System.Console.WriteLine("Bytes available: " + fileInputStream.Available());


                                    int oneByteData = 0;
                                    while ((oneByteData = fileInputStream.Read()) != -1)
                                    {
                                        //Write the ONE byte data
                                        wr.Write(System.Convert.ToByte(oneByteData));
                                    }

                                    backupStream.Seek(0, SeekOrigin.Begin);


                                    try
                                    {
                                        using (var reader = new BinaryReader(backupStream))
                                        {
                                            try
                                            {
                                                SavedVersionNumber.LoadVersionNumber(reader);
                                                LoadPhysicalDeviceVersion(localplayer, reader, fromCloud);
                                            }
                                            catch (System.Exception e)
                                            {
                                                System.Console.WriteLine("ERROR TRYING TO LOAD USING LOAD FUNCTIONS: MESSAGE: " + e.Message);
                                                StartOfficerJoeOverlayForCorruptSave(ref localplayer);
                                            }
                                        }
                                    }catch(System.Exception e)
                                    {
                                        System.Console.WriteLine("COULDNT OPEN BINARY READER WTF: MESSAGE: " + e.Message);
                                    }
                                }
                            }
                            catch (System.Exception e)
                            {
                                System.Console.WriteLine("ERROR TRYING TO GET DATA FROM ANDROID FILE: MESSAGE: " + e.Message);
                            }


                        }
                    }

                }
               

                
            }


#endif
        }

        public static void LoadPhysicalDeviceVersion(Player localplayer, BinaryReader reader, bool fromCloud = false)
        {
            int VersionNumber = (int)(System.Math.Round(SavedVersionNumber.VersionNumberFromSave));
            localplayer.stats = new PlayerStats(localplayer);
            localplayer.evolvedmostertracker = new EvolvedMonstersTracker();

            if (VersionNumber < 1158)
            {
                CoppaChecker.HasAlreadyCheckedCoppa = true;
            }

            if ((SavedVersionNumber.VersionNumberFromSave >= 1) && (SavedVersionNumber.VersionNumberFromSave < 1.105f))
            {
                SaveVersion_0_5.LoadVersion_0_5(localplayer, reader, false);
            }
            else if (SavedVersionNumber.VersionNumberFromSave >= 1.105f && SavedVersionNumber.VersionNumberFromSave < 1.12f)
            {
                SaveVersion_1_11.LoadVersion_1_11(localplayer, reader, false);
            }
            else if (SavedVersionNumber.VersionNumberFromSave >= 1.12f && SavedVersionNumber.VersionNumberFromSave < 1.135f)
            {
                SaveVersion1_1_3.LoadVersion_1_13(localplayer, reader, fromCloud);
            }
            else if (SavedVersionNumber.VersionNumberFromSave < 1.145f)
            {
                SaveVersion1_1_4.LoadVersion_1_14(localplayer, reader, fromCloud);
            }
            else if (SavedVersionNumber.VersionNumberFromSave < 100)
            {
                SaveVersion1_1_5.LoadVersion1_1_5(localplayer, reader, fromCloud);
            }
            else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) < 1150)
            {
                SaveVersion__114.LoadVersion114(localplayer, reader, fromCloud);
            }
            else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1150)
            {
                SaveVersion__115.LoadVersion115(localplayer, reader, fromCloud);
            }
            else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1151)
            {
                SaveVersion__1151.LoadVersion1151(localplayer, reader, fromCloud);
            }
            else if(System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1152)
            {
                SaveVersion__1152.LoadVersion1152(localplayer, reader, fromCloud);
            }
            else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1153)
            {
                Save_1153.LoadVersion1153(localplayer, reader, fromCloud);
            }
            else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1154)
            {
                Save_1154.LoadVersion1154(localplayer, reader, fromCloud);
            }
            else if (System.Math.Round(SavedVersionNumber.VersionNumberFromSave) == 1155)
            {
                Save_1155.LoadVersion1155(localplayer, reader, fromCloud);
            }
            else if (VersionNumber == 1156 || VersionNumber == 1157)
            {
                Save_1156.LoadVersion1156(localplayer, reader, fromCloud);
            }
            else
            {
                Save_1158.LoadPlayer(localplayer, reader, fromCloud, 0, VersionNumber);
            }



        }

        public static void StartOfficerJoeOverlayForCorruptSave(ref Player localplayer)
        {
            Game1.overlaymode = OverlayMode.Error_LoadFailed_DataRetrievedSetUp;
            SaveLoad.ResetSaveData(ref localplayer);
        }
        //END OF ANDROID PHYSICAL BACKUP

        public static void LoadForCorrectDataSystem(Player localplayer, int SaveIndex = 0, bool fromCloud = false)
        {
            string CurrentFileName_ToLoad = "highscore";

            if (SaveIndex == 1)
            {
                CurrentFileName_ToLoad = "highscore_Bak";
            }

            try{
            lock (_lock)
            {
                    if (SaveIndex == 0)
                    {
                      using (IsolatedStorageFile userstorage = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
                       {

                        
                            if (!userstorage.FileExists(CurrentFileName_ToLoad))
                            {
                                if (CurrentFileName_ToLoad == "highscore")
                                {
                                    CurrentFileName_ToLoad = "highscore_Bak";
                                }
                            }

                            if (userstorage.FileExists(CurrentFileName_ToLoad))
                            {
                                using (var isolatedStorageFileStream = new IsolatedStorageFileStream(CurrentFileName_ToLoad, System.IO.FileMode.Open, userstorage))
                                {
                                    using(var gzipStream = new GZipStream(isolatedStorageFileStream, CompressionMode.Decompress))
                                    {
                                        using (var reader = new BinaryReader(gzipStream))
                                        {
                                            SavedVersionNumber.LoadVersionNumber(reader);
                                            LoadPhysicalDeviceVersion(localplayer, reader, fromCloud);

                                            //Hotfix for people who dont have new default diceassignments from loading an old save
                                            if (SavedVersionNumber.VersionNumberFromSave < 1157)
                                            {
                                                Player.ForceRevallidate(localplayer);
                                            }

                                            Player.VallidateStaticVariables(localplayer);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                AdminCommManager.Instance.GivePlayerTDDID(localplayer);
                            }
                }
                    }
                    else if (SaveIndex == 1)
                    {

                        try{
                            LoadAndroidPhysicalBackupFile(localplayer, fromCloud);
                        }catch(System.Exception e)
                        {
                            System.Console.WriteLine("SOMETHING WENT TERRIBLY WRONG TRYING TO LOAD FROM THE PHYSICAL BACKUP FILE!");
                            System.Console.WriteLine("Error message: " + e.Message);
                            StartOfficerJoeOverlayForCorruptSave(ref localplayer);
                        }
                    }
            }


                    
            }catch(System.Exception e){


                System.Console.WriteLine("Something happened while trying to load...attempting to load backup file.");
                System.Console.WriteLine("Error message: " + e.Message);

                if (SaveIndex == 0)
                {
                    LoadForCorrectDataSystem(localplayer, 1);
                }
                else
                {
                    StartOfficerJoeOverlayForCorruptSave(ref localplayer);
                }

            }


            if (SavedVersionNumber.VersionNumberFromSave != Game1.VersionNumber)
            {
                           
                SavedVersionNumber.VersionNumberFromSave = Game1.VersionNumber;
                SaveLoad.SaveThisPlayer(localplayer);

            }

            //Check for negative Uncut dice count
            if(localplayer.DiceShardInventory.VeryRareShardCount < 0)
            {
                localplayer.DiceShardInventory.VeryRareShardCount = 0;
            }
        }
    }
}
