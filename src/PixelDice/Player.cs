using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using PixelDice.Metrics;

namespace PixelDice
{
    /// <summary>
    /// This class stores everything that has to do with the current player, including a player input map
    /// player stats, etc. I would break each one of these things up into a component if I had to do it all over
    /// again.
    /// </summary>
    public class Player
    {
        
        #region File Version 4

        /// <summary>
        /// The id of the player is 0
        /// Set to true for the humanplayer, and only one human player can exist at a time
        /// Set to true for computer player, and it can exist whenever.
        /// </summary>
        public SEngine.Player.Player s_player = new SEngine.Player.Player(0,true,true);
        public PlayerInputMap playerinput;

  

        /// <summary>
        /// This stores the monster stickers collected
        /// </summary>
        public sbyte[] MonsterStickersCollected;

        /// <summary>
        /// This is stores the monsters seen and captured.
        /// </summary>
        public int[] MonstersSeenOrCaptured;

        /// <summary>
        /// Not used any more
        /// </summary>
        public sbyte[] ItemsCollected_Unassigned;

        /// <summary>
        /// This stores the heros of the player.
        /// </summary>
        public Hero[] heroes;

        /// <summary>
        /// This holds the colour used to draw the primary currency
        /// </summary>
        public GameObject CoinsColour = new GameObject();

        /// <summary>
        /// This keeps track of the dice shards that are crafted.
        /// </summary>
        public DiceRecipe_InventoryCount DiceShardInventory = new DiceRecipe_InventoryCount();

        /// <summary>
        /// This keeps track of the number of monsters assigned to the party
        /// </summary>
        public int[] NumberOfThisMonsterAssignedToParty;

        private int _Coins;

        public PlayerStats stats;

        /// <summary>
        /// Writing Coins does not refresh CoinVallidator; call SetCoinVallidator after any change
        /// that should pass the validated-count check.
        /// </summary>
        public int Coins
        {
            get
            {
                // Coins and UncutDiceCount live in stats, so the _Coins field above is never read
                // or written by this property.
                return stats.GetCoins();
            }
            set
            {
                stats.SetCoins(value);
            }
        }

        public int UncutDiceCount
        {
            get
            {
                return stats.GetUncutDice();
            }
            set
            {
                stats.SetUncutDice(value);
            }
        }

        public EvolvedMonstersTracker evolvedmostertracker;

        public int HighestLevelReachedInRiskyTower;

        public int Stat_TotalEnemiesKilled;
        public int Stat_TotalDiceRolled;
        public int Stat_TimesDied;

        public int ChancesSinceModeratePayout;
        public int ChancesSinceItem;
        public int RareChancesSinceHighReward;

        public int[] CurentlyAvailableLevels;

        public float CoinsAddedTimer;
        public float CoinsPerSecondTransfered;
        public float CoinsStillBeingAdded;

        public bool Refreshed_WithBattleStamina;
        public System.DateTime TimeLastBattleEnded;
        public string TimeToRefresh_StaminaString;
        public string TimeToRefresh_StaminaString_JustNumber;

        public bool ReturnedFromPVPBattle;
        public System.DateTime TimeSinceLastPVPBattle;
        public string TimeToReturnFromBattleFieldString;

        public BrasaVel.SocialManagerMain socialmanager;

        public InApP iapusercontainer;

