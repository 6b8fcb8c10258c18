/*
 * Animates a results-screen backdrop in which four money-pile sprites and a hero portrait fall
 * from above the screen onto a shared baseline at 70% of the reference height.
 * SetUpResultsScreenObject must run before each showing: it picks sprite regions, moves each
 * origin to bottom centre, tints the piles, and resets every fall offset, speed and the timer.
 * UpdateResultsScreenObject then starts each element falling on a staggered schedule and speeds it
 * up until its offset reaches zero. DrawResultsSCreenObject draws the four piles at their current
 * offsets, but only when it is told the level was not failed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI;
using PixelDice.Leaderboards;
using Microsoft.Xna.Framework.Content;

namespace PixelDice
{
	internal class ResultsScreen
	{
		private GameObject MoneyPileBack;
		private GameObject MoneyPileLeft;
		private GameObject MoneyPileRight;
		private GameObject MoneyPileUnderCharacter;
		private GameObject HeroCharacterPortrait;

		internal static LevelUpScreen levelupscreen;
		
		// Timing elements
		private float ScreenTimer;
		/// <summary>
		/// Added to an element's fall speed for each second of play, in units per second squared.
		/// </summary>
		private float Acceleration = 4000f;
		
		// Offset/speed stuff for each element 
		private float PileBackSpeed;
		/// <summary>
		/// Each offset is how far above its resting spot an element is drawn, counting down from
		/// YHeight to 0.
		/// </summary>
		private float PileBackOffset;
		
		private float PileLeftSpeed;
		private float PileLeftOffset;
		
		private float PileRightSpeed;
		private float PileRightOffset;
		
		private float PileUnderCharacterSpeed;
		private float PileUnderCharacterOffset;
		
		private float CharacterPortraitSpeed;
		private float CharacterPortraitOffset;

		private float YHeight;
		
		private bool LevelWasFailed;

		public ResultsScreen()
		{
			// YHeight is used twice: as every element's resting baseline Y and as the starting
			// fall offset.
			YHeight = Game1.ReferenceScreenRes.Y * 0.7f;
			float scalefactor = 1;
			MoneyPileBack = new GameObject();
			MoneyPileBack.DrawtoRectangle = true;
			// Setup later replaces the back pile's X with a random one, while the others keep the
			// X set here.
			MoneyPileBack.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f - 100, YHeight);
			MoneyPileBack.scale = scalefactor;
			MoneyPileLeft = new GameObject();
			MoneyPileLeft.DrawtoRectangle = true;
			MoneyPileLeft.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.3f, YHeight);
			MoneyPileLeft.scale = scalefactor;
			MoneyPileRight = new GameObject();
			MoneyPileRight.DrawtoRectangle = true;
			MoneyPileRight.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.6f, YHeight);
			MoneyPileRight.scale = scalefactor;
			MoneyPileUnderCharacter = new GameObject();
			MoneyPileUnderCharacter.DrawtoRectangle = true;
			MoneyPileUnderCharacter.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, YHeight);
			MoneyPileUnderCharacter.scale = scalefactor;
			HeroCharacterPortrait = new GameObject();
			HeroCharacterPortrait.DrawtoRectangle = true;
			HeroCharacterPortrait.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, YHeight);
			HeroCharacterPortrait.scale = scalefactor;
		}

		public void SetUpResultsScreenObject(	HeroType herotype, bool LevelFailed, ref ContentManager SplashMngr,
																ref Texture2D CharacterSheet, System.Random Rnd, Hero SelectedHero, PartyPortraits partyportraits, Player localplayer)
		{
			// force won for risky tower
			if(Game1.RiskyTowerActive == true)
			{
				LevelFailed = false;
			}
			
			// The stored flag reflects the Risky Tower override above, so Risky Tower results are
			// recorded as a win.
			LevelWasFailed = LevelFailed;
			
			Game1.CameFromResultsScreen = true;

			// Only the Wizard sets sprite regions here, so for any other hero the objects keep
			// whatever DrawRect they already had.
			if (herotype == HeroType.Wizard)
			{
				MoneyPileBack.DrawRect = new Rectangle(341, 598, 315, 426);
				MoneyPileLeft.DrawRect = new Rectangle(0, 598, 321, 426);
				MoneyPileRight.DrawRect = new Rectangle(668, 598, 350, 426);
				MoneyPileUnderCharacter.DrawRect = new Rectangle(640, 324, 384, 255);
				HeroCharacterPortrait.DrawRect = new Rectangle(640, 0, 384, 325);
			}
			
			// Rnd.Next(0, 120) returns 0 to 119, which puts the back pile up to 119 units left of
			// centre.
			MoneyPileBack.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f - Rnd.Next(0, 120), YHeight);
			MoneyPileBack.SetDrawOriginToCentre();
			// X stays centred and Y moves to the sprite's bottom edge, so vLocation marks the
			// bottom centre and every element rests on the YHeight line.
			MoneyPileBack.DrawOrigin.Y = MoneyPileBack.DrawRect.Height;
			// The piles are darkened to 30% of full colour; the portrait keeps its own colours.
			MoneyPileBack.SetAllColours(0.3f,0.3f,0.3f);
			
			MoneyPileLeft.SetDrawOriginToCentre();
			MoneyPileLeft.DrawOrigin.Y = MoneyPileLeft.DrawRect.Height;
			MoneyPileLeft.SetAllColours(0.3f,0.3f,0.3f);
			
			MoneyPileRight.SetDrawOriginToCentre();
			MoneyPileRight.DrawOrigin.Y = MoneyPileRight.DrawRect.Height;
			MoneyPileRight.SetAllColours(0.3f,0.3f,0.3f);
			
			
			MoneyPileUnderCharacter.SetDrawOriginToCentre();
			MoneyPileUnderCharacter.DrawOrigin.Y = MoneyPileUnderCharacter.DrawRect.Height;
			MoneyPileUnderCharacter.SetAllColours(0.3f, 0.3f,0.3f);
			
			HeroCharacterPortrait.SetDrawOriginToCentre();
			HeroCharacterPortrait.DrawOrigin.Y = HeroCharacterPortrait.DrawRect.Height;
			
			// Starting each offset at YHeight lifts every base to Y = 0. Because the origins sit
			// at the bottom, the sprites start fully above the top of the screen.
			PileBackOffset = YHeight;
			PileLeftOffset = YHeight;
			PileRightOffset = YHeight;
			PileUnderCharacterOffset = YHeight;
			CharacterPortraitOffset = YHeight;
			
			PileBackSpeed = 0f;
			PileLeftSpeed = 0f;
			PileRightSpeed = 0f;
			PileUnderCharacterSpeed = 0f;
			CharacterPortraitSpeed = 0f; 
			
			ScreenTimer = 0f;
		}

		public void UpdateResultsScreenObject(float DeltaTime)
		{
			ScreenTimer += DeltaTime;
			
			// This pile falls at once. The portrait, left, right and back piles follow after
			// 0.075, 0.15, 0.30 and 0.45 seconds.
			IncreaseSpeed(ref PileUnderCharacterSpeed, DeltaTime, ref PileUnderCharacterOffset);
			float OffsetStep = 0.15f;
			
			// Character portrait
			if (ScreenTimer > OffsetStep * 0.5f)
			{
				IncreaseSpeed(ref CharacterPortraitSpeed, DeltaTime, ref CharacterPortraitOffset);
			}
			
			// heap objects
			if (ScreenTimer > OffsetStep)
			{
				IncreaseSpeed(ref PileLeftSpeed, DeltaTime, ref PileLeftOffset);
			}
			if (ScreenTimer > OffsetStep * 2)
			{
				IncreaseSpeed(ref PileRightSpeed, DeltaTime, ref PileRightOffset);
			}
			if (ScreenTimer > OffsetStep * 3)
			{
				IncreaseSpeed(ref PileBackSpeed, DeltaTime, ref PileBackOffset);
			}
		}

		private void IncreaseSpeed(ref float CurrentSpeed, float DeltaTime, ref float Offset)
		{
			// Speed grows by Acceleration times DeltaTime but never falls below 500. At 60 frames
			// per second the first frame moves 500 / 60, about 8.3 units, and each later frame
			// adds about 67 to the speed.
			CurrentSpeed += DeltaTime * Acceleration;
			CurrentSpeed = MathHelper.Max(500, CurrentSpeed);
			Offset -= CurrentSpeed * DeltaTime;
			// On landing the offset is clamped to 0 and the speed reset. Later calls push the
			// offset below 0 again and clamp it back, so the element stays put.
			if (Offset < 0)
			{
				Offset = 0;
				CurrentSpeed = 0;
			}
		}
		
		public void DrawResultsSCreenObject(SpriteBatch pointspritebatch,
																			 Texture2D CharacterSheet, bool LevelFailed)
		{
			// The check uses the LevelFailed argument passed in, not the flag stored at setup.
			if (LevelFailed == false)
			{
				// The piles are drawn back, left, right, then under-character, so later ones cover
				// earlier ones. Each is raised by its remaining offset and lands when that offset
				// reaches 0.
				MoneyPileBack.Draw(pointspritebatch, CharacterSheet,
																 MoneyPileBack.vLocation + new Vector2(0, -PileBackOffset),
																 MoneyPileBack.scale, 0f, true);

				MoneyPileLeft.Draw(pointspritebatch, CharacterSheet,
																		MoneyPileLeft.vLocation + new Vector2(0,-PileLeftOffset),
																		MoneyPileLeft.scale,0f,true);
				
				MoneyPileRight.Draw(pointspritebatch, CharacterSheet,
																			 MoneyPileRight.vLocation + new Vector2(0,-PileRightOffset),
																			 MoneyPileRight.scale,0f,true);
				
				MoneyPileUnderCharacter.Draw(pointspritebatch, CharacterSheet,
																						MoneyPileUnderCharacter.vLocation +
																						new Vector2(0, -PileUnderCharacterOffset),
																						MoneyPileUnderCharacter.scale, 0f, true);
			}
		}
	}
}
