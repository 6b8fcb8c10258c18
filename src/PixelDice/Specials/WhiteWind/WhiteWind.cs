using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.Specials.WhiteWind
{
	/// <summary>
	/// Built for the hero plus each living pet assigned to the party; the bonus is zero unless
	/// Risky Tower and White Breeze are both active.
	/// </summary>
	internal class WhiteWind
	{
		List<WhiteWindEffectGroupManager> whitewindgroups;
		List<HealthRestore> HealthRestores;

		//This deals with the screen display for the WHite Wind special
		SpecialTextController speciallerper;
		float Timer;
		int HealthBonus;

		//There should be a white wind for each character in the hero's party
		public WhiteWind(Hero hero)
		{
			HealthBonus = 0;

			speciallerper = new SpecialTextController();

			HealthRestores = new List<HealthRestore>();

			//Contrl groups for adding to the whitewind
			whitewindgroups = new List<WhiteWindEffectGroupManager>();

			//First for the hero
			if (Game1.RiskyTowerActive && RiskyTowerItems.WhiteBreezeActive)
			{
				HealthBonus = RiskyTowerItems.WhiteBreezeHealthValue;
			}

			//Give Health
			HealthRestore newhealthrestore = new HealthRestore(hero, HealthBonus);
			HealthRestores.Add(newhealthrestore);

			//Visual Effect for the hero
			WhiteWindEffectGroupManager newwhitewindgroup = new WhiteWindEffectGroupManager(hero);
			whitewindgroups.Add(newwhitewindgroup);


			//Then for the other monsters on the field
			for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				// -1 marks an empty party slot.
				if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
				{
					//Checks if these monsters are not dead
					if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0 &&
					!hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead)
					{
						//Visual Effect for the pet monster
						newwhitewindgroup = new WhiteWindEffectGroupManager(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster);
						whitewindgroups.Add(newwhitewindgroup);

						//Give Health
						newhealthrestore = new HealthRestore(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, HealthBonus);
						HealthRestores.Add(newhealthrestore);
					}
				}		
			}

			//Sound Fx
			Game1.PlaySpecificSoundEffect(SoundEffectType.TreasureRoom_ChestOpen);
		}


		/// <summary>
		/// Timeline: health is given at 1.0s, effects fade at 1.5s, tap to exit is allowed from
		/// 1.5s, and the text is forced out after 3.3s.
		/// </summary>
		public bool UpdateWhiteWind(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			//This returns true when this is all complete
			bool IsComplete = false;

			//Update speciallerper handler
			speciallerper.UpdateSpecialTextController(DeltaTime, MultiTouchTapArray);

			//To make sure that the text leaves, originally outside the update controller
			if (Timer > 3.3f)
			{
				speciallerper.ForceActivate();
			}
			
			//Exit from the screen when the lerps are done
			if(speciallerper.ScreenReadyToExit)
			{
				IsComplete = true;
			}


			//Update white wind 
			foreach (WhiteWindEffectGroupManager whitewind in whitewindgroups)
			{
				whitewind.UpdateWhiteWIndGroup(DeltaTime, MultiTouchTapArray);
			}

			//Timer Controller
			if (Timer < 1.0f)//Give health
			{
				// Health is given once, on the frame the timer first reaches 1.0.
				Timer = Timer + DeltaTime; 

				if (Timer >= 1.0f)
				{
					foreach (HealthRestore healthrestore in HealthRestores)
					{
						healthrestore.ActivateHealthRestore();
					}
				}
			}
			else if (Timer < 1.5f)//Fade out the white wind
			{
				Timer = Timer + DeltaTime;

				if (Timer >= 1.5f)
				{
					foreach (WhiteWindEffectGroupManager whitewind in whitewindgroups)
					{
						whitewind.SetFadeOut();
					}
				}
			}
			else if (Timer < 2f)//Exit screen
			{
				Timer = Timer + DeltaTime;
				// Called every frame in this span; it only sets a flag, so repeats do no harm.
				speciallerper.SetReadyForExit();
			}
			else
			{
				Timer = Timer + DeltaTime;
			}

			return IsComplete;
		}

		public void DrawWhiteWind(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			foreach (WhiteWindEffectGroupManager whitewind in whitewindgroups)
			{
				whitewind.DrawWhiteWindGroup(pointspritebatch, SpriteSheet);
			}

			TextFunctions.DrawJustifiedText("White Breeze", 4f, new Vector2(300 + speciallerper.lerper.Value, 180), Color.YellowGreen, 1, GameFont, pointspritebatch, true, true);
			TextFunctions.DrawJustifiedText("H.P. Bonus " + HealthBonus, 4f, new Vector2(300 + speciallerper.lerper.Value, 270), Color.YellowGreen, 1f, GameFont, pointspritebatch, true, true);
		}
	}
}