        /// <summary>
        /// This is the default constructor.
        /// </summary>
        public Player()
        {
            stats = new PlayerStats();
            this.playerinput = new PlayerInputMap();
            StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            //This sets up the time at the start of the game to be valid to the player
            TimeLastBattleEnded = new System.DateTime(1975, 01, 27);
            TimeSinceLastPVPBattle = new System.DateTime(1979, 11, 15);
          
            LeaderboardShiftProgress = 0;

            /* These are here to stop a crash from happenning for players who loaded up the game prior to v3.2
               */

            TimeToRefresh_StaminaString_JustNumber = SEngine.Localization.Localization.GetText(35);
            TimeToRefresh_StaminaString = SEngine.Localization.Localization.GetText(35);
            
            // -1 marks a level slot as not available. Slot 0 starts at 1.
            CurentlyAvailableLevels = new int[15];

            for (int i = 0; i < CurentlyAvailableLevels.Length;i++)
            {
                CurentlyAvailableLevels[i] = -1;
            }

            CurentlyAvailableLevels[0] = 1;

            CoinsColour.SetColoursToXNAColours(false, Color.Goldenrod);

            // There are 16 hero slots, and each Hero gets its own index as its id.
            heroes = new Hero[16];

            for (int i = 0; i < 16; i++)
            {
                Hero newhero = new Hero(i);
                this.heroes[i] = newhero;
                heroes[i].SetDrawRectangleForMenu();
                heroes[i].scale = 7.0f;
            }

            MonstersSeenOrCaptured = new int[1024];
            MonsterStickersCollected = new sbyte[1024];
            ItemsCollected_Unassigned = new sbyte[1024];

            // -2 marks a monster as unseen for SetUpMonstersSeenCount. The sbyte arrays use -1 as
            // empty.
            for (int i = 0; i < 1024; i++)
            {

            
                this.MonstersSeenOrCaptured[i] = -2;
                this.ItemsCollected_Unassigned[i] = -1;
                this.MonsterStickersCollected[i] = -1;
                
            }

            NumberOfThisMonsterAssignedToParty = new int[1024];

            this.socialmanager = new BrasaVel.SocialManagerMain(true, Spring.Comms.SocialType.All, false, "highscore", false);
            this.iapusercontainer = new InApP();
            evolvedmostertracker = new EvolvedMonstersTracker();
           
        }

        //Stop players from trying to hack the currency, dice, and buildings by validating those numbers.

        internal static void ForceRevallidate(Player localplayer)
        {
            //DO NOT TOUCH
            //Leave this in. This wont have to be called on a regular basis. This resets the vallidators for the primary three currencies.
            //This is what is stored inside the cloudsave. 
            SetUncutDiceVallidator(localplayer);
            SetCoinVallidator(localplayer);
            SetPhoenixVallidator();

        }

        internal static void SetUncutDiceVallidator(Player localplayer)
        {
            if (localplayer != null)
            {
                // Stores (count + 2) * -2 + 128, so 0 dice gives 124 and 10 dice gives 104.
                // GetCurrentVallidatedUncutDiceCount inverts this exactly.
                UncutDiceVallidator = ((localplayer.UncutDiceCount + 2) * -2) + 128;
            }
            else
            {
                // With no player this stores the encoding of zero dice, which is 124.
                UncutDiceVallidator = ((0 + 2) * -2) + 128;
            }
        }

        internal static int GetCurrentVallidatedUncutDiceCount()
        {
            // Inverse of SetUncutDiceVallidator: (104 - 128) / -2 - 2 = 10. Integer division is
            // exact because the stored value is always even relative to 128.
            int UncutDiceCount = (UncutDiceVallidator - 128) / -2 - 2;
            return UncutDiceCount;
        }

        internal static void SetCoinVallidator(Player localplayer)
        {
            // Stores (coins + 3) * 2 - 3612, so 100 coins gives -3406. This throws if localplayer
            // is null, unlike the uncut dice setter.
            CoinVallidator = ((localplayer.Coins + 3) * 2) - 3612;
        }

        internal static int GetCurrentVallidatedCoinCount(Player localplayer)
        {
            // Inverse of SetCoinVallidator: (-3406 + 3612) / 2 - 3 = 100. The localplayer argument
            // is not used here.
            int coincount = (CoinVallidator + 3612) / 2 - 3;
            return coincount;
        }

        internal static void SetPhoenixVallidator()
        {
            // Stores (stored - 13) * 3 + 6 from the static ShopItems_PhoenixUpItemsStored, so 0
            // items gives -33.
            PhoenixVallidator = ((ShopItems_PhoenixUpItemsStored - 13) * 3) + 6;
        }

