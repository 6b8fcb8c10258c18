/*
 * Shows a cloud-save reminder overlay and, for signed-in players, runs the upload from it.
 * CloudSaveReminder.UpdateCloudSaveReminderCheck turns an armed flag into
 * OverlayMode.CloudSaveReminderSetUp once no tutorial, overlay or listed game state is active.
 * CloudSaveReminderScreen then does one of two things. It either shows a confirm/cancel prompt,
 * where confirm opens the options screen with a shortcut flag set, or it hands each frame to
 * CloudSaveAndroid_ForceSave. That class starts CloudSave.Upload, polls the result and has
 * SaveIcon show it. Both paths close through the same slide-out lerp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using PixelDice.ShopInterirors;

namespace PixelDice.CloudSaveReminder
{
    /// <summary>
    /// Cloud-save screen that uploads at once and shows the result, used only when signed in to
    /// Game Center or Sollenex.
    /// </summary>
    class CloudSaveAndroid_ForceSave
    {
        public bool ForceSave;
        ShopTextBox textbox;
        UniqueRandomizer randomizer;
        bool CloudSaveHasBeenStarted;
        bool UploadComplete;
        BackOKButton okbutton;
        float screentimer;
        bool WasComplete;
        SaveIcon saveicon;

        /// <summary>
        /// When the player is not signed in, ForceSave stays false and nothing else is built. The
        /// update and draw methods must therefore only be called while ForceSave is true.
        /// </summary>
        public CloudSaveAndroid_ForceSave(SpriteFont GameFont, Player localplayer)
        {
            ForceSave = false;

            if (SignInController.mInstance.mIsSignInToGameCentre || SignInController.mInstance.mIsSignInToSollenex)
            {
                UploadComplete = false;
                ForceSave = true;
            }

            if (ForceSave)
            {
                saveicon = new SaveIcon();

                WasComplete = false;
                okbutton = new BackOKButton(localplayer);
                okbutton.BackOKButtonForOK(localplayer);
                CloudSaveHasBeenStarted = false;
                if (randomizer == null)
                {
                    randomizer = new UniqueRandomizer(0, 5);
                }
                // One of six localized texts is picked; any value other than 1 to 5 keeps the
                // first.
                int Value = randomizer.GetValue();
                string TextString = Localization.GetText(2233);
                switch (Value)
                {
                    case 1:
                        TextString = Localization.GetText(2234);
                        break;
                    case 2:
                        TextString = Localization.GetText(2235);
                        break;
                    case 3:
                        TextString = Localization.GetText(2236);
                        break;
                    case 4:
                        TextString = Localization.GetText(2237);
                        break;
                    case 5:
                        TextString = Localization.GetText(2238);
                        break;
                }

                textbox = new ShopTextBox(GameFont, TextString, false);

            }

        }
        /// <summary>
        /// Returns true when the player presses OK after the upload has ended. The upload starts
        /// once the screen has been up for 0.5 seconds, and the static CloudSave state is then
        /// polled every frame.
        /// </summary>
        public bool UpdateCloudSaveForceSave(Vector2[] MultiTouchTapArray, Player localplayer, float DeltaTime, SpriteFont GameFont)
        {
            bool ExitSelect = false;


            screentimer += DeltaTime;

            if (!CloudSaveHasBeenStarted)
            {
                if (screentimer > 0.5f)
                {
                    CloudSaveHasBeenStarted = true;
                    CloudSave.Upload();
                }
            }

            if (CloudSaveHasBeenStarted)
            {
                if (CloudSave.IsUploadingSuccessful)
                {
                    // UploadComplete guards a one-time switch: the icon changes, and on failure
                    // the text box does too, rather than being redone every frame.
                    if (!UploadComplete)
                    {
                        saveicon.SetToComplete(true);
                    }
                    UploadComplete = true;
                }
                else
                {
                    if (CloudSave.HasUploadingFailed)
                    {
                        if (!UploadComplete)
                        {

                            saveicon.SetToComplete(false);
                            // On failure the message box is rebuilt with the error text and an
                            // error frame.
                            textbox = new ShopTextBox(GameFont, Localization.GetText(2239), false);
                            textbox.tutbox.paragraph.ff_frame.SetForError();
                        }

                        UploadComplete = true;
                    }
                }
            }

            saveicon.UpdateSveIcon(DeltaTime);

            // CloudSave.Reset runs once, on the frame the result is first seen. From then on
            // UploadComplete, not the CloudSave flags, drives the screen.
            if (UploadComplete && !WasComplete)
            {

                CloudSave.Reset();
                WasComplete = true;
            }
            // The OK button is neither updated nor drawn until the upload has ended, so the screen
            // cannot be left mid-upload.
            if (UploadComplete)
            {
                ExitSelect = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            }
            textbox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            return ExitSelect;
        }
        /// <summary>
        /// Every part is drawn with Offset; the message box sits 40 pixels lower.
        /// </summary>
        public void DrawForceCloudSaveScreen(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            textbox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + new Vector2(0, 40), HUDSheet);
            if (UploadComplete)
            {
                okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset);
            }

            saveicon.DraweSaveIcon(pointspritebatchtoplayer, SpriteSheet, Offset, GameFont);
        }

    }
    class CloudSaveReminder
    {
        internal static bool CloudSaveReminderReadyToDeploy;
        internal static bool ForceShortCutToCloudSaveScreen;
        /// <summary>
        /// Fires only when the flag is armed, no tutorial or overlay is active, and the game is in
        /// none of the listed result, outro, hunting-grounds, wheel-of-fortune, monster-reveal,
        /// setup or in-game states. Clearing the flag means each arming shows the reminder once.
        /// </summary>
        internal static void UpdateCloudSaveReminderCheck(Game1 Game1Instance)
        {
            if (CloudSaveReminderReadyToDeploy && Game1.tutorialmode == ActiveTutorialMode.None && Game1.overlaymode == OverlayMode.None
                && Game1.gamestate != GameState.Results
                && Game1.gamestate != GameState.ResultsSetUp
                && Game1.gamestate != GameState.OutroSetup
                && Game1.gamestate != GameState.Outro
                && Game1.gamestate != GameState.HuntingGroundsSetUp
                && Game1.gamestate != GameState.HuntingGrounds
                && Game1.gamestate != GameState.WheelOfFortuneSetUp
                && Game1.gamestate != GameState.MonsterRevealedSetUp
                && Game1.gamestate != GameState.MonsterRevealed
                && Game1.gamestate != GameState.WheelOfFortune
                && Game1.gamestate != GameState.GameSetUp
                && Game1.gamestate != GameState.Game
                )
            {  
                CloudSaveReminderReadyToDeploy = false;
               
                    Game1.overlaymode = OverlayMode.CloudSaveReminderSetUp;
            
            }
        }
    }
    /// <summary>
    /// Reminder screen over a shop backdrop with a teacher portrait. Its lerper does nothing until
    /// Exit starts it, and the screen reports done once the value passes 800.
    /// </summary>
    class CloudSaveReminderScreen
    {
        Shop_Purchase_CancelButtons purchasecancelbuttons;
        ShopEnvironment shopenvironment;
        MonsterHunter_CharacterPortraitManager portraits;
        DiceShopText info;
        LerpHandler_Float lerper;
        TutorialBox TextBox;
        bool Exiting;
        static bool wasSentFromHintPage;
        CloudSaveAndroid_ForceSave androidforcedcloudsave;


        public CloudSaveReminderScreen(Player localplayer, Hero hero, SpriteFont GameFont)
        {
            Exiting = false;
            shopenvironment = new ShopEnvironment();
            shopenvironment.SetUpForDiceSmasher(750);

            portraits = new MonsterHunter_CharacterPortraitManager();
            portraits.SetUpMonsterHunterPortraits(hero, false, 620);
            portraits.SetUpTeacher();
            portraits.SetTargetsToLeft();

            purchasecancelbuttons = new Shop_Purchase_CancelButtons();
            purchasecancelbuttons.setUpNewPurchaseCancel(true, false, localplayer, 680, false);

            purchasecancelbuttons.SwapButtonsToConfirmCancel();

            lerper = new LerpHandler_Float();

            TextBox = new TutorialBox();

            string TextString = Localization.GetText(63);

            // Players who have used cloud save before see a different message.
            if (Player.HasUsedCloudSave)
            {
                TextString = Localization.GetText(64);
            }

            TextBox.SetUpTutorial(TextString, GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.5f);
            TextBox.paragraph.ff_frame.SetForSpeech();
            androidforcedcloudsave = new CloudSaveAndroid_ForceSave(GameFont, localplayer);

        }
        /// <summary>
        /// wasSentFromHintPage is static, so the value outlives this screen instance and can be
        /// read after it closes.
        /// </summary>
        static public bool isFromHintPage()
        {
            return wasSentFromHintPage;
        }
        static public void setFromHintPage(bool value)
        {
            wasSentFromHintPage = value;
        }
        /// <summary>
        /// Returns true only after Exit has been called and the slide-out has passed 800; until
        /// then the caller keeps updating the screen.
        /// </summary>
        public bool UpdateCloudSaveReminderScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Player localplayer, SpriteFont GameFont)
        {
            bool ExitUpdate=false;
            portraits.UpdateMonsterHunterPortraits(DeltaTime);
            shopenvironment.UpdateEnvironment(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            if (Exiting && lerper.Value > 800)
            {
                ExitUpdate = true;
            }


            // Signed-in players get the upload screen in place of the confirm/cancel prompt.
            if (androidforcedcloudsave.ForceSave)
            {
                bool ExitSelected = androidforcedcloudsave.UpdateCloudSaveForceSave(MultiTouchTapArray, localplayer, DeltaTime, GameFont);
                if (ExitSelected)
                {
                    Exit();
                }
            }
            else
            {
                ButtonResult result;
                bool ShopPurchase_CancelResult = purchasecancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out result, Game1Instance.localplayer, Vector2.Zero);


                // The !Exiting check stops a second button result from being handled while the
                // screen slides out.
                if (ShopPurchase_CancelResult && !Exiting)
                {
                    // Confirm marks the visit as coming from the hint page and opens the options
                    // screen with ForceShortCutToCloudSaveScreen set. It then starts this screen's
                    // exit, pushes the character customization OK button off screen and disables
                    // it.
                    if (result == ButtonResult.PurchaseScreeb_Confirm)
                    {
                        bool AlreadyUsed = Player.HasUsedCloudSave;

                        wasSentFromHintPage = true;
                        Game1Instance.ActivateOptionsScreen(localplayer);

                        CloudSaveReminder.ForceShortCutToCloudSaveScreen = true;
                        Exit();

                        PixelDice.CharacterSelect_Customization_OKButton.ForceOffScreen();
                        if (CharacterSelect_Customization_OKButton.OKButton != null)
                        {
                            CharacterSelect_Customization_OKButton.OKButton.enabled = false;

                        }
                    }
                    else
                    {
                        if (result == ButtonResult.PurchaseScreen_Cancel)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                           
                            wasSentFromHintPage = false;
                            Exit();
                        }
                    }
                }


                TextBox.UpdateTutorialBox(DeltaTime);


            }

            return ExitUpdate;
        }

        /// <summary>
        /// Slides the screen out towards 1024 from 0.
        /// </summary>
        private void Exit()
        {
            lerper.SetLerp(false, 1024, 0, 2);
            Exiting = true;
        }
        /// <summary>
        /// The environment moves down with the lerp, the portraits sideways, the buttons down and
        /// the text box up through the negated offset. Once the lerp passes 800 during exit, the
        /// panel is no longer drawn.
        /// </summary>
        public void DrawCLoudSaveReminderScreen(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            shopenvironment.DrawEnvironment(pointspritebatchtoplayer, DungeonTiles, new Vector2(0, lerper.Value));
            portraits.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, new Vector2(lerper.Value, 0));
            
            if (!Exiting || lerper.Value <= 800)
            {
                if (androidforcedcloudsave.ForceSave)
                {
                    androidforcedcloudsave.DrawForceCloudSaveScreen(pointspritebatchtoplayer, GameFont, new Vector2 ( 0, lerper.Value), HUDSheet, SpriteSheet);  
                
                }
                else
                {
                    purchasecancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer, GameFont, SpriteSheet, new Vector2(0, lerper.Value));
                    TextBox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0, -lerper.Value));
                
                }
            }
        }

    }

    /// <summary>
    /// Upload status icon at (800, 500), scaled 10 and centred. It pulses while the upload is
    /// pending. SetToComplete swaps its sprite rectangle for the success or failure image, after
    /// which the icon is fully opaque.
    /// </summary>
    class SaveIcon : GameObject
    {
        Rectangle Tick;
        Rectangle Cross;
        bool Complete;
        bool Success;

        public SaveIcon()
        {
            Complete = false;
            DrawRect = new Rectangle(751, 856, 13, 12);
            scale = 10;
            SetDrawOriginToCentre();

            vLocation = new Vector2(800, 500);


        }
        public void SetToComplete(bool _Success)
        {
            Success = _Success;
            Complete = true;

            if (Success)
            {
                DrawRect = new Rectangle(737, 856, 13, 12);
            }
            else
            {
                DrawRect = new Rectangle(767, 845, 13, 12);
            }

            // Re-centres the origin on the new rectangle.
            SetDrawOriginToCentre();
        }
        public void UpdateSveIcon(float DeltaTime)
        {
            // While pending, the alpha cycles through AlphaCycle(0.5f, 0.9f, 0.5f); once complete
            // it is set to 1.
            if (!Complete)
            {
                AlphaCycle(0.5f, 0.9f, 0.5f);
            }
            else
            {
                SetAlpha(false, 0, 1, 1);
            }
            UpdateColours(DeltaTime);
        }
        /// <summary>
        /// The result text is drawn 100 pixels below the icon, white for success and red for
        /// failure, using the icon's alpha.
        /// </summary>
        public void DraweSaveIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true);

            if (Complete)
            {
                if (Success)
                {
                    TextFunctions.DrawJustifiedText( Localization.GetText(2240), 3, vLocation + Offset+new Vector2(0,100), Color.White, fAlpha, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(Localization.GetText(2241), 3, vLocation + Offset + new Vector2(0, 100), Color.Red, fAlpha, GameFont, pointspritebatch, true, true);
                
                }
            }
        }

    }
}
