/*
 * Lays out one of up to six party-monster slots in a menu grid and handles taps and drawing for
 * it. The constructor fixes the slot's position once from its index and the slot count. The update
 * call hit-tests the frame's taps against that position, and the draw call renders at the same
 * position. Both calls add ScrollerOffsetForTransitions to the position, so a scrolling transition
 * moves hit area and image together.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice
{
	class Menu_MonsterSlots : GameObject
	{
		/// <summary>
		/// Slot position from 0 to 5; the draw call also uses it to index the hero's
		/// party-assignment array.
		/// </summary>
		public int Index = 0;
		/// <summary>
		/// Set when the slot index is at or past the unlocked count, e.g. slot 3 with 3 unlocked is
		/// locked. A locked slot draws a padlock instead of a monster.
		/// </summary>
		public bool Locked = false;
		public int IndexFromPlayerHeroMonsterList = 0;

		/// <summary>
		/// While true, the draw call skips the monster image for this slot and draws only the back
		/// box, or the padlock if locked.
		/// </summary>
		public bool PlayerInThisSlot = false; 

		//Contructor
		public Menu_MonsterSlots(int MaximumSlots, int ThisSlotIndex, int NumberOfUnlockedSlots)
		{
			Index = ThisSlotIndex;
			IndexFromPlayerHeroMonsterList = Index; //init this
			PlayerInThisSlot = false; //init

			//Init....
			if (ThisSlotIndex >= NumberOfUnlockedSlots)
			{
				Locked = true;
			}
			else
			{
				Locked = false;
			}

			//Work out locations
			int yIndex = 0; //Vertical
			int xIndex = 0; //Horizontal

			// Slots fill rows two at a time. yIndex steps by 2 because it is multiplied by the
			// spacing below, giving rows at 180, 270 and 360.
			if (ThisSlotIndex < 2) 
			{
				yIndex = 0;
			}
			else if (ThisSlotIndex < 4)
			{
				yIndex = 2;
			}
			else
			{
				yIndex = 4;
			}	

			// The last slot, when it sits alone on its row, is centred (xIndex 1). Other even
			// slots go left and odd slots go right. For example, slot 4 of 5 gives X = 80 + 45 =
			// 125, and slot 3 gives X = 80 + 90 = 170 and Y = 270.
			if ((ThisSlotIndex == 0 && MaximumSlots == 1) || (ThisSlotIndex == 2 && MaximumSlots == 3) || (ThisSlotIndex == 4 && MaximumSlots == 5))
			{
				xIndex = 1;
			}
			else if ((ThisSlotIndex == 0 && MaximumSlots > 0) || (ThisSlotIndex == 2 && MaximumSlots > 2) || (ThisSlotIndex == 4 && MaximumSlots > 4))
			{
				xIndex = 0;
			}
			else if (ThisSlotIndex == 1 || ThisSlotIndex == 3 || ThisSlotIndex == 5) 
			{
				xIndex = 2;
			}

			vLocation = new Vector2(0,0);
			float XOffset = 80.0f;
			float XSpacing = 45.0f;
			vLocation.X = XOffset + xIndex * XSpacing;

			float YOffset = 180.0f;
			float YSpacing = 45.0f;
			vLocation.Y = YOffset + YSpacing * yIndex;

			//Shave off the width of the screen reslation
			vLocation.X -= Game1.ReferenceScreenRes.X; 
		}

		public bool UpdateMonsterSlots(Vector2[] MultiTouchTapArray, float DeltaTime, GameObject MiniDiceFrame, Vector2 ScrollerOffsetForTransitions)
		{
			bool MonsterUnlocked = false;

			//Check for mouse/touch presses on this side
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				//Make sure the locations haven't already been used by a previous Update call
				if (!MonsterUnlocked)
				{
					// The tap is tested against the frame's size and scale at the slot's shifted
					// location. Once a tap hits, the remaining taps are not tested.
					MonsterUnlocked = MathStuff.CheckPointCollision(true, vLocation + ScrollerOffsetForTransitions, 
						MiniDiceFrame.scale, MiniDiceFrame.DrawRect.Width, MiniDiceFrame.DrawRect.Height,
						MultiTouchTapArray[i]);

					if (MonsterUnlocked)
					{
						// The hit tap is moved far off-screen so that later slots updated with the
						// same array cannot also claim it.
						MultiTouchTapArray[i] = new Vector2(-1000,-1000);
					}
				}
			}

			return MonsterUnlocked;
		}

		public void DrawMonsterSLot(GameObject MiniDiceFrame, SpriteBatch pointspritebatch,
			Texture2D HUDSheet, Vector2 ScrollerOffsetForTransitions, Texture2D SpriteSheet, 
			Player localplayer, int HeroIndex, MonsterCustomizationController[] monstercustomizationControler, 
			float MiniDiceFrame_ScaleModifierForMonsters, SpriteFont GameFont)
		{
			//Back box
			MiniDiceFrame.DrawCustomColourNonUniform (pointspritebatch, HUDSheet, vLocation + ScrollerOffsetForTransitions, 
				new Vector2 (MiniDiceFrame.scale, MiniDiceFrame.scale), Color.Black, 1.0f, 0.0f, true);

			if (Locked)
			{
				MiniDiceFrame.Draw(pointspritebatch, SpriteSheet, vLocation + ScrollerOffsetForTransitions, MiniDiceFrame.scale * Game1.ScreenRationReductionMultiplier.Y,0.0f,true, Dice.PadlockRect, 0.6f,Color.White);
			}
			else //Show monster
			{
				bool tempcheck = true;

				//Check the whole slot isn't transitioning in
				for (int i = 0; i < monstercustomizationControler.Length; i++)
				{
					// The controller's target is compared with the unshifted vLocation. An active
					// controller headed for this slot hides the monster until it arrives.
					if ((new Vector2(monstercustomizationControler[i].TargetLocationsAndScale.X,monstercustomizationControler[i].TargetLocationsAndScale.Y) == vLocation) && monstercustomizationControler[i].bActive) //Transitioning in
					{
						tempcheck = false;
					}
				}

				if (tempcheck && !PlayerInThisSlot) //Only display monster HUD is not transitioning in and the player i not using this monster slot
				{
					// Values above -1 select a pet from PetMonsters; any other value falls through
					// to drawing PetMonsters[0].
					if (localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters [Index] > -1)
					{
						localplayer.heroes[HeroIndex].PetMonsters[localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters [Index]]
							.DrawForMonsterParty(vLocation, MiniDiceFrame, pointspritebatch, SpriteSheet,
								ScrollerOffsetForTransitions,1.0f,MiniDiceFrame_ScaleModifierForMonsters,GameFont,
								ScrollerOffsetForTransitions - new Vector2(Game1.ReferenceScreenRes.X,0),false,false,false,HUDSheet);
					}
					else //Display a random monster/the egg
					{
						localplayer.heroes[HeroIndex].PetMonsters[0]
							.DrawForMonsterParty(vLocation, MiniDiceFrame, pointspritebatch, SpriteSheet,
								ScrollerOffsetForTransitions,1.0f,MiniDiceFrame_ScaleModifierForMonsters,GameFont,
								ScrollerOffsetForTransitions - new Vector2(Game1.ReferenceScreenRes.X,0),false,false,true,HUDSheet);
					}
				}
			}
		}
	}
}