        internal static int GetCurrentVallidatedPheonixCount()
        {
            // Inverse of SetPhoenixVallidator: (-33 - 6) / 3 + 13 = 0. The count must be reset
            // before SetPhoenixVallidator for the two to agree.
            int pheonixcount = (PhoenixVallidator - 6) / 3 + 13;
            return pheonixcount;
        }
        //Should be called when a player is started with no player data, or when we start up after a power cyle of the game with no playerdata
        internal static void ResetStaticVariablesToDefaults(Player localplayer)
        {
            // Rebuilds every static collection, because static state outlives a Player instance
            // and would otherwise carry one save's progress into the next.
            MonsterCatcherMonstersStored = new List<MonsterHunterMonster>();
            DyeColoursAvailable = new byte[25];

            monsterhunterpredictions = new List<MonsterHunterReleaseSceenPrediction>();
            MonsterHunterReleaseSceenPrediction.SetUpNewList();


            MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased = new int[16];

            for (int i = 0; i < MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; i++)
            {
                MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased[i] = -1;
            }

            MonsterCatcher_MonstersHuntedSuccessfullySoFar = new int[1024];

            for (int i = 0; i < MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i++)
            {
                MonsterCatcher_MonstersHuntedSuccessfullySoFar[i] = -1;
            }

            TutorialsCompletedArray = new bool[32];



            for (int i = 0; i < TutorialsCompletedArray.Length; i++)
            {
                TutorialsCompletedArray[i] = false;
            }

            if (localplayer != null)
            {
                // Zero the dice before SetUncutDiceVallidator below, so the validator encodes 0
                // and not the old count.
                localplayer.UncutDiceCount = 0;
            }

            CostumesPurchased = new bool[32];

            for (int i = 0; i < CostumesPurchased.Length; i++)
            {
                CostumesPurchased[i] = false;
            }

            // Runs after the dice reset but before ShopItems_PhoenixUpItemsStored is set to 0
            // further down, so it encodes whatever phoenix count was stored before this call.
            SetPhoenixVallidator();
            SetUncutDiceVallidator(localplayer);

            RiskyTowerMonsterCatcherLevel = 0;
            RiskyTowerRewardCurrency = 0;

            LevelsPlayed = 0;
            MonstersSeen = 0;
            MonstersCaught_AllTimeCount = 0;
            UniqueMonstersCaught = 0;
            PlayerTutorialsComplete = 0;
            AchievementReached_TrainMonsterToLevel30 = false;

            ShopItems_PhoenixUpItemsStored = 0;
            ShopItems_PheonixUp_UpgradeLevelLevel = 1;
            ShopItems_MonsterCatcher_UpgradeLevelLevel = 0;
            ShopItems_CurrentXPMultiplierItemLevel = 0;
            ShopItems_GoldFabicatorMultiPlierLevel = 1;
            ShopItems_MonsterCatcherActive = false;
            ShopItems_XPFocusActive = false;
            ShopItems_XPShieldActive = false;

            TrophyDiceCount = 0;
            Stat_TrohyDiceGained = 0;
            Stat_TrophyDceLost = 0;
            Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = 0;
            Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = 0;
            Stat_AllTime_MultiplayerGamesWon = 0;
            Stat_AllTime_MultiplayerGamesLost = 0;
            Stat_AllTime_MultiplayerGamesPlayed = 0;
            Stat_AllTime_SinglePlayerGamesPlayed = 0;
            Stat_AllTime_SinglePlayerGamesLost = 0;
            Stat_AllTime_SinglePlayerGamesWon = 0;
            Stat_HighestAttackValue = 0;
            Stat_UniqueDaysLoggedIn = 0;
            StatNumberOfMonstersSetFree_Released = 0;
            Stat_AllTimeDiceBuilt = 0;
            Stat_AllTimeSoftCurrencyCollected = 0;
            Stat_AllTimeSoftCurrencySpent = 0;
            Stat_AllTimeSoftCurrencypurchased = 0;
            Stat_NumberOfTimesEnhanced = 0;
            Stat_NumberOfTimesSameMonsterEnhanced = 0;
            Stat_HighestLevelMonsterTrainedTo = 0;
            Stat_NumSmashDice = 0;
            Stat_UncutDicePurchasedWithIAP = 0;
            Stat_UncutDiceAllTimeSpent = 0;
            Stat_SoftCurrencyPurchased = 0;
            stat_total_spent_in_usd = 0;
            ConsecutivePVPWins = 0;
            LastUniqueDay = new DateTime(2001, 6, 6);
            HasUsedCloudSave = false;

            Progress_PVP_Tree_Ladder0 = 0;
            Progress_PVP_Tree_Ladder1 = 0;
            Progress_PVP_Tree_Ladder2 = 0;
            Progress_PVP_Tree_Ladder3 = 0;
            LeaderboardShiftProgress = 0;
            Player_LocalPVPProgressCounterHasNewItemToAdd = false;

            PlayerHasPurchasedFirstTimeBuyerPack = 0;

            BuildingsBuilt = new bool[64];
            BuildingConstructionLevel = new int[64];

            for (int i = 0; i < BuildingsBuilt.Length; i++)
            {
                BuildingsBuilt[i] = false;
                BuildingConstructionLevel[i] = 0;
            }

            NumberOfBuildingPiecesStored = 0;

            // This second pass leaves the hunted-so-far entries at 0, which overrides the -1
            // written by the loop above.
            for (int i = 0; i < MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i++)
            {
                MonsterCatcher_MonstersHuntedSuccessfullySoFar[i] = 0;
            }
        }


