/*
 * Tracks which account services the player is signed into, keeps the current and original player
 * IDs and display names, and runs a sign-in page made of two service buttons, a message box, a
 * portrait and slide-in animations. Static helpers recompute frozen and trophy dice for the local
 * player and for an opponent from stored dice records and a time taken from the player's stats.
 * Sign-in results flow into SetSignInType, which uses mSignInType to decide whether a service's ID
 * fills the primary or the secondary fields, then registers a push endpoint and calls
 * SignInChange. The shared initStatus value, changed by the SignIn and SignOut methods, drives
 * message choice, button alpha and button scale. SetUpSignInCentre must run before
 * UpdateSignInCentre and DrawSignInCentre, because it creates the tutorial box and stores the font
 * that the message helpers use.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SEngine;
using SEngine.Localization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Spring.Comms;

using BrasaVel;


using PixelDice.Database;


namespace PixelDice
{
    // Keeps track of the player's sign in status, identification and profile, allows the Sollenex add-on to be manually opened, and receives messages regarding the sign in status
    internal class SignInController
    {
        /// <summary>
        /// Read by SetSignInType, LoadSignInType, SetupGooglePlay and both close events; nothing in
        /// this class assigns it, so it is set from outside the class.
        /// </summary>
        public Player localplayer;

        public bool IsSwitchedAccount;
        
        /// <summary>
        /// Shared dice record for the local player: SetUpDataFromPlayerDataDice reads its
        /// PrivateDice, TrophyDice, TimeStamp and FrozenDice and may raise TrophyDice in place, and
        /// RestPlayerDataDiceAndUpload reads TrophyDice.
        /// </summary>
        internal static PlayerDataClient.MultiPlayerDiceStruct PlayerDiceData;
        
        // stores their playerID (subtly different from play name)
        string mSecondaryPlayerID = "NULL";
        /// <summary>
        /// The secondary fields hold the other service's ID and name when both services are known;
        /// which service counts as primary follows mSignInType.
        /// </summary>
        string mSecondaryDisplayName = "NULL";
        /// <summary>
        /// Primary ID and name, returned by GetPlayerID and GetDisplayName and compared by
        /// IsAccountCorrect. Throughout the class the literal string "NULL" marks a field with no
        /// value.
        /// </summary>
        string mPlayerID = "NULL";
        string mDisplayName = "NULL";
        /// <summary>
        /// One of "NULL", "GameCentre" or "Sollenex". It decides whether a service's ID goes into
        /// the primary or the secondary ID and name fields.
        /// </summary>
        string mSignInType = "NULL";

        // Account that the player originally signed into
        string mOriID = "NULL";
        /// <summary>
        /// IsAccountCorrect accepts a current ID or name that matches either the original primary
        /// or the original secondary value, so an account whose services have swapped primary still
        /// passes.
        /// </summary>
        string mOriSecondaryID = "NULL";
        string mOriDisName = "NULL";
        string mOriSecondaryDisName = "NULL";

        // Keeps track of whether or not the player is in the Option menu
        public bool mIsOptionMenu = false;

        /// <summary>
        /// Read only while mIsOptionMenu is true, where it picks which message SetUpSignInCentre
        /// shows.
        /// </summary>
        public bool mIsLeaderboardPage = false;

        public bool mSolleviaCloseWindow = false;

        /// <summary>
        /// Starts the Sollenex sign-in when tapped; its scale, red channel and alpha are the
        /// targets of the sign-in and sign-out lerps below.
        /// </summary>
        SolleviaButton kongbutton = new SolleviaButton();
        GameCentreButton gamebutton = new GameCentreButton();
        /// <summary>
        /// Back button; UpdateSignInCentre leaves the page when this reports a press.
        /// </summary>
        DiceSmasherCancelButton cancelButton = new DiceSmasherCancelButton();

        /// <summary>
        /// Set up in SetUpSignInCentre, advanced every frame in UpdateSignInCentre, and sent back
        /// by ExitSignInPage.
        /// </summary>
        MonsterHunter_CharacterPortraitManager characterportraitmanager = new MonsterHunter_CharacterPortraitManager();

        /// <summary>
        /// Created anew in SetUpSignInCentre; every message helper checks it for null, so those
        /// helpers do nothing if called before the page has been set up.
        /// </summary>
        TutorialBox tutorialbox;

        /// <summary>
        /// Which button the shared lerp_scale drives each frame: 0 means none, 1 means the
        /// Sollenex button, 2 means the Game Centre button.
        /// </summary>
        int isSelected = 0;

        /// <summary>
        /// Sign-in state shown on the page: 0 is neither service, 1 is Sollenex only, 2 is Game
        /// Centre only, 3 is both. Message choice, button alpha and button scale all branch on this
        /// value.
        /// </summary>
        int initStatus = 0;

        // Initial values of alpha channel for each sign-in button
        float alphaTime = 1.0f;
        /// <summary>
        /// setButtonAlphaValues overwrites both alpha targets with 1.0 and 0.4 on every update, so
        /// these initial values only hold until the first frame.
        /// </summary>
        float alphaUpperTarget = 1.0f;
        float alphaLowerTarget = 1.0f;

        // Initial values of colour channel for each sign-in button
        float colorTime = 1.0f;
        /// <summary>
        /// Sign-in lerps fRed toward 1.0 and sign-out lerps it toward 0.3, so a signed-out button
        /// keeps less of its red channel.
        /// </summary>
        float colorUpperTarget = 1.0f;
        float colorLowerTarget = 0.3f;
        
        // Initial values of scale for each sign-in button
        float scaleTime = 1.0f;
        /// <summary>
        /// A signed-in button lerps up to 5.3 and a signed-out one down to 4.7; with both services
        /// signed in SetUpSignInCentre uses 5.0, midway between them.
        /// </summary>
        float scaleUpperTarget = 5.3f;
        float scaleLowerTarget = 4.7f;

        /// <summary>
        /// Rest positions of the two buttons; the slide lerps move between these and a point one
        /// reference screen width off the left edge at the same height.
        /// </summary>
        Vector2 posSollevia = new Vector2(80, 100);
        Vector2 posGame = new Vector2(80, 220);

        private SpriteFont CopyGameFont;
        /// <summary>
        /// Passed as the position to every SetUpTutorial call in this class.
        /// </summary>
        Vector2 posText = new Vector2(350, 120);

        string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";

        /// <summary>
        /// Passed with posText and length to every SetUpTutorial call.
        /// </summary>
        float scale = 3.0f;

        /// <summary>
        /// Set when the Sollenex button is tapped; while true, UpdateSignInCentre only advances
        /// mSollenexReadyTimer and skips both button hit tests.
        /// </summary>
        bool mIsSollenexMode = false;
        bool mIsGameCentreMode = false;

        /// <summary>
        /// Both flags are cleared in SetUpSignInCentre and re-derived from the services there;
        /// Player.IsLoggedInToGameCenterAndSollenex is set from the AND of the two.
        /// </summary>
        public bool mIsSignInToGameCentre = false;
        public bool mIsSignInToSollenex = false;

        /// <summary>
        /// Counts seconds since the Sollenex button was tapped. The window opens only once this
        /// reaches 1 second and the add-on reports ready.
        /// </summary>
        float mSollenexReadyTimer = 0.0f;

        /// <summary>
        /// One set of lerp handlers serves both buttons, so only one button can be animated at a
        /// time; isSelected chooses which button's scale takes lerp_scale.Value each frame.
        /// </summary>
        LerpHandler_Float lerp_scale = new LerpHandler_Float();
        LerpHandler_Float lerp_color = new LerpHandler_Float();
        LerpHandler_Float lerp_alpha = new LerpHandler_Float();

        /// <summary>
        /// The message helpers branch on values 0 to 1 from the two single-service randomizers and
        /// 0 to 6 from the combined one.
        /// </summary>
        UniqueRandomizer randomizerSollevia = new UniqueRandomizer(0, 1);
        UniqueRandomizer randomizerGame = new UniqueRandomizer(0, 1);
        UniqueRandomizer randomizerGameSollevia = new UniqueRandomizer(0, 6);

        /// <summary>
        /// lerp_text supplies the message box's draw offset; lerp_game and lerp_sollevia supply the
        /// buttons' draw offsets, and the Sollenex offset is also used for its hit test.
        /// </summary>
        ShopLerper lerp_text = new ShopLerper();
        Lerp_OffsetManager lerp_game = new Lerp_OffsetManager();
        Lerp_OffsetManager lerp_sollevia = new Lerp_OffsetManager();

        /// <summary>
        /// Reset to 0 in SetUpSignInCentre and again when a Game Centre sign-in attempt starts.
        /// </summary>
        float mGameTimer = 0.0f;
        
        

        /// <summary>
        /// Recomputes the local player's frozen dice from PlayerDiceData and the current time,
        /// writes the results into PVP_GameManager's player fields, and finally updates
        /// Player.TrophyDiceCount.
        /// </summary>
        internal static void SetUpDataFromPlayerDataDice(Player localplayer) // PERSISTENT FROZEN DICE
        {
            // Seeds private and trophy dice from Player.TrophyDiceCount when the record has no
            // private dice but the player has a count; for example, a count of 12 with PrivateDice
            // 0 sets both fields to 12.
            if (Player.TrophyDiceCount != 0 && PlayerDiceData.PrivateDice == 0)
            {
                PlayerDiceData.PrivateDice = Player.TrophyDiceCount;
                PlayerDiceData.TrophyDice = Player.TrophyDiceCount;
            }

            float hours = 0;
            bool errorFound = false;
            bool serverTimeFlag;
            // This time is passed together with the stored TimeStamp into GetDefrostedDice, which
            // measures elapsed hours from them.
            DateTime nowTime = localplayer.stats.GetServerCorrectDateTime(out serverTimeFlag, false);

            // GetDefrostedDice writes the elapsed hours, an error flag and an amount into
            // PlayerNewFrozenDice; on the valid path that amount is subtracted from the stored
            // frozen count below.
            GameBalancing_PVPDiceVallidator.GetDefrostedDice(PlayerDiceData.PrivateDice,
                                                             PlayerDiceData.TrophyDice,
                                                             PlayerDiceData.TimeStamp,
                                                             nowTime,
                                                             out hours,
                                                             out PVP_GameManager.PlayerNewFrozenDice,
                                                             out errorFound);
            
            // On error, the stored FrozenDice is used directly, floored at 0, hours are reset to 0
            // and the data is marked invalid; for example, FrozenDice -3 gives 0.
            if (errorFound) //teset if data is corrupted
            {
                PVP_GameManager.PlayerHoursSinceLastBattle = 0;
                PVP_GameManager.PlayerNewFrozenDice = Math.Max(0, PlayerDiceData.FrozenDice);
                PVP_GameManager.PlayerDiceDataIsInvalid = true;
            }

            else //test if data is ok
            {
                // Subtracts the defrosted amount from the stored frozen count: FrozenDice 10 with
                // 4 defrosted leaves 6 new frozen dice.
                PVP_GameManager.PlayerNewFrozenDice = PlayerDiceData.FrozenDice - PVP_GameManager.PlayerNewFrozenDice;
                PVP_GameManager.PlayerDiceDataIsInvalid = false;
                // The cast truncates, so 5.9 elapsed hours are stored as 5.
                PVP_GameManager.PlayerHoursSinceLastBattle = (int)hours;
                // Trophy dice are raised to at least the new frozen count; 6 frozen with 4 trophy
                // dice sets trophy dice to 6, while 6 frozen with 9 trophy dice leaves 9.
                if (PlayerDiceData.TrophyDice < PVP_GameManager.PlayerNewFrozenDice)
                    PlayerDiceData.TrophyDice = PVP_GameManager.PlayerNewFrozenDice;
            }



            // Writes the trophy count, which may have been raised, back to Player.TrophyDiceCount
            // on both paths.
            Player.TrophyDiceCount = PlayerDiceData.TrophyDice;
        }

        /// <summary>
        /// Takes the larger of the baseline for the current TrophyDice and the current
        /// PlayerNewFrozenDice: with a baseline of 3, a current 5 stays 5 and a current 1 becomes
        /// 3.
        /// </summary>
        internal static void RestPlayerDataDiceAndUpload()
        {
            PVP_GameManager.PlayerNewFrozenDice = Math.Max(GameBalancing_PVPDiceVallidator.GetFrozenDiceBaseLineValue(PlayerDiceData.TrophyDice), 
                                                           PVP_GameManager.PlayerNewFrozenDice);
        }

        /// <summary>
        /// Mirrors SetUpDataFromPlayerDataDice for PVP_GameManager.OpponentDataDice, without
        /// seeding from a trophy count and without writing Player.TrophyDiceCount; the results go
        /// into the opponent fields.
        /// </summary>
        internal static void SetUpDataFromOpponentDataDice(Player localplayer)
        {
            float hours;
            bool errorFound;
            bool serverTimeFlag;
            DateTime nowTime = localplayer.stats.GetServerCorrectDateTime(out serverTimeFlag, false);
            GameBalancing_PVPDiceVallidator.GetDefrostedDice(PVP_GameManager.OpponentDataDice.PrivateDice,
                                                             PVP_GameManager.OpponentDataDice.TrophyDice,
                                                             PVP_GameManager.OpponentDataDice.TimeStamp,
                                                             nowTime,
                                                             out hours,
                                                             out PVP_GameManager.OpponentNewFrozenDice,
                                                             out errorFound);

            // On error, the stored FrozenDice floored at 0 is used, the data is marked invalid,
            // and OpponentNewTrophyDice is not written on this path.
            if (errorFound)
            {
                PVP_GameManager.OpponentHoursSinceBattle = 0;
                PVP_GameManager.OpponentNewFrozenDice = Math.Max(0, PVP_GameManager.OpponentDataDice.FrozenDice);
                PVP_GameManager.OpponentDIceDataIsInvalid = true;
            }

            else 
            {
                // Same subtraction as for the player: stored FrozenDice 8 with 3 defrosted gives
                // 5.
                PVP_GameManager.OpponentNewFrozenDice = PVP_GameManager.OpponentDataDice.FrozenDice - PVP_GameManager.OpponentNewFrozenDice;
                PVP_GameManager.OpponentDIceDataIsInvalid = false;
                PVP_GameManager.OpponentHoursSinceLastBattle = (int)hours;
                if (PVP_GameManager.OpponentDataDice.TrophyDice < PVP_GameManager.OpponentNewFrozenDice)
                    PVP_GameManager.OpponentDataDice.TrophyDice = PVP_GameManager.OpponentNewFrozenDice;

                // Copied only on the valid path, after the trophy value may have been raised to
                // the new frozen count.
                PVP_GameManager.OpponentNewTrophyDice = PVP_GameManager.OpponentDataDice.TrophyDice;
            }
        }

        // Store the playerID (subtly different from play name)
        public void SetOriPlayerID(string id)
        {
            mOriID = id;
        }

        /// <summary>
        /// The four SetOri setters record the account first signed into; IsAccountCorrect compares
        /// the current fields against these.
        /// </summary>
        public void SetOriSecondaryPlayerID(string id)
        {
            mOriSecondaryID = id;
        }

        public void SetOriDisplayName(string alias)
        {
            mOriDisName = alias;
        }

        public void SetOriSecondaryDisplayName(string alias)
        {
            mOriSecondaryDisName = alias;
        }

        /// <summary>
        /// The primary and secondary setters are also reached through the Load wrappers and from
        /// SetSignInType and the Switch methods.
        /// </summary>
        public void SetPlayerID(string id)
        {
            mPlayerID = id;
        }

        public void SetSecondaryPlayerID(string id)
        {
            mSecondaryPlayerID = id;
        }

        public void SetDisplayName(string alias)
        {
            mDisplayName = alias;
        }

        public void SetSecondaryDisplayName(string alias)
        {
            mSecondaryDisplayName = alias;
        }

        // Checks if the current account matches the original account
        public bool IsAccountCorrect()
        {
            bool IDCorrect = false;
            bool NameCorrect = false;

            // An original ID of "NULL" lets any current ID pass, so the ID check always passes
            // until an original account is recorded; for example, mOriID "NULL" with mPlayerID
            // "42" passes.
            if (mPlayerID == mOriID || mPlayerID == mOriSecondaryID || mOriID == "NULL")
            {
                IDCorrect = true;
            }

            // The name check follows the same rule independently, and both checks must pass, so a
            // matching ID with a changed display name returns false.
            if (mDisplayName == mOriDisName || mDisplayName == mOriSecondaryDisName || mOriDisName == "NULL")
            {
                NameCorrect = true;
            }

            bool result = IDCorrect && NameCorrect;
            return result;
        }

        // Returns the player's playerID
        public string GetPlayerID()
        {
            return mPlayerID;
        }

        // Returns the player's display name
        public string GetDisplayName()
        {
            return mDisplayName;
        }

        // Determines what to do when switching off the Sollenex screen on Android
        public void AndroidCloseEvent()
        {
            // Outside the options menu this re-shows the message for the current initStatus, and
            // any value above 2 gets the both-services message; inside the options menu it leaves
            // the page instead.
            if (mIsOptionMenu == false)
            {
                if (initStatus == 0)
                {
                    SignedInToNoneMessage();
                }
                else if (initStatus == 1)
                {
                    SignedInToSolleviaMessage();
                }
                else if (initStatus == 2)
                {
                    SignedInToGameCentreMessage();
                }
                else
                {
                    SignedInToBothMessage();
                }
            }

            else
            {
                ExitSignInPage();
            }

            // When the add-on has a user, the Sollenex sign-in path runs again, which fills the ID
            // fields and registers a push endpoint.
            if (SollenexApple.mInstance.GetUserID() != 0)
            {
                SetSignInType("Sollenex", this.localplayer);
            }
            
        }

        // Usually called by Load_Player, sets up mSignInType
        public void LoadSignInType(string _type)
        {
            // Stored first so that later SetSignInType calls choose the primary or secondary
            // fields from it.
            mSignInType = _type;
            if (_type == "GameCentre")
            {
                Game1.GameCenter.SignIn(this.localplayer);
            }
            else if(Player.IsLoggedInToGameCenterAndSollenex == true)
            {
                Game1.GameCenter.SignIn(this.localplayer);
            }

            // For any type other than "NULL", a changed device token gets a new push endpoint; the
            // endpoint uses whatever mPlayerID holds at this point, so the loaded ID is only used
            // if LoadPlayerID ran first.
            if (_type != "NULL")
            {
                if (PushNotificationApple.mInstance.IsDeviceTokenChanged() == true)
                {
                    PushNotificationApple.mInstance.CreateNewEndPoint(GetPlayerID(), DeviceToken.RetrieveToken());
                }
            }
        }

        // Usually called by Load_Player, loads the playerID
        public void LoadPlayerID(string _playerID)
        {
            SetPlayerID(_playerID);
        }

        // Usually called by Load_Player, loads the display name
        public void LoadDisplayName(string _name)
        {
            SetDisplayName(_name);
        }

        public void LoadSecondaryID(string _playerID)
        {
            SetSecondaryPlayerID(_playerID);
        }

        public void LoadSecondaryDisplayName(string _name)
        {
            SetSecondaryDisplayName(_name);
        }

        public string GetSecondaryID()
        {
            return mSecondaryPlayerID;
        }

        public string GetSecondaryDisplayName()
        {
            return mSecondaryDisplayName;
        }

        // Receives the player's playerID and display name from the Game Centre
        public void SetSignInType(string _type, Player player, bool noSave = false)
        {
            // Game Centre path: if Sollenex is already primary, the Game Centre account goes into
            // the secondary fields; otherwise it goes into the primary fields.
            if (_type == "GameCentre")
            {
                if (mSignInType == "Sollenex")
                {
                    // A Game Centre ID of "NULL" leaves the secondary fields and
                    // mIsSignInToGameCentre unchanged on this path.
                    if(Game1.GameCenter.PlayerID != "NULL")
                    {
                        SetSecondaryPlayerID(Game1.GameCenter.PlayerID);
                        SetSecondaryDisplayName(Game1.GameCenter.PlayerDisplayName);

                        mIsSignInToGameCentre = true;
                    }
                    else if(noSave == true)
                    {
                        Task startTask = new Task(() => {
                            System.Threading.Thread.Sleep(2000);
                        });
                        startTask.Start();
                    }
                }

                else
                {
                    if (noSave == true)
                    {
                        Task startTask = new Task(() => {
                            System.Threading.Thread.Sleep(2000);
                        });
                        startTask.Start();
                    }
                    // The primary fields are overwritten only when there is a real ID, but
                    // mIsSignInToGameCentre is still set true below when the ID is "NULL".
                    if (Game1.GameCenter.PlayerID != "NULL")
                    {
                        SetPlayerID(Game1.GameCenter.PlayerID);
                        SetDisplayName(Game1.GameCenter.PlayerDisplayName);
                    }

                    // Only the first service to sign in sets mSignInType, and later calls keep it;
                    // for example, signing in to Sollenex and then Game Centre keeps "Sollenex" as
                    // primary.
                    if (mSignInType == "NULL")
                    {
                        mSignInType = _type;
                    }

                    mIsSignInToGameCentre = true;
                }
            }

            else if (_type == "Sollenex")
            {
                long id = SollenexApple.mInstance.GetUserID();
                // A user ID of 0 means there is no Sollenex user. Returning here also skips the
                // push endpoint and sign-in change check at the end of the method.
                if (id == 0)
                {
                    return;
                }

                // With Game Centre primary, the Sollenex user ID as a decimal string and the
                // username become the secondary fields.
                if (mSignInType == "GameCentre")
                {
                    SetSecondaryPlayerID(id.ToString());
                    SetSecondaryDisplayName(SollenexApple.mInstance.GetUsername());
                }
                else
                {
                    // Otherwise Sollenex becomes primary, and any known Game Centre account is
                    // copied into the secondary fields and flagged as signed in.
                    SetPlayerID(id.ToString());
                    SetDisplayName(SollenexApple.mInstance.GetUsername());
                    if (Game1.GameCenter.PlayerID != "NULL")
                    {
                        SetSecondaryPlayerID(Game1.GameCenter.PlayerID);
                        SetSecondaryDisplayName(Game1.GameCenter.PlayerDisplayName);

                        mIsSignInToGameCentre = true;
                    }

                    if (mSignInType == "NULL")
                    {
                        mSignInType = _type;
                    }
                }
            }
            // Reached after either branch, and also for any other _type, which changes no fields;
            // a push endpoint for the current primary ID is registered on every call.
            PushNotificationApple.mInstance.CreateNewEndPoint(mPlayerID, PixelDice.DeviceToken.RetrieveToken());

            // Reads the flags through the shared mInstance; this method never sets
            // mIsSignInToSollenex, so that half comes from SetUpSignInCentre, SignInSollevia or
            // SignOutSollevia.
            Player.IsLoggedInToGameCenterAndSollenex = SignInController.mInstance.mIsSignInToGameCentre && SignInController.mInstance.mIsSignInToSollenex;
            // Called last, after the ID and name fields have been updated.
            SignInChange.CheckSignInForChange(this.localplayer);
        }

            

        // Returns the sign in type
        public string GetSignInType()
        {
            return mSignInType;
        }

        // Set up the Game Centre GUI with the font and determines which message to initial display
        public void SetUpSignInCentre(SpriteFont GameFont, Hero hero, Player _localPlayer)
        {
            // The back button is set up for the player passed in here, not for the localplayer
            // field.
            cancelButton.SetUpBackButton(_localPlayer);

            // Modes, sign-in flags, selection and timers are reset so that nothing carries over
            // from an earlier visit; the flags are re-derived below.
            mIsGameCentreMode = false;
            mIsSollenexMode = false;

            mIsSignInToGameCentre = false;
            mIsSignInToSollenex = false;

            isSelected = 0;

            mGameTimer = 0;
            mSollenexReadyTimer = 0;

            CopyGameFont = GameFont;

            kongbutton.vLocation = posSollevia;
            gamebutton.vLocation = posGame;

            lerp_text.SetUp();

            // Both buttons slide in from one reference screen width off the left edge to their
            // rest positions at speed 2.
            lerp_sollevia.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, posSollevia.Y), posSollevia);
            lerp_sollevia.SetLerpSpeed(2.0f);
            lerp_game.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, posGame.Y), posGame);
            lerp_game.SetLerpSpeed(2.0f);

            characterportraitmanager.SetUpMonsterHunterPortraits(hero, false, 620);
            characterportraitmanager.SetUpSollenexPortraits();


            // A service counts as signed in only when it reports a user and a sign-in type has
            // already been loaded; while mSignInType is "NULL" both flags stay false and
            // initStatus becomes 0.
            if (Game1.GameCenter.IsAuthenticated(localplayer) && mSignInType != "NULL")
            {
                mIsSignInToGameCentre = true;
            }

            if (SollenexApple.mInstance.GetUserID() != 0 && mSignInType != "NULL")
            {
                mIsSignInToSollenex = true;
            }

            // For example, a Sollenex user plus an authenticated Game Centre gives 3, Game Centre
            // alone gives 2, and Sollenex alone gives 1.
            if (mIsSignInToSollenex && mIsSignInToGameCentre)
            {
                initStatus = 3;
            }
            else if (mIsSignInToSollenex)
            {
                initStatus = 1;
            }
            else if (mIsSignInToGameCentre)
            {
                initStatus = 2;
            }
            else
            {
                initStatus = 0;
            }

            Player.IsLoggedInToGameCenterAndSollenex = SignInController.mInstance.mIsSignInToGameCentre && SignInController.mInstance.mIsSignInToSollenex;

            // A new box is made on every visit; from here on the message helpers no longer skip on
            // their null checks.
            tutorialbox = new TutorialBox();

            // Status 0 sets up the no-service text directly instead of calling
            // SignedInToNoneMessage, with the same text and speech setup.
            if (initStatus == 0)
            {
                tutorialbox.SetUpTutorial(Localization.GetText(355), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                tutorialbox.paragraph.ff_frame.SetForSpeech();

                // Neither service is signed in, so both buttons start at the smaller scale.
                gamebutton.scale = scaleLowerTarget;
                kongbutton.scale = scaleLowerTarget;
            }
            else if (initStatus == 1)
            {
                SignedInToSolleviaMessage();

                gamebutton.scale = scaleLowerTarget;
                kongbutton.scale = scaleUpperTarget;
            }
            else if (initStatus == 2)
            {
                SignedInToGameCentreMessage();

                gamebutton.scale = scaleUpperTarget;
                kongbutton.scale = scaleLowerTarget;
            }
            else if (initStatus == 3)
            {
                SignedInToBothMessage();

                // With both services signed in, both buttons use 5.0, between the 4.7 and 5.3
                // targets.
                gamebutton.scale = 5.0f;
                kongbutton.scale = 5.0f;
            }

            // Coming from the options menu replaces the status message chosen above: the
            // leaderboard page shows text 377 without speech setup, and otherwise text 380 is
            // shown with it.
            if (mIsOptionMenu == true)
            {
                if (mIsLeaderboardPage == true)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(377), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                }

                else
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(380), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
                
            }
        }

        // Sets up the values for the button fading effect to normal - inactive
        public void setButtonAlphaValues(float DeltaTime) 
        {
            // Reset on every frame, which also fixes the values that the sign-out lerps and
            // resetButtonAlphas aim for.
            alphaLowerTarget = 0.4f;
            alphaUpperTarget = 1.0f;


            // Status 0 makes both buttons pulse through AlphaCycle and UpdateColours; other
            // statuses set alpha directly, full for signed-in buttons and 0.4 for the rest, with
            // status 3 giving both full alpha.
            if (initStatus == 0)
            {
                kongbutton.AlphaCycle(0.5f, 1.0f, 0.4f);
                gamebutton.AlphaCycle(0.5f, 1.0f, 0.4f);

                kongbutton.UpdateColours(DeltaTime);
                gamebutton.UpdateColours(DeltaTime);
            }
            else if (initStatus == 1)
            {
                gamebutton.fAlpha = alphaLowerTarget;
                kongbutton.fAlpha = alphaUpperTarget;
            }
            else if (initStatus == 2)
            {
                gamebutton.fAlpha = alphaUpperTarget;
                kongbutton.fAlpha = alphaLowerTarget;
            }
            else if (initStatus == 3)
            {
                gamebutton.fAlpha = alphaUpperTarget;
                kongbutton.fAlpha = alphaUpperTarget;
            }
        }

        /// <summary>
        /// Dims both buttons to 0.4 at once; both sign-out methods call this right after setting
        /// their alpha lerps.
        /// </summary>
        public void resetButtonAlphas()
        {
            kongbutton.fAlpha = 0.4f;
            gamebutton.fAlpha = 0.4f;
        }

        // Update sign-in status based on input and tutorial box, lerp for newly signed-in buttons
        public void UpdateSignInCentre(float DeltaTime, Vector2[] MultiTouchTapArray, Player player)
        {
            // Runs first so that button alpha matches the current initStatus before input is
            // checked.
            setButtonAlphaValues(DeltaTime);

            bool backButtonPressed = cancelButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            //Force the back button to be considered held if key previously clicked
            if (this.localplayer.playerinput.BackbuttonPressed == true)
            {
                backButtonPressed = TestButton.canPressBackButton(cancelButton);
            }

            // Clearing BackbuttonPressed on exit stops the check above from treating the same
            // press as held on the next frame.
            if (backButtonPressed == true)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                localplayer.playerinput.BackbuttonPressed = false;
                ExitSignInPage();
            }

            

            // Every animation advances each frame, including after ExitSignInPage has started the
            // slide-off lerps, so those keep moving.
            tutorialbox.UpdateTutorialBox(DeltaTime);

            characterportraitmanager.UpdateMonsterHunterPortraits(DeltaTime);

            lerp_text.Update(DeltaTime);
            lerp_sollevia.UpdateLerp(DeltaTime);
            lerp_game.UpdateLerp(DeltaTime);

            lerp_scale.UpdateLerpHandler(DeltaTime);
            lerp_color.UpdateLerpHandler(DeltaTime);
            lerp_alpha.UpdateLerpHandler(DeltaTime);

            // Values 1 and 2 let lerp_scale drive the Sollenex or the Game Centre button; 0 leaves
            // both scales as they are.
            if (isSelected != 0)
            {
                if (isSelected == 1)
                {
                    kongbutton.scale = lerp_scale.Value;
                }
                else if (isSelected == 2)
                {
                    gamebutton.scale = lerp_scale.Value;
                }
            }

            if (mIsSollenexMode == true)
            {
                // The timer keeps growing until the window opens, so a slow ready flag only delays
                // the opening past the first second.
                mSollenexReadyTimer += DeltaTime;
                {
                    // Waits at least 1 second and for the add-on's ready flag before opening the
                    // window. Until both hold, the Sollenex button is not checked again.
                    if (mSollenexReadyTimer >= 1.0f && SollenexApple.mInstance.GetReadyFlag() == true)
                    {
                        SollenexApple.mInstance.OpenSollenexWindow();
                        mIsSollenexMode = false;
                    }
                }
                
            }
            else
            {
                // While Google Play reports signed in, the Game Centre button draws from a
                // different source rectangle on the sheet.
                if (player.socialmanager.GetIsSignedIn(SocialType.GooglePlay) == true)
                {
                    gamebutton.DrawRect = new Rectangle(855, 992, 32, 32);
                }

                // The Sollenex hit test uses the button's current slide offset, so taps line up
                // with where it is drawn during the slide; the Game Centre test uses its rest
                // location instead.
                if (kongbutton.CheckButtonSelected(MultiTouchTapArray, true, new Vector2(lerp_sollevia.Offset.X, lerp_sollevia.Offset.Y)) == true)
                {
                    mIsSollenexMode = true;
                    WaitingMessage();
                }
                else
                {
                    // Buttons are tested in order, so a tap only reaches the Game Centre button
                    // when it did not select the Sollenex button.
                    bool buttonPressed = gamebutton.CheckButtonSelected(MultiTouchTapArray, gamebutton.vLocation, true);

                    if (buttonPressed == true)
                    {
                        // Don't try and sign in if they're already signed in.
                        if (mIsSignInToGameCentre == false)
                        {
                            // Re-attempt to sign in to Google Play
                            Task startTask = new Task(() => {
                                // The task body runs on a thread-pool thread after a 2-second
                                // delay, so SetupGooglePlay is reached through mInstance on that
                                // thread rather than on the update loop.
                                System.Threading.Thread.Sleep(2000);

                                player.socialmanager.SignInTo(SocialType.GooglePlay, false);

                                // Now get the user and see if they have this social pair type (they should...)
                                bool gotIDCorrected;
                                SocialPair mpair = player.socialmanager.GetUser().GetThisSocialPair(SocialType.GooglePlay, out gotIDCorrected);

                                // Only a corrected ID leads to SetupGooglePlay; otherwise nothing
                                // changes, and the waiting message stays until something else
                                // replaces it.
                                if (gotIDCorrected == true)
                                {
                                    SignInController.mInstance.SetupGooglePlay(mpair.UID, mpair.GetDisplayName());
                                }
                            });
                            startTask.Start();

                            

                            // The waiting message is shown at once, while the task above is still
                            // sleeping.
                            mIsGameCentreMode = true;
                            mGameTimer = 0.0f;
                            WaitingMessage();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the Google Play ID and name into Game1.GameCenter and then follows the Game
        /// Centre sign-in path, so Google Play is handled as the Game Centre service here.
        /// </summary>
        public void SetupGooglePlay(string inPlayerID, string inPlayerName)
        {
            Game1.GameCenter.PlayerID = inPlayerID;
            Game1.GameCenter.PlayerDisplayName = inPlayerName;

            SetSignInType("GameCentre", localplayer);

            // Runs after SetSignInType has filled the ID fields, and updates initStatus, the
            // message and the button lerps.
            SignInGameCentre();

            
        }

        public void SignOutGooglePlay()
        {
            // Resetting both to "NULL" makes later SetSignInType and Switch calls skip copying
            // them; initStatus and the message are not touched here.
            Game1.GameCenter.PlayerID = "NULL";
            Game1.GameCenter.PlayerDisplayName = "NULL";

            mIsSignInToGameCentre = false;


        }

        // Draw GUI
        public void DrawSignInCentre(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, Vector2 Offset)
        {
            // Draw order is back button, message box, portrait, then both buttons, each at its
            // current lerp offset, so the buttons are drawn over the box.
            cancelButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);

            tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(lerp_text.lerpoffsetmanager.Offset.X, lerp_text.lerpoffsetmanager.Offset.Y));
            characterportraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Offset);

            kongbutton.DrawSolleviaButton(pointspritebatch, HUDSheet, new Vector2(lerp_sollevia.Offset.X, lerp_sollevia.Offset.Y));
            gamebutton.DrawGameCentreButton(pointspritebatch, HUDSheet, new Vector2(lerp_game.Offset.X, lerp_game.Offset.Y));
        }

        // Determines what to do when switching off the Sollenex screen
        public void SolleviaCloseEvent()
        {
            // Uses the same message selection as AndroidCloseEvent.
            if (mIsOptionMenu == false)
            {
                if (initStatus == 0)
                {
                    SignedInToNoneMessage();
                }
                else if (initStatus == 1)
                {
                    SignedInToSolleviaMessage();
                }
                else if (initStatus == 2)
                {
                    SignedInToGameCentreMessage();
                }
                else
                {
                    SignedInToBothMessage();
                }
            }

            else
            {
                ExitSignInPage();
            }

            // Forces a Sollenex sign-in whenever the add-on has a user, regardless of the type
            // loaded from the local cache.
            if (SollenexApple.mInstance.GetUserID() != 0) // Force to Sollenex sign-in for signing in, ignore what we got from local cache
            {
                SetSignInType("Sollenex", this.localplayer);
            }
        }

        // Called when the player signs in to Sollenex
        public void SignInSollevia()
        {
            // Each lerp starts from the button's current value, so a sign-in during an ongoing
            // animation carries on from there over one unit of time.
            lerp_scale.SetLerp(true, scaleUpperTarget, kongbutton.scale, scaleTime);
            lerp_color.SetLerp(true, colorUpperTarget, kongbutton.fRed, colorTime);
            lerp_alpha.SetLerp(true, alphaUpperTarget, kongbutton.fAlpha, alphaTime);

            // Statuses 0 and 1 become 1, and 2 and 3 become 3; for example, Game Centre alone (2)
            // gives 3. No message is set here.
            if (initStatus == 0 || initStatus == 1)
            {
                initStatus = 1;
            }

            else 
            {
                initStatus = 3;
            }

            mIsSignInToSollenex = true;
            // Hands lerp_scale to the Sollenex button from the next update onward.
            isSelected = 1;
        }

        // Called when the player signs out from Sollenex
        public void SignOutSollevia()
        {
            lerp_scale.SetLerp(true, scaleLowerTarget, kongbutton.scale, scaleTime);
            lerp_color.SetLerp(true, colorLowerTarget, kongbutton.fRed, colorTime);
            lerp_alpha.SetLerp(true, alphaLowerTarget, kongbutton.fAlpha, alphaTime);

            // Status 1 drops to 0 and 3 drops to 2; 0 and 2 stay as they are.
            if (initStatus == 1)
            {
                initStatus = 0;
            }

            else if (initStatus == 3)
            {
                initStatus = 2;
            }

            mIsSignInToSollenex = false;
            // isSelected stays 1 so that the shrinking scale lerp still drives the Sollenex
            // button.
            isSelected = 1;

            // Alpha is set to 0.4 at once, right after the alpha lerp was aimed at
            // alphaLowerTarget.
            resetButtonAlphas();
        }

        // Called when attempting to open Sollenex when it is unavailable
        public void SolleviaUnavailableMessage()
        {
            if (tutorialbox != null)
            {
                tutorialbox.SetUpTutorial(Localization.GetText(1956), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                tutorialbox.paragraph.ff_frame.SetForSpeech();
            }
            
        }

        // Called when the player signs in to GameCentre
        public void SignInGameCentre()
        {
            // initStatus 1 becomes 3, and any other value becomes 2.
            mIsSignInToGameCentre = true;
            if (initStatus == 1)
            {
                initStatus = 3;
            }
            else
            {
                initStatus = 2;
            }

            // Outside the options menu the message and lerps update, and isSelected is left as it
            // was; from the options menu the page is left instead.
            if (mIsOptionMenu == false)
            {
                if (initStatus == 2)
                {
                    SignedInToGameCentreMessage();
                }
                else if (initStatus == 3)
                {
                    SignedInToBothMessage();
                }

                lerp_scale.SetLerp(true, scaleUpperTarget, gamebutton.scale, scaleTime);
                lerp_color.SetLerp(true, colorUpperTarget, gamebutton.fRed, colorTime);
                lerp_alpha.SetLerp(true, alphaUpperTarget, gamebutton.fAlpha, alphaTime);
            }
            else
            {
                ExitSignInPage();
            }
        }

        // Called when the player signs out from GameCentre
        public void SignOutGameCentre()
        {
            mIsSignInToGameCentre = false;

            // Status 2 drops to 0 and status 3 drops to 1, then a message is picked from the new
            // value.
            if (initStatus == 2)
            {
                initStatus = 0;
            }
            else if (initStatus == 3)
            {
                initStatus = 1;
            }

            // After the drop only 0 or 1 can follow from 2 or 3, and each of those gets its
            // message; a starting status of 0 or 1 also re-shows its message.
            if (initStatus == 0)
            {
                SignedInToNoneMessage();
            }
            else if (initStatus == 1)
            {
                SignedInToSolleviaMessage();
            }

            // The lerps start from the Game Centre button's current values and head toward the
            // signed-out targets.
            lerp_scale.SetLerp(true, scaleLowerTarget, gamebutton.scale, scaleTime);
            lerp_color.SetLerp(true, colorLowerTarget, gamebutton.fRed, colorTime);
            lerp_alpha.SetLerp(true, alphaLowerTarget, gamebutton.fAlpha, alphaTime);

            resetButtonAlphas();
        }

        // Called when attempting to open Game Centre when it is unavailable
        public void GameCentreUnavailable()
        {
        }

        // switches type to Sollevia and updates player details
        public void SwitchToSollenex()
        {
            // Sollenex becomes primary. The ID is written even when GetUserID returns 0, which
            // gives the string "0".
            mSignInType = "Sollenex";
            SetPlayerID(SollenexApple.mInstance.GetUserID().ToString());
            SetDisplayName(SollenexApple.mInstance.GetUsername());

            // The Game Centre account becomes secondary only when it is known; otherwise the
            // secondary fields keep their earlier values.
            if (Game1.GameCenter.PlayerID != "NULL")
            {
                SetSecondaryPlayerID(Game1.GameCenter.PlayerID);
                SetSecondaryDisplayName(Game1.GameCenter.PlayerDisplayName);
            }

            // Called after the fields are rewritten, as in SwitchToGameCenter.
            SignInChange.CheckSignInForChange(this.localplayer);
        }

        // for switching between Sollevia and Gamecentre when signed into both
        public void SwapSignIn()
        {
            // Any type other than "GameCentre", including "NULL", switches to Game Centre.
            if (mSignInType == "GameCentre")
            {
                SwitchToSollenex();
            }
            else
            {
                SwitchToGameCenter();
            }
        }

        // switches type to GameCentre and updates player details
        public void SwitchToGameCenter()
        {
            mSignInType = "GameCentre";

            // When Game Centre has no ID, the primary fields keep their old values while
            // mSignInType still changes to "GameCentre".
            if (Game1.GameCenter.PlayerID != "NULL")
            {
                SetPlayerID(Game1.GameCenter.PlayerID);
                SetDisplayName(Game1.GameCenter.PlayerDisplayName);
            }

            // A Sollenex user ID of 0 leaves the secondary fields unchanged.
            if (SollenexApple.mInstance.GetUserID() != 0)
            {
                SetSecondaryPlayerID(SollenexApple.mInstance.GetUserID().ToString());
                SetSecondaryDisplayName(SollenexApple.mInstance.GetUsername());
            }

            SignInChange.CheckSignInForChange(this.localplayer);
        }

        public void ExitSignInPage()
        {
            // Leaving from the options menu clears that flag and queues the Options menu state.
            if (mIsOptionMenu == true)
            {
                mIsOptionMenu = false;
                Game1.NextMenuState = MenuState.Options;
            }


            cancelButton.LerpOffScreen();
            
            Game1.OverlayExiting = true;

            lerp_text.LerpOffscreen();
            characterportraitmanager.LerpBackToPedia();

            // The slide lerps are reversed, so the buttons move from their rest positions to one
            // reference screen width off the left edge.
            lerp_game.SetUpCustomLerp(posGame, new Vector2(-Game1.ReferenceScreenRes.X, posGame.Y));
            lerp_sollevia.SetUpCustomLerp(posSollevia, new Vector2(-Game1.ReferenceScreenRes.X, posSollevia.Y));

            if (tutorialbox != null)
            {
                tutorialbox.DeactivateBox();
            }
            // Stops lerp_scale from driving either button.
            isSelected = 0;
        }

        // Messages
        

        // Attempting sign in
        void WaitingMessage()
        {
            // Unlike the other message helpers, no speech setup follows this text.
            if (tutorialbox != null)
            {
                tutorialbox.SetUpTutorial(Localization.GetText(375), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
            }
        }

        // None signed in
        void SignedInToNoneMessage()
        {
            // Same text and speech setup that SetUpSignInCentre uses directly for status 0.
            if (tutorialbox != null)
            {
                tutorialbox.SetUpTutorial(Localization.GetText(355), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                tutorialbox.paragraph.ff_frame.SetForSpeech();
            }
        }

        // Sollenex signed in
        void SignedInToSolleviaMessage()
        {
            // Picks one of two Sollenex messages.
            int _currMessage = randomizerSollevia.GetValue();

            // The Sollenex randomizer yields 0 or 1, and each value selects one of two texts.
            if (_currMessage == 0)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(363), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(364), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }
        }

        // GameCentre signed in
        void SignedInToGameCentreMessage()
        {
            // Works like the Sollenex helper, with its own randomizer and a different pair of
            // texts.
            int _currMessage = randomizerGame.GetValue();

            if (_currMessage == 0)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(360), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(361), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }
        }

        // Both GameCentre and Sollenex signed in
        void SignedInToBothMessage()
        {
            // Seven texts for values 0 to 6; value 4 reuses text 377, which SetUpSignInCentre also
            // shows for the leaderboard page.
            int _currMessage = randomizerGameSollevia.GetValue();

            if (_currMessage == 0)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(366), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else if (_currMessage == 1)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(368), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else if (_currMessage == 2)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(369), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else if (_currMessage == 3)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(370), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else if (_currMessage == 4)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(377), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else if (_currMessage == 5)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(373), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }

            else if (_currMessage == 6)
            {
                if (tutorialbox != null)
                {
                    tutorialbox.SetUpTutorial(Localization.GetText(374), CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale);
                    tutorialbox.paragraph.ff_frame.SetForSpeech();
                }
            }
        }

        // Repeated code for singleton
        public static SignInController mInstance = new SignInController();
    }
}
