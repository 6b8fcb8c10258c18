/*
 * Runs the in-game pause menu as a small state machine. UpdatePauseScreen drives it once per
 * frame, DrawPauseScreen draws it, and SetUpPausScreen must run before each pause to reset it.
 * Resume, two volume sliders, an optional battle speed button, an optional restart button and quit
 * slide in and out through lerpers. Restart or quit hides them and slides in a randomly chosen
 * message box with yes and no buttons. Yes starts a screen fade to game setup or to the menu; no
 * slides the dialog away and brings the menu back; resume slides everything off and clears
 * Game1.GamePaused after a short delay. The flags mIsRestart, mIsQuit, mIsNo, mIsYes and
 * mIsButtonLearping select which phase each update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;



namespace PixelDice
{
    class PauseScreen
    {
        /// <summary>
        /// Message box for the restart or quit dialog. It is created anew on each restart or quit
        /// click and stays null until the first one.
        /// </summary>
        TutorialBox tutorialbox;
        /// <summary>
        /// Vertical slide of the message box; both update and draw read its current Offset, so the
        /// box follows this lerp in and out.
        /// </summary>
        Lerp_OffsetManager mLerpText = new Lerp_OffsetManager();
        /// <summary>
        /// Picks which of five general quit or restart messages is shown; the values 1 to 5 each
        /// map to one text in UpdatePauseScreen.
        /// </summary>
        UniqueRandomizer mRandomizerTextQuitRestart = new UniqueRandomizer(1, 5);
        /// <summary>
        /// Picks one of two messages, used on restart when enemies were captured this round.
        /// </summary>
        UniqueRandomizer mRandomizerTextMonster = new UniqueRandomizer(1, 2);

        // Timer and duration to decide how quickly the 
        // screen wil be in view
        float mScreenTimer;
        /// <summary>
        /// Seconds the resume slide-out runs before DrawPauseScreen clears Game1.GamePaused.
        /// </summary>
        float mScreenDuration = 0.2f;

        /// <summary>
        /// Seconds since restart or quit was clicked. The yes and no buttons update and draw only
        /// after this passes mYesNoLerpInDuration.
        /// </summary>
        float mYesNoTimer;
        float mYesNoLerpInDuration = 0.1f;

        /// <summary>
        /// Both tutorial fields start at zero, and the box is drawn only while the timer is
        /// strictly greater than the duration. Nothing is drawn until a restart or quit click has
        /// created the box and some time has passed.
        /// </summary>
        float mTutorialTimer;
        float mTutorialLerpInDuration;

        /// <summary>
        /// Speed passed to every button lerper set up in this class.
        /// </summary>
        float lerp_speed = 1.7f;

        // In-game pause menu
        bool mIsButtonLearping;
        
        // buttons
        bool mIsQuit;
        bool mIsRestart;

        // yes or no buttons
        bool mIsYes;
        bool mIsNo;

        // button types

        TweakButton mSoundFX;
        TweakButton mMusicFX;

        /// <summary>
        /// Menu buttons; mRestartButton stays null whenever RestartButtonIsDisabled is true.
        /// </summary>
        UIButton mQuitButton;
        UIButton mRestartButton;
        UIButton mResume;

        // Yes or No buttons

        UIButton mYes;
        /// <summary>
        /// Confirm buttons; they are created once and repositioned below the message box on each
        /// restart or quit click.
        /// </summary>
        UIButton mNo;

        /// <summary>
        /// Set true only on the frame quit or resume is clicked and cleared at the start of every
        /// update, so other code sees it as a one-frame signal.
        /// </summary>
        internal static bool BeginLerp;
        
        /// <summary>
        /// The two volume arguments are not read here; the sliders take their values from Game1 in
        /// SetUpPausScreen. Field initializers such as posYes and posNo run before this body, so
        /// they are already set when the yes and no buttons are built below.
        /// </summary>
        public PauseScreen(SpriteBatch _pointSpriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, float _SFXCurrentValue, float _musicCurrentValue)
        {
            BeginLerp = false;
            //initialize the buttons
            mResume = new UIButton(new Vector2(512, 100), new Vector2(250, 4));
            mResume.SetTitle(SEngine.Localization.Localization.GetText(0));

            mSoundFX = new TweakButton(new Vector2(512, 200), new Vector2(250, 4));
            mMusicFX = new TweakButton(new Vector2(512, 300), new Vector2(250, 4));

            // The speed button exists only while the new speed modifier is on, and every later use
            // of speedUpButton checks the same flag.
            if (GameSpeedModifier.useNewSpeedUpModifier)
            {
                speedUpButton = new UIButton(new Vector2(512, 400), new Vector2(250, 4));
                if (pauseMenuSpeedUpPressed)
                {
                    // The label follows the static request flag, so it reflects a choice made on
                    // an earlier pause.
                    battleSpeed = " x2";
                }
                else
                {
                    battleSpeed = " x1";
                }
                speedUpButton .SetTitle("Speed" + battleSpeed);
            }
            

            // Restart starts disabled and is enabled only when both checks below pass. While it is
            // disabled, mRestartButton is never created, and every use of it is guarded by this
            // flag.
            RestartButtonIsDisabled = true;

            // Excludes the case where the active level is 2 and the first area's completed-level
            // count equals 1.
            if( !(Game1.ActiveevelNow == 2 && Player.CompletedLevelsPerArea[0] == 1))
            {
                // PVP, Risky Tower and the Nether Realm mode never get a restart button.
                if (!Game1.PVP_Active && !Game1.RiskyTowerActive && !GameFlags.InNetherRealmLegendOfEvil)
                {
                    RestartButtonIsDisabled = false;
                    mRestartButton = new UIButton(new Vector2(512, 500), new Vector2(250, 4));
                    mRestartButton.SetTitle(SEngine.Localization.Localization.GetText(1));
                }
            }

            mQuitButton = new UIButton(new Vector2(512, 600), new Vector2(250, 4));
            mQuitButton.SetTitle(SEngine.Localization.Localization.GetText(2));

            //initialize the buttons
            mYes = new UIButton(posYes, new Vector2(100, 4));
            mYes.SetTitle(SEngine.Localization.Localization.GetText(5));

            mNo = new UIButton(posNo, new Vector2(100, 4));
            mNo.SetTitle(SEngine.Localization.Localization.GetText(6));
        }

        /// <summary>
        /// Default spots for yes, no and the message box. The Y values of yes and no are replaced
        /// when a dialog opens, so only their X values carry over.
        /// </summary>
        Vector2 posYes = new Vector2(400, 350), posNo = new Vector2(600, 350), posText = new Vector2(120, 60);

        /// <summary>
        /// Set up The PauseMenu to start animations
        /// </summary>
        public void SetUpPausScreen()
        {
            //begin the process of caling the correct SetUp functions based on 
            //which button is selected
            mIsYes = false;
            mIsNo = false;
            // Clearing every phase flag means the next update goes straight to normal menu input
            // once the buttons slide in.
            mIsButtonLearping = false;

            mIsQuit = false;
            mIsRestart = false;

            //initialize the timer to be high so the 
            //menu remains hidden and is only brought in 
            //when told to
            mScreenTimer = 10;

            SetUpButtonsPositionAndLearper();

            // Volumes are stored from 0 to 1, and the sliders step in whole units from 0 to 10.
            // The cast truncates, so a volume of 0.75 shows as 7.
            mMusicFX.mCurrentValue = (int)(Game1.MusicVolume * 10);
            mSoundFX.mCurrentValue = (int)(Game1.SFXVolume * 10);

            mSoundFX.mStepValue = 1;
            mSoundFX.mMinLimit = 0;
            mSoundFX.mMaxLimit = 10;
            mMusicFX.mStepValue = 1;
            mMusicFX.mMinLimit = 0;
            mMusicFX.mMaxLimit = 10;
        }

        // limits on the font length onscreen
        string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        /// <summary>
        /// Text scale handed to each message box, together with the width-limiting string above.
        /// </summary>
        float scale = 3.0f;


        /// <summary>
        /// Static, so the requested battle speed survives a rebuilt pause screen. It also chooses
        /// the label shown on the speed button.
        /// </summary>
        public static bool pauseMenuSpeedUpPressed = false;
        UIButton speedUpButton;
        string battleSpeed;
        
        bool RestartButtonIsDisabled;

        /// <summary>
        /// Handles one frame. Titles and lerpers are refreshed first. Then the confirm dialog, the
        /// no slide-out and the yes wait are checked in that order, and the first one active runs
        /// and returns. Otherwise the sliders and buttons take input, and a click may open one of
        /// those phases for later frames.
        /// </summary>
        public void UpdatePauseScreen(SpriteFont GameFont, ScreenFade screenFade, int EnemiesCapturedThisRound, Vector2[] MultiTouchTapArray, Vector2[] MultiTouchTouchArray, float DeltaTime, Player localplayer)
        {
            // Reset every frame so that BeginLerp is true only on the frame it is set below.
            BeginLerp = false;

            // Titles are rebuilt every frame from the slider values, so a change shows on the next
            // draw.
            mSoundFX.SetTitle(SEngine.Localization.Localization.GetText(3) + ((int)mSoundFX.GetCurrentValue()).ToString());
            mMusicFX.SetTitle(SEngine.Localization.Localization.GetText(4) + ((int)mMusicFX.GetCurrentValue()).ToString());

            //continue to update all the buttons positoin
            // callling all the buttons to keep
            // updating their lerpers so their coordinates change
            mSoundFX.UpdateLearper(DeltaTime);
            mMusicFX.UpdateLearper(DeltaTime);
            

            // Guarded because mRestartButton is null while restart is disabled.
            if( !RestartButtonIsDisabled)mRestartButton.UpdateLerper(DeltaTime);
            mQuitButton.UpdateLerper(DeltaTime);

            mResume.UpdateLerper(DeltaTime);

            // Lerp the text on this screen
            mLerpText.UpdateLerp(DeltaTime);


            // new feature
            if (GameSpeedModifier.useNewSpeedUpModifier)
            {
                speedUpButton.UpdateLerper(DeltaTime);

                // A tap flips between the two speeds: it requests double speed when SpeedMod is 1
                // and normal speed when SpeedMod is 5. For any other SpeedMod the tap only plays
                // the sound.
                if (speedUpButton.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    if (GameSpeedModifier.SpeedMod == 1)
                    {
                        pauseMenuSpeedUpPressed = true;
                    }
                    else if (GameSpeedModifier.SpeedMod == 5)
                    {
                        pauseMenuSpeedUpPressed = false;
                    }
                }

                // Called every frame while the feature is on, whether or not the button was tapped
                // this frame.
                GameSpeedModifier.UpdateSpeedMod();
                // The label follows the requested flag, not SpeedMod itself.
                if (pauseMenuSpeedUpPressed)
                {
                    battleSpeed = " x2";
                }
                else
                {
                    battleSpeed = " x1";
                }
                speedUpButton.SetTitle("Speed" + battleSpeed);
            }

            // Yes and No button for confirmaton
            // ======================================
            // ======================================
            if(mIsRestart || mIsQuit )
            {                
                // Confirm dialog phase. Both timers count up from the zero set at the click, and
                // yes and no wait mYesNoLerpInDuration (0.1 s) before they animate or take input.
                mYesNoTimer += DeltaTime;
                mTutorialTimer += DeltaTime;

                if( mYesNoTimer > mYesNoLerpInDuration)
                {
                    mYes.UpdateLerper(DeltaTime);
                    mNo.UpdateLerper(DeltaTime);

                    bool tempBool = false;
                    // Yes and no read the touch array, while the menu buttons below read the tap
                    // array.
                    tempBool = mYes.IsButtonClicked(DeltaTime, MultiTouchTouchArray);
                    if (tempBool)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                        //lets lerp this off the above the screen
                        mLerpText.SetUpCustomLerp(posText, new Vector2(posText.X, -Game1.ReferenceScreenRes.Y));
                        mYes.LerpOffScreen();
                        mNo.LerpOffScreen();


                        // Set before the branch so that later frames take the mIsYes path, which
                        // keeps animating and ignores input.
                        mIsYes = true;

                        // go to place 
                        if (mIsRestart)
                        {
                            // Clearing mIsRestart ends the confirm phase. The next state is game
                            // setup, entered once the fade started here completes.
                            Game1.WaitForFadeBeforeGoingToDungeonIntroSetUp = false;
                            mIsRestart = false;
                            Game1.nextgamestate = GameState.GameSetUp;
                            screenFade.BeginFade(true);

                            Game1.tutorialmode = ActiveTutorialMode.None;
                        }
                        else if (mIsQuit)
                        {
                            Game1.tutorialmode = ActiveTutorialMode.None;
                            mIsQuit = false;
                            // Quit goes to menu setup, with the player-quit menu state and the map
                            // view forced.
                            Game1.nextgamestate = GameState.MenuSetUp;
                            Game1.NextMenuState = MenuState.PlayerQuitGame;
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                            screenFade.BeginFade(true);
                        }
                    }

                    tempBool = mNo.IsButtonClicked(DeltaTime, MultiTouchTouchArray);
                    // Back counts as no, but only while the no button is on screen, that is, its X
                    // is not negative.
                    if (localplayer.playerinput.BackbuttonPressed && mNo != null)
                    {
                        if (mNo.GetPos().X >= 0)
                        {
                            tempBool = true;
                        }
                    }

                    if (tempBool)
                    {
                        // The press is consumed so that the same back press is not also taken as
                        // resume on a later frame.
                        localplayer.playerinput.BackbuttonPressed = false;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        //lets lerp this off the above the screen
                        mLerpText.SetUpCustomLerp(new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y), new Vector2(posText.X, -Game1.ReferenceScreenRes.Y));
                        mYes.LerpOffScreen();
                        mNo.LerpOffScreen();

                        mIsNo = true;

                        // go to place 
                        SetUpButtonsPositionAndLearper();
                        if (mIsRestart)
                        {
                            mIsRestart = false;
                        }
                        else if (mIsQuit)
                        {
                            mIsQuit = false;
                        }
                    }

                }                

                if (mTutorialTimer > mTutorialLerpInDuration)
                {
                    // Ticks the message box once its own delay has passed.
                    tutorialbox.UpdateTutorialBox(DeltaTime);
                }

                // Returning here keeps the menu buttons from taking input while the dialog is
                // open.
                return;
            }
            // ======================================
            // ======================================


            // updating our screen timers
            if (mIsButtonLearping)
            {
                // Resume phase: advances the timer that DrawPauseScreen compares with
                // mScreenDuration before unpausing. This block does not return, so the input
                // checks below still run.
                mScreenTimer += DeltaTime;

                //continue to update all the buttons positoin
                // callling all the buttons to keep
                // updating their lerpers so their coordinates change
                mSoundFX.UpdateLearper(DeltaTime);
                mMusicFX.UpdateLearper(DeltaTime);


                if( !RestartButtonIsDisabled)mRestartButton.UpdateLerper(DeltaTime);
                mQuitButton.UpdateLerper(DeltaTime);

                mResume.UpdateLerper(DeltaTime);

                if (GameSpeedModifier.useNewSpeedUpModifier)
                {
                    speedUpButton.UpdateLerper(DeltaTime);
                }
            }

            if (mIsNo)
            {
                // The no slide-out keeps animating the dialog and message until the text lerp
                // finishes.
                mYes.UpdateLerper(DeltaTime);
                mNo.UpdateLerper(DeltaTime);

                // Lerp the text on this screen
                mLerpText.UpdateLerp(DeltaTime);

                tutorialbox.UpdateTutorialBox(DeltaTime);

                // Zeroing both timers stops the dialog and message box from being drawn. Normal
                // menu input resumes on the next frame.
                if(mLerpText.IsLerpComplete())
                {
                    mIsNo = false;
                    mTutorialTimer = 0;
                    mYesNoTimer = 0;
                }

                return;
            }

            if(mIsYes)
            {
                //continue to update all the buttons positoin
                // callling all the buttons to keep
                // updating their lerpers so their coordinates change
                mYes.UpdateLerper(DeltaTime);
                mNo.UpdateLerper(DeltaTime);

                // Lerp the text on this screen
                mLerpText.UpdateLerp(DeltaTime);

                // The yes phase is left only through SetUpPausScreen, so input stays ignored while
                // the fade runs.
                tutorialbox.UpdateTutorialBox(DeltaTime);

                return;
            }


            // The sliders react to LEFT or RIGHT presses. Each step is worth 0.1 of volume, so a
            // slider value of 7 sets 0.7.
            TweakButton.BUTTON_TYPE sfxBtnType = mSoundFX.UpdateOption(DeltaTime, MultiTouchTouchArray);
            if (sfxBtnType == TweakButton.BUTTON_TYPE.LEFT || sfxBtnType == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MoneySound);

                Game1.SFXVolume = mSoundFX.GetCurrentValue() * 0.1f;
            }

            TweakButton.BUTTON_TYPE musicBtnType = mMusicFX.UpdateOption(DeltaTime, MultiTouchTouchArray);
            if (musicBtnType == TweakButton.BUTTON_TYPE.LEFT || musicBtnType == TweakButton.BUTTON_TYPE.RIGHT)
            {
                // Music volume is pushed to the playing music at once as well as being stored.
                MusicManager.SetVolumeForOptions( mMusicFX.GetCurrentValue() * 0.1f );
                Game1.MusicVolume = mMusicFX.GetCurrentValue() * 0.1f;
            }

            bool HasBeenClicked = false;

            if (!RestartButtonIsDisabled)
            {
                // A restart click opens the confirm dialog with a randomly chosen message.
                HasBeenClicked = mRestartButton.IsButtonClicked(DeltaTime, MultiTouchTapArray);

                if (HasBeenClicked)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    mIsRestart = true;

                    mTutorialTimer = 0;
                    mYesNoTimer = 0;

                    // -> Set up the tutorial text box
                    tutorialbox = new TutorialBox();

                    // Captured enemies choose between the two monster messages; otherwise Risky
                    // Tower has its own message, and all other cases choose one of five general
                    // ones.
                    if (EnemiesCapturedThisRound > 0) 
                    {
                        int index = mRandomizerTextMonster.GetValue();
                        if( index == 1)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(459), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                        else if (index == 2)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(460), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                        
                    }
                    else if (Game1.RiskyTowerActive)
                    {
                        tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(464), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                    }
                    else
                    {
                        int index = mRandomizerTextQuitRestart.GetValue();
                        if (index == 1)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(459), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                        else if (index == 2)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(460), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                        else if (index == 3)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(461), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                        else if(index == 4)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(462), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                        else if (index == 5)
                        {
                            tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(463), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                        }
                    }

                    // Sends every menu button off screen so only the dialog remains.
                    mSoundFX.LerpOffScreen();
                    mMusicFX.LerpOffScreen();

                    mQuitButton.LerpOffScreen();
                    if (GameSpeedModifier.useNewSpeedUpModifier)
                    {
                        speedUpButton.LerpOffScreen();

                    }
                    

                    if ( !RestartButtonIsDisabled)mRestartButton.LerpOffScreen();

                    mResume.LerpOffScreen();

                    // The message slides down from one screen height above the top to posText.
                    mLerpText.SetUpCustomLerp(new Vector2(posText.X, -Game1.ReferenceScreenRes.Y), posText);

                    // Yes and no sit 100 units below the bottom of the message box. With posText.Y
                    // of 60 and a box 200 tall, they land at Y 360.
                    float howlonis = posText.Y + tutorialbox.paragraph.ff_frame.WidthAndHeight.Y;

                    mYes.SetPos(new Vector2(posYes.X, howlonis + 100));
                    mNo.SetPos(new Vector2(posNo.X, howlonis + 100));

                    // Yes enters from the left and no from the right.
                    mYes.SetupLerper(UIObject.LERP_TYPE.LEFT, lerp_speed);
                    mNo.SetupLerper(UIObject.LERP_TYPE.RIGHT, lerp_speed);
                }
            }

            //check to see if the quit button is pressed
            HasBeenClicked = mQuitButton.IsButtonClicked(DeltaTime, MultiTouchTapArray);

            if (HasBeenClicked)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                //begin the lerp the buttons and start the screen timer
                BeginLerp = true;
                // Quit opens the same dialog as restart and also raises BeginLerp for this frame.
                mIsQuit = true;
                mTutorialTimer = 0;
                mYesNoTimer = 0;

                // -> Set up the tutorial text box
                tutorialbox = new TutorialBox();
                // Risky Tower gets its own message; every other mode chooses one of the five
                // general ones.
                if (Game1.RiskyTowerActive)
                {
                    tutorialbox.SetUpTutorial(
                            SEngine.Localization.Localization.GetText(464), GameFont,
                            ActiveTutorialMode.None,
                            true, posText, length, scale, false);
                } else
                {
                    int index = mRandomizerTextQuitRestart.GetValue();
                    if (index == 1)
                    {
                        tutorialbox.SetUpTutorial(
                        SEngine.Localization.Localization.GetText(459), GameFont,
                        ActiveTutorialMode.None,
                        true, posText, length, scale, false);
                    }
                    else if (index == 2)
                    {
                        tutorialbox.SetUpTutorial(
                        SEngine.Localization.Localization.GetText(460), GameFont,
                        ActiveTutorialMode.None,
                        true, posText, length, scale, false);
                    }
                    else if (index == 3)
                    {
                        tutorialbox.SetUpTutorial(
                        SEngine.Localization.Localization.GetText(461), GameFont,
                        ActiveTutorialMode.None,
                        true, posText, length, scale, false);
                    }
                    else if (index == 4)
                    {
                        tutorialbox.SetUpTutorial(
                        SEngine.Localization.Localization.GetText(462), GameFont,
                        ActiveTutorialMode.None,
                        true, posText, length, scale, false);
                    }
                    else if (index == 5)
                    {
                        tutorialbox.SetUpTutorial(
                        SEngine.Localization.Localization.GetText(463), GameFont,
                        ActiveTutorialMode.None,
                        true, posText, length, scale, false);
                    }
                }

                
                // In the Nether Realm mode this replaces whichever message was set above.
                if (GameFlags.InNetherRealmLegendOfEvil)
                {
                    tutorialbox.SetUpTutorial(
                        SEngine.Localization.Localization.GetText(2601), GameFont,
                        ActiveTutorialMode.None,
                        true, posText, length, scale, false);
                }

                mSoundFX.LerpOffScreen();
                mMusicFX.LerpOffScreen();

                mQuitButton.LerpOffScreen();
                if (GameSpeedModifier.useNewSpeedUpModifier)
                {
                    speedUpButton.LerpOffScreen();

                }               

                if ( !RestartButtonIsDisabled)mRestartButton.LerpOffScreen();

                mResume.LerpOffScreen();

                // Same slide-in as restart: the message comes down from one screen height above to
                // posText.
                mLerpText.SetUpCustomLerp(new Vector2(posText.X, -Game1.ReferenceScreenRes.Y), posText);

                mYes.SetPos(posYes);
                mNo.SetPos(posNo);

                // Yes and no are placed 100 units below the message box, as for restart.
                float howlonis = posText.Y + tutorialbox.paragraph.ff_frame.WidthAndHeight.Y;

                mYes.SetPos(new Vector2(posYes.X, howlonis + 100));
                mNo.SetPos(new Vector2(posNo.X, howlonis + 100));

                mYes.SetupLerper(UIObject.LERP_TYPE.LEFT, lerp_speed);
                mNo.SetupLerper(UIObject.LERP_TYPE.RIGHT, lerp_speed);
            }

            //check to see if the resume button is pressed

            HasBeenClicked = mResume.IsButtonClicked(DeltaTime, MultiTouchTapArray);

            //Pause Button for Android
            if (localplayer.playerinput.BackbuttonPressed && mResume != null)
            {
                // Back counts as resume only while the resume button is on screen, that is, its X
                // is not negative.
                if (mResume.GetPos().X >= 0)
                {
                    HasBeenClicked = true;
                } 
            } 

            if (HasBeenClicked)
            {
                // The back press is consumed here so it is not handled a second time.
                localplayer.playerinput.BackbuttonPressed = false;
                BeginLerp = true;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                //begin the lerp the buttons and start the screen timer

                mSoundFX.LerpOffScreen();
                mMusicFX.LerpOffScreen();

                mQuitButton.LerpOffScreen();
                if (GameSpeedModifier.useNewSpeedUpModifier)
                {
                    speedUpButton.LerpOffScreen();

                }               

                if ( !RestartButtonIsDisabled)mRestartButton.LerpOffScreen();

                mResume.LerpOffScreen();

                // Starts the resume phase. The game stays paused until DrawPauseScreen sees
                // mScreenTimer pass mScreenDuration, 0.2 s after the reset below.
                mIsButtonLearping = true;

                mScreenTimer = 0;
            }
        }

        /// <summary>
        /// Draws a half-strength fade over the game, then the menu buttons, every frame. The dialog
        /// parts appear only while their timers or phase flags allow.
        /// </summary>
        public void DrawPauseScreen(ScreenFade screenFade, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont )
        {
            // draw these buttons
            // always on screen
            ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, 0.5f);

            mSoundFX.DrawTweakButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mMusicFX.DrawTweakButton(pointspritebatchtoplayer, SpriteSheet, GameFont);

            // Guarded because mRestartButton is null while restart is disabled.
            if( !RestartButtonIsDisabled)mRestartButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            mQuitButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            if (GameSpeedModifier.useNewSpeedUpModifier)
            {
                speedUpButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }
            mResume.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);

            //unpause the game once the resume lerp is complete
            if (mIsButtonLearping && mScreenTimer > mScreenDuration)
            {
                // Unpausing happens here in draw, not in update, once the resume slide has run for
                // longer than mScreenDuration.
                mIsButtonLearping = false;               
                
                Game1.GamePaused = false;
            }

            // are you sure you want to
            if (mYesNoTimer > mYesNoLerpInDuration)
            {
                // Hidden until the same 0.1 s delay that gates their input has passed.
                mYes.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
                mNo.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }

            if( mTutorialTimer > mTutorialLerpInDuration )
            {
                // The timer guard keeps the box, which is null until the first restart or quit
                // click, from being used before then. Its position comes from the slide offset.
                tutorialbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y));
            }

            if (mIsNo)
            {
                // Keeps the dialog visible while it slides off after no, until both timers are
                // zeroed.
                mYes.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
                mNo.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);

                tutorialbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(mLerpText.Offset.X, mLerpText.Offset.Y));
            }

            if(mIsYes)
            {
                // After yes, the fade is drawn over the whole pause screen.
                screenFade.DrawFade(pointspritebatchtoplayer, SpriteSheet);
            }
            
        }

        /// <summary>
        /// Lays the buttons out at X 512 in rows 100 units apart. With restart shown the rows start
        /// at 100; without it they start at 200. Either way, quit ends at 500 without the speed
        /// button and at 600 with it.
        /// </summary>
        private void SetUpButtonsPositionAndLearper()
        {
            if (!RestartButtonIsDisabled)
            {
                mResume.SetPos(new Vector2(512, 100));
                mSoundFX.SetPos(new Vector2(512, 200));
                mMusicFX.SetPos(new Vector2(512, 300));
                if (GameSpeedModifier.useNewSpeedUpModifier)
                {
                    speedUpButton.SetPos(new Vector2(512, 400));
                    mRestartButton.SetPos(new Vector2(512, 500));
                    mRestartButton.SetupLerper(UIObject.LERP_TYPE.LEFT, lerp_speed);
                    mQuitButton.SetPos(new Vector2(512, 600));
                }
                else
                {
                    mRestartButton.SetPos(new Vector2(512, 400));
                    mRestartButton.SetupLerper(UIObject.LERP_TYPE.LEFT, lerp_speed);
                    mQuitButton.SetPos(new Vector2(512, 500));
                }
            }
            else
            {
                if (GameSpeedModifier.useNewSpeedUpModifier)
                {
                    mResume.SetPos(new Vector2(512, 200));
                    mSoundFX.SetPos(new Vector2(512, 300));
                    mMusicFX.SetPos(new Vector2(512, 400));
                    speedUpButton.SetPos(new Vector2(512, 500));
                    mQuitButton.SetPos(new Vector2(512, 600));
                }
                else
                {
                    mResume.SetPos(new Vector2(512, 200));
                    mSoundFX.SetPos(new Vector2(512, 300));
                    mMusicFX.SetPos(new Vector2(512, 400));        
                    mQuitButton.SetPos(new Vector2(512, 500));
                }
            }
            
            // Lerpers are set after the positions. Resume enters from the top, the sliders from
            // left and right, and the speed and quit buttons from the bottom; restart was given a
            // left lerper above.
            mResume.SetupLerper(UIObject.LERP_TYPE.TOP, lerp_speed);
            mSoundFX.SetLerper(UIObject.LERP_TYPE.LEFT, lerp_speed);
            mMusicFX.SetLerper(UIObject.LERP_TYPE.RIGHT, lerp_speed);
            if (GameSpeedModifier.useNewSpeedUpModifier)
            {
                speedUpButton.SetupLerper(UIObject.LERP_TYPE.BOTTOM, lerp_speed);
            }
            mQuitButton.SetupLerper(UIObject.LERP_TYPE.BOTTOM, lerp_speed);

        }
    }
}
