/*
 * Runs the dice smashing screen. SetUpDiceSmasher builds every part of the screen,
 * UpdateDiceSmasher advances them once per frame and returns true only after an exit has finished,
 * and DrawDiceSmasher renders them; setup must run first because update and draw use the fields it
 * creates. Static flags connect this screen to others: ForcNewDiceMachine rebuilds the machine on
 * the next update, DisableButtonsForDiceSmasher blocks exit and IAP taps, and the CameFrom flags
 * are read by DiceSmasherExplosion to choose where to return. When the machine reports a smash
 * press, the scene slides 1050 units left, and once that slide completes a DiceSmasherExplosion
 * takes over update and draw.
 */
using Android.Runtime;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO.Compression;
using Android.Runtime;
using Spring.Comms;
namespace PixelDice
{
	//This controls the Machine in which you get new dice from
	class DiceSmasher
	{

		/// <summary>
		/// Public static so other code can request a rebuild; the next UpdateDiceSmasher recreates
		/// the machine and info panel, resets the info lerper and clears this flag.
		/// </summary>
		public static bool ForcNewDiceMachine;


		/// <summary>
		/// While true, cancel taps and back presses are ignored, IAP taps do nothing, and the
		/// cancel, IAP, info and probability drawing is skipped.
		/// </summary>
		public static bool DisableButtonsForDiceSmasher;

		//Comming to this screen from elsewher qin the game
		public static bool CameFromDiceBuilder, CameFromCaptureDiceBuilder , CameFromInventory, CameFromTownMap;

		bool ScreenExiting;
		ShopEnvironment environment;
		DiceMiner_InfoScreen dicesmashinfo;
		ShopLerper lerper;
		DiceMachineClass DiceMachine;
		MonsterHunter_CharacterPortraitManager portraits;
		DiceSmasherCancelButton cancelbutton;
		DiceSmasherIAPShortCut GetIAPbutton;
		MenuStatusBar_MiniStatusBar minimenustatusbar;
		/// <summary>
		/// Latched on the first frame the machine reports added dice; it gates the probability
		/// display and makes the info lerper slide off only once.
		/// </summary>
		bool DicaeHaveBeenAdded;
		DiceSmasherExplosion diceSmasherExplosion;
		/// <summary>
		/// Set when the smash press starts the slide; DiceExplosionActive follows once
		/// LerpForDiceExplosion completes. Both are static, so SetUpDiceSmasher resets them on
		/// every visit.
		/// </summary>
		static bool DiceExplosionAboutToBeActive;
		public static bool DiceExplosionActive;
		Lerp_OffsetManager LerpForDiceExplosion;
		bool IAPOverlayACtive;
		Vector2 bigButtonLocation;
		getMoreUncutDiceButton getMoreDiceButton;
		Vector2 buttonOffset;
		public static bool justPressedSmash;


		public void SetUpDiceSmasher(Player localplayer, SpriteFont GameFont, int selectedHeroID)
		{

			// Statics survive between visits to the screen, so each setup clears them.
			justPressedSmash = false;

			DisableButtonsForDiceSmasher = false;
			LerpForDiceExplosion = new Lerp_OffsetManager();
			lerper = new ShopLerper();
			lerper.SetUp();

			ScreenExiting = false;
			DiceExplosionActive = false;
			DiceExplosionAboutToBeActive = false;
		
			dicesmashinfo = new DiceMiner_InfoScreen();
			dicesmashinfo.SetUpDiceMinerSmashScreen(GameFont , localplayer );
			cancelbutton = new DiceSmasherCancelButton();
			cancelbutton.SetUpBackButton(localplayer  );

			GetIAPbutton = new DiceSmasherIAPShortCut();
			GetIAPbutton.SetUpIAPButton(localplayer);

			portraits = new MonsterHunter_CharacterPortraitManager();
			// selectedHeroID must be a valid index into localplayer.heroes.
			portraits.SetUpMonsterHunterPortraits(localplayer.heroes[selectedHeroID] , false, 620);




			//So this technically isn't this forse due, but it is visually like it,
			portraits.SetUpMiner();

			environment = new ShopEnvironment();
			// Reads portraits.floorHeight, so the portraits must be set up before the environment.
			environment.SetUpForDiceSmasher(portraits.floorHeight  );


			DiceMachine = new DiceMachineClass();
			DiceMachine.SetUpDiceMachine(localplayer);
			
			minimenustatusbar = new MenuStatusBar_MiniStatusBar();
			minimenustatusbar.SetUpNewMiniStatusBar(true, false, false);

			//Can we get a new uncut dice

			bigButtonLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.294f, Game1.ReferenceScreenRes.Y * 0.4f); 
			// This button only counts taps and is only drawn while the player has zero uncut dice;
			// UpdateDiceSmasher toggles enabled each frame.
			getMoreDiceButton = new getMoreUncutDiceButton(ButtonResult.Inventory_NoUncutDice, bigButtonLocation, false, 1, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer); 
			getMoreDiceButton.GoldenFlashingText = true;

		}

	
		public bool UpdateDiceSmasher(Vector2[] MultiTouchTapArray, float DeltaTime, SpriteFont GameFont, Vector2[] MultiTouchTouchLocations , Player localplayer)
		{
			// Stays false until an exit has started and CheckLerpsComplete reports that its lerps
			// are done.
			bool returningtrue = false;


			//Force a new dice machine if need be
			if (ForcNewDiceMachine)
			{
				justPressedSmash = false;
			
				DiceMachine = new DiceMachineClass();
				DiceMachine.SetUpDiceMachine(localplayer);
				DicaeHaveBeenAdded = false;
				dicesmashinfo = new DiceMiner_InfoScreen();
				lerper.SetUp();
		
				dicesmashinfo.SetUpDiceMinerSmashScreen(GameFont, localplayer);

				ForcNewDiceMachine = false;




			}

			IAPOverlayACtive = IAP_OverLayController.IAPViewerActive;





			// Once the explosion is active, this whole block is skipped, and only the explosion
			// and the slide lerp are updated.
			if (DiceExplosionActive == false)
			{

				if (localplayer.UncutDiceCount == 0)
				{
					getMoreDiceButton.enabled = true;
				}
				else { getMoreDiceButton.enabled = false; }
				//Get IAP?


				if ((GetIAPbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime) || getMoreDiceButton.UpdateButton(MultiTouchTapArray, DeltaTime)) == true)
				{
					if (DisableButtonsForDiceSmasher == false)
					{
						Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);

						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

				
					}
				}