        //Stop the player from being able to hack the trophies.
        internal static void VallidateStaticVariables(Player localplayer)
        {
            // Above 50000 the uncut dice are dropped to zero rather than clamped. The validator is
            // not updated here.
            if (localplayer.UncutDiceCount > 50000)
            {
                localplayer.UncutDiceCount = 0;
            }

            VallidateValue(ref RiskyTowerMonsterCatcherLevel);
            VallidateValue(ref RiskyTowerRewardCurrency);
            VallidateValue(ref LevelsPlayed);
            VallidateValue(ref MonstersSeen);
            VallidateValue(ref MonstersCaught_AllTimeCount);
            VallidateValue(ref UniqueMonstersCaught);
            VallidateValue(ref PlayerTutorialsComplete);
            VallidateValue(ref ShopItems_PhoenixUpItemsStored);
            VallidateValue(ref ShopItems_MonsterCatcher_UpgradeLevelLevel);
            VallidateValue(ref ShopItems_CurrentXPMultiplierItemLevel);
            VallidateValue(ref TrophyDiceCount);
            VallidateValue(ref Stat_TrohyDiceGained);
            VallidateValue(ref Stat_TrophyDceLost);
            VallidateValue(ref Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers);
            VallidateValue(ref Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer);
            VallidateValue(ref Stat_AllTime_MultiplayerGamesWon);
            VallidateValue(ref Stat_AllTime_MultiplayerGamesLost);
            VallidateValue(ref Stat_AllTime_MultiplayerGamesPlayed);
            VallidateValue(ref Stat_AllTime_SinglePlayerGamesPlayed);
            VallidateValue(ref Stat_AllTime_SinglePlayerGamesLost);
            VallidateValue(ref Stat_AllTime_SinglePlayerGamesWon);
            VallidateValue(ref Stat_HighestAttackValue);
            VallidateValue(ref Stat_UniqueDaysLoggedIn);
            VallidateValue(ref StatNumberOfMonstersSetFree_Released);
            VallidateValue(ref Stat_AllTimeDiceBuilt);
            VallidateValue(ref Stat_AllTimeSoftCurrencyCollected);
            VallidateValue(ref Stat_AllTimeSoftCurrencySpent);
            VallidateValue(ref Stat_AllTimeSoftCurrencypurchased);
            VallidateValue(ref Stat_NumberOfTimesEnhanced);
            VallidateValue(ref Stat_NumberOfTimesSameMonsterEnhanced);
            VallidateValue(ref Stat_HighestLevelMonsterTrainedTo);
            VallidateValue(ref Stat_NumSmashDice);
            VallidateValue(ref Stat_UncutDicePurchasedWithIAP);
            VallidateValue(ref Stat_UncutDiceAllTimeSpent);
            VallidateValue(ref Stat_SoftCurrencyPurchased);
            VallidateValue(ref ConsecutivePVPWins);
        }

