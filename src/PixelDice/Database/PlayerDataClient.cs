/*
 * Stores and loads one player's save record in a DynamoDB table: hero level summaries, a
 * level-to-hero index list, binary battle records, trophy, private and frozen dice counts, a
 * timestamp, the current hero index with display name, and a device endpoint. Every request goes
 * to the item whose "playerid" key is the player id encrypted with IDPASSPHASE. The dice counts,
 * timestamp, hero index, display name and endpoint are encrypted with PASSPHASE before writing and
 * decrypted after reading. SetClient must run first, because it supplies the shared client and the
 * table name that every other request uses. The int-returning request methods give 0 for success
 * or a missing item and 1 after a caught exception, and AWS errors also go into
 * HeroPartyClient.mErrorCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using Amazon.DynamoDBv2;
using Amazon;
using SEngine;
using SEngine.Utils;
using Microsoft.Xna.Framework;

namespace PixelDice.Database
{
    /// <summary>
    /// Everything here is static, so one client and one table name serve the whole program, and a
    /// later SetClient call redirects every request made after it.
    /// </summary>
    public static class PlayerDataClient
    {

        /// <summary>
        /// Encrypts the player id into the table key. Lookups only find an item when the same id
        /// encrypts to the same text each time. Changing this value would leave items written under
        /// the old keys unreachable.
        /// </summary>
        private const string IDPASSPHASE = "ID_PASSPHRASE_PLACEHOLDER";  // for encrypting the player ID
        /// <summary>
        /// Encrypts and decrypts the data columns listed in the file's opening comment. Level
        /// status, the level-to-hero index list, battle records and version are stored without it.
        /// It is public, so code outside this class can use it too.
        /// </summary>
        public const string PASSPHASE = "DATA_PASSPHRASE_PLACEHOLDER";  // for all other data encryption/decryption

        /// <summary>
        /// Null until SetClient runs. A request method called before that fails with a
        /// NullReferenceException. Methods with a general catch return 1 for it, and the others let
        /// it propagate.
        /// </summary>
        private static AmazonDynamoDBClient mDynamoDBClient;
        /// <summary>
        /// Every request uses this table name. Its starting value matches the migration branch of
        /// SetClient, so it only changes to "playersavedata_v2" once SetClient runs with the
        /// migration feature off.
        /// </summary>
        public static string PLAYERSAVEDATATABLENAME = "migratedplayersavedata";

        /// <summary>
        /// Call this before any request method. The table is chosen from
        /// Game1.usingMigrationFeature at this moment only, so a later change to that flag has no
        /// effect until SetClient is called again.
        /// </summary>
        public static void SetClient(AmazonDynamoDBClient client)
        {
            if (Game1.usingMigrationFeature)
            {
                PLAYERSAVEDATATABLENAME = "migratedplayersavedata";
            }
            else
            {
                PLAYERSAVEDATATABLENAME = "playersavedata_v2";
            }

            mDynamoDBClient = client;
        }


        /// <summary>
        /// Returns the stored "levelstatus" text as it is, with no decryption, or "" when no item
        /// comes back. It has no try block, so request failures reach SaveLevelStatusToTable, whose
        /// catches turn them into a return of 1.
        /// </summary>
        private static string _GetLevelStatusFromTable(string playerid)
        {
            Console.WriteLine("Doing level status check...");
            // ConsistentRead makes this read see writes that finished before it, so the comparison
            // in SaveLevelStatusToTable works on the last saved status. AttributesToGet limits the
            // returned item to that one column.
            GetItemRequest request = new GetItemRequest()
            {
                TableName = PLAYERSAVEDATATABLENAME,
                Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                AttributesToGet = new List<string>() { "levelstatus" },
                ConsistentRead = true,
                ReturnConsumedCapacity = "TOTAL"

            };

            GetItemResponse result = mDynamoDBClient.GetItem(request);

            // ConsumedCapacity is filled because the request asks for TOTAL, and each log line of
            // this kind relies on that setting.
            Console.WriteLine("\nConsumed capacity from playersavedata (_GetLevelStatusFromTable): " + result.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");

            // A null item and an empty item both mean nothing is stored. Either one gives "", and
            // the caller then skips the deletion step.
            if (result.GetItemResult.Item == null || result.GetItemResult.Item.Count == 0)
            {
                return "";
            }

            return result.GetItemResult.Item["levelstatus"].S;

        }

        /// <summary>
        /// Reads the old "levelstatus", deletes hero party entries for levels that are gone, then
        /// overwrites levelstatus, leveltoheroindex and version in one UpdateItem. Returns 0 on
        /// success and 1 after any exception.
        /// </summary>
        public static int SaveLevelStatusToTable(string playerid, Hero[] heroes)
        {
            try
            {
                // The old value has to be read before the update below replaces it, because the
                // deletions depend on the levels stored so far, not the new ones.
                string storedLevelStatus = _GetLevelStatusFromTable(playerid);
                string current = GenerateLevelStatusFromHeroes(heroes);

                Console.WriteLine("Test against: " + storedLevelStatus + " from table.");


                // An empty stored status, such as for a new player or a missing item, skips
                // deletion entirely.
                if (storedLevelStatus != "")
                {
                    // Example: stored "3_5_7" and heroes at levels 5, 7 and 9 give current
                    // "5_7_9". Only "3" is absent from current, so DeleteFromHeroPartyTable runs
                    // once with "3".
                    var storedEntries = storedLevelStatus.Split('_').ToList();
                    var currentEntries = current.Split('_').ToList();

                    foreach (string str in storedEntries)
                    {
                        // Entries are compared as whole strings, so "5" does not match "15".
                        if (!currentEntries.Contains(str))
                        {
                            // The deletions happen before the update below. If that update then
                            // fails, the deletions stay done and the method still returns 1.
                            HeroPartyClient.DeleteFromHeroPartyTable(playerid, str);
                        }
                    }
                }



                // Builds "level,templateIndex_" for each hero in array order and keeps the
                // trailing underscore. Heroes at (level 5, index 2) and (level 7, index 0) give
                // "5,2_7,0_", the layout GetLevelToHeroIndexListFromTable parses. Unlike
                // levelstatus, repeated levels are kept here.
                string idxList = "";
                foreach (Hero h in heroes)
                {
                    idxList += h.GameBattleData.CurrentXPLevel + "," + h.TemplateCharacterArrayIndexID + "_";
                }


                // PUT replaces each of the three columns and creates the item if it does not exist
                // yet. Version is formatted with the invariant culture, so the number text does
                // not depend on the device locale.
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {
                    {"levelstatus", 
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(current) }},
                    {"leveltoheroindex", 
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(idxList) }},
                     {"version", 
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithN(Game1.MultiPlayerVersionNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)) }}

                },
                    ReturnConsumedCapacity = "TOTAL"

                };

                UpdateItemResponse result = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (SaveLevelStatusToTable): " + result.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");

            }
            catch (AmazonDynamoDBException e)
            {
                // AmazonDynamoDBException derives from AmazonServiceException, so its catch has to
                // come first. Both catches record the service error code in
                // HeroPartyClient.mErrorCode before returning 1.
                Console.WriteLine("DynamoDB Message(SaveLevelStatusToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(SaveLevelStatusToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                // Other failures, such as a null heroes array, return 1 and leave mErrorCode
                // unchanged.
                Console.WriteLine("General Exception(SaveLevelStatusToTable): " + e.Message);
                return 1;
            }


            return 0;
        }

        /// <summary>
        /// Fills heroLevelList from the stored "leveltoheroindex" text, keyed by hero template
        /// index with the XP level as the value. The dictionary must not be null. Entries are only
        /// added, never cleared, so keys already in it collide. When no item exists it returns 0
        /// and leaves the dictionary unchanged.
        /// </summary>
        public static int GetLevelToHeroIndexListFromTable(string playerid, ref Dictionary<int, int> heroLevelList)

        {
            try
            {



                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { "leveltoheroindex" },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (GetLevelToHeroIndexListFromTable): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


                if (response.GetItemResult.Item == null || response.GetItemResult.Item.Count == 0)
                {
                    return 0;
                }


                // The column is read without a ContainsKey check. If an item lacks it, the indexer
                // throws and the general catch returns 1.
                string serverData = response.GetItemResult.Item["leveltoheroindex"].S;


                // Splitting "5,2_7,0_" gives "5,2", "7,0" and a final "" from the trailing
                // underscore. The loop stops at the first empty piece, so the result is {2:5,
                // 0:7}.
                var arrs = serverData.Split('_');

                foreach (string a in arrs)
                {
                    if (a == "")
                    {
                        break;
                    }
                    var value = a.Split(',');

                    // value[1], the template index, becomes the key and value[0], the level, the
                    // value, which reverses the stored order. A repeated template index makes Add
                    // throw into the general catch, which returns 1 and keeps the pairs added so
                    // far. A piece without a comma does the same.
                    heroLevelList.Add(Convert.ToInt32(value[1]), Convert.ToInt32(value[0]));
                }

            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(GetLevelToHeroIndexListFromTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(GetLevelToHeroIndexListFromTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(GetLevelToHeroIndexListFromTable): " + e.Message);
                return 1;
            }

            return 0;

        }

        /// <summary>
        /// Reads the binary "battlerecords" set and the numeric "version" in one request. Each ref
        /// argument is replaced only when its column exists, so callers keep their own values for a
        /// missing column or a missing item.
        /// </summary>
        public static int GetBattleEntryFromTable(string playerid, ref List<MemoryStream> streamList, ref string version)
        {
            try
            {

                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { "battlerecords", "version" },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (GetBattleEntryFromTable): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");

                if (response.GetItemResult.Item == null || response.GetItemResult.Item.Count == 0)
                {
                    return 0;
                }

                if (response.GetItemResult.Item.ContainsKey("battlerecords"))
                {
                    streamList = response.GetItemResult.Item["battlerecords"].BS;
                }

                if (response.GetItemResult.Item.ContainsKey("version"))
                {
                    // Version comes back as raw number text and is not parsed here.
                    version = response.GetItemResult.Item["version"].N;
                }



            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(GetBattleEntryFromTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(GetBattleEntryFromTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(GetBattleEntryFromTable): " + e.Message);
                return 1;
            }

            return 0;


        }


        /// <summary>
        /// Writes the public count to the "trophydice" column.
        /// </summary>
        public static int WriteTrophyDiceToServer(string playerid, int trophyDice)
        {

            return _WriteTrophyDiceToServer(playerid, trophyDice, false);
        }


        /// <summary>
        /// Writes to "privatetrophydice". Only the column differs from WriteTrophyDiceToServer.
        /// </summary>
        public static int WritePrivateTrophyDiceToServer(string playerid, int trophyDice)
        {

            return _WriteTrophyDiceToServer(playerid, trophyDice, true);
        }


        /// <summary>
        /// Writes one dice count as encrypted decimal text. PUT replaces the previous value and
        /// creates the item if needed, and the item's other columns stay as they are.
        /// </summary>
        private static int _WriteTrophyDiceToServer(string playerid, int trophyDice, bool privateBool)
        {

            // The flag picks the column name in the same way as _ReadTrophyDiceFromServer, so a
            // value written with one flag is read back with the same flag.
            string colSpecifier = "trophydice";
            if (privateBool)
            {
                colSpecifier = "privatetrophydice";
            }

            try
            {
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {
                    {colSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(trophyDice.ToString(), PASSPHASE)) }},
                },
                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (WriteTrophyDiceToServer): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");



            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(WriteTrophyDiceToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(WriteTrophyDiceToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(WriteTrophyDiceToServer): " + e.Message);
                return 1;
            }


            return 0;
        }


        public static int ReadTrophyDiceFromServer(string playerid, ref int trophydicecount)
        {
            return _ReadTrophyDiceFromServer(playerid, ref trophydicecount, false);

        }

        public static int ReadPrivateTrophyDiceFromServer(string playerid, ref int trophydicecount)
        {
            return _ReadTrophyDiceFromServer(playerid, ref trophydicecount, true);

        }



        /// <summary>
        /// Reads one encrypted dice count. The count is set to 0 first, so a missing item or column
        /// gives 0 with a return of 0.
        /// </summary>
        private static int _ReadTrophyDiceFromServer(string playerid, ref int trophydicecount, bool privatebool)
        {
            string colSpecifier = "trophydice";
            if (privatebool)
            {
                colSpecifier = "privatetrophydice";
            }

            trophydicecount = 0;

            try
            {

                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { colSpecifier },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);

                // ContainsKey is false on an empty item, so an empty result also leaves the count
                // at 0.
                if (response.GetItemResult.Item != null)
                {
                    if (response.GetItemResult.Item.ContainsKey(colSpecifier))
                    {
                        // Only the two AWS exception types are caught here. A decrypt or
                        // Convert.ToInt32 failure propagates to the caller, and the two statements
                        // below are skipped.
                        trophydicecount = Convert.ToInt32(StringCipher.Decrypt(response.GetItemResult.Item[colSpecifier].S, PASSPHASE));
                    }
                }


                // These two run only after the request succeeded and the count was stored. Any
                // exception skips both.
                HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
                PVP_GameManager.CheckTrophyDiceForOverSteal();

                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTrophyDiceFromServer): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(ReadTrophyDiceFromServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(ReadTrophyDiceFromServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }



            return 0;
        }





        /// <summary>
        /// Adds one binary record to the "battlerecords" set with ADD, which creates the set if it
        /// is absent. Since a set holds distinct values, bytes identical to an existing member add
        /// nothing. Version is overwritten each time, and ClearBattleEntryFromTable removes the
        /// whole set.
        /// </summary>
        public static int WriteBattleEntryToTable(string playerid, MemoryStream stream)
        {
            try
            {

                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                    {
                        {"battlerecords", 
                            new AttributeValueUpdate {Action = AttributeAction.ADD, Value = new AttributeValue().WithBS(stream)}},
                        {"version", 
                            new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithN(Game1.MultiPlayerVersionNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)) }}

                    },

                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (WriteBattleEntryToTable): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");

            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(WriteBattleEntryToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(WriteBattleEntryToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(WriteBattleEntryToTable): " + e.Message);
                return 1;
            }


            return 0;



        }



        /// <summary>
        /// Parses the ten-digit "yyMMddHHmm" layout that DateTimeToString produces. Empty text, a
        /// leading '-' or any length other than 10 gives default DateTime, year 1, instead of an
        /// exception.
        /// </summary>
        public static DateTime ConvertStringToDateTime(string dateString)
        {
            // The empty test comes first, so dateString[0] is only read when there is at least one
            // character.
            if (dateString == "" || dateString[0] == '-' || dateString.Count() != 10)
            {
                Console.WriteLine("Time convert problem:: " + dateString);
                return new DateTime();
            }

            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;


            // Example: "2403151830" gives year 24, month 3, day 15, hour 18 and minute 30. A
            // non-digit character makes int.Parse throw, and this method has no catch.
            year = int.Parse(dateString.Substring(0, 2));
            month = int.Parse(dateString.Substring(2, 2));
            day = int.Parse(dateString.Substring(4, 2));
            hour = int.Parse(dateString.Substring(6, 2));
            minute = int.Parse(dateString.Substring(8, 2));

            // Two digits only reach 0 to 99, so every non-zero year gains 2000, and 24 becomes
            // 2024. A year field of "00" stays 0, and the DateTime constructor below rejects it
            // with an exception.
            if (year > 0 && year < 2000)
            {
                year += 2000;
            }

            // The DateTime is built twice, once for this log line. An out-of-range month, day,
            // hour or minute already throws here.
            Console.WriteLine("ConvertStringToDateTime: " + new DateTime(year, month, day, hour, minute, 0));

            return new DateTime(year, month, day, hour, minute, 0);
        }

        /// <summary>
        /// Formats a time as ten characters "yyMMddHHmm" and drops the seconds. 2024-03-15 18:30:45
        /// gives "2403151830", which ConvertStringToDateTime reads back as 18:30:00 on the same
        /// day.
        /// </summary>
        public static String DateTimeToString(DateTime dateTime)
        {
            string yearb = "";
            string monthb = "";
            string dayb = "";
            string hourb = "";
            string minuteb = "";

            string dateBuilder;

            yearb = dateTime.Year.ToString();
            monthb = dateTime.Month.ToString();
            dayb = dateTime.Day.ToString();
            hourb = dateTime.Hour.ToString();
            minuteb = dateTime.Minute.ToString();


            // Two-character year text is kept, and one character is zero-padded, so "7" becomes
            // "07". Any other length loses its first two characters, so "2024" becomes "24".
            yearb = (yearb.Count() != 2) ?
                    yearb = (yearb.Count() != 1) ? yearb.Substring(2) : "0" + yearb :
                    yearb;

            // Month, day, hour and minute never exceed two digits, so padding a single digit ("3"
            // to "03") is enough to fix each field at two characters.
            monthb = (monthb.Count() != 1) ?
                    monthb :
                    "0" + monthb;

            dayb = (dayb.Count() != 1) ?
                    dayb :
                    "0" + dayb;

            hourb = (hourb.Count() != 1) ?
                    hourb :
                    "0" + hourb;

            minuteb = (minuteb.Count() != 1) ?
                    minuteb :
                    "0" + minuteb;

            // The field order and widths match the Substring offsets 0, 2, 4, 6 and 8 in
            // ConvertStringToDateTime.
            dateBuilder = yearb + monthb + dayb + hourb + minuteb;

            return dateBuilder;
        }



        /// <summary>
        /// Holds one player's frozen, trophy and private dice counts, a timestamp and the UID. The
        /// two timestamp properties stay in step, because setting either one recomputes the other
        /// through the conversion methods above.
        /// </summary>
        public struct MultiPlayerDiceStruct
        {
            public int FrozenDice;
            public int TrophyDice;
            public int PrivateDice;

            private DateTime timeStamp;

            public DateTime TimeStamp
            {
                get
                {
                    return timeStamp;
                }
                set
                {
                    timeStamp = value;

                    // WriteMultiplayerDataDice stores only the string form, so a time set here is
                    // written in its "yyMMddHHmm" text.
                    timeStampString = DateTimeToString(timeStamp);
                }
            }

            private string timeStampString;

            public string TimeStampString
            {
                get
                {
                    return timeStampString;
                }
                set
                {
                    timeStampString = value;
                    // Text that is not exactly ten characters leaves TimeStamp at default DateTime
                    // while the string keeps what was given. Bad digits make this setter throw.
                    timeStamp = ConvertStringToDateTime(timeStampString);
                }
            }

            public string UID;

            /// <summary>
            /// Starts the timestamp at default DateTime and the string at "". These agree, since ""
            /// converts back to default DateTime.
            /// </summary>
            public MultiPlayerDiceStruct(int inFDice = 0, int inTDice = 0, int inPDice = 0, string inUID = "")
            {
                FrozenDice = inFDice;
                TrophyDice = inTDice;
                PrivateDice = inPDice;
                timeStamp = new DateTime();
                timeStampString = "";
                UID = inUID;
            }
        }



        /// <summary>
        /// Reads the frozen, trophy and private dice and the timestamp in one request. A null item
        /// returns 0 and leaves mdsOut as passed. Otherwise mdsOut is replaced by a fresh struct
        /// and only the columns present are filled in, so absent counts stay 0.
        /// </summary>
        public static int ReadMultiplayerDataDice(string playerid, ref MultiPlayerDiceStruct mdsOut)
        {
            string frozenColSpecifier = "frozendice";
            string trophyColSpecifier = "trophydice";
            string privatetrophyColSpecifier = "privatetrophydice";
            string timestampColSpecifier = "timestamp";
            try
            {
                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { frozenColSpecifier, trophyColSpecifier, privatetrophyColSpecifier, timestampColSpecifier },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);



                if (response.GetItemResult.Item == null)
                {
                    return 0;
                }

                // Replacing the struct here drops any values the caller put in mdsOut before the
                // call.
                mdsOut = new MultiPlayerDiceStruct();

                if (response.GetItemResult.Item.ContainsKey(frozenColSpecifier))
                {
                    mdsOut.FrozenDice = Convert.ToInt32(StringCipher.Decrypt(response.GetItemResult.Item[frozenColSpecifier].S, PASSPHASE));
                }

                if (response.GetItemResult.Item.ContainsKey(trophyColSpecifier))
                {
                    mdsOut.TrophyDice = Convert.ToInt32(StringCipher.Decrypt(response.GetItemResult.Item[trophyColSpecifier].S, PASSPHASE));
                }


                if (response.GetItemResult.Item.ContainsKey(privatetrophyColSpecifier))
                {
                    mdsOut.PrivateDice = Convert.ToInt32(StringCipher.Decrypt(response.GetItemResult.Item[privatetrophyColSpecifier].S, PASSPHASE));
                }


                if (response.GetItemResult.Item.ContainsKey(timestampColSpecifier))
                {
                    // Assigning through TimeStampString also sets TimeStamp. A decrypted value
                    // that is not ten characters gives default time, while bad digits throw and
                    // the general catch returns 1.
                    mdsOut.TimeStampString = StringCipher.Decrypt(response.GetItemResult.Item[timestampColSpecifier].S, PASSPHASE);
                }
                // UID is the plain player id that was passed in, not the encrypted key.
                mdsOut.UID = playerid;


                // Reached only after every present column was decrypted and converted without
                // error.
                HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
                PVP_GameManager.CheckTrophyDiceForOverSteal();

                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTrophyDataStructures): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(ReadTrophyDataStructures): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(ReadTrophyDataStructures): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(ReadTrophyDiceFromServer): " + e.Message);
                return 1;
            }



            return 0;
        }



        /// <summary>
        /// Writes all four columns in one UpdateItem, so they change together. Each is encrypted as
        /// text. The timestamp comes from TimeStampString, so set the time through either property
        /// beforehand. The item's other columns stay as they are.
        /// </summary>
        public static int WriteMultiplayerDataDice(string playerid, MultiPlayerDiceStruct mdsOut)
        {
            string frozenColSpecifier = "frozendice";
            string trophyColSpecifier = "trophydice";
            string privatetrophyColSpecifier = "privatetrophydice";
            string timestampColSpecifier = "timestamp";

            try
            {
                // An unset timestamp string is sent to Encrypt as it is; when the struct came from
                // its constructor that value is "".
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {
                    {frozenColSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(mdsOut.FrozenDice.ToString(), PASSPHASE)) }},
                    {trophyColSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(mdsOut.TrophyDice.ToString(), PASSPHASE)) }},
                    {privatetrophyColSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(mdsOut.PrivateDice.ToString(), PASSPHASE)) }},
                    {timestampColSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(mdsOut.TimeStampString, PASSPHASE)) }}
                },
                    ReturnConsumedCapacity = "TOTAL"

                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (WriteMultiplayerDataDice): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");

            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(WriteMultiplayerDataDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(WriteMultiplayerDataDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(WriteMultiplayerDataDice): " + e.Message);
                return 1;
            }


            return 0;
        }




        /// <summary>
        /// Writes the "frozendice" column in the same way _WriteTrophyDiceToServer writes the
        /// trophy columns. ReadFrozenTrophyDice and ReadMultiplayerDataDice read it back.
        /// </summary>
        public static int WriteFrozenTrophyDiceToServer(string playerid, int trophyDice)
        {
            string colSpecifier = "frozendice";
            try
            {
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {
                    {colSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(trophyDice.ToString(), PASSPHASE)) }}
                },
                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (WriteFrozenTrophyDiceToServer): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(WriteFrozenTrophyDiceToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(WriteFrozenTrophyDiceToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(WriteFrozenTrophyDiceToServer): " + e.Message);
                return 1;
            }


            return 0;
        }




        public static int ReadFrozenTrophyDice(string playerid, ref int trophydicecount)
        {
            string colSpecifier = "frozendice";

            // Set to 0 first, so a missing item or column gives 0. As in the other single-count
            // reads, only AWS exceptions are caught.
            trophydicecount = 0;

            try
            {

                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { colSpecifier },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);


                if (response.GetItemResult.Item != null)
                {
                    if (response.GetItemResult.Item.ContainsKey(colSpecifier))
                    {
                        trophydicecount = Convert.ToInt32(StringCipher.Decrypt(response.GetItemResult.Item[colSpecifier].S, PASSPHASE));
                    }
                }


                // Runs only when the request and the conversion both succeeded.
                HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
                PVP_GameManager.CheckTrophyDiceForOverSteal();


                Console.WriteLine("\nConsumed capacity from playersavedata (ReadFrozenTrophyDice): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(ReadFrozenTrophyDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(ReadFrozenTrophyDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }

            return 0;
        }




        /// <summary>
        /// Stores dateStamp encrypted exactly as passed, with no check of its layout.
        /// ReadMultiplayerDataDice parses this column through TimeStampString, which expects the
        /// ten-character "yyMMddHHmm" text from DateTimeToString.
        /// </summary>
        public static int WriteTimeStampToServer(string playerid, string dateStamp)
        {

            string timeStampColSpecifier = "timestamp";

            try
            {
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {

                    { timeStampColSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(dateStamp, PASSPHASE)) }}
                },
                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (WriteTimeStampToServer): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(WriteTimeStampToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(WriteTimeStampToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(WriteTimeStampToServer): " + e.Message);
                return 1;
            }


            return 0;
        }




        public static int ReadTimeStampDice(string playerid, ref string timestamp)
        {
            string timeStampColSpecifier = "timestamp";

            // Returns the decrypted text unparsed. "" means there was no item or no column, or the
            // request failed before this was replaced.
            timestamp = "";

            try
            {

                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { timeStampColSpecifier },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);



                if (response.GetItemResult.Item != null)
                {
                    if (response.GetItemResult.Item.ContainsKey(timeStampColSpecifier))
                    {
                        timestamp = StringCipher.Decrypt(response.GetItemResult.Item[timeStampColSpecifier].S, PASSPHASE);
                    }
                }


                HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
                PVP_GameManager.CheckTrophyDiceForOverSteal();


                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTimeStampDice): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(ReadTimeStampDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(ReadTimeStampDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }



            return 0;
        }





        //ABOVE IS TROPHYTOKEN STUFF!!!





        public static int WriteCurrentHeroIndex(string playerid, string displayName, int heroIndex)
        {

            // The hero index goes to the "heroindex" column as encrypted decimal text, and
            // displayName is written in the same request, so both change together.
            string timeStampColSpecifier = "heroindex";

            try
            {
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {

                    { timeStampColSpecifier,
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(heroIndex.ToString(), PASSPHASE)) }},
                    { "displayname",
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(StringCipher.Encrypt(displayName, PASSPHASE)) }}
                },

                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (WriteTimeStampToServer): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(WriteTimeStampToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(WriteTimeStampToServer): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(WriteTimeStampToServer): " + e.Message);
                return 1;
            }


            return 0;
        }





        public static int ReadCurrentHeroIndex(string playerid, ref int heroIndex)
        {
            string timeStampColSpecifier = "heroindex";

            // Defaults to 0 for a missing item or column. Decrypt and Convert.ToInt32 failures are
            // not caught here and reach the caller.
            heroIndex = 0;

            try
            {

                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { timeStampColSpecifier },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);



                if (response.GetItemResult.Item != null)
                {
                    if (response.GetItemResult.Item.ContainsKey(timeStampColSpecifier))
                    {
                        heroIndex = Convert.ToInt32(StringCipher.Decrypt(response.GetItemResult.Item[timeStampColSpecifier].S, PASSPHASE));
                    }
                }


                // Runs only after a successful read, as in the dice reads above.
                HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
                PVP_GameManager.CheckTrophyDiceForOverSteal();


                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTimeStampDice): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(ReadTimeStampDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(ReadTimeStampDice): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }



            return 0;
        }





        public static int ClearBattleEntryFromTable(string playerid)
        {
            try
            {

                // DELETE with no value removes the whole "battlerecords" attribute, so the next
                // WriteBattleEntryToTable starts a new set.
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                    {
                        {"battlerecords",
                            new AttributeValueUpdate {Action = AttributeAction.DELETE}},
                    },

                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse result = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (ClearBattleEntryFromTable): " + result.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");

            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(ClearBattleEntryFromTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(ClearBattleEntryFromTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(ClearBattleEntryFromTable): " + e.Message);
                return 1;
            }


            return 0;



        }


        // below is PROFILE related stuff



        public static string GenerateLevelStatusFromHeroes(Hero[] heroes)
        {
            // Builds the "levelstatus" text: distinct hero XP levels in the order first seen,
            // joined by "_". No heroes gives "" and one hero gives its level alone. Levels 5, 3, 5
            // give "5_3". A null array throws.
            if (heroes.Length == 0)
            {
                return "";
            }
            else if (heroes.Length == 1)
            {
                return (Convert.ToInt32(heroes[0].GameBattleData.CurrentXPLevel)).ToString();

            }


            // List.Contains keeps only the first occurrence of each level, and order follows the
            // heroes array.
            List<int> xpList = new List<int>();

            for (int i = 0; i < heroes.Length; i++)
            {
                if (!xpList.Contains(heroes[i].GameBattleData.CurrentXPLevel))
                {
                    xpList.Add(heroes[i].GameBattleData.CurrentXPLevel);
                }

            }

            string buildString = "";

            // With at least two heroes, the first one always adds its level, so xpList is never
            // empty here.
            buildString += xpList[0];


            // Separators go between entries only, so unlike leveltoheroindex there is no trailing
            // underscore, and SaveLevelStatusToTable splits this text without getting an empty
            // piece.
            for (int i = 1; i < xpList.Count; i++)
            {
                buildString += "_" + xpList[i];
            }




            Console.WriteLine("Generated level status: " + buildString);



            return buildString;
        }





        /// <summary>
        /// Stores the device endpoint encrypted in "endpoint" with PUT, replacing any earlier
        /// value. Returns 0 or 1 like the other writes.
        /// </summary>
        public static int SaveDeviceEndPointToTable(string playerid, string endpt)
        {



            try
            {
                var request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE))}
                },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                {
                    {"endpoint",
                        new AttributeValueUpdate {Action = AttributeAction.PUT, Value = new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(endpt, PASSPHASE)) }}

                },
                    ReturnConsumedCapacity = "TOTAL"

                };

                UpdateItemResponse result = mDynamoDBClient.UpdateItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (SaveDeviceEndPointToTable): " + result.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");

            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(SaveDeviceEndPointToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1;
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(SaveDeviceEndPointToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return 1; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(SaveDeviceEndPointToTable): " + e.Message);
                return 1;
            }


            return 0;
        }


        /// <summary>
        /// Returns the decrypted endpoint. It returns "" when no item comes back or when any
        /// exception is caught, so "" covers both absence and failure. AWS errors still set
        /// HeroPartyClient.mErrorCode.
        /// </summary>
        public static string GetDeviceEndPointFromTable(string playerid)

        {
            try
            {

                GetItemRequest request = new GetItemRequest()
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                {
                {"playerid", new AttributeValue().WithS(SEngine.Utils.StringCipher.Encrypt(playerid, IDPASSPHASE)) }
                },
                    AttributesToGet = new List<string>() { "endpoint" },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"

                };

                GetItemResponse result = mDynamoDBClient.GetItem(request);

                Console.WriteLine("\nConsumed capacity from playersavedata (GetDeviceEndPointFromTable): " + result.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");

                if (result.GetItemResult.Item == null || result.GetItemResult.Item.Count == 0)
                {
                    return "";
                }

                // An item without the column, or a value that fails to decrypt, ends in the
                // general catch and gives "".
                return SEngine.Utils.StringCipher.Decrypt(result.GetItemResult.Item["endpoint"].S, PASSPHASE);

            }
            catch (AmazonDynamoDBException e)
            {
                Console.WriteLine("DynamoDB Message(GetDeviceEndPointToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return "";
            }
            catch (AmazonServiceException e) { Console.WriteLine("Service Exception(GetDeviceEndPointToTable): " + e.Message); HeroPartyClient.mErrorCode = e.ErrorCode; return ""; }
            catch (System.Exception e)
            {
                Console.WriteLine("General Exception(GetDeviceEndPointToTable): " + e.Message);
                return "";
            }


        }



    }




}
