/*
 * Runs once per frame and drives the game as a state machine over `gamestate`. It first pumps
 * Spring messaging, works out a clamped and optionally sped-up `DeltaTime`, and handles
 * fade-driven screen changes. It then runs a fixed sequence of `if` blocks, usually one per
 * screen, and most pair a `...SetUp` state with its active state: the setup branch builds that
 * screen's controller and switches to the active state, and the controller is then updated in the
 * same frame. Screens request a change by setting `nextgamestate` and starting a fade to black,
 * and the fade block swaps `gamestate` once the screen is fully black. Because the blocks run in
 * order, a state assigned by an earlier block is often picked up by a later block in the same
 * frame.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Spring.Comms;
using PixelDice.TipScreen;
using PixelDice.Pokemans_revealScreen;
using PixelDice.StickerCollectionScreen;
using PixelDice.WheelOfFortune;
using PixelDice.NewContentHUB;
using PixelDice.Utils;
using PixelDice.RiskyTower;
using PixelDice.GoogleSummerSaleSplash;
using PixelDice.Coppa;
using PixelDice.MonsterIsland;
using PixelDice.MigrationManager;
using PixelDice.SpringUI;

namespace PixelDice
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Each screen block checks `gamestate` again after earlier blocks may have changed it, so
		/// the order of the blocks below decides which screen runs first after a switch.
		/// </summary>
		protected override void Update(GameTime gameTime)
		{
            // run Spring messaging
		    SpringCommManager.Singleton.PumpAndDump ();
		    // A missing local player is only logged here; the frame goes on, and many blocks below
		    // dereference `localplayer`.
		    if (localplayer == null) {
		        Android.Util.Log.Debug("EGG", "NOOOOOOO CRASSSSHH NOOOOO LOCALLL PLAAAYYYEERR");
		    }

		    // Frame time is clamped to 0.2 s, so a 0.5 s hitch still advances timers by 0.2 s.
		    DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
		    DeltaTime = MathHelper.Min(DeltaTime, 0.2f);

			if(DeathSkull.SpeedUpAcvtive)
			{

				// The speed-up factor is applied after the clamp, so the step used this frame can
				// exceed 0.2 s.
				DeltaTime *= DeathSkull.RoundOverDeltaTimeMultiplier;
		    }
			DoEveryLoop();

			UpdateForceMenuState();
         
			// The purchase overlay is updated on every screen, before fades and screen logic.
			if(iapoverlay != null){

				iapoverlay.UpdateIAP(DeltaTime, MultiTouchTapArray, this, GameFont);
			}

		// While any fade is running, input is cleared first, so the screen underneath ignores taps
		// until the fade ends.
		if(screenfade.FadeActive) 
				{
					EmptyInput_EachFrame();



				if (WaitForFadeBeforeGoingToDungeonIntroSetUp && !GamePaused) {
					// Once the fade-to-black finishes, the round moves to dungeon intro setup
					// behind the black screen, and the fade reverses to reveal it; the flag is
					// cleared so this happens only once.
					if (screenfade.FadeToBlackComplete) {
						gameroundstate = GameRoundState.DungeonIntroSetUp;
						screenfade.BeginFade (false);
						WaitForFadeBeforeGoingToDungeonIntroSetUp = false;
					}
					else if (!screenfade.FadeActive) {
						screenfade.BeginFade (true);
						ScreenFade.ForceColorToBlack = true;
					}	
				}
				else if(screenfade.FadeToBlackComplete && gamestate != nextgamestate) //This fader will change to the next screen state. 
					{
						screenfade.BeginFade (false);

						// Leaving the hunting grounds for the menu resets the clear colour and
						// background to the quest palette before the swap.
						if (gamestate == GameState.HuntingGrounds && nextgamestate == GameState.Menu) {
							ClearScreenColour.SetForQuests (scrollingbackgroundformenu);
							scrollingbackgroundformenu.UpdateColours (2);
							ClearScreenColour.UpdateColours (2);
						}
						// Leaving the freedom room for the menu hands out the loot list once;
						// clearing `FreedomRoomActive` stops a second payout.
						if (gameroundstate == GameRoundState.FreedomRoom && nextgamestate == GameState.Menu && gamestate != GameState.Menu && FreedomRoomActive) {
							FreedomRoomActive = false;
							LootDropList.GivePlayerItemsFromList (localplayer);
						}
						// The state becomes the requested one, usually a `...SetUp` state, which
						// the matching block below handles in this same frame.
						gamestate = nextgamestate;
						ScreenStateAsString.SetScreenViewForAnalytics (gamestate);
					}
			}


			// Initialize runs on the first frame only: it loads core assets, creates `PDelay`
			// (used at the end of every frame), and moves to splash setup, which the next block
			// runs in the same frame.
			if(gamestate == GameState.Initialize)
				{
					screenfade.InstantFade (false);
					OnFirstLoopDoThis (); //To check the screen resoloution, create the spriteBatches , get player ID and measure fonts.
					Player.ResetStaticVariablesToDefaults(localplayer);
					PDelay = new PurchasingDelay ();
					AssetContainer.LoadAssets(Content);
				    SimpleSprite.InitSpriteBatches(AssetContainer.pointspritebatch, AssetContainer.pointblendbatch);
				    SimpleSprite.AddSpriteSheet("SpriteSheet", AssetContainer.SpriteSheet);
					gamestate = GameState.SplashSetUp;

					// With `VerticulOrigingHeightOffset` at 0.125 and a reference height of 1000,
					// the target origin Y is -125 and the zoom origin Y is 500 + 125 = 625.
					VerticulOrigingHeightOffset = 0.125f;
					TargetWorldOriginandScale.Y = (ReferenceScreenRes.Y * -VerticulOrigingHeightOffset);
					ZoomOrigin.Y = ReferenceScreenRes.Y*0.5f + ReferenceScreenRes.Y*VerticulOrigingHeightOffset; 
                    CreateAttackButton();
					if (useRollAllButton) {
						CreateRollAllButton ();
					}
					//Sets the initial offest of the dungeon. 
					WorldOriginandScale.Y = TargetWorldOriginandScale.Y;
					WorldOrigin.Y = TargetWorldOriginandScale.Y;
				}


			if(gamestate == GameState.SplashSetUp || gamestate == GameState.Splash)
				{
				// Splash setup loads sound effects and the splash-time assets and builds the
				// splash screen, then runs the priority load.
				if(gamestate == GameState.SplashSetUp){
				     if (submenubuttons != null) {
                        submenubuttons = new List<FramedButton>();
				     }
					LoadSFX();
					ClearScreenColour.SetColourForSplash();
					AssetContainer.LoadAssetsDuringSplash();
				        DungeonTiles = AssetContainer.DungeonTiles;
					HUDSheet = AssetContainer.HUDSheet;
					splashscreen = new SplashScreen();
					splashscreen.SetUpSplashScreen();
					gamestate = GameState.Splash;
					PerformPriorityLoad(this);	
					gamestate = GameState.Splash;

				}

				bool splashcomplete = false;
				bool canskip = false;
				// The screen resolution is read again on every splash frame.
				GetScreenResolution ();



				// The splash screen drives the fade itself and reports when it has finished.
				splashcomplete = splashscreen.UpdateSplashScreen(DeltaTime, MultiTouchTapArray, screenfade, SplashMngr, out canskip, localplayer);


				// Once the splash finishes, the remaining loading runs, the clock is synced with
				// the server, and, when the feature is on, whether the player needs migrating is
				// recorded for the preview screen's exit.
				if(splashcomplete)
					{

					PerformFirstEssentialLoadDuringSplash ();
					
					PerformLoadDuringSplash ();

					localplayer.stats.datetimemanager.SmartForceGetTimeFromServer ();

					if (usingMigrationFeature) {
						needToMigratePlayer = PixelDice.MigrationManager.MigrationManager.PlayerMigrationCheck (localplayer);
					}
				}

									
					// The splash only hands over when the fade alpha is effectively full, and not
					// in Spring-loaded mode. The next screen is chosen in priority order: summer
					// sale splash, 40 sale splash, COPPA screen, then preview. Both state fields
					// are set together, so the fade block does not swap again.
					if(screenfade.fAlpha > 0.999999f && !splashscreen.SPringLoadedMode)
                    {
                    if (FlagSettings.IsGoogleSummerSale)
                    {
                        nextgamestate = GameState.googlesplashsetup;
                        gamestate = GameState.googlesplashsetup;
                    }
                    else if (FlagSettings.IsGoogle40SummerSale)
                    {
                        nextgamestate = GameState.google40SplashSetUp;
                        gamestate = GameState.google40SplashSetUp;
                        google40Splash = new PixelDice.GoogleSummerSaleSplash.Google40SaleController(googleSaleSplash, GameFont);
                    }
                    else if (CoppaChecker.CheckShowCoppa())
                    {
                        nextgamestate = GameState.CoppaSetUp;
                        gamestate = GameState.CoppaSetUp;
                    }
                    else
                    {
                        nextgamestate = GameState.PreviewSetUp;
                        gamestate = GameState.PreviewSetUp;
                    }
                    }

				// Arriving at the preview from the splash starts the fade-in and creates the
				// preview here, so the preview block below finds it already built.
				if(gamestate == GameState.PreviewSetUp)
					{
					screenfade.BeginFade (false);
					ClearScreenColour.SetCOloursForDemonstrationScreen ();
					preview = new Preview (SplashMngr);
					}

			}

            #region Google Summer Sale
            // The sale splash is built on its first frame, and the fade back from black starts
            // then.
            if (gamestate == GameState.googlesplashsetup || gamestate == GameState.googlesplash)
            {
                if(gamestate == GameState.googlesplashsetup)
                {
                    googlesplash = new GoogleSummerSaleController(ref SplashMngr);
                    gamestate = GameState.googlesplash;
                    screenfade.BeginFade(false);
                }

                bool complete = googlesplash.UpdateGoogleSummerSaleSplash(MultiTouchTapArray, DeltaTime);

                // The preview is built ahead of time once the fade-in has fully cleared, so it is
                // ready when the sale splash ends.
                if(screenfade.fAlpha == 0 && preview == null)
                {
                    preview = new Preview(SplashMngr);
                }

                // Finishing asks for the preview and fades to black; the fade block at the top
                // then makes the switch.
                if(complete)
                {
                    nextgamestate = GameState.PreviewSetUp;
                   screenfade.BeginFade(true);
                }

            }
            #endregion

            #region Google 40 Summer Sale Splash
            // On its first frame this splash only starts the fade-in; it is updated only on later
            // frames when no fade is running, and it reads only the first tap slot.
            if(gamestate == GameState.google40SplashSetUp || gamestate == GameState.google40Splash)
            {
                if(gamestate == GameState.google40SplashSetUp)
                {
                    gamestate = GameState.google40Splash;
                    screenfade.BeginFade(false);
                }
                else if(gamestate == GameState.google40Splash && !screenfade.FadeActive)
                {
                    bool complete = google40Splash.UpdateGoogle40SaleController(DeltaTime, MultiTouchTapArray[0], GameFont);

                    if(complete)
                    {
                        // The preview is created here, so the preview setup branch skips creating
                        // it and skips starting another fade.
                        preview = new Preview(SplashMngr);
                        nextgamestate = GameState.PreviewSetUp;
                        screenfade.BeginFade(true);
                    }
                }
            }
            #endregion
            #region Coppa Screen
            // The COPPA manager is created once on setup and then updated every frame with the
            // touch, drag and fade state; it handles its own exit.
            if (gamestate == GameState.CoppaSetUp || gamestate == GameState.Coppa) {
                if (gamestate == GameState.CoppaSetUp) {
                    gamestate = GameState.Coppa;
                    screenfade.BeginFade (false);

                    coppamanager = new PixelDice.Coppa.CoppaManager (localplayer);
                   
                }
                coppamanager.UpdateCoppaManager(localplayer, MultiTouchTapArray, DeltaTime, screenfade, DragActive, DragVectorThisFrame, MultTouchTouchLocations);
            }
            #endregion
			if(gamestate == GameState.PreviewSetUp || gamestate == GameState.Preview)
				{
					// The preview may already exist if the splash or a sale screen built it; only
					// otherwise are its colours, object and fade-in set up here.
					if(gamestate == GameState.PreviewSetUp){
						if(preview == null){
							ClearScreenColour.SetCOloursForDemonstrationScreen ();
							preview = new Preview (SplashMngr); 

							screenfade.BeginFade (false);
						}
						gamestate = GameState.Preview;
						ClearScreenColour.SetForPreviewScreen ();
						// Setting `nextgamestate` to the current state arms the skip check below.
						// Once a skip sets a different target, later taps are ignored while the
						// fade runs.
						nextgamestate = GameState.Preview;
						MusicManager.playsong (SongTitle.IntroTrack, ref MusicMngr, true);
					    Hero.SetDrawRectanglesFrom(localplayer);
					}
					
					preview.UpdatePreview(DeltaTime);
					///The system has to check whether or not the player can skip this screen. 

					if(preview.canskip && gamestate == nextgamestate) {
					   // A skip comes from the screen timer passing 18, the back button, or any
					   // tap slot whose X is 0 or more; a negative X marks an empty slot.
					   bool pressed = false;
					   if(preview.ScreenTimer > 18)
                        {
					          pressed = true;
					   }
								
						if(localplayer.playerinput.BackbuttonPressed)
						{
							pressed = true;
							// The back press is consumed here, so the next screen does not see it
							// too.
							localplayer.playerinput.BackbuttonPressed = false;
						}
						else
						{
							for(int i = 0; i < MultiTouchTapArray.Length; i++) {
								if(MultiTouchTapArray[i].X >= 0) {
									pressed = true;
								}
							}
						}
						if(pressed) {

						    screenfade.BeginFade(true);
                            // On the web player without Sollenex sign-in, the sign-in screen comes
                            // first. Otherwise the menu is next, or the migration screen when a
                            // migration was flagged during the splash.
                            if (Platform_WebPlayer && !SignInController.mInstance.mIsSignInToSollenex)
                            {
                                nextgamestate = GameState.WebSignInSetUp;
                            }
                            else
                            {
								nextgamestate = GameState.MenuSetUp;

								if(usingMigrationFeature & needToMigratePlayer){
									nextgamestate = GameState.serverMigrationSetUp;
								}
						   }
						}
					}					
				}

            #region Web Sign In Screen
		    // The sign-in pop-up is created once and then updated every frame; its update receives
		    // the game object.
		    if (gamestate == GameState.WebSignInSetUp || gamestate == GameState.WebSignIn)
		    {
		        if (gamestate == GameState.WebSignInSetUp)
		        {
		            gamestate = GameState.WebSignIn;
		            singleSignInScreen = new SingleSignInPopUpScreen(GameFont, localplayer);
		        }
                singleSignInScreen.UpdateSingleSignInPopUpScreen(DeltaTime, MultiTouchTapArray, localplayer, this);
            }
            #endregion

		// Overlays are updated before the menu block, so on a `MenuSetUp` frame they are skipped
		// until the next frame.
		if (gamestate == GameState.Menu || gamestate == GameState.HuntingGrounds) {
				UpdateOverlays ();
			}

			if(gamestate == GameState.MenuSetUp || gamestate == GameState.Menu)
				{
					// Menu setup resets hero rectangles, swipes, pending shop transfers and the
					// speed-up button, starts the menu music, and forces the fade colour to black.
					if(gamestate == GameState.MenuSetUp){
					Hero.SetDrawRectanglesFrom(localplayer);
					DisableOrEneableSwipes (true, true, false, false);
					CharacterSelect.Largescale = 13 * ScreenRationReductionMultiplier.Y;
					Shop_PurchasedItemsWaitingForTransfer.ResetItems ();
					GameSpeedModifier.Feature_SpeedUpButtonEnabled = false;
					MusicManager.playsong (SongTitle.BocBoc, ref MusicMngr, false);
					ScreenFade.ForceColorToBlack = true;
					screenfade.SetAllColours (0, 0, 0);
						localplayer.stats.datetimemanager.SmartForceGetTimeFromServer (); //This gotta happen
						bool CanUpdate = false;
						DateTime newUniqueDate = localplayer.stats.GetServerCorrectDateTime (out CanUpdate, false);

					// The unique-day counter changes only when the server-corrected time is
					// available.
					if(CanUpdate){

					// If the last unique day is day 10 and the server date is day 12, day 10 is
					// earlier than day 11, so the counter goes up and the last day becomes day 12.
					// A return on day 11 changes nothing.
					if (Player.LastUniqueDay.CompareTo (newUniqueDate.AddDays (-1)) < 0) {
					 	Player.LastUniqueDay = newUniqueDate;
						Player.Stat_UniqueDaysLoggedIn ++;
					}
					// If the stored day is more than a day past the server date, it is reset to
					// the server date without counting a new day.
					if(Player.LastUniqueDay.CompareTo(newUniqueDate.AddDays(1)) > 0){
						Player.LastUniqueDay = newUniqueDate;
					}

					}
					else {
							Console.WriteLine("Player is offline... cant update last unique day");// As the player will have gotten here. we dont actually to do anything.
						}



					// The menu is built before the state switches, and the sign-in change check
					// follows once the menu exists.
					SetUpMenu ();
					gamestate = GameState.Menu;


					SignInChange.CheckSignInForChange(localplayer);

					// Stickers gathered in the last tower send the player straight to the sticker
					// viewer, which runs further down in this same frame.
					if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower != null) {


						if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count > 0) {
							gamestate = GameState.StickerViewerSetUp;
						}
					}

				}
					
					// The menu is not updated on the frame that redirects to the sticker viewer.
					if(gamestate != GameState.StickerViewerSetUp) //This is a new addition as the menu wasnt updating when the sticker collection screen was down.
						{UpdateMenu();}
				}

			if(gamestate == GameState.HuntingGroundsSetUp || gamestate == GameState.HuntingGroundsFirstRunSetUp|| gamestate == GameState.HuntingGrounds)
				{
					// Both setup states build the lobby. The first-run variant also flags the new
					// trophy dice reveal and resets the PVP freezing notice.
					if(gamestate == GameState.HuntingGroundsSetUp || gamestate == GameState.HuntingGroundsFirstRunSetUp)
					{
						if(gamestate == GameState.HuntingGroundsFirstRunSetUp)
						{
							HasComeFromWorldMap_NewTrophyDiceReveal = true;
							PVP_GameManager.ShowUpdatedFreezingMode = false; // This has to be set up again. 
						}

						SetUpPVPLobby();

						gamestate = GameState.HuntingGrounds;

					}
					UpdatePVP_Lobby();
				}

			if(gamestate == GameState.ContentHUB || gamestate == GameState.ContentHUBSetUp)
				{
					if(gamestate == GameState.ContentHUBSetUp){
						// The content hub is built once; each update gets `SelectedLocalPlayerID`
						// by reference.
						newcontenthub = new NewContentHUBManager (localplayer);
						gamestate = GameState.ContentHUB;
					}
					newcontenthub.UpdateNewContentHUBManager (scrollingbackgroundformenu, localplayer, DeltaTime, MultiTouchTapArray, this, GameFont, ref SelectedLocalPlayerID);
				}
				
			if(gamestate == GameState.MonsterRevealedSetUp || gamestate == GameState.MonsterRevealed)
				{
					// Monster and hero reveals share the same controller type and differ only in
					// the flag passed to setup (true for monsters here, false for heroes below).
					if(gamestate == GameState.MonsterRevealedSetUp){
						gamestate = GameState.MonsterRevealed;
						PokemansRevaelaScreen = new RevalScreenController ();
						PokemansRevaelaScreen.SetUpPokemansRevealScreen (true);
					}

					PokemansRevaelaScreen.UpdatePokemansScreen (MultiTouchTapArray, DeltaTime, this);
				}

			if(gamestate == GameState.RiskyTowerRewardScreenSetUp || gamestate == GameState.RiskyTowerRewardScreen || gamestate == GameState.RiskyTowerRewardScreenSetUp_part2)
				{


				// The results manager is built from the character select screen, so that screen
				// must already exist.
				if(gamestate == GameState.RiskyTowerRewardScreenSetUp){
					riskytowerresultsmanager = new RiskyTowerResultsManager(character_monsterSelectScreen.characterselect, localplayer, ref SelectedLocalPlayerID, scrollingbackgroundformenu, GameFont);
				
					gamestate = GameState.RiskyTowerRewardScreen;
						
					}

				// Part two reuses the manager built in the first setup and only moves it to the
				// tower floor view, so the first setup must have run earlier.
				if(gamestate == GameState.RiskyTowerRewardScreenSetUp_part2){

					riskytowerresultsmanager.SetToTowerFloorView(scrollingbackgroundformenu, localplayer);
					gamestate = GameState.RiskyTowerRewardScreen;

					}


				riskytowerresultsmanager.updateriskytowerresultsmanager(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, this);

				}

			if(gamestate == GameState.HeroRevaled || gamestate == GameState.HeroRevaledSetUp)
				{
					if(gamestate == GameState.HeroRevaledSetUp){
						PokemansRevaelaScreen = new RevalScreenController ();
						PokemansRevaelaScreen.SetUpPokemansRevealScreen (false);
						gamestate = GameState.HeroRevaled;
					}
					PokemansRevaelaScreen.UpdatePokemansScreen (MultiTouchTapArray, DeltaTime, this);
				}

			if (gamestate == GameState.WheelOfFortuneSetUp || gamestate == GameState.WheelOfFortune) {
					if(gamestate == GameState.WheelOfFortuneSetUp){
						gamestate = GameState.WheelOfFortune;
						// The wheel is built once on setup; the menu's scrolling background keeps
						// animating behind it.
						wheeloffortune = new WheelOfFortuneManager (localplayer, SelectedLocalPlayerID, ref MusicMngr);
					}

					scrollingbackgroundformenu.UpdateScrollingBackGround (DeltaTime);

					wheeloffortune.UpdateWheelOfFortuneManager (DeltaTime, MultiTouchTapArray, screenfade, localplayer, this);
			}

			if(gamestate == GameState.ShopSetUp || gamestate == GameState.Shop)
				{
					// Players with no completed level in the first area never reach the shop:
					// pending purchases are reset and both state fields go straight to game setup.
					if(Player.CompletedLevelsPerArea[0] < 1) //Prevents access to the shop if the player hasnt beaten the first boss.
                    {
						Shop_PurchasedItemsWaitingForTransfer.ResetItems ();
						gamestate = GameState.GameSetUp;
						nextgamestate = GameState.GameSetUp;
					}
					else{
						if(gamestate == GameState.ShopSetUp){ 
							// The tip screen can take over before the shop is built. Its exit
							// requests `ShopSetUp` again, so this check runs once more on return.
							if(TipScreenController.CheckWhetherOrNotWeShouldACtivateTipScreen(localplayer, SelectedLocalPlayerID)){
								gamestate = GameState.TipModeSetUp;
							}
							else{
								ShopKeeperController.FirstMessageAfterSetUp = true;
								MusicManager.playsong (SongTitle.Train, ref MusicMngr, true);
								Shop_PurchasedItemsWaitingForTransfer.ResetItems ();
								gamestate = GameState.Shop;
								shopcontroller = new ShopController ();
								shopcontroller.SetUpNewShop (localplayer, GameFont, SelectedLocalPlayerID);
							}
						}
					
						if(gamestate == GameState.Shop)
							{
							bool GoToNextStateisMenu = false;

								bool readytogonext = shopcontroller.UpdateShopContreoller (MultiTouchTapArray, DeltaTime, GameFont, localplayer, this, MusicMngr, out GoToNextStateisMenu);
								// Readiness counts only when no fade is running, so one
								// confirmation starts exactly one fade. The target is the menu if
								// requested, the tower intro for an unresumed Risky Tower run, and
								// otherwise a new game.
								if(readytogonext && !screenfade.FadeActive)
									{
										PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);
										screenfade.BeginFade (true);
									if(GoToNextStateisMenu){
										nextgamestate = GameState.Menu;
										}
									else if(RiskyTowerActive && !RiskyTowerResumed) {
										nextgamestate = GameState.RiskyTowerIntroSetUp; 
										}
									   else {
										   nextgamestate = GameState.GameSetUp;
										   }
									}
								
							}
						}
					// During PVP, the shop states are replaced with game setup on every frame,
					// whichever branch ran above.
					if(PVP_Active) //A quck test to see if this fix the PVP freezing problem.
					{
						nextgamestate = GameState.GameSetUp;
						gamestate = GameState.GameSetUp;
					}
				}

			if(gamestate == GameState.TipModeSetUp || gamestate == GameState.TipMode)
				{
					if(gamestate == GameState.TipModeSetUp){
						tipscreencontroller = new TipScreenController (localplayer, GameFont, this);
						gamestate = GameState.TipMode;
					}
					bool canexit = tipscreencontroller.UpdateTipScreenController (DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, this);
					if(canexit){
						screenfade.BeginFade (true);
						nextgamestate = GameState.ShopSetUp;
					}
				}

			if(gamestate == GameState.RiskyTowerIntroSetUp || gamestate == GameState.RiskyTowerIntro)
						{
							// The intro is built for the selected hero, and that same hero is
							// passed on every update.
							if(gamestate == GameState.RiskyTowerIntroSetUp)
							{
								riskytowerintro = new RiskyTowerIntroManager(localplayer.heroes[SelectedLocalPlayerID]);
								gamestate = GameState.RiskyTowerIntro;
							}

							riskytowerintro.UpdateRiskyTowerIntroManager(DeltaTime, localplayer.heroes[SelectedLocalPlayerID], MultiTouchTapArray, this);
						}
				
			if(gamestate == GameState.GameSetUp || gamestate == GameState.Game)
			{
				// Game setup picks the sad tune for the freedom room and battle music otherwise,
				// then calls `SetUpGame` before the per-frame game loop.
				if(gamestate == GameState.GameSetUp){
					if(FreedomRoomActive){
						MusicManager.playsong(SongTitle.SadTune, ref MusicMngr, true);
					}else {
						MusicManager.playsong(SongTitle.RandomBattleMusic, ref MusicMngr, true);
						}
					SetUpGame (localplayer);
					gamestate = GameState.Game;
				}

				UpdateGameLoop();
					
			}




			if(gamestate == GameState.QuestResultsSetUp || gamestate == GameState.QuestResults)
				{

					if(gamestate == GameState.QuestResultsSetUp){
						// PVP rounds skip quest results. Otherwise the quest screen is shown only
						// if the manager says so, after the level-end quest check has run.
						if(PVP_Active){
							gamestate = GameState.ResultsSetUp;
						}
						else if(PixelDice.Quests.QuestResultsScreen.QuestResultsScreenManager.CheckWhetherQuestsShouldShow()) {
							QuestTracker.questtracker.LevelIsOverCheckQuests (localplayer, SelectedLocalPlayerID);
								questresultsscreen = new PixelDice.Quests.QuestResultsScreen.QuestResultsScreenManager(GameFont, localplayer, SelectedLocalPlayerID);
								gamestate = GameState.QuestResults;
						}
						else{
							gamestate = GameState.ResultsSetUp;
						}

						// Every tenth level beaten this session, once the third area has a
						// completed level, the counter returns to 0 and the cloud-save reminder is
						// armed. Before that area is done, the counter keeps growing past 10.
						LevelsBeatenSinceStartingThisSession++;
									
									if(LevelsBeatenSinceStartingThisSession >= 10 && Player.CompletedLevelsPerArea[2] > 0) {
										LevelsBeatenSinceStartingThisSession = 0;
										PixelDice.CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = true;
									}
							}

							if(gamestate == GameState.QuestResults)
							{
									questresultsscreen.UpdateQuestResultsManager(DeltaTime, MultiTouchTapArray, screenfade, GameFont, localplayer, SelectedLocalPlayerID);
							}

						
				}

			if(gamestate == GameState.ResultsSetUp || gamestate == GameState.Results)
				{
					if(gamestate == GameState.ResultsSetUp){
						
						// The victory tune fades in only if the selected hero survived and it is
						// not already playing.
						if(localplayer.heroes[SelectedLocalPlayerID].battledata.Health > 0 && MusicManager.CurrentlyPlayingSong != SongTitle.VictoryTune){
							MusicManager.BeginFadeOut(0.5f,  SongTitle.VictoryTune);
						}
						
						GameSpeedModifier.Feature_SpeedUpButtonEnabled = false;
						// `SetUpResults` runs before the controller is created and filled with
						// this round's monster capture lists.
						SetUpResults ();
						gamestate = GameState.Results;

						resultsscreencontroller = new ResultsScreenController(); 

					SaveScoreToIosGameCenter (localplayer);
					
	
					resultsscreencontroller.SetUpResultsController (localplayer.heroes[SelectedLocalPlayerID],
						MonstersSeenThisRound_Temp, 
						MonstersCapturedThisRound_Temp, 
						localplayer, 
						scrollingbackgroundformenu,
						MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp,
						MonstersCapturedSecondaryColours_Temp,
						IDForMonstersCaptured_SecondaryColour,
						monsters, this);

					}
					
					UpdateResults();
				}

			 // The sticker viewer also updates the world origin each frame, and it takes both tap
			 // and release input.
			 if(gamestate == GameState.StickerViewerSetUp || gamestate == GameState.StickerViewer) {
			  		if(gamestate == GameState.StickerViewerSetUp){
						gamestate = GameState.StickerViewer;
						stickerviewer = new StickerCollectionManager(localplayer, scrollingbackgroundformenu, GameFont);
				 	}
					UpdateWorldOrigin ();
					stickerviewer.UpdateStickerCollectionManager(DeltaTime, MultiTouchTapArray, this, ReleaseTapArray, scrollingbackgroundformenu, GameFont, localplayer, MultTouchTouchLocations);
			}

				// The force-update screen can come before the menu background exists, so it
				// creates one if needed.
				if(gamestate == GameState.forceupdate || gamestate == GameState.forceupdate_setup) {
					if(gamestate == GameState.forceupdate_setup) {
						versionnumber_forceupdate = new version_number_force_update();
						versionnumber_forceupdate.SetUpSignforce_update(GameFont);
						if(scrollingbackgroundformenu == null){
							scrollingbackgroundformenu = new ScrollingBackground(Rnd);
						}
						gamestate = GameState.forceupdate;
					}
					versionnumber_forceupdate.Updateforce_update(DeltaTime, scrollingbackgroundformenu, MultiTouchTapArray);
				}


			// Monster Island runs only while the feature flag allows it; its setup also creates
			// the background if needed.
			if (!Feature_MonsterIslandDisabled) {
					if (gamestate == GameState.MonsterIsland || gamestate == GameState.MonsterIslandSetUp) {
						if (gamestate == GameState.MonsterIslandSetUp) {
							monsterIsland = new MonsterIslandMainPage (localplayer);
							if (scrollingbackgroundformenu == null) {
								scrollingbackgroundformenu = new ScrollingBackground (Rnd);
							}

							monsterIsland.SetUpMonsterIslandMainPage ();

							gamestate = GameState.MonsterIsland;

						}
						scrollingbackgroundformenu.UpdateScrollingBackGround (DeltaTime);
					monsterIsland.UpdateMonsterIslandMainPage (DeltaTime, MultiTouchTapArray, ReleaseTapArray, screenfade, worldmap, this, localplayer, partyportraits, DragActive, DragVectorThisFrame, ScrollerActive);
					}
				}

			// The migration screen runs only when the feature is on. The fade-to-black starts when
			// the screen finishes, but the move to the menu waits until the fade is complete and
			// the migration manager reports completion.
			if(usingMigrationFeature) {
					if(gamestate == GameState.serverMigrationSetUp || gamestate == GameState.serverMigration )
					{
						if(gamestate == GameState.serverMigrationSetUp) {

							migrationScreen = new MigrationRewardScreen(GameFont, localplayer, SelectedLocalPlayerID);
						
							if(scrollingbackgroundformenu == null){
								scrollingbackgroundformenu = new ScrollingBackground(Rnd);	
							}

							gamestate = GameState.serverMigration;
						}

						scrollingbackgroundformenu.UpdateScrollingBackGround (DeltaTime);
						bool finished = migrationScreen.UpdateMigrationRewardScreen(DeltaTime, MultiTouchTapArray, false, localplayer, this,GameFont);

						if(finished) {
							screenfade.BeginFade(true);
						}

						if(screenfade.FadeToBlackComplete && PixelDice.MigrationManager.MigrationManager.MigrationComplete)
						{
							// Both state fields are set directly, so the fade block at the top
							// does not swap the state again.
							nextgamestate = GameState.MenuSetUp;
							gamestate = GameState.MenuSetUp;
						}
					}
				}

			// The sign-in change screen builds its own background if the menu never did, then
			// updates every frame.
			if(gamestate == GameState.SignInChangeSetUp || gamestate == GameState.SignInChange) {
					if(gamestate == GameState.SignInChangeSetUp) {
						SignInChanger = new SignInChange();
						if(scrollingbackgroundformenu == null){
							scrollingbackgroundformenu = new ScrollingBackground(Rnd);
						}
						SignInChanger.SetUpSignInCHange(GameFont, scrollingbackgroundformenu);
						gamestate = GameState.SignInChange;
					}
					SignInChanger.UpdateSigninChange(DeltaTime, scrollingbackgroundformenu, MultiTouchTapArray, localplayer);
				}

		// The Spring UI manager is created once for the local player and then updated every frame.
		if(gamestate == GameState.SpringUISetUp || gamestate == GameState.SpringUI) {
				if(gamestate == GameState.SpringUISetUp) {
					gamestate = GameState.SpringUI;
					springUIManager = new PixelDice.SpringUI.SpringUIManager(localplayer);
					}
				springUIManager.UpdateSpringUI(localplayer, DeltaTime);				
			}
		///needs to be at the end so that it wont get overwritted 
			PDelay.UpdatePurchaseMessage (DeltaTime);

			// Camera shake advances on every screen using the same scaled `DeltaTime`.
			CameraShake.UpdateCameraShake (DeltaTime);


			// The base game update runs last, after all state handling for this frame.
			base.Update(gameTime);

		}

	}
}
