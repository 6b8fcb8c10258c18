using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;

namespace PixelDice.Specials
{
	/// <summary>
	/// Damages every monster in small steps over time, then slides a result banner out.
	/// </summary>
	internal class Special_MassiveDamage
	{
		//Vector for the target pos
		Vector2 TargetPos;

		//Total Damage to be done
		int TotaleDamageToBeDone;
		float Damage_perSecond;
		float DamageGiven;
		float DamageCounter;

		//The timer
		float timer;
		bool CompletedDoingDamageWaitingToStartLerp;

		//This is the pause to showit in at first
		float LerpPause;

		//This is the lerper for the text
		LerpHandler_Float lerper;

		//A timer to give up waiting on this screen after a couple of seconds
		float ScreenTimer;

		public Special_MassiveDamage(Game1 Game1Instance)
		{
			TargetPos = Vector2.Zero;

			//Only works on a certain deals some damage to bosses
			for (int i = 0; i < Game1Instance.monsters.Length; i++)
			{
				TargetPos = Game1Instance.monsters[i].vLocation;

				//Calculate damage
				TotaleDamageToBeDone = (int)((Game1Instance.monsters[i].battledata.Health) * RiskyTowerItems.MassiveDamagePower_PercentageOfBossStartingHealth);
				if (TotaleDamageToBeDone < 1)
					TotaleDamageToBeDone = 1;

				//Damage over a second
				Damage_perSecond = TotaleDamageToBeDone / 1f;
				// Spread over about one second with a floor of 200 per second, so a total of 50 is
				// dealt within about a quarter of a second.
				if (Damage_perSecond < 200)
					Damage_perSecond = 200;
			}


			//Set up the lerper
			CompletedDoingDamageWaitingToStartLerp = false;
			LerpPause = 0;
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0f, -1024f, 3f);
			ScreenTimer = 0;

			//Play sound fx
			Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Lightning);

			
		}

		//The Update
		//Returns true when completed
		public bool UpdateMassiveDamage(float DeltaTime, Game1 Game1Instance, Vector2[] MultiTouchTapArray)
		{
			bool IsComplete = false;

			lerper.UpdateLerpHandler(DeltaTime);

			//Do The Damage
			if (TotaleDamageToBeDone > DamageGiven && lerper.Value > -20)
			{
				timer -= DeltaTime;
				DamageCounter = DamageCounter + DeltaTime * Damage_perSecond;

				if (timer < 0)
				{
					//Change this checkpoint for timer
					timer = timer + 0.1f;

					//Get the full amount of damage to give
					int DamageToGive = (int)DamageCounter;

					//Make sure we are not giving mote damage than within the damage total
					if (DamageToGive + DamageGiven > TotaleDamageToBeDone)
					{
						DamageToGive = (int)(TotaleDamageToBeDone - DamageGiven);
					}

					//Give this damage
					for (int i = 0; i < Game1Instance.monsters.Length; i++)
					{
						// Every monster takes the same step, so all of them take the full total
						// between them.
						Game1Instance.monsters[i].TakeDamage(DamageToGive, DicePointsType.Attack);
					}

					//Add this damage
					DamageGiven = DamageGiven + DamageToGive;
					// The fraction left is carried into the next step.
					DamageCounter = DamageCounter - DamageToGive;

					//Check if we are at the end point of damage 
					if (TotaleDamageToBeDone <= DamageGiven)
					{
						CompletedDoingDamageWaitingToStartLerp = true;
					}
				}
			}


			//Check the lerper
			ScreenTimer += DeltaTime;

			if (CompletedDoingDamageWaitingToStartLerp)
			{
				
					// A tap, or 3.4 seconds since the start, begins the slide out, but only after
					// all damage is dealt.
					if(MultiTouchTapArray[0].X >= 0 || ScreenTimer > 3.4f)
					{
						if (lerper.TargetValue < 1000)
							lerper.SetLerp(false, 1024f, 0f, 3f);
					}
			}

			//Wait to close when the lerper is done
			if (lerper.Value > 980)
			{
				IsComplete = true;
			}

			return IsComplete;
		}

		//The Draw
		public void DrawMassiveDamage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			TextFunctions.DrawJustifiedText("Massive Damage Dealt - " + DamageGiven + " H.P.!", 5f, new Vector2(512 + lerper.Value, 200), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
		}


	}
}
