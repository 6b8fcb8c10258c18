/*
 * Runs the cloud-save screen, where the player uploads or downloads their save or switches between
 * the "GameCentre" and "Sollenex" sign-in types. Setup builds the logos, account box, message box,
 * portraits and buttons, so it must run before Update and Draw, which use them without checks.
 * Update runs once per frame and Draw follows it. A button click opens a yes/no confirmation that
 * YesNoUpdate handles. A yes there starts a CloudSave transfer or an account switch, and Update
 * then polls CloudSave's result flags and the target sign-in each frame, shows a message and
 * resets CloudSave. After a successful download, Cloud_Download_Screen takes over until it
 * completes, and ResetCloudButtons sends the game back to the menu states.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Threading.Tasks;
using System.Threading;
using SEngine.Localization;

using println = System.Console;

namespace PixelDice
{
    /// <summary>
    /// State for one visit to the screen; Setup re-initialises it, so one instance can be reused
    /// across visits.
    /// </summary>
    class Cloud_Viewer
    {
        /// <summary>
        /// Created in Setup only when the platform uses single sign-in and the player is not signed
        /// in to Sollenex; read only while ViewingWebSignInReimnerMessage is true.
        /// </summary>
        SingleSignInMessageForSignInController SingleSignInMessage;
        /// <summary>
        /// While true, Update and Draw hand the whole frame to SingleSignInMessage and skip every
        /// other part of the screen.
        /// </summary>
        bool ViewingWebSignInReimnerMessage;


        public Cloud_Viewer()
        {
            // Index 0 is the default logo, 1 is the GameCentre logo after a switch, 2 is the
            // Sollenex logo used as the cross-fade partner.
            mRect = new Rectangle[] { GameCentreIcon.GameCentarIconNew, GameCentreIcon.GameCenterIconClassic, GameCentreIcon.SolleviaRectangle };
        }
        /// <summary>
        /// Offset of the account box as it slides in from the left or back out; Draw adds it to
        /// accbox's position.
        /// </summary>
        Lerp_OffsetManager lerp_acc = new Lerp_OffsetManager();
        Lerp_OffsetManager lerp_text = new Lerp_OffsetManager();
        /// <summary>
        /// Offset shared by both logos in Draw, so the pair moves together when it drops in or
        /// leaves.
        /// </summary>
        Lerp_OffsetManager lerp_logo = new Lerp_OffsetManager();
        /// <summary>
        /// Drawn at the same place as mLogo. alphaCrossFadeWithHold keeps its alpha at one minus
        /// mLogo's, so the two logos swap visibility.
        /// </summary>
        GameObject mLogo = new GameObject();
        GameObject mLogoForCrossFade = new GameObject();

        /// <summary>
        /// Null until CloudLerpInYesNo creates new buttons for each confirmation. Update and Draw
        /// test for null, but YesNoUpdate, CloudLerpOutYesNo and the account-switch polling use
        /// them directly, so they expect a confirmation to have been opened first.
        /// </summary>
        UIButton mYes, mNo;
        UIButton mUploadToCloud, mDownloadFromCloud, mChangeAccount, mBack;
        /// <summary>
        /// While true, Update advances the lerps and then passes input only to YesNoUpdate,
        /// skipping the result checks and the main buttons.
        /// </summary>
        bool mIsYesOrNo;
        /// <summary>
        /// Set by whichever main button opened the confirmation; YesNoUpdate branches on it when
        /// yes is pressed.
        /// </summary>
        int mIsUploadDownloadChange;//0 = Change Account, 1 = Download From Cloud, 2 = UploadTo Cloud
        /// <summary>
        /// Set after a successful download whose file is not newer than the game. While it is set,
        /// Update forwards each frame to Cloud_Download_Screen until that screen reports
        /// completion.
        /// </summary>
        bool mCloudAfterDownloadScreen;
        /// <summary>
        /// Set when back is pressed. Update then returns false on the first frame the back button's
        /// X lies outside 0 to ReferenceScreenRes.X.
        /// </summary>
        bool mIsLerping;

        /// <summary>
        /// While true, Update polls the target account after the CloudSave result checks and
        /// returns true before the main buttons are read.
        /// </summary>
        bool mIsChangeAccount;
        bool mShouldTakeChangeAccID;
        /// <summary>
        /// Holds "GameCentre" or "Sollenex" while the sign-in of the target account is polled in
        /// Update. Set to "" once the switch begins, so later frames with mIsChangeAccount still
        /// set only return true and wait for a CloudSave result.
        /// </summary>
        string mNextAccountType;

        Rectangle[] mRect;
        /// <summary>
        /// Shows which sign-in type is active; its text is replaced whenever the type changes.
        /// </summary>
        TutorialBox accbox;


        /// <summary>
        /// Resting place of the account box; lerp_acc moves it between here and one screen width to
        /// the left.
        /// </summary>
        Vector2 posAcc = new Vector2(20, 25);
        string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float scale = 3.0f;
        /// <summary>
        /// Portraits that slide in from the right edge; CloudLerpOutYesNo replaces this object with
        /// a new one.
        /// </summary>
        MonsterHunter_CharacterPortraitManager mCharacterPortraitManager;

        /// <summary>
        /// Main message box for prompts and results; Draw places it at mLerpText's offset.
        /// </summary>
        TutorialBox mTutbox;
        ShopLerper mLerpText;

        /// <summary>
        /// Vector2 is a struct, so a change here affects only later SetUpTutorial calls and never a
        /// box already set up. It is 350,200 by default and 220,200 while a confirmation is open.
        /// </summary>
        Vector2 mTutPos = new Vector2(350, 200);
        string mTutLength = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float mTutScale = 3.0f;


        /// <summary>
        /// The hero, player and menu state handed in by Setup. The player is the one saved,
        /// uploaded and downloaded.
        /// </summary>
        Hero mGame1Hero;
        Player mGame1LocalPlayer;
        MenuState mGame1MenuState;
        /// <summary>
        /// Lerp speed for every UIButton on this screen.
        /// </summary>
        const float mLerpSpeed = 1.7f;


        /// <summary>
        /// Called by Update once the download screen completes with a cloud file. It clears
        /// CloudSave, hides the message, turns the buttons blue again, points the game at MenuSetUp
        /// with next menu PlayerQuitGame, marks the return from cloud and saves the player.
        /// </summary>
        public void ResetCloudButtons()
        {
            CloudSave.Reset();
            mLerpText.LerpOffscreen();
            mUploadToCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            mDownloadFromCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            mBack.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
            Game1.gamestate = GameState.MenuSetUp;
            Game1.nextgamestate = GameState.MenuSetUp;
            Game1.NextMenuState = MenuState.PlayerQuitGame;
            mGame1MenuState = MenuState.PlayerQuitGame;
            Game1.CameFromCloud = true;
            // Saved with 0 as the second argument, the same value every save call in this class
            // uses.
            SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);

            // This check runs after the menu states are set, so when migration is on and the
            // save's pre-correction version is below migrationVersionNumber it overrides gamestate
            // and nextgamestate. NextMenuState stays PlayerQuitGame.
            if (Game1.usingMigrationFeature && MigrationManager.MigrationManager.versionNumberFromSaveBeforeSaveCorrection < Game1.migrationVersionNumber)
            {
                Game1.nextgamestate = GameState.serverMigrationSetUp;
                Game1.gamestate = GameState.serverMigrationSetUp;
            }
        }

        /// <summary>
        /// Resets everything for a new visit. The player in _localplayer becomes the one saved and
        /// transferred, while localplayer feeds the sign-in message and the metrics.
        /// </summary>
        public void Setup(SpriteFont GameFont, Hero _hero, Player _localplayer, MenuState _menuState, MenuStatusBar _menuStatusBar, Player localplayer)
        {
            #region Single Sign In Message
            // The sign-in message appears only on single sign-in platforms and only when not
            // signed in to Sollenex. Otherwise the flag is left as it was.
            if (Game1.Platform_SingleSignIn)
            {
                if (SignInController.mInstance.mIsSignInToSollenex)
                {
                    ViewingWebSignInReimnerMessage = false;
                }
                else
                {
                    SingleSignInMessage = new SingleSignInMessageForSignInController(GameFont, localplayer);
                    ViewingWebSignInReimnerMessage = true;
                }
            }

            #endregion

            //Analytics 

            PixelDice.Metrics.coudsave_exploit.UncutDiceBeforeCloudSave = localplayer.UncutDiceCount;

            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.CloudSave);

            // Restarted because it times the GameCentre sign-in poll in Update.
            mGameTimer = 0;

            mGame1Hero = _hero;
            mGame1LocalPlayer = _localplayer;
            mGame1MenuState = _menuState;
            // mLogo starts fully opaque and its partner fully transparent at the same spot, so the
            // cross-fade begins with mLogo showing.
            mLogo.DrawRect = mRect[0];
            mLogo.SetDrawOriginToCentre();
            mLogo.scale = 2;
            mLogo.fAlpha = 1;
            mLogo.vLocation = new Vector2(520, 64);

            mLogoForCrossFade.DrawRect = mRect[0];
            mLogoForCrossFade.SetDrawOriginToCentre();
            mLogoForCrossFade.scale = 2;
            mLogoForCrossFade.fAlpha = 0;
            mLogoForCrossFade.vLocation = new Vector2(520, 64);



            // Drops the logo from one screen height above, for example from y =
            // -ReferenceScreenRes.Y down to y = 64.
            lerp_logo.SetUpCustomLerp(new Vector2(mLogo.vLocation.X, -Game1.ReferenceScreenRes.Y), mLogo.vLocation);
            lerp_logo.SetLerpSpeed(2);

            // Slides the account box in from one full screen width to the left of its resting
            // place.
            lerp_acc.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, posAcc.Y), posAcc);
            lerp_acc.SetLerpSpeed(2);

            // Starts the text lerp two screen widths to the right of mTutPos.
            lerp_text.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X * 2, mTutPos.Y), mTutPos);
            lerp_text.SetLerpSpeed(2);

            accbox = new TutorialBox();
            // GameCentre gets its own text; any other type gets text 1810 with the type string
            // appended, such as text 1810 followed by "Sollenex".
            string signInType = SignInController.mInstance.GetSignInType();

            if (signInType == "GameCentre")
            {
                accbox.SetUpTutorial(Localization.GetText(1813), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
            }
            else
            {
                accbox.SetUpTutorial(Localization.GetText(1810) + signInType, GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
            }

            // Cleared so a confirmation from a previous visit is not drawn or updated.
            mYes = null;
            mNo = null;

            // Main buttons are stacked at y 400, 475 and 550 with back at 625; CloudLerpOutYesNo
            // puts them back at these same places.
            mChangeAccount = new UIButton(new Vector2(175, 400), new Vector2(300, 4));
            mChangeAccount.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mChangeAccount.SetTitle(Localization.GetText(1805));


            // The change-account button is only kept for Sollenex sign-in. With it null, Update,
            // Draw and the lerp helpers all skip it.
            if (SignInController.mInstance.GetSignInType() == "Sollenex")
            {
                mLogo.DrawRect = mRect[2];

            }
            else
            {
                mLogo.DrawRect = mRect[0];
                mChangeAccount = null;
            }


            mDownloadFromCloud = new UIButton(new Vector2(175, 475), new Vector2(300, 4));
            mDownloadFromCloud.SetTitle(Localization.GetText(1806));
            mDownloadFromCloud.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);

            // Greyed when the player ID is the string "NULL" or empty. This sets only the colour;
            // the click test in Update does not read it.
            if (SignInController.mInstance.GetPlayerID() == "NULL" || SignInController.mInstance.GetPlayerID() == "")
            { mDownloadFromCloud.SetButtonColor(UIObject.BUTTON_COLOR.GREY); }
            else {mDownloadFromCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);}
            
            



            mUploadToCloud = new UIButton(new Vector2(175, 550), new Vector2(300, 4));
            mUploadToCloud.SetTitle(Localization.GetText(1807));
            mUploadToCloud.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);


            if (SignInController.mInstance.GetPlayerID() == "NULL" || SignInController.mInstance.GetPlayerID() == "")
            { mUploadToCloud.SetButtonColor(UIObject.BUTTON_COLOR.GREY); }
            else { mUploadToCloud.SetButtonColor(UIObject.BUTTON_COLOR.BLUE); }

            

            // Back is narrower and further left than the other buttons.
            mBack = new UIButton(new Vector2(100, 625), new Vector2(150, 4));
            mBack.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mBack.SetTitle(Localization.GetText(1367));


            // Text 381 is also the text restored after a Sollenex switch starts or is abandoned.
            mTutbox = new TutorialBox();
            mTutbox.SetUpTutorial(Localization.GetText(381), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
            mTutbox.paragraph.ff_frame.SetForSpeech();


            mLerpText = new ShopLerper();
            mLerpText.SetUp();

            // Portraits enter from 200 past the right edge and settle at 500,680 and 800,680.
            mCharacterPortraitManager = new MonsterHunter_CharacterPortraitManager();
            mCharacterPortraitManager.SetUpMonsterHunterPortraits(mGame1Hero, false, 620);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, 620), new Vector2(500, 680),
                new Vector2(Game1.ReferenceScreenRes.X + 200, 620), new Vector2(800, 680));
            mCharacterPortraitManager.SetUpErrorPortraits();


            // Starts every visit on the main button list with no confirmation, switch or download
            // screen pending.
            mIsYesOrNo = false;
            mIsUploadDownloadChange = 0;

            mIsLerping = false;
            mCloudAfterDownloadScreen = false;
            mIsChangeAccount = false;
            // Cleared so a window closed during an earlier visit cannot end a new Sollenex poll at
            // once.
            SignInController.mInstance.mSolleviaCloseWindow = false;

            mShouldTakeChangeAccID = false;
           
        }

        /// <summary>
        /// Returns false in three cases only: the sign-in message update returns true, the back
        /// lerp has carried the back button off-screen, or the download screen completes without a
        /// cloud file. Every other path returns true.
        /// </summary>
        public bool Update(float _deltaTime, Vector2[] _multiTouchTapArray, SpriteFont GameFont, Player localplayer)
        {
            #region Endgame


            // Returns the inverse of the message's own result, so a false from the message keeps
            // the screen up.
            if(ViewingWebSignInReimnerMessage)
            {
                bool result = SingleSignInMessage.UpdateSingleSignInMessage(_deltaTime, _multiTouchTapArray, localplayer); 
                if (result == false)
                {
                    return true;
                }
                else { return false; }
                 
            }


            // All lerps and boxes advance before any branch below can return early, so the screen
            // keeps animating during confirmations, switches and the download screen.
            mLerpText.Update(_deltaTime);
            mCharacterPortraitManager.UpdateMonsterHunterPortraits(_deltaTime);
            mUploadToCloud.UpdateLerper(_deltaTime);
            mDownloadFromCloud.UpdateLerper(_deltaTime);
            if(mChangeAccount != null)
            {
                mChangeAccount.UpdateLerper(_deltaTime);
            }
            lerp_logo.UpdateLerp(_deltaTime);
            lerp_acc.UpdateLerp(_deltaTime);
            lerp_text.UpdateLerp(_deltaTime);
            accbox.UpdateTutorialBox(_deltaTime);
            mTutbox.CheckForTapToSkipText(_multiTouchTapArray, false, localplayer);
            mTutbox.UpdateTutorialBox(_deltaTime);
            // Reassigned every frame, so any DrawRect set on mLogo elsewhere in this class shows
            // until the next Update at most.
            mLogo.DrawRect = mRect[0];

            // The cross-fade partner always shows the third rectangle. With the debug flag set, no
            // fade runs and the partner keeps its alpha.
            if (!DebugFlags.NoSolleviaVersion)
            {
                mLogoForCrossFade.DrawRect = mRect[2];
                // Passes a hold of 1.5 seconds at each end of the fade.
                alphaCrossFadeWithHold(mLogo, mLogoForCrossFade, _deltaTime, 0.5f, 1, 0, holdTime: 1.5f);
            }






            if (mYes != null)
            {
                mYes.UpdateLerper(_deltaTime);
            }
            if (mNo != null)
            {
                mNo.UpdateLerper(_deltaTime);
            }
            mBack.UpdateLerper(_deltaTime);

            // Returning here skips the CloudSave result checks for the frames while the
            // confirmation is open.
            if (mIsYesOrNo)
            {
                YesNoUpdate(_deltaTime, _multiTouchTapArray, GameFont, localplayer);
                return true;
            }

            if (mIsLerping)
            {
                // For example a back button at X = -10 ends the screen; while it is still between
                // 0 and the screen width, the frame carries on.
                if (mBack.GetPos().X < 0 || mBack.GetPos().X > Game1.ReferenceScreenRes.X)
                {
                    mIsLerping = false;
                    return false;
                }
            }

            // Once the download screen is complete, a cloud file goes through ResetCloudButtons,
            // and any other outcome ends this screen with false.
            if (mCloudAfterDownloadScreen)
            {
                if (Cloud_Download_Screen.mInstance.IsComplete())
                {
                    if (Cloud_Download_Screen.mInstance.mIsCloudFile)
                    {
                        ResetCloudButtons();
                        return true;
                    }
                    else
                    {
                        mCloudAfterDownloadScreen = false;
                        return false;
                    } 
                }
                else
                {
                    Cloud_Download_Screen.mInstance.Update(_deltaTime, _multiTouchTapArray);
                    return true;
                }
            }
            #endregion

            // Results are tested in a fixed order: upload success, download success, upload
            // failure, download failure. At most one branch runs per frame, and each ends by
            // resetting CloudSave.
            if (CloudSave.IsUploadingSuccessful)
            {
                if (mTutbox != null)
                {
                    mTutbox.SetUpTutorial(Localization.GetText(382), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);

                }
                CloudLerpOutYesNo();
                CloudSave.Reset();
            }
            else if (CloudSave.IsDownloadingSuccessful)
            {
                // A save written by a newer game version is not applied; only message 385 is shown
                // and the list returns.
                if (CloudSave.IsSavedFileVersionNewerThanGameVersion())
                {
                    if (mTutbox != null)
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(385), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                        mTutbox.paragraph.ff_frame.SetForSpeech();
                    }
                    CloudLerpOutYesNo();
                }
                else
                {
                    // Hides the message and hands the frames to the download screen, which Update
                    // forwards to from the next frame on.
                    mCloudAfterDownloadScreen = true;
                    mLerpText.LerpOffscreen();
                    Cloud_Download_Screen.mInstance.Setup(mGame1LocalPlayer, GameFont);
                }
                mIsChangeAccount = false;
                CloudSave.Reset();
            }
            else if (CloudSave.HasUploadingFailed)
            {
                // Failures clear the switched-account flag set by the change-account button.
                SignInController.mInstance.IsSwitchedAccount = false;
                if (mTutbox != null)
                {
                    mTutbox.SetUpTutorial(Localization.GetText(383), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                    mTutbox.paragraph.ff_frame.SetForSpeech();
                }
                CloudLerpOutYesNo();
                CloudSave.Reset();
            }
            else if (CloudSave.HasDownloadingFailed)
            {
                SignInController.mInstance.IsSwitchedAccount = false;

                // During a switch the sign-in type was already changed to the target before
                // downloading, so a failure here flips it back. A failed download as "GameCentre"
                // returns to "Sollenex" and the reverse.
                if (mIsChangeAccount)
                {
                    if (SignInController.mInstance.GetSignInType() == "GameCentre")
                    {
                        SignInController.mInstance.SwitchToSollenex();
                        mLogo.DrawRect = mRect[0];
                        accbox.SetUpTutorial(Localization.GetText(1811), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                    }
                    else if (SignInController.mInstance.GetSignInType() == "Sollenex")
                    {
                        SignInController.mInstance.SwitchToGameCenter();
                        mLogo.DrawRect = mRect[1];

                        accbox.SetUpTutorial(Localization.GetText(1813), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);

                    }
                }

                if (mTutbox != null)
                {
                    mTutbox.SetUpTutorial(Localization.GetText(384), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                    mTutbox.paragraph.ff_frame.SetForSpeech();
                }

                mIsChangeAccount = false;
                CloudLerpOutYesNo();
                CloudSave.Reset();

            }

            #region Is Changing the Account
            // Runs every frame of a switch, including after mNextAccountType is cleared, and
            // always returns true so the main buttons stay inactive until a result branch above
            // clears mIsChangeAccount.
            if (mIsChangeAccount)
            {
                // Polls for GameCentre authentication. Each frame before 7 seconds it switches at
                // once if authenticated and otherwise waits; at or after 7 seconds it switches if
                // authenticated and otherwise gives up with message 379. At 60 frames a second
                // that is about 420 frames.
                if (mNextAccountType == "GameCentre")
                {
                    mGameTimer += _deltaTime;

                    // Only copies IsAuthenticated's result; the starting true is always
                    // overwritten.
                    bool authenticated = true;

                    if (Game1.GameCenter.IsAuthenticated(localplayer))
                    {
                        authenticated = true;
                    }
                    else
                    {
                        authenticated = false;
                    }


                    if (mGameTimer >= 7.0f)
                    {
                        if (authenticated)
                        {
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mLerpText.LerpOffscreen();

                            // The date-time arrays are copied and the player saved before the
                            // sign-in type changes and the download starts, the same order
                            // DownloadFromCloud uses.
                            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);
                            SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);
                            SignInController.mInstance.SwitchToGameCenter();
                            CloudSave.Download(mGame1LocalPlayer);
                            // Cleared so the following frames skip both polls and only wait for a
                            // CloudSave result.
                            mNextAccountType = "";
                            accbox.SetUpTutorial(Localization.GetText(1813), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                            mLogo.DrawRect = mRect[1];
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(Localization.GetText(379), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                            mTutbox.paragraph.ff_frame.SetForSpeech();
                            CloudLerpOutYesNo();
                            mIsChangeAccount = false;
                        }
                    }
                    else
                    {
                        if (authenticated)
                        {
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mLerpText.LerpOffscreen();

                            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);
                            SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);
                            SignInController.mInstance.SwitchToGameCenter();
                            CloudSave.Download(mGame1LocalPlayer);
                            mNextAccountType = "";
                            accbox.SetUpTutorial(Localization.GetText(1813), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                            mLogo.DrawRect = mRect[1];


                        }
                    }

                }
                else if (mNextAccountType == "Sollenex")
                {
                    // The starting value is overwritten at once; only the ID from SollenexApple
                    // counts.
                    long userID = 1;
                    userID = SollenexApple.mInstance.GetUserID();
                    // A user ID of 0 means no Sollenex sign-in yet. Polling goes on until an ID
                    // appears or the window-closed flag is set.
                    if (userID != 0)
                    {
                        mNextAccountType = "";
                        mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                        mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                        mLerpText.LerpOffscreen();
                        Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);
                        SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);
                        SignInController.mInstance.SwitchToSollenex();
                        
                        CloudSave.Download(mGame1LocalPlayer);
                        mTutbox.SetUpTutorial(Localization.GetText(381), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                        mTutbox.paragraph.ff_frame.SetForSpeech();
                        accbox.SetUpTutorial(Localization.GetText(1811), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                        mLogo.DrawRect = mRect[0];

                    }
                    else if (SignInController.mInstance.mSolleviaCloseWindow == true)
                    {
                        long temp1 = 1;
                        temp1 = SollenexApple.mInstance.GetUserID();
                        if (temp1 == 0)
                        {
                            mIsChangeAccount = false;
                            CloudLerpOutYesNo();
                            mTutbox.SetUpTutorial(Localization.GetText(381), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                            mTutbox.paragraph.ff_frame.SetForSpeech();

                        }
                        SignInController.mInstance.mSolleviaCloseWindow = false;

                    }
                }
                return true;
            }
            #endregion

            // A change-account click opens the confirmation only on platforms without single
            // sign-in. The else-if chain lets at most one main button act per frame.
            if (mChangeAccount != null && mChangeAccount.IsButtonClicked(_deltaTime, _multiTouchTapArray))
            {
                if(!Game1.Platform_SingleSignIn)
                {
                    SignInController.mInstance.IsSwitchedAccount = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    mIsYesOrNo = true;
                    mIsUploadDownloadChange = 0;
                    CloudLerpInYesNo();
                    // Moves only later message boxes; YesNoUpdate puts it back to 350,200.
                    mTutPos = new Vector2(220, 200);
                    SignInController.mInstance.mSolleviaCloseWindow = false;

                    if (mTutbox != null)
                    {
                        if (SignInController.mInstance.GetSignInType() == "Sollenex")
                        {
                            // The prompt depends on the current type: 389 when leaving Sollenex,
                            // 390 otherwise.
                            mTutbox.SetUpTutorial(Localization.GetText(389), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                        }
                        else
                        {
                            mTutbox.SetUpTutorial(Localization.GetText(390), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                        }
                    }
                }
                
            }
            else if (!CloudSave.IsDownloading && !CloudSave.IsUploading &&
                mDownloadFromCloud.IsButtonClicked(_deltaTime, _multiTouchTapArray) && SignInController.mInstance.localplayer != null)
            {

                if (!PixelDice.CloudSaveReminder.CloudSaveReminderScreen.isFromHintPage())
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    mIsYesOrNo = true;
                    mIsUploadDownloadChange = 1;
                    CloudLerpInYesNo();
                    mTutPos = new Vector2(220, 200);

                    mTutbox.SetUpTutorial(Localization.GetText(1814), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);

                }
                    

            }
            else if (!CloudSave.IsUploading && !CloudSave.IsDownloading &&
                mUploadToCloud.IsButtonClicked(_deltaTime, _multiTouchTapArray))
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                mIsYesOrNo = true;
                mIsUploadDownloadChange = 2;
                CloudLerpInYesNo();
                mTutPos = new Vector2(220, 200);

                mTutbox.SetUpTutorial(Localization.GetText(1815), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
            }

            // A hardware back press counts only while the back button is on-screen (X at least 0),
            // so it cannot retrigger while the button lerps away.
            bool back = false;
            back = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);
            if (mGame1LocalPlayer.playerinput.BackbuttonPressed && mBack != null && mBack.GetPos().X >= 0)
            {
                back = true;
            }


            if (back)
            {
                // The back flag is consumed here so it is not read again. Everything then lerps
                // off and mIsLerping lets a later Update return false.
                mGame1LocalPlayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                mIsLerping = true;
                mBack.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mTutbox.DeactivateBox();
                mUploadToCloud.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                mDownloadFromCloud.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                if (mChangeAccount != null)
                {
                    mChangeAccount.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                }
                mLerpText.LerpOffscreen();
                mCharacterPortraitManager.LerpBackToPedia();


                // Reverses the entry lerps: the logo rises from where it is to one screen height
                // above, and the account box goes back left.
                lerp_logo.SetUpCustomLerp(mLogo.vLocation, new Vector2(mLogo.vLocation.X, -Game1.ReferenceScreenRes.Y));
                lerp_logo.SetLerpSpeed(2);

                lerp_acc.SetUpCustomLerp(posAcc, new Vector2(-Game1.ReferenceScreenRes.X, posAcc.Y));
                lerp_acc.SetLerpSpeed(2);

                // Clears the hint-page flag so the next visit shows the download button again.
                PixelDice.CloudSaveReminder.CloudSaveReminderScreen.setFromHintPage(false);
            }


            return true;

        }
       
        /// <summary>
        /// While the sign-in message is up, it alone is drawn on the top layer. Otherwise the
        /// confirmation, download screen, logos and account box are drawn before the main buttons
        /// and message.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchTopLayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {

            #region End Game
            if(ViewingWebSignInReimnerMessage)
            {
                SingleSignInMessage.DrawSingleSignInMessage(_pointSpriteBatchTopLayer, _gameFont, _HUDSheet, _spriteSheet);
                return;
            }

           
            if (mYes != null)
            {
                mYes.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
            }
            if (mNo != null)
            {
                mNo.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
            }

            if (mCloudAfterDownloadScreen)
            {
                Cloud_Download_Screen.mInstance.Draw(_pointSpriteBatch, _pointSpriteBatchTopLayer, _spriteSheet, _HUDSheet, _gameFont);
            }

            // Both logos share lerp_logo's offset and draw in this order, so the partner is drawn
            // over mLogo.
            mLogo.Draw(_pointSpriteBatch, _HUDSheet, new Vector2(lerp_logo.Offset.X, lerp_logo.Offset.Y), mLogo.scale, 0, true);

            mLogoForCrossFade.Draw(_pointSpriteBatch, _HUDSheet, new Vector2(lerp_logo.Offset.X, lerp_logo.Offset.Y), mLogoForCrossFade.scale, 0, true);

            accbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(lerp_acc.Offset.X, lerp_acc.Offset.Y));

            #endregion

            mBack.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
            // Matches Update, which ignores download clicks from the hint page.
            if (!PixelDice.CloudSaveReminder.CloudSaveReminderScreen.isFromHintPage())
                mDownloadFromCloud.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
            mUploadToCloud.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
            // Change account is hidden on single sign-in platforms even when the button exists.
            if(!Game1.Platform_SingleSignIn)
            {
                if(mChangeAccount != null)
                {
                    mChangeAccount.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
                }
               
            }
            


            // The message box follows mLerpText's offset, so LerpOffscreen on it hides the text.
            mTutbox.DrawTutorialBox(_gameFont, _pointSpriteBatch, _HUDSheet, new Vector2(mLerpText.lerpoffsetmanager.Offset.X,
                mLerpText.lerpoffsetmanager.Offset.Y));

            // Portraits are drawn 20 pixels above their lerped position.
            mCharacterPortraitManager.DrawMonsterHunterPortrait(_pointSpriteBatch, _spriteSheet, new Vector2(0, -20));


           



        }

        /// <summary>
        /// Both buttons are read every frame. When yes and no are true on the same frame, yes wins
        /// because it is tested first.
        /// </summary>
        private void YesNoUpdate(float _deltaTime, Vector2[] _multiTouchTapArray, SpriteFont GameFont, Player player)
        {
            bool yes = false;
            yes = mYes.IsButtonClicked(_deltaTime, _multiTouchTapArray);

            bool no = false;
            no = mNo.IsButtonClicked(_deltaTime, _multiTouchTapArray);

            // Hardware back means no, but only while the no button is still on-screen.
            if (mGame1LocalPlayer.playerinput.BackbuttonPressed && mNo != null && mNo.GetPos().X >= 0)
            {
                no = true;
            }

            if (yes)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                mIsYesOrNo = false;
                mTutPos = new Vector2(350, 200);
                // The target account is always the opposite of the current sign-in type.
                if (mIsUploadDownloadChange == 0)//Change Account
                {
                    mIsChangeAccount = true;
                    mNextAccountType = "";

                    // Leaving Sollenex: an already authenticated GameCentre switches and downloads
                    // at once. Otherwise Update polls under "GameCentre" for up to 7 seconds while
                    // text 375 is shown.
                    if (SignInController.mInstance.GetSignInType() == "Sollenex")
                    {
                        bool authenticated = true;

                        if (Game1.GameCenter.IsAuthenticated(player))
                        {
                            authenticated = true;
                        }
                        else
                        {
                            authenticated = false;
                        }

                        if (authenticated)
                        {
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);

                            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);
                            SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);
                            SignInController.mInstance.SwitchToGameCenter();
                            CloudSave.Download(mGame1LocalPlayer);
                            accbox.SetUpTutorial(Localization.GetText(1812), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                            mLogo.DrawRect = mRect[1];
                        }
                        else
                        {
                            Task t = new Task(() =>
                            {
                                Thread.Sleep(3000);
                            });

                            t.Start();


                            // The timer restarts so the 7-second limit counts from this press.
                            mIsChangeAccount = true;
                            mNextAccountType = "GameCentre";
                            mGameTimer = 0;
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mTutbox.SetUpTutorial(Localization.GetText(375), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                            
                        } 
                    }
                    else if(SignInController.mInstance.GetSignInType() == "GameCentre")
                    {
                        // Leaving GameCentre: a Sollenex user ID other than 0 switches and
                        // downloads at once. Otherwise the sign-in window opens.
                        long userID = 1;
                        userID = SollenexApple.mInstance.GetUserID();
                        if (userID != 0)
                        {
                            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);
                            SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);
                            SignInController.mInstance.SwitchToSollenex();
                            CloudSave.Download(mGame1LocalPlayer);
                            accbox.SetUpTutorial(Localization.GetText(1811), GameFont, ActiveTutorialMode.None, true, posAcc, length, scale, false);
                            mLogo.DrawRect = mRect[0];
                        }
                        else
                        {
                            // The ID is picked up later by polling in Update under
                            // mNextAccountType "Sollenex".
                            SollenexApple.mInstance.OpenSollenexWindow();

                            mIsChangeAccount = true;
                            mNextAccountType = "Sollenex";
                        }
                    }
                }
                else if (mIsUploadDownloadChange == 1)//Download From Cloud
                {
                    SignInController.mInstance.IsSwitchedAccount = false;
                    if (mTutbox != null)
                    {
                            mTutbox.SetUpTutorial(Localization.GetText(386), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                    }
                    DownloadFromCloud();

                }
                else if (mIsUploadDownloadChange == 2)//Upload To Cloud
                {
                    SignInController.mInstance.IsSwitchedAccount = false;
                    if (mTutbox != null)
                    {
                        mTutbox.SetUpTutorial(Localization.GetText(387), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                    }
                    mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                    mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                    CloudSave.Upload();

                }
            }
            else if (no)
            {
                

                // The back flag is consumed so the main screen's back check does not act on the
                // same press. The list then returns with text 1816.
                mGame1LocalPlayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                CloudLerpOutYesNo();
                mIsYesOrNo = false;
                mTutPos = new Vector2(350, 200);
                mTutbox.SetUpTutorial(Localization.GetText(1816), GameFont, ActiveTutorialMode.None, true, mTutPos, mTutLength, mTutScale, false);
                mTutbox.paragraph.ff_frame.SetForSpeech();

            }
        }

        /// <summary>
        /// Builds new yes and no buttons each time, entering from the left and the right at y 400.
        /// The main buttons and portraits lerp off to the left.
        /// </summary>
        private void CloudLerpInYesNo()
        {
            mYes = new UIButton(new Vector2(380, 400), new Vector2(130, 5));
            mYes.SetTitle(Localization.GetText(1808));
            mYes.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            mNo = new UIButton(new Vector2(650, 400), new Vector2(130, 5));
            mNo.SetTitle(Localization.GetText(1809));
            mNo.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);

            mCharacterPortraitManager.LerpBackToPedia();

            if (mChangeAccount != null)
            {
                mChangeAccount.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
            }
            mDownloadFromCloud.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
            mUploadToCloud.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
            mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);
        }

        /// <summary>
        /// Restarts the text lerp, sends yes and no away and re-places the main buttons at their
        /// Setup positions, entering from the left. The portraits are rebuilt, ending at y 640
        /// rather than Setup's 680.
        /// </summary>
        private void CloudLerpOutYesNo()
        {
            mLerpText.SetUp();
            mYes.LerpOffScreen();
            mNo.LerpOffScreen();
            if (mChangeAccount != null)
            {
                mChangeAccount.SetPos(new Vector2(175, 400));
                mChangeAccount.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
            }

            mDownloadFromCloud.SetPos(new Vector2(175, 475));
            mDownloadFromCloud.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            mUploadToCloud.SetPos(new Vector2(175, 550));
            mUploadToCloud.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            mBack.SetPos(new Vector2(100, 625));
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);

            mCharacterPortraitManager = new MonsterHunter_CharacterPortraitManager();
            mCharacterPortraitManager.SetUpMonsterHunterPortraits(mGame1Hero, false, 620);
            mCharacterPortraitManager.SetupCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, 620), new Vector2(500, 640),
                new Vector2(Game1.ReferenceScreenRes.X + 200, 620), new Vector2(800, 640));
            mCharacterPortraitManager.SetUpErrorPortraits();
        }

        /// <summary>
        /// Copies the date-time arrays and saves locally before CloudSave.Download, in the same
        /// order as the switch paths in Update and YesNoUpdate.
        /// </summary>
        private void DownloadFromCloud()
        {
            mYes.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
            mNo.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
            Player.CopyDateTimeArrausBeforeGettingCLoudSave(mGame1LocalPlayer);
            SaveLoad.SaveThisPlayer(mGame1LocalPlayer, 0);

            CloudSave.Download(mGame1LocalPlayer);
        }

        /// <summary>
        /// Seconds spent waiting for GameCentre authentication; zeroed in Setup and when the wait
        /// starts.
        /// </summary>
        float mGameTimer;
        /// <summary>
        /// Fades logo between alpha 0 and 1 and holds at each end, with logo2 set to the
        /// complement. Example: logo at 1 with holdCounter 0; the counter goes negative, is reset
        /// to holdTime, and a fade toward 0 starts. While logo reads 0.3, logo2 is 0.7. The next
        /// hold counts only once fAlpha equals 0 exactly.
        /// </summary>
        private void alphaCrossFadeWithHold(GameObject logo, GameObject logo2, float deltaTime, float blendTime, float min = 0, float max = 1, float holdTime = 0.5f)
        {
            logo.UpdateColours(deltaTime);
            logo2.UpdateColours(deltaTime);

            min = 0.0f;
            max = 1.0f;





            // Set after both UpdateColours calls, so logo2 matches logo's alpha for this frame.
            logo2.fAlpha = 1 - logo.fAlpha;
            if (logo.fAlpha == max || logo.fAlpha == min)
            {

                holdCounter -= deltaTime;
                if (holdCounter < 0)
                {


                    holdCounter = holdTime;
                    if (logo.fAlpha == min)
                    {
                        logo.SetAlpha(true, 0.5f, logo.fAlpha, max);

                    }

                    else { logo.SetAlpha(true, 0.5f, logo.fAlpha, min); }
                }
            }

        }

        bool IconFadeToggle = true, fadeUp = false;
        /// <summary>
        /// Starts at 0, so the first hold ends on the first frame logo sits at an end value. Setup
        /// does not reset it.
        /// </summary>
        float holdCounter = 0;
        bool hasUploadedAtLeastOnce = false;
    }
}
