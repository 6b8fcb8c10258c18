/*
 * Sends a projectile of type T along the straight line from the attacker's attack origin to the
 * target's start point, weaving sideways in a sine wave, and deals its hit on arrival. After any
 * delay, the first Update sets the tint, the particle counts and the wave axis. Update then
 * advances a 0-to-1 path parameter at a rate fixed by the distance and returns true on the frame
 * the hit lands. Draw shows the spinning sprite only once Update has started.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.attack.attackeffects
{
	class WaveAttackFx<T> : IAttackEffect  where T: SimpleSprite, new () 
	{
		Vector2 mSpritePos;
		Vector2 mNormal;

		float mWaveElapsed;
		float mElapsed;
		float mTimeScale;

		bool mFirstUpdate;

		float mAmplitude;
		float mFrequency;
		float mRotation;

		int mAttackValue;
		int mPoisonValue;
		bool mDamageDealt;

		float mSpeedMod;

		int ParticleCounter;
		int PoisonParticleCounter;


		float mScale;
		float mCamShake;

		float mOriginScale;
		internal WaveAttackFx (int attackvalue, int amplitude, int currentPoisonValue, float delay = 0.0f, 
		                      float SpeedMod = 1.0f, float Frequency = 10.0f, float Scale = 1.0f, float CamShake = 0.0f)
		{
			mWaveElapsed = 0.0f;
			mElapsed = 0.0f;
			mSpritePos = new Vector2 (0.0f,0.0f);
			mSpriteObj = new T ();
			mDamageDealt = false;
			mTimeScale = -1.0f;
			mFirstUpdate = false;

			mAttackValue = attackvalue;
			mPoisonValue = currentPoisonValue;

			mAmplitude = amplitude;
			mFrequency = Frequency;
			mSpeedMod = SpeedMod;

			mScale = Scale;
			mCamShake = CamShake;

			mDelay = delay;

			mOriginScale = 1.0f;

		}

		
		internal override bool Update(float deltaTime,SmartObject origin,SmartObject target) 
		{
			if (mDelay > 0.0f) {
				mDelay -= deltaTime;
				if (mDelay > 0.0f) {
					return false;
				}
			}

			if (!mFirstUpdate) {

				Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_CurvyFireBalll_WaveAttack);

				// The projectile is sized from the attacker's scale times Scale and drawn at half
				// that; the hit particles use a twentieth of it.
				mOriginScale = origin.scale * mScale;
				mFirstUpdate = true;
				
				if(origin.battledata.ElementType == Element_Or_AttackType.Fire)
				{
					mSpriteObj.SetAllColours(1.0f,0.4f,0.2f);
				}
				else if(origin.battledata.ElementType == Element_Or_AttackType.Water)
				{
					mSpriteObj.SetAllColours(0.2f,0.7f,1.0f);
				}
				else if(origin.battledata.ElementType == Element_Or_AttackType.Forest)
				{
					mSpriteObj.SetAllColours(0.30f,0.7f,0.2f);
				}
				else
				{
					mSpriteObj.SetAllColours(0.45f,0.45f,0.45f);
				}
				
				// Particle counts use the bands 0, other values below 15, 15 to 49 and 50 or more,
				// giving 0, 5, 15 or 30.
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

				var normal = target.GameAttackBody.WorldTargetStartPoint - origin.GameAttackBody.WorldAttackOrigin;
				normal.Normalize();
				
				// Swapping the components with a sign change turns the unit direction (x, y) into
				// its perpendicular (-y, x), the axis the wave swings along.
				var temp = normal.X;
				normal.X = -normal.Y;
				normal.Y = temp;
				
				mNormal = normal;
			}

			// -1 marks the time scale as not yet computed, and it is set only once, to 800 divided
			// by the distance. The projectile therefore covers about 800 units per second times
			// SpeedMod, so points 400 apart take 0.5 s. A zero distance falls back to 1 s.
			if (mTimeScale < 0) {
				var distance = (origin.GameAttackBody.WorldAttackOrigin - target.GameAttackBody.WorldTargetStartPoint).Length();

				if (distance != 0) {
					mTimeScale = 1.0f / distance * 800.0f;
				} else {
					mTimeScale = 1.0f;
				}
			}
			mRotation += deltaTime * 15.0f;

			// endEvent is read before the clamp and the increment, so the hit happens on the frame
			// after the parameter first exceeds 1, with the line position held at the target end.
			bool endEvent = mElapsed > 1.0f;

			mElapsed = Math.Min (1, Math.Max (0, mElapsed));

			// The sideways offset is the amplitude times the sine of a wave clock that runs at
			// Frequency radians per second, so the default of 10 gives a cycle of about 0.63 s.
			// The offset is not faded out, so the sprite may arrive off the line.
			float posx = mAmplitude * (float)Math.Sin (mWaveElapsed) * mNormal.X;
			float posy = mAmplitude * (float)Math.Sin (mWaveElapsed) * mNormal.Y;

				mSpritePos.X = posx + MathHelper.Lerp (origin.GameAttackBody.WorldAttackOrigin.X, 
				                                                           target.GameAttackBody.WorldTargetStartPoint.X, mElapsed);
				mSpritePos.Y = posy + MathHelper.Lerp (origin.GameAttackBody.WorldAttackOrigin.Y,
				                                                           target.GameAttackBody.WorldTargetStartPoint.Y, mElapsed);

			mElapsed += deltaTime * mTimeScale * mSpeedMod;
			mWaveElapsed += deltaTime * mFrequency;

			if (mSpriteObj != null) {
				mSpriteObj.Update (deltaTime);
			}

			if (!mDamageDealt && endEvent) {

				Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_CurvyFireBalll_WaveAttack);

				if(origin.battledata.ElementType == Element_Or_AttackType.Fire)
				{
					Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(1.0f,0.4f,0.2f),mOriginScale/20.0f,0.4f,ParticleCounter);
				}
				else if(origin.battledata.ElementType == Element_Or_AttackType.Water)
				{
					Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.2f,0.7f,1.0f),mOriginScale/20.0f,0.4f,ParticleCounter);
				}
				else if(origin.battledata.ElementType == Element_Or_AttackType.Forest)
				{
					Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.3f,0.7f,0.2f),mOriginScale/20.0f,0.4f,ParticleCounter);
				}
				else
				{
					Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.45f,0.45f,0.45f),mOriginScale/20.0f,0.4f,ParticleCounter);
				}


				// TakeDamage is called even when the attack value is 0, in which case the particle
				// count is 0. The shake strength comes from CamShake, which defaults to 0.
				mDamageDealt = true;
				target.TakeDamage(mAttackValue, DicePointsType.Attack);
				CameraShake.BeginCameraShake(GlobalInstances.RandomObject,mCamShake, 4, true, false, 0.5f);
				
				if(mPoisonValue > 0)
				{
					Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0.0f,(target.HeadHeight * 0.5f + target.FlightHeight) * target.scale) ,new Vector3(0.8f,0.0f,1.0f),mOriginScale/20.0f,0.4f,PoisonParticleCounter);
					target.battledata.AddPoisonDamage(mPoisonValue);
					mPoisonValue = 0;
				}
			}

			return endEvent;
		}


		internal override void Draw()
		{
			if (mSpriteObj == null) {
				return;
			}
			if (mFirstUpdate) {
				// Rotation grows by 15 per second in Update, so the sprite spins as it flies.
				mSpriteObj.Draw (mSpritePos, mOriginScale / 2.0f, mRotation,1);
			}
		}



	}
}
