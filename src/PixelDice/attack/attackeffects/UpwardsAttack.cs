/*
 * Places a projectile of type T at a random spot over the target, holds it for half a second, then
 * strikes and sends it climbing toward lower Y while it fades. mQuit holds the phase: 0 fades in
 * and waits, 1 applies the hit once and then accelerates and fades the sprite, and 2 reports
 * completion. Update also samples the position into a ten-entry history, which Draw renders as a
 * fading trail behind the current sprite.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.attack.attackeffects
{
	class UpwardsAttack<T> : IAttackEffect where T: SimpleSprite,new()  
	{

		Vector2 mSpritePos;

		bool mFirstUpdate;
		float mInterval;
		int mAttackValue;
		int mPoisonValue;
		float mOriginScale;
		float mYVel;

		float mAlpha;
		int mRange;

		float mElapsed;
		
		float mScaleMod;
		
		int mQuit;

		bool HitCheck;
		int ParticleCounter;
		int PoisonParticleCounter;

		float mRotation;
		List<Vector3> mPositionHistory;
		
		


		internal UpwardsAttack(int attackvalue, int currentPoisonValue, int range = 1 ,float delay = 0.0f, float ScaleMod = 1.0f)
		{
			mQuit = 0;

			mRotation = 0.0f;

			mInterval = 0.0f;

			mSpritePos = new Vector2(0,0);

			mSpriteObj = new T();

			mAlpha = 0.0f;

			mFirstUpdate = false;

			mAttackValue = attackvalue;
			mPoisonValue = currentPoisonValue;
			mPositionHistory = new List <Vector3>();

			mScaleMod = ScaleMod;

			mRange = range;
			mDelay = delay;
			mOriginScale = 1.0f;

			HitCheck = false;
			
		}

		
		internal override bool Update(float deltaTime,SmartObject origin,SmartObject target) 
		{
			if (mDelay > 0.0f) {
				mDelay -= deltaTime;
				if (mDelay > 0.0f) {
					return false;
				}
			}

			if(!mFirstUpdate)
			{	 
				mSpriteObj.SetDrawOriginToCentre();
				// The effect is sized from the target, not the attacker: 0.8 of the target's scale
				// times ScaleMod, drawn at half that.
				mOriginScale = (target.scale * 0.8f) *mScaleMod;
				mFirstUpdate = true;
				
				// The spawn X is uniform over a band half the target's scaled width, centred on
				// its target start point. With Width 32 and scale 2, for example, X falls between
				// start.X - 16 and start.X + 16. Width/2 uses integer division.
				float width = target.DrawRect.Width/2 * target.scale ;
				
				float x = target.GameAttackBody.WorldTargetStartPoint.X - (target.DrawRect.Width/2* target.scale)/2.0f;
				x += (float) (GlobalInstances.RandomObject.NextDouble() * width);
				
				mSpritePos.X = x;
				mSpritePos.Y = 0.0f;
				
				mYVel = 0.0f;
				
				// Attack value maps to a particle count: 0 gives 0, any other value below 15
				// (negatives included) gives 5, 15 to 49 gives 15, and 50 or more gives 30. Poison
				// uses the same bands.
				if(mAttackValue == 0)
				{
					ParticleCounter = 0;
				}
				else if(mAttackValue != 0 && mAttackValue < 15)
				{
					ParticleCounter = 5;
				}
				else if(mAttackValue >= 15 && mAttackValue < 50)
				{
					ParticleCounter = 15;
				}
				else if(mAttackValue >= 50)
				{
					ParticleCounter = 30;
				}
				
				if(mPoisonValue == 0)
				{
					PoisonParticleCounter = 0;
				}
				else if(mPoisonValue != 0 && mPoisonValue < 15)
				{
					PoisonParticleCounter = 5;
				}
				else if(mPoisonValue >= 15 && mPoisonValue < 50)
				{
					PoisonParticleCounter = 15;
				}
				else if(mPoisonValue >= 50)
				{
					PoisonParticleCounter = 30;
				}
				
				
			}

			
			mInterval += deltaTime;
			// Keeps the last ten positions, with rotation stored in Z, and drops the oldest first.
			// The 0.002 s interval means a sample is taken almost every frame.
			if (mInterval > 0.002f) {
				if (mPositionHistory.Count == 10) {
					mPositionHistory.RemoveAt (0);
				}
				mPositionHistory.Add (new Vector3 (mSpritePos, mRotation));
				mInterval = 0.0f;
			}

			if(mQuit == 0)
			{
					mAlpha += deltaTime * 30.0f;
					mAlpha = Math.Min(mAlpha,1);
					mElapsed += deltaTime;
			}
			else if(mQuit == 1)
			{	
				mElapsed += deltaTime;

				// The fade-out waits 0.3 s after the strike and then drops alpha at 5 per second,
				// so completion comes roughly 0.5 s after the hit.
				if(mElapsed > 0.3f)
				{	
					mAlpha -= 5.0f * deltaTime;

				}

				// HitCheck makes the strike happen only on the first frame of phase 1.
				if(!HitCheck)
				{
					CameraShake.BeginCameraShake(GlobalInstances.RandomObject,0.8f, 1, true, false, 0.5f);
					Game1.PlaySpecificSoundEffect(SoundEffectType.AttakSpikes);

					// Damage and its element-tinted particles occur only for a positive attack
					// value. Poison is added once and then zeroed.
					if(mAttackValue > 0)
					{
						target.TakeDamage(mAttackValue, DicePointsType.Attack);
						if(origin.battledata.ElementType == Element_Or_AttackType.Fire)
						{
							Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(1.0f,0.4f,0.2f),mOriginScale/15.0f,0.4f,ParticleCounter);
						}
						else if(origin.battledata.ElementType == Element_Or_AttackType.Water)
						{
							Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.2f,0.7f,1.0f),mOriginScale/15.0f,0.4f,ParticleCounter);
						}
						else if(origin.battledata.ElementType == Element_Or_AttackType.Forest)
						{
							Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.1f,0.7f,0.2f),mOriginScale/15.0f,0.4f,ParticleCounter);
						}
						else
						{
							Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.45f,0.45f,0.45f),mOriginScale/15.0f,0.4f,ParticleCounter);
						}
					}
					if(mPoisonValue > 0)
					{
						Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.8f,0.0f,1.0f),mOriginScale/15.0f,0.4f,PoisonParticleCounter);
						target.battledata.AddPoisonDamage(mPoisonValue);
						mPoisonValue = 0;
					}

					HitCheck = true;
				}


				// The velocity drops by 1000 each frame, not per second. At 60 fps the first
				// frames move about 17, 33 and 50 units.
				mYVel += -1000.0f;


				mSpritePos.Y += deltaTime * mYVel;
				
				
				
			}
			
			
			if(mQuit == 0 && mElapsed > 0.5f)
			{
					mQuit++;
					mYVel *= 0.5f;
					mElapsed = 0.0f;
			}
			
			if(mQuit == 1 && mAlpha < 0.01f)
			{
					mQuit++;
			}

			if( mQuit == 2)
			{
				return true;
			}
			
			return false;
			
		}
		
		private bool HasAttackEnded()
		{
			return false;
		}
		
		internal override void Draw() 
		{
			if (mSpriteObj == null)
			{
				return;
			}
			if( mFirstUpdate)
			{
					int tempcount = 0;

					// The trail is drawn newest first, at alpha 0.7 for the newest sample and 0.1
					// less for each older one.
					for (int i = mPositionHistory.Count - 1; i >= 0; i--) {

						tempcount++;


						mSpriteObj.Draw(new Vector2 (mPositionHistory [i].X, mPositionHistory [i].Y), mOriginScale /2.0f, mPositionHistory [i].Z,0.8f - tempcount * 0.1f);
						mSpriteObj.fAlpha = 0.5f;
					}

					mSpriteObj.Draw (mSpritePos, mOriginScale/2.0f, mRotation,mAlpha);
					
			}
		}
	
		
	}
}