        /// <summary>
        /// Any value over 1111111111 becomes 0. Negative values are left unchanged.
        /// </summary>
        private static void VallidateValue(ref int value)
        {

            if (value > 1111111111)
            {
                value = 0;
            }
        }

        public void AddItemsFromSmashAndSaveGame(DiceRecipe_InventoryCount ShardsWon, int NumberOfDiceToSmash, Player localplayer)
        {
            // Nothing is spent, saved or logged unless the dice can be paid for.
            if (UncutDice.AttemptToUseUncutDice(NumberOfDiceToSmash,localplayer))
            {
                // Only counts of 1 to 10 add to the smash stat. Anything else is still spent but
                // only logged to the console.
                if (NumberOfDiceToSmash < 11 && NumberOfDiceToSmash > 0)
                {
                    Stat_NumSmashDice += NumberOfDiceToSmash;
                }
                else
                {
                    System.Console.WriteLine("DiceSmahedWasWeird " + NumberOfDiceToSmash );
                }

                // The shards are passed to SubtractRecipe with true, so the won recipe is applied
                // through that call.
                DiceShardInventory.SubtractRecipe(ShardsWon, true);

                // Saves before sending metrics, so a metrics failure cannot lose the spend.
                SaveLoad.SaveThisPlayer(this, 0);

                Metrics.SmashDice.SetSmashDice(NumberOfDiceToSmash, ShardsWon, localplayer);
                Metrics.economy_transactions.SetEconomyTransaction(Metrics.economytransaction_type.spend_dice_smash,LootType.UncutDice, NumberOfDiceToSmash, localplayer);
            }
        }

        #region File Version 5

        /// <summary>
        /// -2 means unseen, -1 seen but not caught, and 0 or more caught. So a caught entry counts
        /// toward both totals.
        /// </summary>
        internal static void SetUpMonstersSeenCount(int[] This_MonstersSeenOrCaptured)
        {

            MonstersSeen = 0;
            UniqueMonstersCaught = 0;
            for (int i = 0; i < This_MonstersSeenOrCaptured.Length; i++)
            {

                if (This_MonstersSeenOrCaptured[i] >= -1)
                {
                    MonstersSeen++;
                }

                if (This_MonstersSeenOrCaptured[i] >= 0)
                {
                    UniqueMonstersCaught++;
                }
            }
        }

        /// <summary>
        /// This sets up the static array for players 16 levels per area and only 2 areas
        /// </summary>
        internal static void SetUpPlayerArray()
        {
             CompletedLevelsPerArea = new byte[32];
             UnlockedLevelsPerArea = new byte[32];
              
             for (int i = 0; i < CompletedLevelsPerArea.Length; i++)
             {
                 CompletedLevelsPerArea[i] = 0;
                 UnlockedLevelsPerArea[i] = 0;
             }

             // Only the first level of the first area starts unlocked. That is 32 slots, 16 levels
             // in each of 2 areas.
             UnlockedLevelsPerArea[0] = 1;
        }
        #endregion
        /// <summary>
        /// This is the main function you use to add new currency. Call this function with the number of coins earned in the level
        /// and it will apply the balance formula x number of monsters defeated x ( kingmode or not)
        /// </summary>
        /// <param name="NumberOfNewCoinsEarned"></param>
        public void AddOrRemoveCoins(int NumberOfNewCoinsEarned)
        {
            // Negative amounts also run through here and count as spending. Coins are not checked
            // against going below zero.
            SetGoldTransition();
            CoinsAddedTimer = 0;
            this.Coins += NumberOfNewCoinsEarned;

            AttackPowerCalculator.metrics_softcurrencyearned += NumberOfNewCoinsEarned;
            CoinsStillBeingAdded += NumberOfNewCoinsEarned;
            // The whole pending amount becomes the per-second rate, so UpdatePlayer drains it in
            // about one second. For example, +300 drains at 300 per second.
            CoinsPerSecondTransfered = CoinsStillBeingAdded;

            if (NumberOfNewCoinsEarned > 0)
            {
                Stat_AllTimeSoftCurrencyCollected += NumberOfNewCoinsEarned;
            }
            else
                if (NumberOfNewCoinsEarned < 0)
                {
                    Stat_AllTimeSoftCurrencySpent += -NumberOfNewCoinsEarned;
                }
        }

