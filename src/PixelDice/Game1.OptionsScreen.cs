/*
 * Runs the options menu. Each frame, UpdateOptionsScreen either hands the frame to the active
 * sub-page delegate or polls the menu buttons, and DrawOptionsScreen draws that sub-page and then
 * the menu buttons. A button opens a sub-page (achievements, cloud save, manual, credits,
 * language, leaderboard) by sliding the buttons off screen and setting mDelegateUpdateFunc and
 * mDelegateDrawFunc. Each sub-page's update delegate returns to the menu when its viewer reports
 * it is done, by calling ResetButtons and then LerpInButtons. ResetButtons creates every button
 * and lerp handler that UpdateButtonLerper and DrawOptionsScreen use, so it has to run before
 * either of them.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Spring.Comms;
using SEngine.Localization;
using SEngine.Input;

using PixelDice.Options.Languages;
using PixelDice.CloudSaveReminder;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Game Options Menu
        /// </summary>
        private void UpdateOptionsScreen (Player player)
        {       
            // Setup 
            bool connected;
            // Setup stays false until Google Play reports connected, so this lookup is retried
            // every frame; once connected, the UID and display name go to SignInController a
            // single time.
            if(!this.Setup)
            {
                BrasaVel.SocialPair googleinfo = player.socialmanager.GetUser().GetThisSocialPair (SocialType.Google_Play, out connected);

                if (connected) 
                {
                    SignInController.mInstance.SetupGooglePlay(googleinfo.UID, googleinfo.GetDisplayName());
                    this.Setup = true;
                }
            }
			
			// Lerpers advance even while a sub-page delegate runs, so buttons keep sliding out or
			// back in during a transition.
			UpdateButtonLerper ();
			
			// While a sub-page delegate is set, none of the menu buttons below are polled; only
			// the delegate handles input.
			if (this.mDelegateUpdateFunc != null) 
			{
				this.mDelegateUpdateFunc ();
			} 
			else 
			{
				// Titles are rebuilt each frame so they show the current step as an integer; for
				// example, value 7 shows localized text 3 followed by "7".
				this.mSoundFX.SetTitle (Localization.GetText (3) + (int)this.mSoundFX.GetCurrentValue ());
				this.mMusicFX.SetTitle (Localization.GetText (4) + (int)this.mMusicFX.GetCurrentValue ());
				
				// Are we asking for viewing achievement buttons
				if (this.mAchievement.IsButtonClicked (this.DeltaTime, this.MultiTouchTapArray)) 
				{
                    Game1.viewingSecondaryOptionsPage = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					this.LerpOutButtons (UIObject.LERP_TYPE.LEFT, player);
					// Update and draw delegates are swapped together; UpdateAchievementFunc undoes
					// this once the achievement viewer reports it is done.
					mDelegateUpdateFunc = UpdateAchievementFunc;
                    mDelegateDrawFunc = DrawAchievementFunc;

					// Load Achievements
					AchievementValidator.mInstance.SetupAchievementViewerPage (this.localplayer);
				}
				
				// Are we wanting to save/sync
				if (this.mCloud.IsButtonClicked (this.DeltaTime, this.MultiTouchTapArray) || CloudSaveReminder.CloudSaveReminder.ForceShortCutToCloudSaveScreen) 
				{
                    Game1.viewingSecondaryOptionsPage = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // The reminder shortcut is cleared so it opens the cloud page once; left set,
                    // it would reopen the page each time the menu resumed.
                    CloudSaveReminder.CloudSaveReminder.ForceShortCutToCloudSaveScreen = false;

					// Are we not already signed in via facebook or gamecenter
					if(!GameCenter.IsAuthenticated(player) && SignInController.mInstance.GetPlayerID() == "NULL")
					{
						// The sign-in overlay opens only when neither GameCenter nor a stored
						// player ID (anything other than "NULL") is present; mIsOptionMenu makes
						// SetupCloudFunc wait while the overlay is up.
						overlaymode = OverlayMode.SignInTypeSelectionSetUp;
						SignInController.mInstance.mIsOptionMenu = true;
					}

					this.LerpOutButtons (UIObject.LERP_TYPE.LEFT, player);
					this.TransitionButtonsBakToOrigin(this.framedbuttons);
					this.menustatusbar.LerpStatusBarOffScreen (false, false);
					// Only the update delegate changes here; SetupCloudFunc picks the cloud draw
					// delegate once a player ID exists.
					mDelegateUpdateFunc = SetupCloudFunc;
				}

                // Supprt replies
                if (this.mSupport.IsButtonClicked(this.DeltaTime, this.MultiTouchTapArray))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // Support does not switch delegates or slide the buttons, so the menu stays
                    // live.
                    this.Supportviewer.Setup(player);
                }

				// Leader Boards
				if (this.mLeaderBoard.IsButtonClicked (this.DeltaTime, this.MultiTouchTapArray)) 
				{
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

					// Are we not already signed in via facebook or gamecenter
					if(!GameCenter.IsAuthenticated(player))
					{
						// Unlike the other pages, the buttons are not lerped out and
						// viewingSecondaryOptionsPage is not set; the menu stays on screen under
						// the sign-in overlay.
						overlaymode = OverlayMode.SignInTypeSelectionSetUp;
						SignInController.mInstance.mIsOptionMenu = true;
						SignInController.mInstance.mIsLeaderboardPage = true;

						// UpdateLeaderboardFunc does nothing while mIsOptionMenu remains true, so
						// this page simply waits on the overlay.
						this.mDelegateUpdateFunc = UpdateLeaderboardFunc;
						this.mDelegateDrawFunc = DrawLeaderboardFunc;
					}

					// Pull everything
					else
					{
						// When already authenticated, the leaderboard opens directly and the menu
						// keeps running.
						Game1.ShowLeaderboard (this.localplayer);
					}
				}

				// Check for Manual
				if(this.mManual.IsButtonClicked (this.DeltaTime, this.MultiTouchTapArray))
				{
                    Game1.viewingSecondaryOptionsPage = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					this.LerpOutButtons (UIObject.LERP_TYPE.RIGHT, player);

					// The manual is built for the hero at SelectedLocalPlayerID; the status bar
					// also moves off screen, and UpdateManualFunc restores it.
					Manualviewer.Setup(localplayer.heroes[SelectedLocalPlayerID], Game1.GameFont);

					this.TransitionButtonsBakToOrigin(framedbuttons);
					this.menustatusbar.LerpStatusBarOffScreen (true, false);
					mDelegateUpdateFunc = UpdateManualFunc;
					mDelegateDrawFunc = DrawManualFunc;
				}

				// Check for Credits
				if(this.mCredits.IsButtonClicked (this.DeltaTime, this.MultiTouchTapArray) )
				{
                    Game1.viewingSecondaryOptionsPage = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					this.LerpOutButtons (UIObject.LERP_TYPE.RIGHT, player);
					// Credits exit to the right, matching the RIGHT lerp-in in UpdateCreditsFunc.
					Creditsviewer.Setup();

					mDelegateUpdateFunc = UpdateCreditsFunc;
					mDelegateDrawFunc = DrawCreditsFunc;

				}

				// Language setup
				if (DebugFlags.EnableLanguageButton)
				{
					// This button is only polled when the debug flag allows; DrawOptionsScreen
					// uses the same flag to draw it.
					if(this.mLanguage.IsButtonClicked(this.DeltaTime, this.MultiTouchTapArray) )
					{
                        Game1.viewingSecondaryOptionsPage = true;
						// A fresh LanguageSelectManager is built on every click, so the page
						// starts from its initial state.
						this.languageselectmanager = new LanguageSelectManager(player);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
						this.LerpOutButtons(UIObject.LERP_TYPE.RIGHT, player);

						this.mDelegateUpdateFunc = this.UpdateLanguageFunc;
						this.mDelegateDrawFunc = this.DrawLanguageFunc;
					}
				}

				// DEAL WITH SIGN IN BUTTONS
				this.googlePlayButton.UpdateColours(this.DeltaTime);

				// IsSignedIn is refreshed only in menu mode; DrawOptionsScreen reads it to decide
				// whether to draw the extra Google buttons, so it keeps its last value while a
				// sub-page runs.
				if(player.socialmanager.GetIsSignedIn(SocialType.Google_Play))
				{
					this.IsSignedIn = true;
				}
				else
				{
					this.IsSignedIn = false;
				}

				// The hit test is offset horizontally by the button's current lerp value, so the
				// tap area follows the sliding button.
				if (this.googlePlayButton.CheckButtonSelected(this.MultiTouchTapArray, new Vector2(this.lerpForGoogleButton.Value, 0)))
				{
					if(this.IsSignedIn)
					{
						Game1.ShowAchievements(this.localplayer);
					}
					else
					{
						player.socialmanager.SignInTo(SocialType.Google_Play, false);
					}
				}	

				if(player.socialmanager.GetIsSignedIn(SocialType.Google_Play))
				{
					// On the first frame this sees a signed-in state, the extra buttons' lerp
					// restarts with the arguments ResetButtons uses and the local player is saved;
					// clearing the flag stops this repeating.
					if(this.bringExtraButtonsOnFirstTime)
					{
						this.lerpForGoogleExtraButtons.SetLerp(false, 200, 0, 2.0f);
						SaveLoad.SaveThisPlayer (localplayer, 0);
					}

					this.bringExtraButtonsOnFirstTime = false;

					// Taps count only when the lerp value is exactly 200, so presses are ignored
					// while the extra buttons are still sliding.
					if(this.googleAchievementsButton.CheckButtonSelected(this.MultiTouchTapArray, new Vector2(this.lerpForGoogleExtraButtons.Value, 0)) && this.lerpForGoogleExtraButtons.Value == 200)
					{
						Game1.ShowAchievements(this.localplayer);
					}

					if(this.googleLeaderboardsButton.CheckButtonSelected(this.MultiTouchTapArray, new Vector2(this.lerpForGoogleExtraButtons.Value, 0)) && this.lerpForGoogleExtraButtons.Value == 200)
					{
						Game1.ShowLeaderboard(this.localplayer);
					}
				}

				// Extra buttons are moved to the achievement and leaderboard buttons every frame
				// so they follow those buttons' lerp.
				this.googleLeaderboardsButton.SetNewVLocation(this.mLeaderBoard.GetPos());
				this.googleAchievementsButton.SetNewVLocation(this.mAchievement.GetPos());

                // Check if the sfx volume has been altered
                TweakButton.BUTTON_TYPE _buttonType = this.mSoundFX.UpdateOption(DeltaTime, MultTouchTouchLocations);
                // Only a LEFT or RIGHT step changes the volume; the 0–10 step maps to 0.0–1.0, for
                // example 7 gives 0.7f.
                if((_buttonType == TweakButton.BUTTON_TYPE.LEFT) || (_buttonType == TweakButton.BUTTON_TYPE.RIGHT))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MoneySound);
					// The feedback sound plays before SFXVolume is updated, so it is heard at the
					// previous level.
					Game1.SFXVolume = this.mSoundFX.GetCurrentValue() * 0.1f; 
				}

				// Check if the music volume has been altered
                _buttonType = this.mMusicFX.UpdateOption(DeltaTime, MultTouchTouchLocations);
                if ((_buttonType == TweakButton.BUTTON_TYPE.LEFT) || (_buttonType == TweakButton.BUTTON_TYPE.RIGHT))
                {
					// Music volume is pushed to MusicManager straight away and also stored in
					// MusicVolume; ResetButtons reads MusicVolume to restore the slider.
					MusicManager.SetVolumeForOptions(this.mMusicFX.GetCurrentValue() * 0.1f); 
					Game1.MusicVolume = this.mMusicFX.GetCurrentValue() * 0.1f; 
				
				}
				
			}
		}
		
		/// <summary>
		/// Draws the options screen.
		/// </summary>
		private void DrawOptionsScreen ()
		{
            // The sub-page draws first and the menu buttons draw after it every frame; while
            // lerped off screen they are simply out of view.
            if (this.mDelegateDrawFunc != null)
            {
                this.mDelegateDrawFunc();
            }

            // Google Play sign outs
			if(this.IsSignedIn)
			{
				// Extra Google buttons share one lerp offset, so they slide together.
				this.googleAchievementsButton.DrawGooglePlaySignInButton(AssetContainer.pointspritebatchtoplayer, this.HUDSheet, new Vector2(this.lerpForGoogleExtraButtons.Value, 0));
				this.googleLeaderboardsButton.DrawGooglePlaySignInButton(AssetContainer.pointspritebatchtoplayer, this.HUDSheet, new Vector2(this.lerpForGoogleExtraButtons.Value, 0));
			}

			this.mAchievement.DrawButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			this.mCloud.DrawButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			this.mSupport.DrawButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			this.mCredits.DrawButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			this.mManual.DrawButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			this.mSoundFX.DrawTweakButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			this.mMusicFX.DrawTweakButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);

			
			if(DebugFlags.EnableLanguageButton)
			{
				this.mLanguage.DrawButton(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			}
			this.mLeaderBoard.DrawButton (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);

			this.googlePlayButton.DrawGooglePlaySignInButton(AssetContainer.pointspritebatchtoplayer, this.HUDSheet, new Vector2(this.lerpForGoogleButton.Value, 0));
		}

		/// <summary>
		/// Resets the screen
		/// </summary>
		private void ResetButtons ()
		{
			Game1.viewingSecondaryOptionsPage = false;
			// ResetButtons recreates all buttons rather than reusing them, and clearing both
			// delegates returns the update to menu mode on the next frame.
			ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Options);

			this.mDelegateUpdateFunc = null;
			this.mDelegateDrawFunc = null;

			// Layout: right column at x 598 holds achievement 250, cloud 350, support 450,
			// leaderboard 550; left column at x 198 holds language 150, sound 250, music 350,
			// credits 450, manual 550.
			int _starty = 250;
			Vector2 _size = new Vector2(300, 4);
			//-------------------------------
			
			this.mAchievement = new UIButton(new Vector2(598, _starty), _size);
			this.mAchievement.SetTitle(Localization.GetText(1537));
			
			_starty += 100;
			//-------------------------------
			
			this.mCloud = new UIButton(new Vector2(598, _starty), _size);
			this.mCloud.SetTitle(Localization.GetText(1538));
			
			_starty += 100;
			//-------------------------------
			
			this.mSupport = new UIButton(new Vector2(598, _starty), _size);
			this.mSupport.SetTitle(Localization.GetText(1539));
			
			_starty += 100;

			this.mLeaderBoard = new UIButton(new Vector2(598, _starty), _size);
			this.mLeaderBoard.SetTitle(Localization.GetText(1540));
			
			
			//-------------------------------
			
			this.mCredits = new UIButton(new Vector2(198, _starty - 100), _size);
			this.mCredits.SetTitle(Localization.GetText(1541));
			
			//-------------------------------
			
			this.mManual = new UIButton(new Vector2(198, _starty), _size);
			this.mManual.SetTitle(Localization.GetText(1542));

			_starty = 250;

			this.mSoundFX = new TweakButton(new Vector2(198, _starty), new Vector2(250, 4));
			
			_starty += 100;
			//-------------------------------
			
			this.mMusicFX = new TweakButton(new Vector2(198, _starty), new Vector2(250, 4));

			//-------------------------------
			this.mLanguage = new UIButton(new Vector2(198, 150), _size);
			// This title is a literal rather than a Localization lookup.
			this.mLanguage.SetTitle("Language");
			
			//-------------------------------
			
			this.googlePlayButton = new GooglePlaySignInButton(true);
			this.lerpForGoogleButton = new LerpHandler_Float();
			// Restarts the sign-in button's slide each time the menu is rebuilt.
			this.lerpForGoogleButton.SetLerp(false, -400, 0, 1.5f);			

			this.googleAchievementsButton = new GooglePlaySignInButton(true);
			this.googleAchievementsButton.SetNewScale(1.5f);

			this.googleLeaderboardsButton = new GooglePlaySignInButton(true);
			this.googleLeaderboardsButton.SetNewScale(1.5f);
			// Extra buttons start on top of the achievement and leaderboard buttons at 1.5 scale;
			// the update loop keeps them aligned.
			this.googleAchievementsButton.SetNewVLocation(this.mAchievement.GetPos());
			this.googleLeaderboardsButton.SetNewVLocation(this.mLeaderBoard.GetPos());

			this.lerpForGoogleExtraButtons = new LerpHandler_Float();
			this.lerpForGoogleExtraButtons.SetLerp(false, 200, 0, 2.0f);

			//-------------------------------	

			mMusicFX.mCurrentValue = (int)(Game1.MusicVolume * 10);
			mSoundFX.mCurrentValue = (int)(Game1.SFXVolume * 10);
			mSoundFX.mStepValue = 1;
			mSoundFX.mMinLimit = 0;
			mSoundFX.mMaxLimit = 10;
			mMusicFX.mStepValue = 1;
			mMusicFX.mMinLimit = 0;
			mMusicFX.mMaxLimit = 10;

		}
		/// <summary>
		/// UpdateAchievementFunc runs until the validator's Update returns false, then rebuilds the
		/// menu and slides it back in from the left, the side it left by.
		/// </summary>
		private void UpdateAchievementFunc()
		{
			if (!AchievementValidator.mInstance.Update (this.DeltaTime, this.MultiTouchTapArray, GameFont, localplayer))
			{
				this.ResetButtons ();
				this.LerpInButtons (UIObject.LERP_TYPE.LEFT);
			}	
		}

		/// <summary>
		/// SetupCloudFunc acts as a wait state that is re-run every frame. While mIsOptionMenu is
		/// true it does nothing. After that, with no player ID it returns to the menu; otherwise it
		/// switches to the cloud viewer.
		/// </summary>
		private void SetupCloudFunc()
		{
			// Are we starting from a sign in
			if(SignInController.mInstance.mIsOptionMenu)
			{
				// Do Nothing
			}

			// Do we not register as a user on Facebook or Gamecenter - Send to Sign In options screen
			else if (SignInController.mInstance.GetPlayerID() == "NULL") 
			{
				// With no player ID it goes back to the menu, restoring the mode buttons and
				// status bar that the cloud click moved away.
				this.SetUpModeButtons ();
				this.ToggleAllOffExceptThis (ButtonResult.Options);
				this.menustatusbar.LerpStatusBarOffScreen (false, false);
				this.ResetButtons ();
				this.LerpInButtons ();
			}

			// Setup Cloud Viewer
			else
			{
				this.mDelegateUpdateFunc = UpdateCloudFunc;
				this.mDelegateDrawFunc = DrawCloudFunc;

				this.menustatusbar.LerpStatusBarOffScreen (true, false);
				// After this the update delegate is no longer SetupCloudFunc, so setup runs once.
				this.Cloudviewer.Setup(Game1.GameFont, this.localplayer.heroes[this.SelectedLocalPlayerID], this.localplayer, menustate, this.menustatusbar, this.localplayer);
			}
		}

		private void UpdateCloudFunc()
		{
			// A false return ends the cloud page. The teardown also restores the mode buttons and
			// status bar that the cloud click moved.
			if (!this.Cloudviewer.Update(this.DeltaTime, this.MultiTouchTapArray, Game1.GameFont, this.localplayer))
			{
				this.ResetButtons();
				this.LerpInButtons (UIObject.LERP_TYPE.LEFT);
				this.SetUpModeButtons();
				this.ToggleAllOffExceptThis(ButtonResult.Options);
				this.menustatusbar.LerpStatusBarOffScreen (false, false);
			}
		}

		private void UpdateCreditsFunc()
		{
			// Credits end when the viewer's Update returns false; the buttons come back from the
			// right.
			if (!this.Creditsviewer.Update(this.DeltaTime, this.MultiTouchTapArray, Game1.MultTouchTouchLocations, this.localplayer))
			{
				this.ResetButtons ();
				this.LerpInButtons (UIObject.LERP_TYPE.RIGHT);
			}	
		}

		private void UpdateManualFunc ()
		{
			// The manual gets release taps and drag input as well as taps; on exit the status bar
			// hidden by the manual click is restored.
			if (!this.Manualviewer.Update (this.DeltaTime, this.MultiTouchTapArray, Game1.MultTouchTouchLocations, this.ReleaseTapArray, this.DragVector, this.localplayer))
			{
				this.ResetButtons ();
				this.LerpInButtons (UIObject.LERP_TYPE.RIGHT);
				this.SetUpModeButtons();
				this.ToggleAllOffExceptThis(ButtonResult.Options);
				this.menustatusbar.LerpStatusBarOffScreen (false, false);
			}	
		}

		/// <summary>
		/// UpdateLeaderboardFunc waits while mIsOptionMenu is true. Once cleared, it shows the
		/// leaderboard if GameCenter is authenticated, then clears both delegates so the menu
		/// resumes on the next frame. No lerp-in is needed because the buttons never left.
		/// </summary>
		private void UpdateLeaderboardFunc()
		{
			// if we came in from the option menu
			if(SignInController.mInstance.mIsOptionMenu)
			{
				return;
			}
			// If not from option menu then we came in from the login screen
			else if(GameCenter.IsAuthenticated(this.localplayer))
			{
				Game1.ShowLeaderboard(localplayer);
			}

			SignInController.mInstance.mIsLeaderboardPage = false;
			this.mDelegateUpdateFunc = null;
			this.mDelegateDrawFunc = null;
		}

		private void UpdateLanguageFunc()
		{
			// Unlike the other viewers, true here means the language page is finished.
			if (this.languageselectmanager.UpdateLanguageSelectManager(this.localplayer, this.DeltaTime, this.MultiTouchTapArray))
			{
				this.ResetButtons();
				this.LerpInButtons(UIObject.LERP_TYPE.RIGHT);
			}
		}

		private void DrawAchievementFunc ()
		{
			AchievementValidator.mInstance.Draw (AssetContainer.pointspritebatch, AssetContainer.pointspritebatchtoplayer, this.HUDSheet, AssetContainer.SpriteSheet, Game1.GameFont);
		}

		private void DrawCloudFunc ()
		{
			this.Cloudviewer.Draw(AssetContainer.pointspritebatch, AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, this.HUDSheet, GameFont);
		}

		private void DrawCreditsFunc ()
		{
			this.Creditsviewer.Draw(AssetContainer.pointspritebatch, AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, this.HUDSheet, GameFont);
		}

		private void DrawManualFunc ()
		{
			this.Manualviewer.Draw(AssetContainer.pointspritebatch, AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, this.HUDSheet, GameFont);
		}

		/// <summary>
		/// Intentionally empty: the leaderboard page draws nothing itself, since the menu buttons
		/// underneath remain drawn.
		/// </summary>
		private void DrawLeaderboardFunc ()
		{

		}

		private void DrawLanguageFunc()
		{
			this.languageselectmanager.DrawLanguageSelectManager(GameFont);
		}

	    private void UpdateButtonLerper ()
		{
			this.mAchievement.UpdateLerper(this.DeltaTime);
			// The tweak buttons expose UpdateLearper, while UIButtons use UpdateLerper.
			this.mSoundFX.UpdateLearper(this.DeltaTime);
			this.mMusicFX.UpdateLearper(this.DeltaTime);
			this.mSupport.UpdateLerper(this.DeltaTime);
			this.mCredits.UpdateLerper(this.DeltaTime);
			this.mCloud.UpdateLerper(this.DeltaTime);
			this.mLeaderBoard.UpdateLerper(this.DeltaTime);
			this.mManual.UpdateLerper(this.DeltaTime);
			this.mLanguage.UpdateLerper(this.DeltaTime);
			// The Google lerp handlers are advanced here as well, so they keep moving during
			// sub-pages.
			this.lerpForGoogleExtraButtons.UpdateLerpHandler(this.DeltaTime);
			this.lerpForGoogleButton.UpdateLerpHandler(this.DeltaTime);
	    }

		/// <summary>
		/// Each column slides in from its own side: the right column from RIGHT, the left column
		/// from LEFT. SetupCloudFunc uses this form.
		/// </summary>
		private void LerpInButtons ()
		{
			this.mAchievement.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
			this.mCloud.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
			this.mMusicFX.SetLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
			this.mSoundFX.SetLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
			this.mSupport.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
			this.mManual.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
			this.mCredits.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
			this.mLeaderBoard.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
			this.mLanguage.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpSpeed);
		}

		/// <summary>
		/// Every button enters from the one given side; sub-pages pass the side their exit used.
		/// </summary>
		private void LerpInButtons(UIObject.LERP_TYPE _lerpType)
		{
			this.mAchievement.SetupLerper(_lerpType, mLerpSpeed);
			this.mCloud.SetupLerper(_lerpType, mLerpSpeed);
			this.mMusicFX.SetLerper(_lerpType, mLerpSpeed);
			this.mSoundFX.SetLerper(_lerpType, mLerpSpeed);
			this.mSupport.SetupLerper(_lerpType, mLerpSpeed);
			this.mCredits.SetupLerper(_lerpType, mLerpSpeed);
			this.mManual.SetupLerper(_lerpType, mLerpSpeed);
			this.mLeaderBoard.SetupLerper(_lerpType, mLerpSpeed);
			this.mLanguage.SetupLerper(_lerpType, mLerpSpeed);
		}

		/// <summary>
		/// LerpOutButtons slides every menu button off toward one side. It also restarts the Google
		/// lerps, the extra-button one only when signed in.
		/// </summary>
		private void LerpOutButtons(UIObject.LERP_TYPE _lerpType, Player player)
		{
			this.mAchievement.LerpOffScreen(_lerpType);
			this.mSupport.LerpOffScreen(_lerpType);
			this.mMusicFX.LerpOffScreen(_lerpType);
			this.mSoundFX.LerpOffScreen(_lerpType);
			this.mCredits.LerpOffScreen(_lerpType);
			this.mCloud.LerpOffScreen(_lerpType);
			this.mManual.LerpOffScreen(_lerpType);
			this.mLeaderBoard.LerpOffScreen(_lerpType);
			this.mLanguage.LerpOffScreen(_lerpType);

			if(player.socialmanager.GetIsSignedIn(SocialType.Google_Play))
			{
				this.lerpForGoogleExtraButtons.SetLerp(false, 1024, 0, 2.0f);
			}

			this.lerpForGoogleButton.SetLerp(false, 0, 0, 2.0f);
		}

	}
}