				else
				{

					// Starts the explosion once a slide started on an earlier frame has finished;
					// the same check runs again after the machine update.
					if (DiceExplosionAboutToBeActive == true)
					{

						if (DiceExplosionActive == false)
						{

							if (LerpForDiceExplosion.IsLerpComplete())
							{
								DiceExplosionActive = true;
								diceSmasherExplosion = new DiceSmasherExplosion();
								diceSmasherExplosion.SetUp();
							}
						}

					}

					minimenustatusbar.UpdateMenuStatusBar(DeltaTime );

					if (DicaeHaveBeenAdded == true) { DiceSmasherProbabilityDisplay.UpdateDiceSmasherProbability(DeltaTime); }

					bool justPressedButton = false;
					// Returns whether dice were added, and reports through the out parameter
					// whether the smash button was pressed this frame.
					bool DicAdded = DiceMachine.UpdateDiceMachine(DeltaTime, MultiTouchTapArray, MultiTouchTouchLocations, out justPressedButton, localplayer);

					if (justPressedButton == true)
					{
						// The guard keeps repeat presses from restarting the slide. The offset
						// moves from (0,0) to (-1050,0) at speed 2, and draw applies it to the
						// environment, machine, portraits, info and IAP button.
						if(DiceExplosionAboutToBeActive == false)
						{
							justPressedSmash = true;
							DiceExplosionAboutToBeActive = true;
							LerpForDiceExplosion.SetUpCustomLerp(Vector2.Zero, new Vector2(-1050, 0));
							LerpForDiceExplosion.SetLerpSpeed(2);

							cancelbutton.LerpOffScreen();
							minimenustatusbar.LerpOffScreen();
						}
					
					}

					if (DicAdded == true)
					{
						// Without the latch, lerper.LerpOffscreen would be called again on every
						// frame that adds dice.
						if (DicaeHaveBeenAdded == false)
						{
							lerper.LerpOffscreen();
							DicaeHaveBeenAdded = true;
						}
					}


					portraits.UpdateMonsterHunterPortraits(DeltaTime);

					environment.UpdateEnvironment(DeltaTime);

					bool ExitButtonPressed = false;
					ExitButtonPressed = cancelbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime  );





					// A back press is required in both DiceSmashing and DiceSmashingSetUp
					// modes.
					if (localplayer.playerinput.BackbuttonPressed == true && (Game1.overlaymode == OverlayMode.DiceSmashing ||
							Game1.overlaymode == OverlayMode.DiceSmashingSetUp))
					{

						if (ScreenExiting == false)
						{


							// A hardware back press replaces the cancel-tap result with the answer
							// from TestButton.canPressBackButton. Once ScreenExiting is set,
							// further back presses are ignored.
							ExitButtonPressed = TestButton.canPressBackButton(cancelbutton);

						}


					}



					lerper.Update(DeltaTime );

					// Overrides both the tap and the back press, so no exit can start while
					// buttons are disabled.
					if (DisableButtonsForDiceSmasher == true)
					{

						ExitButtonPressed = false;
					}

