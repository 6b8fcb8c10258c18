/*
 * Runs a horizontal bar of portraits, one for each character with hints. The bar slides vertically
 * through a lerp between 0 and -200, scrolls sideways by a springy drag and lets a tap on a
 * portrait switch the active hero or pet monster. Selection writes back through
 * SelectedLocalPlayerID and the static flags on Game1, CharacterSelect and OverworldManager.
 * lerper and UI_IsBeingDragged are static, so they are shared by every instance, and
 * LerpBarOffScreen acts on the lerper built by the most recent constructor.
 */
using PixelDice.AutoHint;
using PixelDice.Overworld.MapPieceTypes.Building;
using PixelDice.Overworld.MapPieceTypes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;
using PixelDice.SaleSystem;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.Overworld.OverworldAutoHintUI
{
	internal class AutoHintUIManager
	{
		AutoHintDisplayEntry[] displayentry;

		internal static LerpHandler_Float lerper;
		float LerpOnPause;

		AutoHintUIBarFrame autohintUIFrame;

		static float StartOfCharacterScroll=480f;
		internal static bool UI_IsBeingDragged = false;
		float HorizontalOffset;
		float WidthOfCharacterBar;
		bool DraggingOnLastFrame;

		public AutoHintUIManager(Player localplayer, int SelectedPlayerID)
		{
			// The entry count is fixed here, so characters that gain hints later are left out
			// until a new manager is built.
			displayentry = new AutoHintDisplayEntry[CharacterSelect.autohintmanager.hintchecker.characters_with_hints.Count];
			float StartPosition = StartOfCharacterScroll;

			for (int C = 0; displayentry.Length > C; C++)
			{
				// StartPosition is passed by ref and each entry moves it forward, so after the
				// loop it holds the end of the last entry.
				displayentry[C] = new AutoHintDisplayEntry(CharacterSelect.autohintmanager.hintchecker.characters_with_hints[C], C, ref StartPosition);
			}
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, (0f), -200f, 3f);
			// Holds the lerp for half a second of DeltaTime before it starts.
			LerpOnPause = .5f;

			autohintUIFrame = new AutoHintUIBarFrame();
			// The scroll range is the content width minus 450, at least 1: if entries end at 1130,
			// the width is 1130 − 480 − 450 = 200, so the offset is held between -200 and 0.
			WidthOfCharacterBar = StartPosition - StartOfCharacterScroll - 450f;
			if (WidthOfCharacterBar < 1f) { WidthOfCharacterBar = 1f; }

			SmartObject ActiveCharacter = localplayer.heroes[SelectedPlayerID];

			// Marks the entry matching the current hero, or the current pet monster when a monster
			// is being customized.
			for (int C = 0; C < displayentry.Length; C++)
			{
				if (Game1.HeroSelectedForCustomizationRatherThanMonster)
				{
					if (displayentry[C].hintcharacter.Character == ActiveCharacter)
					{ displayentry[C].Selected = true; }
				}
				else
				{
					if (displayentry[C].hintcharacter.Character ==
						localplayer.heroes[SelectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster)
					{ displayentry[C].Selected = true; }
				}
			}
		}

		internal static void LerpBarOffScreen()
		{
			lerper.SetLerp(false, (-200f), 0f, 3f);
		}

		public void UpdateAutoHintUIManager(float DeltaTime, Vector2 [] ReleaseTapArray, bool DragActive,
			ref Vector2 DragVectorThisFrame, Vector2 TouchStartLocation, Player localplayer, ref int SelectedLocalPlayerID, Vector2 [] MultiTouchTapArray)
		{
			// Until area 0 has more than five completed levels, the bar does not animate, scroll
			// or take taps.
			if(Player.CompletedLevelsPerArea[0]>5)
			{
				if(LerpOnPause>0f)
				{
					LerpOnPause-=DeltaTime;
				}
				else { lerper.UpdateLerpHandler(DeltaTime); }

				//Horizontal position
				if (DragActive && TouchStartLocation.X > 300f && TouchStartLocation.Y < 150f && !DraggingOnLastFrame)
				{ UI_IsBeingDragged = true; }

				if (UI_IsBeingDragged)
				{
					// The vector is passed by ref, so the caller sees no vertical drag while the
					// bar has it.
					DragVectorThisFrame.Y = 0f;
					if (!DragActive) { UI_IsBeingDragged = false; }
				}
				// The spring keeps the offset between -WidthOfCharacterBar and 0, and its return
				// value is added as a change.
				HorizontalOffset += SpringDrag.UpdateSpringyDrag(UI_IsBeingDragged, DragVectorThisFrame.X, (50f), -WidthOfCharacterBar, 0f,
					HorizontalOffset, true);

				Vector2 OffsetForUI = new Vector2(0f, lerper.Value);
				OffsetForUI.X += HorizontalOffset;

				if (!Game1.Feature_TownHintUIDisabled)
				{
					for (int C = 0; C < displayentry.Length; C++)
					{
						bool Selected = displayentry[C].UpdateAutoHintEntry(DeltaTime, ReleaseTapArray, DragActive, OffsetForUI, StartOfCharacterScroll);

						if (Selected)
						{
							// A tap on the already selected entry does nothing; otherwise all
							// entries are cleared first so exactly one stays selected.
							if (!displayentry[C].Selected)
							{
								for (int X = 0; X < displayentry.Length; X++)
								{
									displayentry[X].Selected = false;
								}
								displayentry[C].Selected = true;

								ActivateNewHeroOrMonster(C, localplayer, ref SelectedLocalPlayerID);

							}
						}

					}
				}

				// This runs even when the hint UI feature is off.
				autohintUIFrame.CancelAllInputsOnBar(MultiTouchTapArray, ReleaseTapArray, OffsetForUI);

				DraggingOnLastFrame = DragActive;
			}
		}

		/// <summary>
		/// A Hero is matched by index in heroes; any other character is looked up among the pet
		/// monsters of unlocked heroes. If nothing matches, no selection state changes.
		/// </summary>
		void ActivateNewHeroOrMonster(int X, Player localplayer, ref int SelectedLocalPlayerID)
		{
			if (displayentry[X].hintcharacter.Character is Hero)
			{
				for (int hero_i = 0; hero_i < Game1.TotalNumberOfHeroes; hero_i++)
				{
					if (localplayer.heroes[hero_i] == displayentry[X].hintcharacter.Character)
					{
						SelectedLocalPlayerID = hero_i;
						Game1.HeroSelectedForCustomizationRatherThanMonster = true;
						OverworldManager.ForceResetHintDataFromUIBar=true;
				}
				}
			}

			else
			{
				for (int hero_i = 0; hero_i < Game1.TotalNumberOfHeroes; hero_i++)
				{
					if (localplayer.heroes[hero_i].IsUnlocked)
					{
						for (int pm_i = 0; pm_i < localplayer.heroes[hero_i].PetMonsters.Length; pm_i++)
						{
							// It's a monster!
							if (localplayer.heroes[hero_i].PetMonsters[pm_i].petmonster == displayentry[X].hintcharacter.Character)
							{
								SelectedLocalPlayerID = hero_i;
								Game1.HeroSelectedForCustomizationRatherThanMonster = false;
								CharacterSelect.SelectedPetMonsterControllerID = pm_i;
								OverworldManager.ForceResetHintDataFromUIBar=true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// With true this makes the same call as LerpBarOffScreen; with false the two end values
		/// swap places.
		/// </summary>
		public void DeactivateElementsForHintText(bool LerpOff)
		{
			if (LerpOff)
			{
				lerper.SetLerp(false, (-200f), 0f, 3f);
			}
			else
			{
				lerper.SetLerp(false, 0f, (-200f), 3f);
			}

		}


		public void DrawAutoHintUIManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			if (!Game1.Feature_TownHintUIDisabled)
			{
				// The frame uses only the vertical offset, while the entries also get
				// HorizontalOffset, so portraits scroll inside a fixed frame.
				Vector2 OffsetForUI = new Vector2(0f, lerper.Value);

				autohintUIFrame.DrawAutoHintUIFrame(pointspritebatchtoplayer, SpriteSheet, GameFont, OffsetForUI);

				OffsetForUI.X += HorizontalOffset;
				for (int C = 0; C < displayentry.Length; C++)
				{
					displayentry[C].DrawAutoHintDisplayEntry(pointspritebatchtoplayer, SpriteSheet, OffsetForUI, StartOfCharacterScroll);
				}
			}
		}
	}
}
