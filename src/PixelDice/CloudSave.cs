/*
 * Copies the player's save data to and from Amazon S3, using the sign-in controller's player ID as
 * the object key. Upload reads the stored save file into memory and sends it from a background
 * task. Download fetches the object on a background task and hands the response stream to the save
 * loader. Both show the cloud-save wait screen and set an in-progress flag. The workers report
 * through success and failure flags that other code polls, and Reset clears the flags and hides
 * the wait screen.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.IO.Compression;

using Amazon.S3.Model;

using Amazon.S3;
using System.Net;
using System.IO.IsolatedStorage;

using Microsoft.Xna.Framework;

using PixelDice.SaveSystem;
using PixelDice.Metrics;

namespace PixelDice
{
    public static class CloudSave
    {
        /// <summary>
        /// When set, the next _Upload writes under a key prefixed with AutoBack instead of the
        /// regular key. It then clears the flag, so only that one upload is redirected.
        /// </summary>
        internal static bool PerformingSecretAUtoBackUpSave;

        /// <summary>
        /// These status flags are written by the upload and download workers, possibly on
        /// background tasks, and read through the properties below.
        /// </summary>
        static bool mIsUploading;
        static bool mIsUploadingSuccessful;
        static bool mHasUploadingFailed;

        static bool mIsDownloading;
        static bool mIsDownloadingSuccessful;
        static bool mHasDownloadingFailed;

        /// <summary>
        /// Save-file version set through SetSavedFileVersionNumber and compared against
        /// Game1.VersionNumber.
        /// </summary>
        static float mSavedFileVersionNumber;
        public static void SetSavedFileVersionNumber(float version)
        {
            mSavedFileVersionNumber = version;
        }
        public static bool IsUploading
        {
            get { return mIsUploading; }
        }
        public static bool IsUploadingSuccessful
        {
            get { return mIsUploadingSuccessful; }
        }
        public static bool HasUploadingFailed
        {
            get { return mHasUploadingFailed; }
        }
        public static bool IsDownloading
        {
            get { return mIsDownloading; }
        }
        public static bool IsDownloadingSuccessful
        {
            get { return mIsDownloadingSuccessful; }
        }
        public static bool HasDownloadingFailed
        {
            get { return mHasDownloadingFailed; }
        }
        /// <summary>
        /// True only when the saved version is strictly greater than the running game's. For
        /// example, saved 1.2 against game 1.1 gives true, and equal versions give false.
        /// </summary>
        public static bool IsSavedFileVersionNewerThanGameVersion()
        {
            if (Game1.VersionNumber < mSavedFileVersionNumber)
            { return true; }
            else
                return false;
        }
        public static void Reset()
        {
            mIsUploading = false;
            mIsUploadingSuccessful = false;
            mHasUploadingFailed = false;
            mIsDownloading = false;
            mIsDownloadingSuccessful = false;
            mHasDownloadingFailed = false;
            Game1.iapoverlay.DeactivateCLoudSaveScreen();
        }
        /// <summary>
        /// Synchronous variant: the GZip stream's underlying stream is copied into memory and
        /// uploaded on the calling thread.
        /// </summary>
        public static void testUpload(ref GZipStream gZStream, Player localplayer)
        {
            Player.HasUsedCloudSave = true;
            Game1.iapoverlay.ActivateCloudSaveWaitScreen();
            mIsUploading = true;
            mIsUploadingSuccessful = false;
            System.IO.Stream isfs = new System.IO.MemoryStream();
            gZStream.BaseStream.CopyTo(isfs);

            _Upload(isfs);
        }
        /// <summary>
        /// The save file is copied into memory while the isolated store is open. If no save file
        /// exists, the memory stream stays empty and is still passed to _Upload.
        /// </summary>
        public static void Upload()
        {
            Player.HasUsedCloudSave = true;
            Game1.iapoverlay.ActivateCloudSaveWaitScreen();
            mIsUploading = true;
            mIsUploadingSuccessful = false;

            //to send to s3
            System.IO.Stream isfs = new System.IO.MemoryStream();

            using (IsolatedStorageFile store = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
            {
                if (store.FileExists("highscore"))
                {
                    using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("highscore", FileMode.Open, store))
                    {
                        //allows background save to work if store is closed
                        fileStream.CopyTo(isfs);
                    }
                }
            }

            // The upload runs on a task started with the default scheduler. This method returns at
            // once, and completion is seen only through the status flags.
            Task task = new Task(() => { _Upload(isfs); });

            task.Start();
        }
        public static void Download(Player localplayer)
        {
            Game1.iapoverlay.ActivateCloudSaveWaitScreen();
            mIsDownloading = true;
            mIsDownloadingSuccessful = false;

            // The download also returns immediately; callers poll IsDownloading and the success
            // and failure flags.
            Task task = new Task(() => { _Download(localplayer); });
            task.Start();
        }
        /// <summary>
        /// A player ID of "NULL" or an empty string fails at once without sending any request.
        /// </summary>
        static void _Download(Player localplayer)
        {
            string PlayerID = SignInController.mInstance.GetPlayerID();


            if (PlayerID == "NULL" || PlayerID == "") 
            {
                mHasDownloadingFailed = true;
                mIsDownloadingSuccessful = false;
                mIsDownloading = false; return; }

            try
            {
                GetObjectRequest request = new GetObjectRequest();
                request.BucketName = "aldezo.tinydiceversion";
                request.Key = PlayerID;

                

                using (GetObjectResponse response = DatabaseClient.Instance.S3ClientInstance.GetObject(request))
                {

                    // The uncut dice count is recorded before the load replaces player data. The
                    // anti-exploit call after the load runs with that earlier count available.
                    coudsave_exploit.UncutDiceBeforeCloudSave = localplayer.UncutDiceCount;
                    


                    SaveSelectionHandler.LoadForCorrectDataSystem(localplayer, response.ResponseStream, true);

                    Console.WriteLine("Downloaded from S3.");
                    
                    // The flags are set only after the loader has consumed the response stream, so
                    // pollers never see success before the data is in place.
                    mIsDownloading = false;
                    mIsDownloadingSuccessful = true;

                    //anti exploit
                    coudsave_exploit.SetCloudSaveExploit(localplayer);

                    // After a load, any cached badge collection is emptied. Both the instance and
                    // the collection are checked for null first.
                    if (SollenexApple.mInstance != null)
                    {
                        if(SollenexApple.mInstance.userBadgeCollection != null)
                        {
                            SollenexApple.mInstance.userBadgeCollection.Clear();
                        }
                    }

                }
            }
            catch (Amazon.S3.AmazonS3Exception e)
            {

                // Every catch below sets the same three flags; only the logged message differs.
                // Credential errors get their own message.
                Console.WriteLine("Load Data Failed");


                if (e.ErrorCode != null &&
 (e.ErrorCode.Equals("InvalidAccessKeyId") ||
 e.ErrorCode.Equals("InvalidSecurity")))
                {
                    Console.WriteLine("Please check the provided AWS Credentials.");

                }
                else
                {
                    Console.WriteLine("An Error, number {0}, occurred with the message '{1}", e.ErrorCode, e.Message);

                }



                mHasDownloadingFailed = true;
                mIsDownloadingSuccessful = false;
                mIsDownloading = false;
            }
            catch (System.Net.WebException e)
            {
                Console.WriteLine("Bloody Web Exception: {0}", e.Message);

                mHasDownloadingFailed = true;
                mIsDownloadingSuccessful = false;
                mIsDownloading = false;
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine("Bloody Null Exception: {0}", e.Message);

                mHasDownloadingFailed = true;
                mIsDownloadingSuccessful = false;
                mIsDownloading = false;
            }
            catch (Exception e)
            {
                Console.WriteLine("That's it we're screwed. " + e.ToString());

                mHasDownloadingFailed = true;
                mIsDownloadingSuccessful = false;
                mIsDownloading = false;
            }
        }
        /// <summary>
        /// Converts the string to raw UTF-16 bytes, two per char, so "ab" becomes 4 bytes. These
        /// are put under the player ID. Success sets the flags, and a failure is only logged.
        /// </summary>
        public static void _StringUpload(string str)
        {
            string PlayerID = SignInController.mInstance.GetPlayerID();

            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);

            PutObjectRequest request = new PutObjectRequest();
            request.BucketName = "aldezo.tinydiceversion";
            request.Key = PlayerID;
            request.InputStream = new System.IO.MemoryStream(bytes);

            try
            {
                using (PutObjectResponse response = DatabaseClient.Instance.S3ClientInstance.PutObject(request))
                {
                    response.Dispose();
                    System.Console.WriteLine("Uploaded to S3.");
                    mIsUploadingSuccessful = true;
                    mIsUploading = false;
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Order of checks: the account check, then the missing-ID check, then the backup prefix,
        /// then the put with the given stream as the object body. Both early returns set the
        /// failure flags before any request is made.
        /// </summary>
        public static void _Upload(System.IO.Stream isfs)
        {
            string PlayerID = SignInController.mInstance.GetPlayerID();

            //Name checking for security measure
            if (SignInController.mInstance.IsAccountCorrect() == false)
            {
                mHasUploadingFailed = true;
                mIsUploadingSuccessful = false;
                mIsUploading = false;
                return;
            }


            // A missing ID clears mIsUploading and marks the upload as failed.
            if (PlayerID == "NULL" || PlayerID == "") { mHasUploadingFailed = true; mIsUploadingSuccessful = false; mIsUploading = false; return; }

            // For example, a player ID of abc becomes AutoBackabc for this one upload.
            if (PerformingSecretAUtoBackUpSave) { PlayerID = "AutoBack" + PlayerID; ; PerformingSecretAUtoBackUpSave = false; }

            PutObjectRequest request = new PutObjectRequest();
            request.BucketName = "aldezo.tinydiceversion";
            request.Key = PlayerID;
            request.InputStream = isfs;

            try
            {
                // The flags change only after PutObject returns, so success means the put call
                // finished without throwing.
                using (PutObjectResponse response = DatabaseClient.Instance.S3ClientInstance.PutObject(request))
                {
                    response.Dispose();
                    System.Console.WriteLine("Uploaded to S3.");
                    mIsUploadingSuccessful = true;
                    mIsUploading = false;
                }
            }
            catch (Amazon.S3.AmazonS3Exception e)
            {

                // Credential errors and other S3 errors log different text but set the same
                // failure flags.
                if (e.ErrorCode != null &&
 (e.ErrorCode.Equals("InvalidAccessKeyId") ||
 e.ErrorCode.Equals("InvalidSecurity")))
                {
                    System.Console.WriteLine("Please check the provided AWS Credentials.");

                }
                else
                {
                    System.Console.WriteLine("An Error, number {0}, occurred with the message '{1}", e.ErrorCode, e.Message);
                    System.Console.WriteLine("Base exception is: " + e.GetBaseException().Message);

                }
                mHasUploadingFailed = true;
                mIsUploadingSuccessful = false;
                mIsUploading = false;
            }
            catch (WebException e)
            {
                // Network failures set the same failure flags and then log the two flags' new
                // values.
                System.Console.WriteLine(e.Message);
                mHasUploadingFailed = true;
                mIsUploadingSuccessful = false;
                mIsUploading = false;
                System.Console.WriteLine(mIsUploadingSuccessful);
                System.Console.WriteLine(mIsUploading);
            }
        }
    }
}