					if (ExitButtonPressed == true)
					{

						// Clearing the flag stops the same back press from being handled again on
						// the next frame.
						localplayer.playerinput.BackbuttonPressed = false;

						lerper.LerpOffscreen();


						ScreenExiting = true;

						EndScreen();
						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);




					}

					dicesmashinfo.UpdateMinerInfo(DeltaTime, MultiTouchTapArray);

					if (ScreenExiting == true)
					{
						// Only the info lerper and the portraits are checked; the other parts'
						// off-screen lerps are not waited for.
						returningtrue = CheckLerpsComplete();
					}

					if (DiceExplosionAboutToBeActive == true)
					{

						if (DiceExplosionActive == false)
						{

							if (LerpForDiceExplosion.IsLerpComplete())
							{
								DiceExplosionActive = true;
								diceSmasherExplosion = new DiceSmasherExplosion();
								diceSmasherExplosion.SetUp();
							}
						}

					}


				}
			}


			if (DiceExplosionActive == true)
			{

				diceSmasherExplosion.UpdateDiceSmasherExplosions(DeltaTime, MultiTouchTapArray  , localplayer);

			}

			// Runs every frame, including after the explosion starts, so the slide keeps advancing
			// until it completes.
			LerpForDiceExplosion.UpdateLerp(DeltaTime);
		

			return returningtrue;
		}



		/// <summary>
		/// Starts the off-screen lerps for the cancel and IAP buttons, portraits, info lerper,
		/// environment, machine and status bar. CheckLerpsComplete later waits for only two of
		/// them.
		/// </summary>
		public void EndScreen()
		{


		
				cancelbutton.LerpOffScreen();
			GetIAPbutton.LerpOffScreen();

				portraits.LerpBackToPedia();
			
		
			lerper.LerpOffscreen();
			environment.LerpOffSCreen();


			DiceMachine.LerpOffScreen();
			minimenustatusbar.LerpOffScreen();

		}





		bool CheckLerpsComplete()
		{
			bool returningtrue = false;


			returningtrue = lerper.lerpoffsetmanager.IsLerpComplete();

			if (returningtrue == true) { returningtrue = portraits.IsLerpComplete(); }



	



			return returningtrue;

		}








		public void DrawDiceSmasher(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Texture2D DungeonTiles , Player localplayer)
		{

			// The main scene is offset by LerpForDiceExplosion.Offset so it slides away before the
			// explosion. The cancel button and status bar get no slide offset; they are lerped off
			// separately.
			if (DiceExplosionActive == false)
			{

				if (localplayer.UncutDiceCount == 0)
				{
					// Vertically follows the machine's floatLerp value, so it bobs along with the
					// machine.
					getMoreDiceButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, DiceMachine.floatLerp.Value), 1); 
				}
				environment.DrawEnvironment(pointspritebatch, DungeonTiles, new Vector2(LerpForDiceExplosion.Offset.X, LerpForDiceExplosion.Offset.Y) );
				DiceMachine.DrawDiceMachine(pointspritebatch, DungeonTiles, GameFont, SpriteSheet, new Vector2(LerpForDiceExplosion.Offset.X, LerpForDiceExplosion.Offset.Y));
				portraits.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, new Vector2(LerpForDiceExplosion.Offset.X, LerpForDiceExplosion.Offset.Y));

				if (DisableButtonsForDiceSmasher == false)
				{
					cancelbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
					GetIAPbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(LerpForDiceExplosion.Offset.X , 0));

				}
				if (DisableButtonsForDiceSmasher == false)
				{

					// Adds the info lerper's offset to the explosion slide offset, so the panel
					// moves with both.
					dicesmashinfo.DrawMinerInfo(GameFont, pointspritebatch, HUDSheet, new Vector2(lerper.lerpoffsetmanager.Offset.X, lerper.lerpoffsetmanager.Offset.Y) + new Vector2(LerpForDiceExplosion.Offset.X, LerpForDiceExplosion.Offset.Y));

					if (DicaeHaveBeenAdded == true) { DiceSmasherProbabilityDisplay.DrawDiceSmasherProbability(pointspritebatch, SpriteSheet, HUDSheet, GameFont, new Vector2(LerpForDiceExplosion.Offset.X, LerpForDiceExplosion.Offset.Y + DiceMachine.floatLerp.Value)); }
				}

				minimenustatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet , SpriteSheet, GameFont , localplayer );
			}

			//DiceExplosion
			else
			{
				// When the explosion is active it replaces the whole scene; nothing else is drawn.
				diceSmasherExplosion.DrawDiceSmasherExplosion(pointspritebatch, SpriteSheet, HUDSheet, GameFont);
			}

		}



	




	}
}