        /// <summary>
        /// This triggers a transition from a light colour to normal colour on the coins
        /// </summary>
        private void SetGoldTransition()
        {
            CoinsColour.SetColours(false, 0.2f, 1, 1, 1, 1, 1, 1);
            CoinsColour.SetColoursToXNAColours(true, Color.Goldenrod);
        }

        /// <summary>
        /// The new selling system takes 5 items, so this is no longer used. Used to sell an item
        /// </summary>
        /// <param name="SelectedID"></param>
        public void SellItem(int SelectedID)
        {

            // Only indices 0 to 1023 are valid. The constructor sets entries to -1, so nothing
            // sells until an entry goes above zero.
            if (ItemsCollected_Unassigned[SelectedID] > 0)
            {
                ItemsCollected_Unassigned[SelectedID]--;
                this.Coins += 250;
                SaveLoad.SaveThisPlayer(this, 0);
            }
        }

        /// <summary>
        /// This should be called in the update method and will keep track of the visuals
        /// that represent the coins and then also decherement coins over time to a physics
        /// value that triggers smoothly.
        /// </summary>
        /// <param name="DeltaTime"></param>
        public void UpdatePlayer(float DeltaTime, GamePadState_PreMap gamepadpremap, MobileButtonState_PreMap mobilebuttonstate, Vector2[] MultiTouchTapArray)
        {
            SEngine.Input.PC_KeyState.SetUpKeyboardState();

            playerinput.SetPlayerInputState(gamepadpremap,0,MultiTouchTapArray,mobilebuttonstate);

            // Copies the language into a static every frame, so stats stays the source of truth.
            Player.SelectedLanguage = stats.GetLanguage();

            socialmanager.UpdateSocialManager();

            CoinsColour.UpdateColours(DeltaTime);

            if (CoinsStillBeingAdded != 0)
            {
                CoinsAddedTimer += DeltaTime;

                // Restarts the flash once the colour reaches its target, so it keeps pulsing while
                // coins are still counting.
                if (CoinsColour.fRed == CoinsColour.fTargetRed && CoinsColour.fBlue == CoinsColour.fTargetBlue && CoinsColour.fGreen == CoinsColour.fTargetGreen)
                {
                    SetGoldTransition();
                }

                // The sign is taken before subtracting, so the clamp below stops the amount at
                // zero instead of overshooting past it.
                bool Positive = true;

                if (CoinsStillBeingAdded < 0)
                {
                    Positive = false;
                }

                CoinsStillBeingAdded -= DeltaTime * CoinsPerSecondTransfered;

                if (Positive)
                {
                    CoinsStillBeingAdded = Math.Max(CoinsStillBeingAdded, 0);
                }
                else
                {
                    CoinsStillBeingAdded = Math.Min(CoinsStillBeingAdded, 0);
                }

            }
        }

        /// <summary>
        /// Remembers the stamina times before a cloud save is downloaded.
        /// </summary>
        internal static void CopyDateTimeArrausBeforeGettingCLoudSave(Player localplayer)
        {
            // These are one-element arrays, so the values survive the downloaded save overwriting
            // the player's fields.
            OriginalDateTimeOfPVPStaminaBeforeDownload = new DateTime[] { localplayer.TimeSinceLastPVPBattle };
            OriginalDateTimeOfLocalStaminaBeforeDownload = new DateTime[] { localplayer.TimeLastBattleEnded };
        }

