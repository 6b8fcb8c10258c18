/*
 * Lays out and animates portrait slots for the level, hero and monster selection screens.
 * LocationObjects is the party row: index 0 is the hero, and each later index is a monster slot.
 * LocationObjectsForSelectableCharacters is a grid of heroes in HeroSelect mode, or of backup
 * monster slots in MonsterSelect mode. Static fields hold the mode, the pending selection and the
 * transition flags, so they are shared across instances and carry state from a tap to the frame
 * when the lerps finish. The static draw helpers draw a frame with a sprite clipped to 10x10,
 * tinted by slot state.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	class PartyPortraits : GameObject
	{

		bool SpeedUpForSkip;
		float ScreenTimer;
		Vector2 Offset;
		public bool canskip;
		/// <summary>
		/// Set when the current hero's grid portrait is made to fly out from party slot 0. It is
		/// cleared on each mode switch and when leaving level select, so that flight happens once
		/// per entry.
		/// </summary>
		static bool CharacterSelectViewAlreadyActive;

		/// <summary>
		/// Has one entry for the hero plus one per unlocked monster slot (length 1 +
		/// MonsterSlotsUnlocked in both set-up methods).
		/// </summary>
		public PortaitObject[] LocationObjects;
		public PortaitObject[] LocationObjectsForSelectableCharacters;

		static PortraitScreenMode portraitScreenMode;
		static PortraitScreenMode LastPortraitScreenMode;
		/// <summary>
		/// A 12x12 frame, drawn with origin (6,6) so it centres on the slot. HighResFrameRect is
		/// 24x24 and is centred the same way with origin (12,12).
		/// </summary>
		internal static Rectangle FrameRect = new Rectangle(6*32, 16, 12, 12);
		internal static Rectangle HighResFrameRect = new Rectangle(212, 0, 6 * 4, 6 * 4);
		/// <summary>
		/// Stays -1 until a tap. It then holds either a hero index or a monster index (party slot i
		/// maps to i - 1) until the lerps finish.
		/// </summary>
		static int NewlySelectedID = -1;
		internal static bool SelectedHeroLerpinfOffSCreen;
		internal static bool TransitioningToMonstareSelect;
		/// <summary>
		/// Serves both as the scale of the large portraits and as the unit for spacing in
		/// SetUpHeroSelect.
		/// </summary>
		static float Largescale = 13f;
		GameObject NoMonsterExclamaitionMark;
		public PortaitObject PlayerPortraitForCharacterSelect;

		public PartyPortraits()
		{
			
			// The portraits start fully transparent. UpdateLevelSelect ignores taps while fAlpha
			// is 0.
			SetAlpha(false, 0f, 0f, 0f);

			NoMonsterExclamaitionMark = new GameObject();
			NoMonsterExclamaitionMark.DrawtoRectangle = true;
			// This object's colour tints the frames of active slots, through GetColour in the draw
			// helper.
			NoMonsterExclamaitionMark.DrawRect = new Rectangle(6 * 32 + 17, 17, 2, 8);
		}

		
		void SetUpCharacterSelectGrid(Hero currenthero, Player localplayer)
		{
			if (portraitScreenMode == PortraitScreenMode.HeroSelect)
			{
				// The grid has one entry per hero in HeroSelect mode, and one per backup monster
				// slot otherwise.
				LocationObjectsForSelectableCharacters = new PortaitObject[Game1.TotalNumberOfHeroes];
			}
			else
			{
			LocationObjectsForSelectableCharacters = new PortaitObject[currenthero.MaximumNumberOfBackUpMonsterSlots];
			}

			// Six or more slots use two rows; fewer use one row. With odd counts over six, the
			// second row holds one fewer slot.
			int Iterations = (LocationObjectsForSelectableCharacters.Length + 1) / 2;
			int Rows = 2;
			if (LocationObjectsForSelectableCharacters.Length < 6)
			{
				Iterations = LocationObjectsForSelectableCharacters.Length;
				Rows = 1;
			}
			float XBuffer = CharacterSelect.XBufferForBackUpMonsterSlots;
			// The gaps split the width between the buffers into Iterations + 1 parts. For 8 slots,
			// Iterations is 4, so the gap is (width - 2*XBuffer)/5 and the hero columns sit at
			// XBuffer + gap*1..4, with one gap of space at each end.
			float XSpacing = (Game1.ReferenceScreenRes.X - (XBuffer * 2)) / (Iterations + 1);
			float Scale = 6f;
			float YSpacing = 1f * 100f;

			if (portraitScreenMode == PortraitScreenMode.HeroSelect)
			{
				for (int j = 0; j < Rows; j++)
				{
					// The second guard ends the last row at the array length. For 7 slots, row 0
					// holds 4 and row 1 holds 3.
					for (int i = 0; i < Iterations && i + Iterations * j < LocationObjectsForSelectableCharacters.Length; i++)
					{
						// Grid index i + Iterations*j is also the index into localplayer.heroes.
						// The grid portrait that matches the current hero starts at party slot 0's
						// position and scale, then lerps into its cell. This needs LocationObjects
						// to exist already.
						if (localplayer.heroes[i + Iterations * j].herotype == currenthero.herotype && !CharacterSelectViewAlreadyActive)
						{
							CharacterSelectViewAlreadyActive = true;

							LocationObjectsForSelectableCharacters[i + Iterations * j] = new PortaitObject(LocationObjects[0].vLocation, LocationObjects[0].scale);

							LocationObjectsForSelectableCharacters[i + Iterations * j].LerpToSpecificPoint(new Vector2(XBuffer + XSpacing * (i + 1) , 100 + YSpacing * j), Scale);

						}
						else
						{
							LocationObjectsForSelectableCharacters[i + Iterations * j] = new PortaitObject(new Vector2(XBuffer + XSpacing * (i + 1), 100 + YSpacing * j), Scale);

						}
					}
				}

				
			}
			else
			{
				for (int j = 0; j < Rows; j++ )
				{
					for (int i = 0; i < Iterations && i + Iterations * j < LocationObjectsForSelectableCharacters.Length; i++)
					{
						// Monster columns use XSpacing*i rather than i + 1, so the first column
						// sits right at XBuffer.
						LocationObjectsForSelectableCharacters[i + Iterations * j] = new PortaitObject(new Vector2(XBuffer + XSpacing * i , 100 + YSpacing * j), Scale);
					}
				}

				// The row loops above fill every index: 2*Iterations is at least the length, or
				// there is one full row. So no entry is null here.
				for (int i = 0; i < LocationObjectsForSelectableCharacters.Length; i++)
				{
					LocationObjectsForSelectableCharacters[i].SetUpLerp(false, true, true);
				}

			}
		}
		/// <summary>
		/// Holds one entry per party slot: a PetMonsters index, or -1 for empty. Slot 0 belongs to
		/// the hero and stays -1.
		/// </summary>
		int[] MonsterIDArrayForSlots;

		void SetUpMonsterIDArray(Hero currenthero)
		{
			MonsterIDArrayForSlots = new int[LocationObjects.Length];
			for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
			{
				MonsterIDArrayForSlots[i] = -1;
			}

			// Party members are packed from slot 1 in party order. For example, party indices
			// [3,-1,5] with 3 unlocked slots give [-1,3,5,-1]. The number of non-negative entries
			// must not exceed MonsterSlotsUnlocked, or the write goes past the array.
			int CurrentSlot = 1;
			for (int i = 0; i < currenthero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				if (currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i] >= 0)
				{
					MonsterIDArrayForSlots[CurrentSlot] = currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
					CurrentSlot++;
				}
			}

			for (; CurrentSlot < currenthero.MonsterSlotsUnlocked + 1; CurrentSlot++)
			{
				MonsterIDArrayForSlots[CurrentSlot] = -1;
			}


			// Pets that are not in the party and have MonsterID > -1 are placed into the slots
			// past the unlocked ones. Every write is bounded by the array length, which is 1 +
			// MonsterSlotsUnlocked.
			if (CurrentSlot < currenthero.MaximumNumberOfBackUpMonsterSlots)
			{
				bool Boolhack = false;
				for(;CurrentSlot < currenthero.MaximumNumberOfBackUpMonsterSlots; CurrentSlot++)
				{
					if(!Boolhack)
					{
					for (int i = 0; i < currenthero.PetMonsters.Length; i++)
					{
						bool IsInParty = false;
						for (int j = 0; j < currenthero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
						{
							if (currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[j] == i)
							{
								IsInParty = true;
							}
						}

						if(!IsInParty)
						{
							if (currenthero.PetMonsters[i].MonsterID > -1 && CurrentSlot < LocationObjects.Length)
							{
								MonsterIDArrayForSlots[CurrentSlot] = i;
								CurrentSlot++;
							}	
						}else
						{
							if(CurrentSlot < MonsterIDArrayForSlots.Length)
							{
							MonsterIDArrayForSlots[CurrentSlot] = -1;
							}
						}

					}
					}
					if(CurrentSlot < LocationObjects.Length)
					{
						MonsterIDArrayForSlots[CurrentSlot] = -1;
					}
				}
				
			}
		}

		public void FadeOut()
		{
			// Animates alpha from 1 to 0. FadeIn below does the reverse from 0 to 1.
			SetAlpha(true, 0.4f, 1f, 0f);
		}

		public void FadeIn()
		{
			SetAlpha(true, 0.4f, 0f, 1f);
		}
		
		internal static void DrawPortraitfromGameObject(GameObject charactertodraw, Vector2 Centrepoint, float DiceFrameScale, float ThisAlpha, SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool ActiveMonsterPartySlot, bool HeroSlot, SpriteFont GameFont, GameObject NoMonsterExclamaitionMark)
		{
			// Forwards to the full overload with OverrideWithCharacter false.
			DrawPortraitfromGameObject(charactertodraw, Centrepoint, DiceFrameScale, ThisAlpha, pointspritebatch, SpriteSheet, ActiveMonsterPartySlot,  HeroSlot, GameFont, NoMonsterExclamaitionMark, false);
		}

		internal static void DrawPortraitfromGameObject(GameObject charactertodraw, Vector2 Centrepoint, float DiceFrameScale, float ThisAlpha, SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool ActiveMonsterPartySlot, bool HeroSlot,  SpriteFont GameFont, GameObject NoMonsterExclamaitionMark, bool OverrideWithCharacter)
		{
			
			// The sprite is clipped to at most 10x10 from the top-left of its DrawRect. The
			// offsets centre smaller sprites in that window. For a 6x8 sprite, initialx = 2 and
			// initialy = 1, so the origin is (3,4), the sprite's centre. Odd gaps round the X
			// offset down and the Y offset up.
			int CLIPW = Math.Min(charactertodraw.DrawRect.Width, 10);
			int CLIPH = Math.Min(charactertodraw.DrawRect.Height, 10);
			float initialx = (int)Math.Floor((10 - CLIPW )* 0.5f);
			float initialy = (int)Math.Ceiling((10 - CLIPH) * 0.5f);

			

			if (ActiveMonsterPartySlot)
			{
				if(OverrideWithCharacter)
				{
					// In MonsterSelect, the override draws the large frame at half Largescale
					// (6.5). It then draws the whole sprite anchored at bottom-centre,
					// 5*Largescale scaled units below the centre point.
					if (portraitScreenMode == PortraitScreenMode.MonsterSelect)
					{
						charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, Largescale * 0.5f, 0, true, HighResFrameRect, ThisAlpha * 0.7f, NoMonsterExclamaitionMark.GetColour(), new Vector2(12f, 12f));
						charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint + new Vector2(0, Game1.ScreenRatioUpwardsMultiplier.Y * Largescale * 5f), DiceFrameScale, 0, true, charactertodraw.DrawRect, ThisAlpha, Color.White, new Vector2(charactertodraw.DrawRect.Width * 0.5f, charactertodraw.DrawRect.Height));
					}
					else
					{
						// Otherwise the whole sprite is drawn with its origin 6 source pixels
						// above its bottom edge.
						charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, charactertodraw.DrawRect, ThisAlpha, Color.White, new Vector2(charactertodraw.DrawRect.Width * 0.5f, charactertodraw.DrawRect.Height - 6));
					}
				}
				else
				{
					// Active slots get a frame tinted by the exclamation mark's colour at 70%
					// alpha. Hero slots get a light grey frame. All other slots darken both the
					// frame and the sprite.
					charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, FrameRect, ThisAlpha * 0.7f, NoMonsterExclamaitionMark.GetColour(), new Vector2(6f, 6f));
					charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, new Rectangle(charactertodraw.DrawRect.X, charactertodraw.DrawRect.Y, CLIPW, CLIPH), ThisAlpha, Color.White, new Vector2(5f - initialx, 5f - initialy));
				}
				
				
				
				
			}
			else
			{
				if (HeroSlot)
				{
					charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, FrameRect, ThisAlpha, new Color(0.7f, 0.7f, 0.7f), new Vector2(6f, 6f));
					charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, new Rectangle(charactertodraw.DrawRect.X, charactertodraw.DrawRect.Y, CLIPW, CLIPH), ThisAlpha, Color.White, new Vector2(5f - initialx, 5f - initialy));
				}
				else
				{
					charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, FrameRect, ThisAlpha, new Color(0.2f, 0.2f, 0.2f), new Vector2(6f, 6f));
					charactertodraw.Draw(pointspritebatch, SpriteSheet, Centrepoint, DiceFrameScale, 0, true, new Rectangle(charactertodraw.DrawRect.X, charactertodraw.DrawRect.Y, CLIPW, CLIPH), ThisAlpha, new Color(0.4f, 0.4f, 0.4f), new Vector2(5f - initialx, 5f - initialy));
				}
			}
		}
		
		void UpdateLevelSelect(Game1 Game1Instance, Vector2[] MultiTouchTapArray, Hero currenthero)
		{
				// Works only while the portraits are visible and the slots exist. An X of 0 or
				// more marks a live touch.
				if (fAlpha > 0 && LocationObjects !=null)
				{
					bool ButtonPressed = false;
					for (int j = 0; j < MultiTouchTapArray.Length; j++)
					{
						if (MultiTouchTapArray[j].X >= 0)
						{
							for (int i = 0; i < LocationObjects.Length; i++)
							{
								if (!ButtonPressed)
								{
									// The first hit in a 12x12 box scaled by the slot's scale sets
									// ButtonPressed, which ends checking for all touches. The tap
									// leads to hero select only when LevelsPlayed is over 2;
									// otherwise it is taken with no effect.
									ButtonPressed = MathStuff.CheckPointCollision(true, LocationObjects[i].vLocation, LocationObjects[i].scale, 12f, 12f, MultiTouchTapArray[j]);
								
									if (ButtonPressed && Player.LevelsPlayed > 2)
									{
										Game1.NextMenuState = MenuState.SelectHero;
										CharacterSelectViewAlreadyActive = false;
										

										foreach (FramedButton FB in Game1Instance.submenubuttons)
										{
											FB.LerpOffScreen();
										}
									}
								}
							}
						}
					}
				}
		}

		void UpdateHeroSelect(Vector2[] MultiTouchTapArray, Hero currenthero, Player localplayer, float DeltaTime, ref int SelectedLocalPlayerID, ref int selectedPetMonsterID)
		{
			bool ButtonPressed = false;
			bool AnotherCharacterPressed = false;
			// Works in two phases. With the flag clear, it reads taps and starts lerps. With the
			// flag set, it waits until every watched portrait reaches its target.
			if (!SelectedHeroLerpinfOffSCreen)
			{
				for (int j = 0; j < MultiTouchTapArray.Length; j++)
				{
					if (MultiTouchTapArray[j].X >= 0)
					{
						for (int i = 0; i < LocationObjectsForSelectableCharacters.Length; i++)
						{
							if (!ButtonPressed)
							{
								ButtonPressed = MathStuff.CheckPointCollision(true, LocationObjectsForSelectableCharacters[i].vLocation, LocationObjectsForSelectableCharacters[i].scale, 12f, 12f, MultiTouchTapArray[j]);

								// A grid tap counts only outside MonsterSelect and only on a
								// different hero than the current one. It sends every party slot
								// off screen. ButtonPressed is never reset, so no grid slot is
								// tested again this frame.
								if (ButtonPressed && portraitScreenMode != PortraitScreenMode.MonsterSelect && currenthero.herotype != localplayer.heroes[i].herotype)
								{
									NewlySelectedID = i;
									SelectedHeroLerpinfOffSCreen = true;
									TransitioningToMonstareSelect = false;
									for (int I = 0; I < LocationObjects.Length; I++)
									{
										LocationObjects[I].SetUpLerp(true, false, false);
									}

								}
							}
						}

						// Party slots are tested for each touch even after a grid hit, and a later
						// hit overwrites NewlySelectedID. Slot 0 acts only in MonsterSelect, where
						// it returns to hero select for the current hero.
						for (int i = 0; i < LocationObjects.Length; i++)
						{
							AnotherCharacterPressed = MathStuff.CheckPointCollision(true, LocationObjects[i].vLocation, LocationObjects[i].scale, 12f, 12f, MultiTouchTapArray[j]);
							if (AnotherCharacterPressed)
							{

								if (i == 0)
								{
									if (portraitScreenMode == PortraitScreenMode.MonsterSelect)
									{
										NewlySelectedID = SelectedLocalPlayerID;
										SelectedHeroLerpinfOffSCreen = true;
										TransitioningToMonstareSelect = false;
										for (int I = 0; I < LocationObjectsForSelectableCharacters.Length; I++)
										{
											LocationObjectsForSelectableCharacters[I].SetUpLerp(false, true, false);
										}

										LocationObjects[0].SetUpLerp(true, false, false);

									}
								}
								else
								{
									// Slot i selects pet index i - 1. Lerps start only from
									// HeroSelect. In MonsterSelect no lerp begins, so the wait
									// below can finish as soon as the positions already match
									// their targets.
									NewlySelectedID = i - 1;
									SelectedHeroLerpinfOffSCreen = true;
									TransitioningToMonstareSelect = true;

									if (portraitScreenMode == PortraitScreenMode.HeroSelect)
									{
										LocationObjects[0].SetUpLerp(true, false, false);
										for (int I = 0; I < LocationObjectsForSelectableCharacters.Length; I++)
										{
											LocationObjectsForSelectableCharacters[I].SetUpLerp(false, true, false);
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				bool LerpFinished = true;
				for (int i = 0; i < LocationObjects.Length; i++)
				{
					// Positions are compared for exact equality. Grid portraits are watched only
					// when heading to monster select.
					if (LocationObjects[i].vLocation != LocationObjects[i].TargetLocation)
					{
						LerpFinished = false;
					}

				}
				if (TransitioningToMonstareSelect)
				{
					for (int i = 0; i < LocationObjectsForSelectableCharacters.Length; i++)
					{
						if (LocationObjectsForSelectableCharacters[i].vLocation != LocationObjectsForSelectableCharacters[i].TargetLocation)
						{
							LerpFinished = false;
						}
					}
				}

				if (LerpFinished)
				{
					if (TransitioningToMonstareSelect)
					{
						if (portraitScreenMode != PortraitScreenMode.MonsterSelect)
						{
							LastPortraitScreenMode = portraitScreenMode;
							portraitScreenMode = PortraitScreenMode.MonsterSelect;
							CharacterSelectViewAlreadyActive = false;
						}

						// Rebuilds the layout for the hero already selected. SetUpHeroSelect
						// clears the waiting flag, which returns this path to the input phase.
						selectedPetMonsterID = NewlySelectedID;
						SetUpHeroSelect(localplayer.heroes[SelectedLocalPlayerID],localplayer, selectedPetMonsterID);

						
					}
					else
					{
						if (portraitScreenMode != PortraitScreenMode.HeroSelect)
						{
							LastPortraitScreenMode = portraitScreenMode;
							portraitScreenMode = PortraitScreenMode.HeroSelect;
							CharacterSelectViewAlreadyActive = false;
						}

						SelectedLocalPlayerID = NewlySelectedID;
						localplayer.heroes[SelectedLocalPlayerID].SetUpPetActiveMonsterCount();
						// SetUpMissionSelect must run before SetUpHeroSelect, because it rebuilds
						// the party slots that SetUpHeroSelect reads and moves. Then only the new
						// hero is marked Selected.
						SetUpMissionSelect(localplayer.heroes[SelectedLocalPlayerID]);
						SetUpHeroSelect(localplayer.heroes[SelectedLocalPlayerID], localplayer, selectedPetMonsterID);

						for (int i = 0; i < localplayer.heroes.Length; i++)
						{
							localplayer.heroes[i].Selected = false;
						}

						localplayer.heroes[NewlySelectedID].Selected = true;
						for (int I = 0; I < LocationObjects.Length; I++)
						{
							LocationObjects[I].SetUpLerp(true, false, true);
						}
						SelectedHeroLerpinfOffSCreen = false;


					}
				}
			}

			int InfoBoxVariable = 0;

			// The XP bars update every frame in both phases. A positive result is the number of
			// levels gained. For the hero it raises the level-up screen and records metrics; for
			// pets it only records metrics.
			InfoBoxVariable = currenthero.battledata.xpbar.UpdateXPBar(DeltaTime, currenthero.battledata, -1);

			if (InfoBoxVariable > 0)
			{
				ResultsScreen_ShowMonstersForNewHeroLevel.PlayerLeveledUp = true;
				ResultsScreen.levelupscreen.IncreaseLevel(0, InfoBoxVariable);
				Metrics.player_levelups.set_player_levelups(currenthero.battledata.CurrentXPLevel, true, currenthero.CharacterName, "null");
			}

			if (LocationObjectsForSelectableCharacters != null)
			{
				for (int i = 0; i < LocationObjectsForSelectableCharacters.Length; i++)
				{
					LocationObjectsForSelectableCharacters[i].UpdateablePortraitObject(DeltaTime);
				}
			}

			for (int j = 0; j < currenthero.PetMonsters.Length; j++)
			{
				if (currenthero.PetMonsters[j].petmonster != null)
				{
					InfoBoxVariable = currenthero.PetMonsters[j].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime, currenthero.PetMonsters[j].petmonster.battledata, currenthero.PetMonsters[j].petmonster.Rank_WorstZero_S5);

					if (InfoBoxVariable > 0)
					{
						Metrics.player_levelups.set_player_levelups(currenthero.PetMonsters[j].petmonster.battledata.CurrentXPLevel, false, currenthero.CharacterName, currenthero.PetMonsters[j].petmonster.CharacterName);
					}
				}
			}

		}

		void UpdateResults(ref float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			// DeltaTime is passed by reference, so after a tap past 0.3 on the timer the caller's
			// delta becomes five times larger for the rest of the screen.
			if (!SpeedUpForSkip && ScreenTimer > 0.3f && MultiTouchTapArray[0].X > 0)
			{
				SpeedUpForSkip = true;
			}

			if (SpeedUpForSkip)
			{
				DeltaTime = DeltaTime * 5;
			}

			if (ScreenTimer > 4f && !canskip)
			{
				canskip = true;
			}
		}


		void SetUpResults(Hero currenthero)
		{
			scale = 13;
			ScreenTimer = -1;
			LocationObjects = new PortaitObject[1 + currenthero.MonsterSlotsUnlocked];

			float NumberOfPortraits = LocationObjects.Length;
			float Buffer = 200f;
			// Spreads the portraits evenly, with one gap at each end. For example, with 3 slots
			// and a width of 1200, the gap is (1200 - 400)/4 = 200 and x = 400, 600, 800.
			float Spacing = (Game1.ReferenceScreenRes.X - (2 * Buffer)) / (NumberOfPortraits + 1);
			for (int i = 0; i < LocationObjects.Length; i++)
			{
				LocationObjects[i] = new PortaitObject(new Vector2(Buffer + Spacing + Spacing * i, Game1.ReferenceScreenRes.Y * 0.5f), 13f);
				LocationObjects[i].ScreenLocation = LocationObjects[i].vLocation;
				LocationObjects[i].SetUpLerp(true, false, true);
			}
		}

		void SetUpMissionSelect(Hero currenthero)
		{

			float YBuffer = 220f;
			float XBuffer = 70f;
			float SmallScale = 7;
			float XSpacing = 110f;
			float YSpacing = 110f * Game1.ScreenRatioUpwardsMultiplier.Y;
			int MaxInRow = 4;

			LocationObjects = new PortaitObject[1 + currenthero.MonsterSlotsUnlocked];

			// The hero sits at (70,220) at scale 7. The loop below skips index 0 by stepping i to
			// 1, so this slot is kept.
			LocationObjects[0] = new PortaitObject(new Vector2(XBuffer, YBuffer), 7);
			int row = 0;

			for (int i = 0; i < LocationObjects.Length; i++)
			{
				row = (int)Math.Floor(i / (float)MaxInRow);
				if (i == 0)
				{
					i++;
				}
				if (i < LocationObjects.Length)
				{
					// Monster slots fill rows of four, sharing column 0 with the hero in row 0.
					// For example, slot 5 lands in row 1, column 1, at x = 180 and y = 220 +
					// 110*ratio.
					LocationObjects[i] = new PortaitObject(new Vector2(XBuffer + (i - row * MaxInRow) * XSpacing, YBuffer + row * YSpacing), SmallScale);
				}
			}
			SetUpMonsterIDArray(currenthero);
		}

		void SetUpHeroSelect(Hero currenthero, Player localplayer, int selectedPetMonsterID)
		{

			SelectedHeroLerpinfOffSCreen = false;

			float CenterYoffset = 400f;
			// The grid is built first. In HeroSelect it reads LocationObjects[0] to start the
			// current hero's flight.
			SetUpCharacterSelectGrid(currenthero, localplayer);

			if (portraitScreenMode == PortraitScreenMode.HeroSelect)
			{
				// Coming back from MonsterSelect, the party slots are left where they are.
				if(LastPortraitScreenMode == PortraitScreenMode.MonsterSelect)
				{
				}
				else
				{
				LocationObjects[0].LerpToSpecificPoint(new Vector2(Game1.ReferenceScreenRes.X * 0.5f, CenterYoffset), Largescale);

				// Monster slots line up at scale 5, 70 units apart. They start 35 units right of
				// the hero's scaled half-width and are raised so their bottoms meet the hero's.
				float RightSideStartPoint = Largescale * currenthero.DrawRect.Width * 0.5f + 35f;
				float YSpacing = 5;
				for (int i = 1; i < LocationObjects.Length; i++)
				{
					LocationObjects[i].LerpToSpecificPoint(new Vector2(Game1.ReferenceScreenRes.X * 0.5f + RightSideStartPoint + YSpacing * ((i - 1) * 14), CenterYoffset + Largescale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y - YSpacing * 6 * Game1.ScreenRatioUpwardsMultiplier.Y), YSpacing);
					LocationObjects[i].ScreenLocation = LocationObjects[i].TargetLocation;
					
				}
				// Slot 0 snaps to its target right away, so the hero does not visibly travel.
				LocationObjects[0].vLocation = LocationObjects[0].TargetLocation;
				LocationObjects[0].ScreenLocation = LocationObjects[0].vLocation;
				LocationObjects[0].SetUpLerp(true, false, true);
				}
			}
			else if (portraitScreenMode == PortraitScreenMode.MonsterSelect)
			{
				float SmallScale = 5;
				float YSpacing = SmallScale * 14;
				float AllPortraitsSpacing = YSpacing;
				YSpacing = Largescale * 14;
				// The total row width is 5*14 for the hero plus 13*14 per monster slot. The start
				// is half the leftover width, so the row is centred. Each slot moves half its
				// width before and after placement.
				AllPortraitsSpacing += YSpacing * (LocationObjects.Length - 1);
				float StartPosition = Game1.ReferenceScreenRes.X - AllPortraitsSpacing;
				StartPosition *= 0.5f;

				for (int i = 0; i < LocationObjects.Length ; i++)
				{
					if (i == 0)
					{
						StartPosition += SmallScale * 7;
						// The small hero's centre is lowered by (13 - 5)*6 scaled units, so its
						// bottom edge lines up with the large slots.
						LocationObjects[0].LerpToSpecificPoint(new Vector2(StartPosition, CenterYoffset + Largescale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y - SmallScale * 6 * Game1.ScreenRatioUpwardsMultiplier.Y), SmallScale);
						StartPosition += SmallScale * 7;
					}
					else
					{


						StartPosition += Largescale * 7f;
						// An empty party slot uses Largescale. Otherwise the scale fits the
						// monster sprite inside 117 units: a 20x30 sprite gets min(5.85, 3.9) =
						// 3.9. The party array must have an entry for each monster slot.
						if (currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i-1] == -1)
						{
							LocationObjects[i].LerpToSpecificPoint(new Vector2(StartPosition, CenterYoffset), Largescale);
						}
						else
						{


							float XXX = Largescale * 9f;
							LocationObjects[i].LerpToSpecificPoint(new Vector2(StartPosition, CenterYoffset), Math.Min(XXX / currenthero.PetMonsters[currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i - 1]].petmonster.DrawRect.Width, XXX / currenthero.PetMonsters[currenthero.PetMonstersAssignToParty_IndexFromPetMonsters[i - 1]].petmonster.DrawRect.Height));
						}
						StartPosition += Largescale * 7f;
					}
				}
			}
		}

	}


}
