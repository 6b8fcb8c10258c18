/*
 * Saves, updates and reads players' hero parties in two DynamoDB tables through one shared client.
 * One is a level table keyed by level and encrypted player id, holding a sortable "randomvalue"
 * key; the other is an "x" table keyed by encrypted player id alone. SetClient must run first, as
 * it picks the table pair and stores the client. Ids, names, rations and hero-to-index maps are
 * encrypted with StringCipher on write and decrypted on read, and battle data is stored as a
 * binary set. Most methods return or set 0 on success, 1 on failure and, for reads, 2 when no item
 * exists; GetFromHeroPartyTable walks the "randomvalueindex" index level by level to pick an
 * opponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PixelDice.PVP_Mode;

using Amazon;
using Amazon.DynamoDBv2;
using Amazon.Runtime;
using Amazon.DynamoDBv2.Model;


namespace PixelDice.Database
{
	/// <summary>
	/// All state lives in static fields, so the table names, the client and the last error code are
	/// shared by every caller of this class.
	/// </summary>
	public static class HeroPartyClient
	{
		//Please note DynamoDB does not support table name with non-ASCII. In addition, DynamoDB does not support attribute name starting with number or special character, except underscore (_).
		public static string HEROPARTYTABLENAME = "migratedplayerheroparty"; //Default
		/// <summary>
		/// Whole-party table keyed by encrypted player id alone; SetClient also reassigns it.
		/// </summary>
		public static string HEROPARTYTABLEX = "migratedplayerheropartyx"; //Default
		/// <summary>
		/// Passphrase for player ids. Lookups re-encrypt the id with it and must match the stored
		/// key, so the same id has to encrypt to the same text on every call.
		/// </summary>
		public const string IDPASSPHASE = "ID_PASSPHRASE_PLACEHOLDER";
        /// <summary>
        /// Passphrase for display names, rations and hero-to-index strings, which are only ever
        /// decrypted and never used as keys.
        /// </summary>
        public const string PASSPHASE = "PASSPHRASE_PLACEHOLDER";
        /// <summary>
        /// Set only in the Amazon exception handlers and never cleared, so after a later success it
        /// still holds the previous service error code. General exceptions leave it unchanged.
        /// </summary>
        internal static string mErrorCode = "";
        public static string ErrorCode { get { return mErrorCode; } }

        /// <summary>
        /// Used by every request; it stays null until SetClient is called.
        /// </summary>
        private static AmazonDynamoDBClient mDynamoDBClient;

		/// <summary>
		/// Chooses the table pair before storing the client, so every later call goes to the tables
		/// that match the migration setting.
		/// </summary>
		public static void SetClient(AmazonDynamoDBClient client){
			if(Game1.usingMigrationFeature){ 
				HEROPARTYTABLENAME = "migratedplayerheroparty"; 
				HEROPARTYTABLEX = "migratedplayerheropartyx"; 
			}else{
				HEROPARTYTABLENAME = "heroparty_v2"; 
				HEROPARTYTABLEX = "heropartyx_v2"; 
			}
			mDynamoDBClient = client;
		}

		/// <summary>
		/// Writes the whole party as one item in the x table, and PutItem replaces any existing
		/// item for the same encrypted player id. heroToIndex is expected as "hero,index_" pairs,
		/// the format GetFromHeroPartyTableX splits back apart. Returns 0 on success and 1
		/// otherwise.
		/// </summary>
		public static int PutAllHeroesIntoXTable(string playerID, string inDisplayName, 
													List<System.IO.MemoryStream> battledata, 
													ref string rangekey, string ration, string heroToIndex)
		{
			// An empty id or the literal text "NULL" is refused before any request is sent,
			// returning 1 without setting mErrorCode.
			if (playerID == "" || playerID == "NULL"){
				Console.WriteLine("***ERROR: PLAYER ID is NULL. Upload party operation ignored.");
				return 1;
			}
			
			try
			{
				// Each text attribute is encrypted separately. The version is written with the
				// invariant culture so the number carries no locale separators.
				var request = new PutItemRequest
				{
					TableName = HEROPARTYTABLEX,
					Item = new Dictionary<string, AttributeValue>()
					{
						{ "playerid", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(playerID,IDPASSPHASE) }},
						{ "displayname", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(inDisplayName,PASSPHASE) }},
						{ "battledata", new AttributeValue { BS = battledata } },
						{ "herotoindex", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(heroToIndex,PASSPHASE) }},
						{ "ration", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(ration,PASSPHASE) }},
						
						{ "version", new AttributeValue { N = Game1.MultiPlayerVersionNumber.ToString(System.Globalization.CultureInfo.InvariantCulture) } },
					},
					ReturnConsumedCapacity = "TOTAL"
				};
				// Synchronous call that blocks the caller until DynamoDB answers or throws.
				var response = mDynamoDBClient.PutItem(request);
				// ConsumedCapacity is filled because the request asks for TOTAL.
				Console.WriteLine("\nConsumed capacity heroparty(PutAllIntoXTable): " + response.PutItemResult.ConsumedCapacity.CapacityUnits + "\n");
			}
			catch(AmazonDynamoDBException dEx){
				// AmazonDynamoDBException derives from AmazonServiceException, so it has to be
				// caught first for this handler to run.
				Console.WriteLine("DynamoDB Message(PutAllIntoXTable): " + dEx.Message);
                mErrorCode = dEx.ErrorCode;
				return 1;
			}
			catch(AmazonServiceException sEx){
				Console.WriteLine("Service Exception(PutAllIntoXTable): " + sEx.Message);
                mErrorCode = sEx.ErrorCode;
				return 1;
			}
            catch (Exception e)
            {
				// Non-service failures, such as a null client or a cipher error, return 1 but
				// leave mErrorCode untouched.
				Console.WriteLine("General Exception(PutAllIntoXTable): " + e.Message);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Writes one party entry to the level table under level and encrypted id. The new sort key
		/// is handed back through rangekey, so the caller knows where the entry sits in the index.
		/// Returns 0 on success and 1 on failure.
		/// </summary>
		public static int PutIntoHeroPartyTable(string playerID, string displayname, int level,
													List<System.IO.MemoryStream> battledata, 
													ref string rangekey, string ration)
		{
			if (playerID == "" || playerID == "NULL"){
				Console.WriteLine("***ERROR: PLAYER ID is NULL. Upload party operation ignored.");
				return 1;
			}
			
			try
			{
				// Cleared first because rangekey is passed by ref and may still hold the caller's
				// previous key.
				rangekey = "";
				// A ration of "0" dates the entry HoursPerDefrostCycle hours ahead.
				// GetFromHeroPartyTable then treats it as a future entry, usable only as a
				// fallback, until that time passes.
				if (ration == "0"){
					rangekey += GetCurrentServerTimeStampWithForwardTime(GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle);
				}else{
					rangekey += GetCurrentServerTimeStamp();
				}
				
				// The key layout is timestamp, dash, eight-digit random, dash, encrypted id; for
				// example, timestamp T with random 42137 gives "T-00042137-" followed by the
				// encrypted id. String order of these keys follows the leading timestamp, which
				// the index query relies on, and the random part orders entries that share a
				// timestamp.
				rangekey = rangekey + "-" + MakeRandomValue() + "-" + SEngine.Utils.StringCipher.Encrypt(playerID,IDPASSPHASE);
				string levelstring = level.ToString();
				var request = new PutItemRequest
				{
					TableName = HEROPARTYTABLENAME,
					Item = new Dictionary<string, AttributeValue>()
					{
						{ "level", new AttributeValue { N = levelstring } },
						{ "randomvalue", new AttributeValue { S = rangekey } },
						{ "playerid", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(playerID,IDPASSPHASE) }},
						{ "displayname", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(displayname,PASSPHASE) }},
						{ "battledata", new AttributeValue { BS = battledata } },
						{ "ration", new AttributeValue { S = SEngine.Utils.StringCipher.Encrypt(ration,PASSPHASE) }},
						
						{ "version", new AttributeValue { N = Game1.MultiPlayerVersionNumber.ToString(System.Globalization.CultureInfo.InvariantCulture) } },
					},
					ReturnConsumedCapacity = "TOTAL"
				};
				var response = mDynamoDBClient.PutItem(request);
				Console.WriteLine("\nConsumed capacity heroparty(PutIntoHeroPartyTable): " + response.PutItemResult.ConsumedCapacity.CapacityUnits + "\n");
			}
			catch(AmazonDynamoDBException dEx){
				Console.WriteLine("DynamoDB Message(PutIntoHeroPartyTable): " + dEx.Message);
                mErrorCode = dEx.ErrorCode;
				return 1;
			}
			catch(AmazonServiceException sEx){
				Console.WriteLine("Service Exception(PutIntoHeroPartyTable): " + sEx.Message);
                mErrorCode = sEx.ErrorCode;
				return 1;
			}
            catch (Exception e)
            {
				Console.WriteLine("General Exception(PutIntoHeroPartyTable): " + e.Message);
				return 1;
			}
			return 0;
		}

        /// <summary>
        /// Update the ration and rangekey for a given player id and hero level.
        /// Will always use the CURRENT time stamp for the hero. Should be used for QuickHeal and defrost
        /// </summary>
        public static int UpdateHeroPartyTable(string playerID, int level, Dictionary<int, int> rationDict) 
        {
            // A null rationDict means no rations are left. It is replaced by the single pair 0,0,
            // and the new timestamp is pushed ahead by one defrost cycle instead of using the
            // current time.
            bool shouldPingTimeForward = false;
            if (rationDict == null) 
			{
                shouldPingTimeForward = true;
                rationDict = new Dictionary<int,int>(){{0,0}};
            }
            string concatRationString = "";
            // Serializes the dictionary as "key,value_" pairs; for example, {1:3, 4:0} gives
            // "1,3_4,0_". The trailing underscore leaves an empty piece that the readers skip.
            foreach (KeyValuePair<int, int> ration in rationDict)
            {
                concatRationString += ration.Key + "," + ration.Value + "_";
            }

            try
            {
                // Uses the same key layout as PutIntoHeroPartyTable with a fresh random part each
                // time, so the entry moves to a new place in the index.
                string rangekey;

                if (shouldPingTimeForward)
                {
                    rangekey = GetCurrentServerTimeStampWithForwardTime(
                                                GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle);
                }
                else
                {
                    rangekey = GetCurrentServerTimeStamp();
                }
                
                rangekey += "-" + MakeRandomValue() + "-" + 
                                SEngine.Utils.StringCipher.Encrypt(playerID, IDPASSPHASE);

                // Only randomvalue and ration are replaced; level, name and battle data keep their
                // stored values.
                UpdateItemRequest request = new UpdateItemRequest()
                {
                    TableName = HEROPARTYTABLENAME,
                    Key = new Dictionary<string, AttributeValue>
                    {
                        { "level",    new AttributeValue().WithN(level.ToString()) },
                        { "playerid", new AttributeValue().WithS(
                                            SEngine.Utils.StringCipher.Encrypt(playerID, IDPASSPHASE)) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>
                    {
                        {   "randomvalue", 
							new AttributeValueUpdate()
							{ Action = "PUT", Value = new AttributeValue().WithS(rangekey) }
							
						},
						{
							"ration", 
							new AttributeValueUpdate()
							{ Action = "PUT", Value = new AttributeValue().WithS(
                                					SEngine.Utils.StringCipher.Encrypt(concatRationString, PASSPHASE)) 
							}
						}
                    },
                    Expected = new Dictionary<string, ExpectedAttributeValue>
                    {
                        {   "playerid", 
							new ExpectedAttributeValue()
							.WithExists(true)
							.WithValue(
								new AttributeValue()
								.WithS(SEngine.Utils.StringCipher.Encrypt(playerID, IDPASSPHASE)))
						}
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                // The Expected check makes DynamoDB reject the update when no item with this
                // player id exists, instead of creating one. That rejection arrives as an
                // AmazonDynamoDBException and returns 1.
                var response = mDynamoDBClient.UpdateItem(request);
				Console.WriteLine("\nConsumed capacity from heroparty(UpdateHeroPartyTable): " 
					+ response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");
            }
            catch (AmazonDynamoDBException dEx)
            {
                Console.WriteLine("DynamoDB Message(UpdateHeroPartyTable): " + dEx.Message);
                mErrorCode = dEx.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException sEx)
            {
                Console.WriteLine("Service Exception(UpdateHeroPartyTable): " + sEx.Message);
                mErrorCode = sEx.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(UpdateHeroPartyTable): " + e.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Replaces only randomvalue, using a caller-supplied timestamp plus a new random part and
        /// the encrypted id. The timestamp must follow the layout the other keys use, or the entry
        /// sorts out of place and its first ten characters may fail to parse as a date during
        /// matchmaking. The same existence check as UpdateHeroPartyTable applies, so a missing item
        /// returns 1.
        /// </summary>
        public static int UpdateHeroRandomValueWithTime(string playerID, int level, string stringTimeStamp)
        {
            try
            {
                string rangekey = stringTimeStamp;
                rangekey += "-" + MakeRandomValue() + "-" + SEngine.Utils.StringCipher.Encrypt(playerID, IDPASSPHASE);

                UpdateItemRequest request = new UpdateItemRequest()
                {
                    TableName = HEROPARTYTABLENAME,
                    Key       = new Dictionary<string, AttributeValue> 
					{
						{ "level",    new AttributeValue().WithN(level.ToString()) } ,
						{ "playerid", new AttributeValue().WithS(
											SEngine.Utils.StringCipher.Encrypt(playerID, IDPASSPHASE)) }
					},
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate> 
					{
						{
							"randomvalue", 
							new AttributeValueUpdate() 
							{ Action = "PUT", Value = new AttributeValue().WithS(rangekey) }
						}
                    },
                    Expected = new Dictionary<string, ExpectedAttributeValue> 
					{
						{
							"playerid", 
							new ExpectedAttributeValue().WithExists(true)
							.WithValue(
								new AttributeValue().WithS(
									SEngine.Utils.StringCipher.Encrypt(playerID, IDPASSPHASE)))
						}
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                var response = mDynamoDBClient.UpdateItem(request);
                Console.WriteLine("\nConsumed capacity from heroparty(UpdateHeroRandomValueWithTime): " 
									+ response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");
            }
            catch (AmazonDynamoDBException dEx)
            {
                Console.WriteLine("DynamoDB Message(UpdateHeroRandomValueWithTime): " + dEx.Message);
                mErrorCode = dEx.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException sEx)
            {
                Console.WriteLine("Service Exception(UpdateHeroRandomValueWithTime): " + sEx.Message);
                mErrorCode = sEx.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(UpdateHeroRandomValueWithTime): " + e.Message);
                return 1;
            }
            return 0;
        }

		
		/// <summary>
		/// Removes one level-table entry. Level is passed as text and must hold a valid number for
		/// the key. There is no try block here, so service errors reach the caller and mErrorCode
		/// is not set. DeleteItem on a key that does not exist completes without an error.
		/// </summary>
		public static void DeleteFromHeroPartyTable(string playerID, string level)
		{	
			DeleteItemRequest request = new DeleteItemRequest()
			{
				TableName = HEROPARTYTABLENAME,
				Key		  = new Dictionary<string, AttributeValue> 
				{
					{ "level" ,  
						new AttributeValue().WithN(level) 
					},
					{ "playerid" ,  
						new AttributeValue().WithS(
							SEngine.Utils.StringCipher.Encrypt(playerID,IDPASSPHASE)) 
					}
				},
				ReturnConsumedCapacity = "TOTAL"
			};
			var response = mDynamoDBClient.DeleteItem(request);
			Console.WriteLine("Deleting entry from table...");
			Console.WriteLine("\nConsumed capacity from heroparty(DeleteFromHeroPartyTable): " 
								+ response.DeleteItemResult.ConsumedCapacity.CapacityUnits + "\n");
		}
		
		/// <summary>
		/// Reads only the randomvalue key of one level entry. code becomes 0 with the key returned,
		/// 2 when no item exists, or 1 on an exception, and in those last two cases the returned
		/// string is empty. ConsistentRead makes the read reflect writes that completed before it.
		/// </summary>
		public static string GetRandomValueAttributeFromHeroPartyTable(int level, string playerid, ref int code)
		{
			string ret = "";
			try{
			var request = new GetItemRequest
			{
				TableName = HEROPARTYTABLENAME,
				Key = new Dictionary<string, AttributeValue>()
					{
						{ "level", new AttributeValue().WithN(level.ToString()) },
						{ "playerid", new AttributeValue().WithS(
							SEngine.Utils.StringCipher.Encrypt(playerid,IDPASSPHASE)) },
					},
				ConsistentRead = true,
				AttributesToGet = new List<string>() {"randomvalue"},
				ReturnConsumedCapacity = "TOTAL"
			};
			
			var response = mDynamoDBClient.GetItem(request);
			
			if (response.GetItemResult.Item != null && response.GetItemResult.Item.Count > 0){
				code = 0;	
				Console.WriteLine("Auto Retrieve randomvalue: " + response.GetItemResult.Item["randomvalue"].S);
				Console.WriteLine("\nConsumed capacity from heroparty: " 
								+ response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");
				return response.GetItemResult.Item["randomvalue"].S;
			}else{
				code = 2;
			}
			}
			catch(AmazonDynamoDBException dEx){
				Console.WriteLine("DynamoDB Message(GetRandomValueAttributeFromHeroPartyTable): " + dEx.Message);
				mErrorCode = dEx.ErrorCode;
				code = 1;
			}
			catch(AmazonServiceException sEx){
				Console.WriteLine("Service Exception(GetRandomValueAttributeFromHeroPartyTable): " + sEx.Message);
				mErrorCode = sEx.ErrorCode;
				code = 1;
			}
			catch(Exception e){
				Console.WriteLine("General Exception(GetRandomValueAttributeFromHeroPartyTable): " + e.Message);
				code = 1;
			}
			return ret;
		}

		/// <summary>
		/// Reads a player's whole-party item from the x table. Level is fixed at 0 and rangekey is
		/// left empty because this table has no sort key. code is 0 when the item is found, 2 when
		/// it is missing and 1 on any exception.
		/// </summary>
		public static HeroPartyPackage GetFromHeroPartyTableX(string playerid, int heroindex, ref int code, ref int OutStreamIndex)
		{
			HeroPartyPackage ret = new HeroPartyPackage();
			int level = 0; //Level not used in new system. Set to zero
			// Stays -1 unless the requested hero appears in the stored hero-to-index string.
			OutStreamIndex = -1; // please note that 0 index is the header data
			
			try{
				var request = new GetItemRequest
				{
					TableName = HEROPARTYTABLEX,
					Key = new Dictionary<string, AttributeValue>()
						{
							{ "playerid", new AttributeValue().WithS(
							SEngine.Utils.StringCipher.Encrypt(playerid,IDPASSPHASE)) },
						},
					ConsistentRead = true,
					AttributesToGet = new List<string>(){"displayname", "battledata", "playerid", "ration", "version", "herotoindex"},
					ReturnConsumedCapacity = "TOTAL"
				};
				
				var response = mDynamoDBClient.GetItem(request);
				
				if (response.GetItemResult.Item != null && response.GetItemResult.Item.Count > 0)
				{
					code = 0;
					
					ret.rangekey = "";
					ret.level = level;
					ret.memstream = response.GetItemResult.Item["battledata"].BS;
					ret.displayname = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["displayname"].S,PASSPHASE);
					ret.playerid = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["playerid"].S,IDPASSPHASE);
					ret.heroration = new Dictionary<int,int>();
					
					ret.version = response.GetItemResult.Item["version"].N;
					//HeroIndexPairs
					string heroPairsString = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["herotoindex"].S,PASSPHASE);
	
					// Splitting "3,1_5,2_" gives "3,1", "5,2" and a trailing empty piece. With
					// heroindex 5, the second pair matches and OutStreamIndex becomes 5, the
					// requested index itself.
					foreach(string heroIndexPairString in heroPairsString.Split('_'))
					{
						//However, since this split does not remove the last elem as in the delimiter
						if (heroIndexPairString != "")
						{
							string[] heroPair = heroIndexPairString.Split(',');
							if (heroindex == Convert.ToInt32(heroPair[0]))
							{
								OutStreamIndex =  heroindex;
								break;
							}
						}
					}
					
					string rationString = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["ration"].S,PASSPHASE);
					// Unlike the level-table readers, this keeps pairs with zero rations. A
					// repeated hero key makes Add throw and a malformed pair makes Convert throw;
					// either one lands in the general handler with code 1 and a partly filled
					// package.
					foreach(string ration in rationString.Split('_'))
					{
						if (ration!=""){
							string[] heroandrationpair = ration.Split(',');
							int outkey = Convert.ToInt32(heroandrationpair[0]);
							int outval = Convert.ToInt32(heroandrationpair[1]);
							ret.heroration.Add(outkey,outval);
							Console.WriteLine("Get Battle Rations> Player: " + ret.displayname + " Hero: " + heroandrationpair[0] + " Rations: " + heroandrationpair[1]);
						}
					}
					
					Console.WriteLine("\nConsumed capacity from heroparty: " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");
				
					return ret;
				}
				else{
					code = 2;
				}
			}
			catch(AmazonDynamoDBException dEx){
				Console.WriteLine("DynamoDB Message(GetFromHeroPartyTableX): " + dEx.Message);
				mErrorCode = dEx.ErrorCode;
				code = 1;
			}
			catch(AmazonServiceException sEx){
				Console.WriteLine("Service Exception(GetFromHeroPartyTableX): " + sEx.Message);
				mErrorCode = sEx.ErrorCode;
				code = 1;
			}
			catch(Exception e){
				Console.WriteLine("General Exception(GetFromHeroPartyTableX): " + e.Message);
				code = 1;
			}
			
			// Reached only on not-found or after an exception. A successful read returns earlier
			// without touching these PVP_GameManager flags.
			PVP_GameManager.RecievingSpecificEnemyFromServer = false;
			PVP_GameManager.SpecificEnemyFromServerHasBeenSet = true;
			return ret;
		}
		
		/// <summary>
		/// Finds the level a hero was saved under through PlayerDataClient, then reads that level
		/// entry. If the entry is missing, it falls back to the x table, which then sets code and
		/// OutStreamIndex itself.
		/// </summary>
		public static HeroPartyPackage GetFromHeroPartyTableByIDAndHeroIndex(string playerid, int heroindex, ref int code, ref int OutStreamIndex)
		{
			HeroPartyPackage ret = new HeroPartyPackage();
			OutStreamIndex = -1; // please note that 0 index is the header data
			
			int levelFound = 0;
			Dictionary<int,int> heroIndexToLevelDict = new Dictionary<int, int>();
			
			// code from this call is passed on. Only a value of 1 stops here; any other value
			// continues to the dictionary check.
			code =  PlayerDataClient.GetLevelToHeroIndexListFromTable(playerid, ref heroIndexToLevelDict);
			if (code == 1){
				//error getting the list.. return white card
				Console.WriteLine("GetFromHeroPartyTableByIDAndHeroIndex: unable to find corresponding level to heroindex");
				return ret;
			}
			
			//check if the searched heroindex is in the dictionary
			if (!heroIndexToLevelDict.ContainsKey(heroindex))
			{
				// A hero index with no recorded level fails with code 1 and an empty package
				// before any request is sent. Like the return above, this skips the
				// PVP_GameManager flags at the end.
				code = 1;
				Console.WriteLine("GetFromHeroPartyTableByIDAndHeroIndex: unable to find corresponding level to heroindex");
				return ret;
			}
			else
			{
				levelFound = heroIndexToLevelDict[heroindex];
			}
			
			Console.WriteLine(levelFound + " <----> " + heroIndexToLevelDict.Count);
			
			//If level is found.. then great, continue! if not return white card
			try
			{
				var request = new GetItemRequest
				{
					TableName = HEROPARTYTABLENAME,
					Key = new Dictionary<string, AttributeValue>()
						{
							{ "level", new AttributeValue().WithN(levelFound.ToString()) },
							{ "playerid", new AttributeValue().WithS(
							SEngine.Utils.StringCipher.Encrypt(playerid,IDPASSPHASE)) },
						},
					ConsistentRead = true,
					AttributesToGet = new List<string>(){"displayname", "battledata", "playerid", "ration", "randomvalue", "version"},
					ReturnConsumedCapacity = "TOTAL"
				};
				
				var response = mDynamoDBClient.GetItem(request);
				
				if (response.GetItemResult.Item != null && response.GetItemResult.Item.Count != 0){
					code = 0;		
					
					//Fill ret
					ret.rangekey = response.GetItemResult.Item["randomvalue"].S;
					ret.level = levelFound;
					ret.memstream = response.GetItemResult.Item["battledata"].BS;
					ret.displayname = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["displayname"].S,PASSPHASE);
					ret.playerid = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["playerid"].S,IDPASSPHASE);
					ret.heroration = new Dictionary<int,int>();
					
                    ret.version = response.GetItemResult.Item["version"].N;
                    string rationString = SEngine.Utils.StringCipher.Decrypt(response.GetItemResult.Item["ration"].S,PASSPHASE);
                    foreach(string ration in rationString.Split('_'))
                    {
                        if (ration!=""){
                            string[] heroandrationpair = ration.Split(',');
                            int outkey = Convert.ToInt32(heroandrationpair[0]);
                            int outval = Convert.ToInt32(heroandrationpair[1]);
                            // Heroes with zero or negative rations are dropped, so heroration
                            // lists only heroes that still have rations.
                            if (outval > 0){
                                ret.heroration.Add(outkey,outval);
                            }
                            Console.WriteLine("Get Battle Rations> Player: " + ret.displayname + " Hero: " + heroandrationpair[0] + " Rations: " + heroandrationpair[1]);
                        }
                    }
					
					Console.WriteLine("\nConsumed capacity from heroparty: " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");
				
					return ret;
				}else{
					//Let's try retrieving from the x table
					return GetFromHeroPartyTableX(playerid, heroindex , ref code, ref OutStreamIndex);
				}
			}
			catch(AmazonDynamoDBException dEx){
				Console.WriteLine("DynamoDB Message(GetFromHeroPartyTableByIDAndHeroIndex): " + dEx.Message);
				mErrorCode = dEx.ErrorCode;
				code = 1;
			}
			catch(AmazonServiceException sEx){
				Console.WriteLine("Service Exception(GetFromHeroPartyTableByIDAndHeroIndex): " + sEx.Message);
				mErrorCode = sEx.ErrorCode;
				code = 1;
			}
			catch(Exception e){
				Console.WriteLine("General Exception(GetFromHeroPartyTableByIDAndHeroIndex): " + e.Message);
				code = 1;
			}
			
			// Reached only after a caught exception; both the found result and the x-table
			// fallback return earlier.
			PVP_GameManager.RecievingSpecificEnemyFromServer = false;
			PVP_GameManager.SpecificEnemyFromServerHasBeenSet = true;
			return ret;
		}
		
		
		/// <summary>
		/// Fills ret from the first item of a query result, so the caller must make sure Items is
		/// not empty. version is copied only when present, so items without it leave ret.version as
		/// constructed. Rations at zero or below are dropped, as in the ID lookup.
		/// </summary>
		private static void HandleParseHeroPartyPackage(ref HeroPartyPackage ret, QueryResult inResult, int level)
		{
			List<Dictionary<string, AttributeValue>> results = inResult.Items;
			
			ret.rangekey = results[0]["randomvalue"].S; 
			ret.level = level;
			ret.memstream = results[0]["battledata"].BS;
			ret.displayname = SEngine.Utils.StringCipher.Decrypt(results[0]["displayname"].S,PASSPHASE);
			ret.playerid = SEngine.Utils.StringCipher.Decrypt(results[0]["playerid"].S,IDPASSPHASE);
			ret.heroration = new Dictionary<int,int>();
			if (results[0].ContainsKey("version")) ret.version = results[0]["version"].N;
			
			string rationString = SEngine.Utils.StringCipher.Decrypt(results[0]["ration"].S,PASSPHASE);
			foreach(string ration in rationString.Split('_'))
			{
				if (ration!=""){
					string[] heroandrationpair = ration.Split(',');
					int outkey = Convert.ToInt32(heroandrationpair[0]);
					int outval = Convert.ToInt32(heroandrationpair[1]);
					if (outval > 0){
						ret.heroration.Add(outkey, outval);
					}
					Console.WriteLine("Get Battle Rations> Opponent: " + ret.displayname + " Hero: " + heroandrationpair[0] + " Rations: " + heroandrationpair[1] + " LOOKID: " + ret.playerid);
				}
			}
		}
		
		//code is 0 if getting the entry is successful, 1 if not. The result is null if nothing was found.
		public static HeroPartyPackage GetFromHeroPartyTable(int level, string rangekey, ref int code, Player localplayer, bool getOld = true)
		{
			// Starts as null so the final check can tell whether any query parsed an item.
			HeroPartyPackage ret = null;
			code = 0;
			
			// States 0 and 1 query below and above rangekey at one level. States 2 and 3 repeat
			// that in a last pass that stops at the first entry whose key does not begin with "Z".
			int state = 0;
			int currentLevelSearch = level;
			// The walk in states 0 and 1 ends once psLevelSearchCount reaches MaxSearchesPerSide
			// and psSearchCount reaches MaxLevelSearchPerSide, both 5.
			int MaxLevelSearchPerSide = 5;
			int MaxSearchesPerSide = 5;
			// Counts of levels stepped below the start level (psLevelSearchCount) and above it
			// (psSearchCount).
			int psLevelSearchCount = 0;
			int psSearchCount = 0;
			// Decides which side the next level step goes to, starting below.
			bool leftSide = false;
			// Earliest entry seen so far that is dated at or after the corrected server time, kept
			// as a fallback; closesttime holds its date.
			HeroPartyPackage FutureOpponent = null;
			DateTime closesttime = new DateTime();
			try{
				while(true){
					Dictionary <string, Condition> keyConditions = new Dictionary<string, Condition>();
					bool ScanIndexForward = true; //Set to true to ascend, false to descend
					
					switch(state){
					case 0: //looking for entries to the left
						// Only the first state-0 query runs descending, returning the newest entry
						// just below rangekey. Later state-0 queries ascend and return the oldest
						// entry below it.
						if (getOld){
							ScanIndexForward = false; //Set to descend
							getOld = false;
						}else{
							ScanIndexForward = true; //Set to ascend
						}
						keyConditions.Add("randomvalue", 
							new Condition()
							.WithComparisonOperator("LT")
							.WithAttributeValueList(
								new AttributeValue().WithS(
									rangekey)));
						break;
					// Descending with GT returns the newest entry above rangekey at this level.
					case 1: //looking for entries to the right
						ScanIndexForward = false;//Set to descend
						keyConditions.Add("randomvalue", 
							new Condition()
							.WithComparisonOperator("GT")
						    .WithAttributeValueList(
						    	new AttributeValue().WithS(
						    		rangekey)));
						break;
					case 2:
						if (FutureOpponent != null){ //no need to decrement left
							ret = FutureOpponent;
						}else{
							ScanIndexForward = true; //Set to ascend
							keyConditions.Add("randomvalue", 
								new Condition()
								.WithComparisonOperator("LT")
								.WithAttributeValueList(
									new AttributeValue().WithS(
										rangekey)));
						}
						break;
					case 3:
						if (FutureOpponent != null){
							ret = FutureOpponent;
						}else{
							ScanIndexForward = false; //Set to descend
							keyConditions.Add("randomvalue", 
								new Condition()
								.WithComparisonOperator("GT")
								.WithAttributeValueList(
									new AttributeValue().WithS(
										rangekey)));
						}
						break;
					}
					
					//In addition to the key timestamp also look for the level
					keyConditions.Add("level", 
						new Condition()
						.WithComparisonOperator("EQ")
						.WithAttributeValueList(
							new AttributeValue().WithN(
								currentLevelSearch.ToString())));
					
					
					// Limit 1 makes each query return at most one item, the first in the chosen
					// direction, so every step costs one read.
					var request = new QueryRequest()
						.WithTableName(HEROPARTYTABLENAME)
						.WithIndexName("randomvalueindex")
						.WithKeyConditions(keyConditions.ToArray())
						.WithLimit(1) //This will find the topmost item, aka possibly the beginning of the time stamp. This behavior will be expected and handled
						.WithScanIndexForward(ScanIndexForward) //Set to true to ascend, false to descend
						.WithReturnConsumedCapacity("TOTAL");
					
					var response = mDynamoDBClient.Query(request);
					Console.WriteLine("\nConsumed capacity from heroparty(GetFromHeroPartyTable): " + response.QueryResult.ConsumedCapacity.CapacityUnits + "\n");

					List<Dictionary<string,AttributeValue>> results = response.QueryResult.Items;
					
					// An empty result only logs a message; the state and level still advance
					// below.
					if (results.Count != 0){
						ret = new HeroPartyPackage();
						HandleParseHeroPartyPackage(ref ret, response.QueryResult, currentLevelSearch);
						
						//If ret is an all white card skip it in the search since it will always face our way
						string sample = ret.rangekey;
						// Keys beginning with "Z" are logged and skipped. They are neither
						// returned nor kept as FutureOpponent, and the loop moves on.
						if (sample.Remove(1) == "Z") //check since they all begin with Z timestamps
						{
							Console.WriteLine("INVINCIBLE UNIT FOUND!!");
						}
						else
						{
							//let's check how this timestamp compare with today
							DateTime strdate = PlayerDataClient.ConvertStringToDateTime(ret.rangekey.Substring(0,10));
							bool catGainMode;
							DateTime corrDT = localplayer.stats.GetServerCorrectDateTime(out catGainMode, false);
							
							//Check if we found someone in the future
							if (corrDT <= strdate){
								//Null this entry but save it 
								if (FutureOpponent == null){
									// An entry dated at or after the corrected server time is not
									// returned here. The first such entry is saved, and later ones
									// replace it only when dated earlier, so FutureOpponent ends
									// as the nearest future entry.
									FutureOpponent = ret;
									
									Console.WriteLine("SET FUTURE OPPONENT!!");
									closesttime = strdate;
								}else{
									if (strdate < closesttime){ //sets the closest into future entry
										FutureOpponent = ret;
										Console.WriteLine("SET NEW FUTURE OPPONENT!!");
										closesttime = strdate;
									}
								}
							}else{ //Found an opponent to return by date with their rangekey
									//However, we should not return anything if we found ourselves
								if (ret.playerid == SignInController.mInstance.GetPlayerID()){
									Console.WriteLine("FOUND MY SELF!!");
								}else{
									Console.WriteLine("FOUND MY OPPONENT!!");
									break; //return the entry
								}
							}
							
							// In the last pass, any entry whose key does not begin with "Z" ends
							// the search, whether it is past, future or the player's own.
							if (state == 2 || state == 3){ //We have a full future opponent
								Console.WriteLine("FOUND MY OPPONENT AFTER PINGING DOWN!!");
								break;
							}
						}
					}else{
						Console.WriteLine("No result found on this search (" + state + "). Search at Level:" + currentLevelSearch);
					}
					
					// For states 0 and 1, each level is queried left and then right, and the level
					// then alternates below and above the start. For level 10 the order is 10, 10,
					// 9, 9, 11, 11, 8, 8, 12, 12, and so on until the steps reach 5 below and 15
					// above.
					if (state < 2){
						if (state == 1){
							state = 0;
							if (!leftSide){
								psLevelSearchCount++;
								currentLevelSearch = level - psLevelSearchCount;
							}else{
								psSearchCount++;
								currentLevelSearch = level + psSearchCount;
							}
							leftSide = !leftSide;
						}else{
							state++;
						}
						
						// Once both counts reach 5, a saved FutureOpponent is returned. Otherwise
						// states 2 and 3 begin, with currentLevelSearch still at the last value
						// set, for example 15 for a start level of 10.
						if (psLevelSearchCount >= MaxSearchesPerSide){
							if (psSearchCount >= MaxLevelSearchPerSide){
								if (FutureOpponent != null){
									ret = FutureOpponent;
									break;
								}else{
									state = 2;
								}
							}
						}
					}else if (state == 3){
						// After each state 3, the last pass steps one more level below the start.
						// For level 10 that gives 4, 3, 2 and 1, and the step to 0 ends the loop.
						psLevelSearchCount++;
						currentLevelSearch = level - psLevelSearchCount;
						if (currentLevelSearch < 1){
							// code is set to 1 here even when FutureOpponent is returned. Without
							// a FutureOpponent, ret keeps whatever the last query parsed, which
							// can be null.
							code = 1;
							if (FutureOpponent != null){
								ret = FutureOpponent;
							}
							break;
						}else{
							state = 2;
						}
					}else{
						state = 3;
					}
				}
			}
			catch(AmazonDynamoDBException dEx){
				// Only Amazon exceptions are caught here, so parsing errors such as a bad date or
				// ration string reach the caller.
				Console.WriteLine("DynamoDB Message(GetFromHeroPartyTable): " + dEx.Message);
				mErrorCode = dEx.ErrorCode;
				code = 1;
			}
			catch(AmazonServiceException sEx){
				Console.WriteLine("Service Exception(GetFromHeroPartyTable): " + sEx.Message);
				mErrorCode = sEx.ErrorCode;
				code = 1;
			}
			// A null result always reports failure, whatever code was set during the loop.
			if (ret == null){
				code = 1;
			}
			return ret;
		}
		
		/// <summary>
		/// Debug dump of text and number attributes and their set forms; binary attributes such as
		/// battledata are not printed.
		/// </summary>
		private static void PrintItem(Dictionary<string, AttributeValue> attributeList) 
		{
			foreach (KeyValuePair<string, AttributeValue> kvp in attributeList)
			{
				string attributeName = kvp.Key;
				AttributeValue value = kvp.Value;

				Console.WriteLine(
					attributeName + " " +
					(value.S == null ? "" : "S=[" + value.S + "]") +
					(value.N == null ? "" : "N=[" + value.N + "]") +
					(value.SS == null ? "" : "SS=[" + string.Join(",", value.SS.ToArray()) + "]") +
					(value.NS == null ? "" : "NS=[" + string.Join(",", value.NS.ToArray()) + "]")
					);
			}
			Console.WriteLine("************************************************");
		}
		
		private static void PrintItem(HeroPartyPackage pack)
		{
			Console.WriteLine(pack.playerid + " " + pack.displayname);
			Console.WriteLine("************************************************");
		}
	
		//Convert
		private static string GetCurrentServerTimeStampWithForwardTime(int HoursForward = 0)
		{
			// Time comes from PVP_NetworkEvents rather than the local clock and is formatted by
			// PlayerDataClient.DateTimeToString. This builder and GetCurrentServerTimeStamp must
			// produce the same layout for keys to sort by time.
			DateTime amazonDateTime = PVP_NetworkEvents.GetDateTimeFromAmazon();
			amazonDateTime = amazonDateTime.AddHours(HoursForward);
			return PlayerDataClient.DateTimeToString(amazonDateTime);
		}
		
		//Convert
		private static string GetCurrentServerTimeStamp()
		{
			// Current-time variant used for keys; it takes its text straight from
			// PVP_NetworkEvents.GetADate.
			return PVP_NetworkEvents.GetADate();
		}
		
		private static string MakeRandomValue()
		{
			// Draws from the shared GlobalInstances.RandomObject rather than creating a new
			// Random.
			Random r = GlobalInstances.RandomObject;
			// Next(99999999) yields 0 to 99999998, so the value never has more than eight digits.
			int number = r.Next(99999999);
			string ret = number.ToString();
			// Left-pads with zeros to eight characters, keeping the random part a fixed width; for
			// example, 42137 becomes "00042137".
			while(ret.Length < 8){
				ret = "0" + ret;
			}
			return ret;
		}
		
		//Might not be needed. not using right now.
		private static string MakeRandomAlphabets()
		{
			// Builds three characters from the shared Random and encrypts them together with the
			// ID passphrase.
			Random r = GlobalInstances.RandomObject;
			int firstCharOffset = (65 + r.Next(26)) - 1;
			int secondCharOffset = (65 + r.Next(26)) - 1;
			int thirdCharOffset = (65 + r.Next(26)) - 1;
			
			return SEngine.Utils.StringCipher.Encrypt(((char)firstCharOffset).ToString() + ((char)secondCharOffset).ToString() + ((char)thirdCharOffset).ToString(),IDPASSPHASE);
		}
	}
}