        /// <summary>
        /// Stops a downloaded cloud save from setting the stamina times back in time.
        /// </summary>
        internal static void CheckDateTimeARraysAFterCloudSave(Player localplayer)
        {
            // This must run after CopyDateTimeArrausBeforeGettingCLoudSave, or the arrays are
            // null. Each time keeps the later of the local and downloaded values.
            if (OriginalDateTimeOfPVPStaminaBeforeDownload[0] > localplayer.TimeSinceLastPVPBattle)
            {
                localplayer.TimeSinceLastPVPBattle = OriginalDateTimeOfPVPStaminaBeforeDownload[0];
            }

            if (OriginalDateTimeOfLocalStaminaBeforeDownload[0] > localplayer.TimeLastBattleEnded)
            {
                localplayer.TimeLastBattleEnded = OriginalDateTimeOfLocalStaminaBeforeDownload[0];
            }
        }

        #endregion

        #region Game State Transition Variables

        #endregion

        #region Static Game Variables

        internal static List<MonsterHunterReleaseSceenPrediction> monsterhunterpredictions;

        internal static string Metrics_UID;

        internal static byte[] CompletedLevelsPerArea;
        internal static byte[] UnlockedLevelsPerArea;

        internal static bool AchievementReached_TrainMonsterToLevel30;

        internal static bool[] BuildingsBuilt;
        internal static int[] BuildingConstructionLevel;

        internal static List<MonsterHunterMonster> MonsterCatcherMonstersStored;
        internal static int[] MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased;
        internal static int[] MonsterCatcher_MonstersHuntedSuccessfullySoFar;

        internal static bool HasOpenedAMonsterTrap;

        internal static bool[] TutorialsCompletedArray;

        internal static byte StaminaLifeCount_SinglePlayer;

        internal static int NumberOfQuestsCompleted;
        internal static int RankedUpThisManyTimesInQuests;

        internal static byte[] DyeColoursAvailable;

        internal static SEngine.Localization.Language SelectedLanguage;

        internal static bool[] CostumesPurchased = new bool[32];

        /// <summary>
        /// This is not encrypted in the cloud save and should be synched and secured at some point
        /// otherwise people will be able to spend it on iap independent items. 
        /// </summary>
        internal static int _UncutDiceCount = 0;


        internal static int UncutDiceVallidator = 0;
        internal static int CoinVallidator = 0;
        internal static int PhoenixVallidator = 0;

        #region FItemRecall

        /// <summary>
        /// This lets the player traverse the buildings looking for something.
        /// </summary>
        internal static int RiskyTowerMonsterCatcherLevel = 0;
        internal static int RiskyTowerRewardCurrency = 0;

        #endregion

        #region Player Stats Variables

        internal static int LevelsPlayed = 0;

        internal static int MonstersSeen = 0;

        internal static int MonstersCaught_AllTimeCount = 0;

        internal static int UniqueMonstersCaught = 0;

        internal static int PlayerTutorialsComplete = 0;

        internal static bool StaminaTutorialComplete = false;

        /// <summary>
        /// This was used to track when the player had its stamina refreshed. Used in cloud save so that it could be preserved.
        /// </summary>
        internal static System.DateTime PlayerLastTrophyFreezeTimeStamp;

        /// <summary>
        /// This was used to store values for the cloud save, which technically could be set back in time.
        /// 
        /// </summary>
        internal static DateTime[] OriginalDateTimeOfLocalStaminaBeforeDownload;
        internal static DateTime[] OriginalDateTimeOfPVPStaminaBeforeDownload;
      
        internal static int ShopItems_PhoenixUpItemsStored = 0;

        internal static int ShopItems_PheonixUp_UpgradeLevelLevel = 1;

        internal static int ShopItems_MonsterCatcher_UpgradeLevelLevel = 0;

        internal static int ShopItems_CurrentXPMultiplierItemLevel = 0;

        internal static int ShopItems_GoldFabicatorMultiPlierLevel = 1;

        internal static bool ShopItems_MonsterCatcherActive = false;

        /// <summary>
        /// This is how much % you win/lose for rolling dice in the level
        /// </summary>
        internal static bool ShopItems_XPFocusActive = false;

        /// <summary>
        /// This is how much XP you lose/win for defeating a monster.
        /// </summary>
        internal static bool ShopItems_XPShieldActive = false;

        internal static int TrophyDiceCount = 0;

        internal static int FrozenTrophyDiceCount = 0;

