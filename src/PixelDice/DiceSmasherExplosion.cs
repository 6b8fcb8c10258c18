/*
 * Plays the smash sequence and shows its rewards after the dice machine fires. SetUp builds
 * DiceMachineClass.NumberOfDiceToSmash uncut dice on a radial controller around EffectOrigin, plus
 * a white fade, a scaler dice and a shard reward controller. Update advances a state machine timed
 * by ScreenTimer: LerpingOn, then DiceShrinking after 1 s, then PostNuclear after 1.9 s, when the
 * explosion sound, white fade and shard rewards start. In PostNuclear the rewards are added and
 * saved once, and an OK button appears after the shard controller reports done. Tapping OK scrolls
 * the view up, and 0.25 s later Game1.overlaymode is set from DiceSmasher's CameFrom flags.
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
	class DiceSmasherExplosion
	{
		OKButton okbutton;
		/// <summary>
		/// Together these make the save run exactly once; in practice it happens on the first
		/// PostNuclear update.
		/// </summary>
		bool Saved;
		bool SaveNextFrame;
		ScreenState screenstate;
		Lerp_OffsetManager lerper;
		/// <summary>
		/// Stays 0 until OK is tapped, then starts at 1 and counts up; the exit happens once it
		/// passes 1.25.
		/// </summary>
		float ExitTimer;
		LerpHandler_Float verticalscrolloff;
	
	


		UncutDice[] uncutDice;

		ScreenFade WhiteOut;
		LerpHandler_Float scalelerper;
		DiceScalerController dicescalerController;
		UncutDice uncutdice_ForScaler;
		Vector2 EffectOrigin;

		public void SetUp()
		{
			verticalscrolloff = new LerpHandler_Float();



			ExitTimer = 0;

			Saved = false;
			SaveNextFrame = false;
			screenstate = ScreenState.LerpingOn;

			lerper = new Lerp_OffsetManager();
	
			Game1.PlaySpecificSoundEffect(SoundEffectType.DiceSmashStart);

			// The offset starts at (1024,0) and lerps to zero; only the uncut dice drawing uses
			// it.
			lerper.LerpOnScreenToTargetPointZero(new Vector2(1024,0));

			shardRewardController = new ShardRewardController();







			//SetUp WhiteOut
			WhiteOut = new ScreenFade();
	
			WhiteOut.SetToWhiteOut( new Microsoft.Xna.Framework.Vector3(1, 1, 1));
			scalelerper = new LerpHandler_Float();
			// The effect is centred horizontally, 65% of the way down the reference screen.
			EffectOrigin = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.65f);

			uncutdice_ForScaler = new UncutDice();
			uncutdice_ForScaler.SetUpUncutDice();
			uncutdice_ForScaler.vLocation = EffectOrigin;
			dicescalerController = new DiceScalerController();
			dicescalerController.SetUpForDiceBuilder(uncutdice_ForScaler);

			uncutDice = new UncutDice[DiceMachineClass.NumberOfDiceToSmash];

			// Fewer dice are drawn larger: 1 die is scaled ×2, 2 to 5 dice ×1.5, and 6 or more ×1.
			// With zero dice the array is empty and no dice appear.
			float ScaleMin = 2;


			if (uncutDice.Length > 1) { ScaleMin = 1.5f; }
			if (uncutDice.Length > 5) { ScaleMin =1f; }


			for (int t = 0; t < uncutDice.Length; t++)
			{
				uncutDice[t] = new UncutDice();
				uncutDice[t].SetUpUncutDice();

				uncutDice[t].scale *= ScaleMin;
			}



			float RadialDist = 150;

			// A single die gets a radius of 10 so it sits almost at the centre; more dice spread
			// out at 150.
			if (uncutDice.Length == 1) { RadialDist = 10; }


			radialController = new RadialSpiralController();
			radialController.CreateEvenlySpacedRadialCOntroller(uncutDice.Length, EffectOrigin, 1, RadialDist);
			// Speed starts at zero, so the dice hold still during LerpingOn.
			radialController.SetNewSpeed(0, 0);
		}


		RadialSpiralController radialController;


		float ScreenTimer = 0;


		ShardRewardController shardRewardController;

		public void UpdateDiceSmasherExplosions(float DeltaTime, Vector2[] MultiTouchTapArray , Player localplayer )
		{
			ScreenTimer += DeltaTime;


			WhiteOut.UpdateScreenFade(DeltaTime );

			radialController.UpdateRadialController(DeltaTime);

			// Copies positions from the radial objects, so RadialObjects must have at least as
			// many entries as uncutDice.
			for (int t = 0; t < uncutDice.Length; t++)
			{
				uncutDice[t].vLocation = radialController.RadialObjects[t].vLocation;
			}
		

			lerper.UpdateLerp(DeltaTime);


			if (screenstate == ScreenState.LerpingOn)
			{
				// Both thresholds are total seconds since SetUp, not time spent in the current
				// state.
				if (ScreenTimer > 1)
				{
					screenstate = ScreenState.DiceShrinking;

					Game1.PlaySpecificSoundEffect(SoundEffectType.DiceSmashSpinInStart);
					radialController.SetNewSpeed(2, 0.1f);
					radialController.SetNewRadius(0.01f, 0.2f);

					for (int t = 0; t < uncutDice.Length; t++)
					{
						uncutDice[t].WhiteOverLay.SetAlpha(true, 0.7f, 0, 1);
						uncutDice[t].WhiteOverLay.SetColours(false, 1.3f, 1, 0.5f, 0, 1, 1, 1);
					}


				}


			}


			if (screenstate == ScreenState.DiceShrinking)
			{

				for (int t = 0; t < uncutDice.Length; t++)
				{
					// The uncut dice are only updated in this state, so their white overlay fades
					// only while they shrink.
					uncutDice[t].UpdateUncutDice(DeltaTime);
				}


				if (ScreenTimer > 1.9f)
				{
					screenstate = ScreenState.PostNuclear;
					Game1.PlaySpecificSoundEffect(SoundEffectType.DiceSmashExplosion);

					WhiteOut.BeginCustomFade(false, 1);
					WhiteOut.SetAlpha(false, 1f, 0.7f, 0);
					WhiteOut.SetToWhiteOut( new Microsoft.Xna.Framework.Vector3(1, 1, 1));

					// The rewards are set up on the same frame that enters PostNuclear, before the
					// save below reads ShardsWon.
					shardRewardController.SetUpShardRewards(EffectOrigin);

				}


			}


			if (screenstate == ScreenState.PostNuclear)
			{

				if (Saved == false)
				{
					if (SaveNextFrame == false)
					{
						SaveNextFrame = true;
					}
				}

				if (SaveNextFrame == true)
				{
					SaveNextFrame = false;
					Saved = true;
					localplayer.AddItemsFromSmashAndSaveGame(shardRewardController.ShardsWon , DiceMachineClass.NumberOfDiceToSmash , localplayer);
				}
	

				dicescalerController.UpdateDiceScalerController(DeltaTime, uncutdice_ForScaler);
				verticalscrolloff.UpdateLerpHandler(DeltaTime);

				if(shardRewardController.UpdateShardRewards ( DeltaTime ) ==true)
				{
					// Created once, the first time the shard rewards report done; later true
					// results keep the same button.
					if (okbutton == null)
					{
						okbutton = new OKButton();
						okbutton.SetUpBackButton(localplayer);
					}
				}

			}


			if (okbutton != null)
			{ 
				if (okbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime) == true)
				{
					// Later taps do nothing once the exit has started, so the scroll-off and sound
					// run only once.
					if (ExitTimer == 0)
					{
						verticalscrolloff.SetLerp(true, -1600, 0, 2);

						ExitTimer = 1;
						okbutton.LerpOffScreen();
						Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					}
				}
			}


			if (ExitTimer > 0)
			{
				ExitTimer += DeltaTime;

				if (ExitTimer > 1.25f)
				{
					// Destinations are checked in priority order: inventory, capture dice builder
					// (whose flag is cleared), town map, then DiceBuilder_SetUp as the default.
					if (DiceSmasher.CameFromInventory == true)
					{
						Game1.overlaymode = OverlayMode.InvetoryViewerSetUp;
					}
					else
					{
						//if coming from capture dice splash, go back correctly
						if (DiceSmasher.CameFromCaptureDiceBuilder == true)
						{
							Game1.overlaymode = OverlayMode.BuyCaptureDiceSetUp;
							DiceSmasher.CameFromCaptureDiceBuilder = false;
						}
						else
						{
							if (DiceSmasher.CameFromTownMap == true)
							{
								Game1.overlaymode = OverlayMode.None;
								//Forces map data to update
								PixelDice.Overworld.OverworldManager.ForceResetHintData = true;
								//This fiexd undragging bug, map coming from a drag back would force a tap and bump down dial counter
								PixelDice.Overworld.OverworldManager.CancelReleaseTaps = true;
							}
							else
							{
								Game1.overlaymode = OverlayMode.DiceBuilder_SetUp;
							}
						}
					}
				
				}
			}



		}

		public void DrawDiceSmasherExplosion(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
		{
			// Layers depend on the state: the scaler dice and shard rewards in PostNuclear, the
			// uncut dice before it. The OK button comes next, and the white fade is drawn last so
			// it covers everything.
			if (screenstate == ScreenState.PostNuclear)
			{
				dicescalerController.DrawScalerController(pointspritebatch, SpriteSheet, new Vector2(0, verticalscrolloff.Value));
			}

			//draw uncut dice, for the shrink 
			if (screenstate == ScreenState.DiceShrinking || screenstate == ScreenState.LerpingOn)
			{
				for (int t = 0; t < uncutDice.Length; t++)
				{
					uncutDice[t].DrawUncutDice(pointspritebatch, new Vector2(lerper.Offset.X, lerper.Offset.Y + verticalscrolloff.Value), SpriteSheet, false);
				}
			}
			else
			{
				if (screenstate == ScreenState.PostNuclear)
				{
					shardRewardController.DrawRewardShards(pointspritebatch, SpriteSheet, GameFont, HUDSheet, verticalscrolloff.Value);
				}
			}

			//Draw OK button, if it is createed
			if (okbutton != null)
			{
				okbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
			}

			WhiteOut.DrawFade(pointspritebatch, SpriteSheet);

		}

		private enum ScreenState
		{
			LerpingOn,
			DiceShrinking,
			PostNuclear
		}
	}
}
