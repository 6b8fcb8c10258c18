/*
 * Keeps one shared pair of AWS clients for the game. Init builds a DynamoDB client and an S3
 * client for the US West 2 region, hands the DynamoDB client to HeroPartyClient and
 * PlayerDataClient, and records success in mIsInit. Any exception is written to the console and
 * leaves the clients unset. ReadTodayDate separately parses the SDK's current GMT timestamp into
 * day, numeric month, year and a four-digit hour-minute string for the Get methods to return.
 */
using Amazon;
using Amazon.Util;
using Amazon.DynamoDBv2;
using Amazon.S3;
using System;
using System.Collections.Generic;
using System.IO;
using PixelDice.Database;

namespace PixelDice
{
    /// <summary>
    /// This is the code to set up a connection to DynamoDB, and is responsible for converting the downloaded players player data file into their respective classes and variables.
    /// </summary>
    internal class DatabaseClient
    {
        /// <summary>
        /// Always the one instance created when the type is first used.
        /// </summary>
        public static DatabaseClient Instance
        {
            get
            {
                return DatabaseClient.mInstance;
            }
        }

        /// <summary>
        /// Both clients stay null until Init succeeds.
        /// </summary>
        AmazonDynamoDBClient mDynamoDBClient;
        AmazonS3Client mS3Client;

        bool mIsInit;

        /// <summary>
        /// These four stay null until ReadTodayDate has run once.
        /// </summary>
        private string mTodayDay;
        private string mTodayMonth;
        private string mTodayYear;
        private string mTodayTime;

        private static readonly DatabaseClient mInstance = new DatabaseClient(); // singleton

        public string GetDay()
        {
            return mTodayDay;
        }

        public string GetMonth()
        {
            return mTodayMonth;
        }

        public string GetYear()
        {
            return mTodayYear;
        }

        public string GetTime()
        {
            return mTodayTime;
        }


        public DatabaseClient()
        {
            mIsInit = false;
        }


        /// <summary>
        /// Returns the AWS access key id
        /// </summary>
		internal static string GetSecretAccessKeyAWS()
		{
			// Passed as the first credential argument to both clients in Init.
			return "YOUR_AWS_ACCESS_KEY_ID";
		}

        /// <summary>
        /// Returns the AWS secret key used for DynamoDB
        /// </summary>
        internal static string GetAWSAccessKeyDynamo()
		{
            return "YOUR_AWS_SECRET_ACCESS_KEY";
		}

        /// <summary>
        /// Key to access S3 Account
        /// </summary>
		internal static string GetSecrestAccessKeyS3()
		{
			return "YOUR_AWS_SECRET_ACCESS_KEY";
		}


        /// <summary>
        /// False until Init gets past creating both clients.
        /// </summary>
        public bool IsInitialized()
        {
            return mIsInit;
        }

        /// <summary>
        /// Initialisation of the AWS database
        /// </summary>
        public void Init()
        {
            try
            {
                // Both clients share the first credential but take their second credential from
                // different methods.
                mDynamoDBClient = new AmazonDynamoDBClient(GetSecretAccessKeyAWS(), GetAWSAccessKeyDynamo(), Amazon.RegionEndpoint.USWest2);

                mS3Client = new AmazonS3Client(GetSecretAccessKeyAWS(), GetSecrestAccessKeyS3(), Amazon.RegionEndpoint.USWest2);

                mIsInit = true;

                // The other clients are handed the DynamoDB client only on this success path.
                HeroPartyClient.SetClient(mDynamoDBClient);
                PlayerDataClient.SetClient(mDynamoDBClient);

                Console.WriteLine("Amazon DynamoDB Client created.");
            }
            catch (Amazon.DynamoDBv2.AmazonDynamoDBException amazonDynamoDBException)
            {
                Console.WriteLine("DynamoDB Message: " + amazonDynamoDBException.Message);
            }
            catch (Amazon.Runtime.AmazonServiceException amazonServiceException)
            {
                Console.WriteLine("Service Exception: " + amazonServiceException.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine("General Exception: " + exception.Message);
            }
        }

        /// <summary>
        /// Reads Today Date
        /// </summary>
        public void ReadTodayDate()
        {
            // Starting contents of the buffers; each Read below writes over them in place.
            char[] DD = { '0', '1' };

            char[] MM = { 'J', 'a', 'n' };

            char[] YYYY = { '2', '0', '1', '3' };

            char[] Time = { '0', '0', ':', '0', '0' };

            // The loop below expects the timestamp in the "ddd, dd MMM yyyy HH:mm:ss GMT" layout.
            using (StringReader reader = new StringReader(AWSSDKUtils.FormattedCurrentTimestampGMT))
            {
                // Skips the weekday and the comma and space after it; each bare Read afterwards
                // skips one separator.
                for (int i = 0; i < 5; ++i) reader.Read();
                reader.Read(DD, 0, 2); reader.Read();
                reader.Read(MM, 0, 3); reader.Read();
                reader.Read(YYYY, 0, 4); reader.Read();
                reader.Read(Time, 0, 5);
            }

            mTodayDay = new string(DD);
            mTodayMonth = new string(MM);
            mTodayYear = new string(YYYY);
            mTodayTime = new string(Time);

            mTodayMonth = ConvertMonthToDigits(mTodayMonth);

            // For example, "14:30" becomes "1430".
            mTodayTime = mTodayTime.Remove(2, 1); // Remove the ':' separator
        }

        /// <summary>
        /// Converts Alphabetical Months to Digits
        /// </summary>
        private string ConvertMonthToDigits(string mmm)
        {
            // Any text that is not a three-letter English month name falls to the default and is
            // treated as "12".
            switch (mmm)
            {
                case ("Jan"): return "01";
                case ("Feb"): return "02";
                case ("Mar"): return "03";
                case ("Apr"): return "04";
                case ("May"): return "05";
                case ("Jun"): return "06";
                case ("Jul"): return "07";
                case ("Aug"): return "08";
                case ("Sep"): return "09";
                case ("Oct"): return "10";
                case ("Nov"): return "11";
                case ("Dec"): return "12";
                default: return "12";
            }
        }


        /// <summary>
        /// Null until Init succeeds.
        /// </summary>
        public AmazonDynamoDBClient DynamoClientInstance
        {
            get { return mDynamoDBClient; }
        }

        public AmazonS3Client S3ClientInstance
        {
            get { return mS3Client; }
        }
    }
}