        internal static int Stat_TrohyDiceGained = 0;

        internal static int Stat_TrophyDceLost = 0;

        internal static int Stat_NumberofTimesTowerBattleCompleted = 0;

        internal static int Stat_NumberOfTimesTowerstarted = 0;

        internal static int Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = 0;

        internal static int Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = 0;

        internal static int Stat_AllTime_MultiplayerGamesWon = 0;

        internal static int Stat_AllTime_MultiplayerGamesLost = 0;

        internal static int Stat_AllTime_MultiplayerGamesPlayed = 0;

        internal static int Stat_AllTime_SinglePlayerGamesPlayed = 0;

        internal static int Stat_AllTime_SinglePlayerGamesLost = 0;

        internal static int Stat_AllTime_SinglePlayerGamesWon = 0;

        /// <summary>
        /// Keeps track of the higest damage value attacked...
        /// </summary>
        internal static int Stat_HighestAttackValue = 0;

        internal static int Stat_UniqueDaysLoggedIn = 0;

        internal static int StatNumberOfMonstersSetFree_Released = 0;

        internal static int Stat_AllTimeDiceBuilt = 0;

        internal static int Stat_AllTimeSoftCurrencyCollected = 0;
        internal static int Stat_AllTimeSoftCurrencySpent = 0;
        internal static int Stat_AllTimeSoftCurrencypurchased = 0;

        internal static int Stat_NumberOfTimesEnhanced = 0;

        internal static int Stat_NumberOfTimesSameMonsterEnhanced = 0;

        internal static int Stat_HighestLevelMonsterTrainedTo = 0;

        /// <summary>
        /// Tracks the Total Number of Times the Player has Smashed Dice.
        /// </summary>
        internal static int Stat_NumSmashDice = 0;

        internal static int Stat_UncutDicePurchasedWithIAP = 0;
        internal static int Stat_UncutDiceAllTimeSpent = 0;
        internal static int Stat_SoftCurrencyPurchased = 0;


        #endregion

        /// <summary>
        /// Used to keep track of stats online.
        /// </summary>
        internal static float stat_total_spent_in_usd = 0;

 
        internal static int ConsecutivePVPWins = 0;

        /// <summary>
        /// Metrics version 1, visible modier lets you know that the day you were called unique is not wrong.
        /// </summary>
        internal static DateTime LastUniqueDay = new DateTime(2001,6,6);

        /// <summary>
        /// Not used anymore. the new Authentication is of another type and does not need this particular variable to track it.
        /// </summary>
        internal static bool IsLoggedInToGameCenterAndSollenex = false;

        /// <summary>
        /// Important to keep track of whether the user has gotten their cloudsave yet
        /// at startup, there should be none loaded, so they should be forced to take it.
        /// until the have it, you wont be able to go back.
        /// </summary>
        internal static bool HasUsedCloudSave = false;

       

        internal static byte Progress_PVP_Tree_Ladder0 = 0;
        internal static byte Progress_PVP_Tree_Ladder1 = 0;
        internal static byte Progress_PVP_Tree_Ladder2 = 0;
        internal static byte Progress_PVP_Tree_Ladder3 = 0;
        internal static float LeaderboardShiftProgress = 0;
        /// <summary>
        /// This checks to see if the player has new local highscore progress to add to the game
        /// </summary>
        internal static bool Player_LocalPVPProgressCounterHasNewItemToAdd = false;

        internal static int PlayerHasPurchasedFirstTimeBuyerPack = 0;

        internal static int NumberOfBuildingPiecesStored = 0;

        #region PVP Data

        /// <summary>
        /// This returns the last tier of the player leaderboard, not nessesary factoring the remote tier bonus...
        /// </summary>
        internal static int LastRecievedLeaderboardTier = -1;

        #endregion

        internal static bool ArenaHasBeenRevealed = false;

        internal static bool RiskyTowerRevealed = false;
        internal static int RiskyTowerFlagPosition = -1;
        internal static bool[] RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[0];
        internal static byte[] RiskyTowerFlags_LevelsForEachSpecial = new byte[0];

        #endregion

    }
}
