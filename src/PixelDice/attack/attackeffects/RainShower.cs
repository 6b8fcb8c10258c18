/*
 * Animates one raindrop that falls straight down near the target, splashes with a small bounce,
 * then fades out. Update waits out an optional delay, places the drop on the first active frame,
 * then integrates a gravity-driven fall each frame. The state in mQuit steps from 0 (falling) to 1
 * (fading after the splash) to 2 (finished), and the method returns true only at 2. Damage, poison
 * and effects are applied once, at the splash.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.attack.attackeffects
{
    class RainShower<T> : IAttackEffect
        where T : SimpleSprite, new()
    {   
        Vector2 mSpritePos;
        bool mFirstUpdate;
        float mRotation;
        const float GRAVITY = 4500f;
        int mAttackValue;
        int mPoisonValue;
        float mOriginScale;

        float mYVel;
        float mYAccel;
        float mAlpha;
        int ParticleCounter;
        int PoisonParticleCounter;
        
        int mQuit;

        internal RainShower(int attackvalue, int currentPoisonValue, float scale, float delay = 0f)
        {
            mQuit = 0;
            mRotation = 0f;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mAlpha = 0f;

            mFirstUpdate = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mDelay = delay;
            mOriginScale = 1f;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            //Start the attack effect
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0)
                    return false;
            }
            if (!mFirstUpdate)
            {
                if (mAttackValue == 0)
                {
                    ParticleCounter = 0;
                }
                else if (mAttackValue != 0 && mAttackValue < 15)
                {
                    ParticleCounter = 5;
                }
                else if (mAttackValue >= 15 && mAttackValue < 50)
                {
                    ParticleCounter = 15;
                }
                else if (mAttackValue >= 50)
                {
                    ParticleCounter = 30;
                }

                if (mPoisonValue == 0)
                {
                    PoisonParticleCounter = 0;
                }
                else if (mPoisonValue != 0 && mPoisonValue < 15)
                {
                    PoisonParticleCounter = 5;
                }
                else if (mPoisonValue >= 15 && mPoisonValue < 50)
                {
                    PoisonParticleCounter = 15;
                }
                else if (mPoisonValue >= 50)
                {
                    PoisonParticleCounter = 30;
                }

                // Draw halves this value, so the drop appears at 0.4 times the attacker's scale.
                mOriginScale = origin.scale * 0.8f;
                mFirstUpdate = true;
                int randomRange = 100;
                // The drop starts within 50 units either side of the target's X: -50 plus a random
                // value in [0,100).
                float startPosX = target.GameAttackBody.WorldTargetStartPoint.X - 50f + (float)(GlobalInstances.RandomObject.NextDouble() * (randomRange));
                mSpritePos.X = startPosX;
                mSpritePos.Y = -target.HeadHeight * target.scale - 50 * mOriginScale;
                mYVel = 0;
                mYAccel = 0;
                
                mRotation = 0;
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Drip);
            }
            if (mQuit == 0)
            {
                // Fades in at 5 per second, reaching full opacity after 0.2 s.
                mAlpha += deltaTime * 5;
                mAlpha = Math.Min(mAlpha, 1);
            }
            else if (mQuit == 1)
            {
                mAlpha -= 10f * deltaTime;
            }

            // The acceleration itself grows each frame, so the fall speeds up faster than under
            // constant gravity; with 1/60 s frames, mYAccel gains 75 on the first frame and mYVel
            // gains about 4.4.
            mYAccel += deltaTime * GRAVITY;
            mYVel += deltaTime * mYAccel * 3.5f;
            mSpritePos.Y += deltaTime * mYVel;

            if (mQuit == 0)
            {
                // The splash happens when the sprite's doubled draw height crosses the zero line,
                // regardless of where the target is.
                if (mSpritePos.Y + mSpriteObj.DrawRect.Height * 2 > 0)
                {
                    mQuit++;
                    // Reverses and shrinks the velocity for a small bounce; because mYAccel keeps
                    // growing, the drop soon falls again while it fades.
                    mYVel *= -0.2f;
                    mSpritePos.Y -= 5;

                    if (mSpritePos.Y + mSpriteObj.DrawRect.Height * 2 >= 0)
                    {
                        // Keeps the splash particles, spawned at this position, at or above the
                        // zero line.
                        mSpritePos.Y = -(mSpriteObj.DrawRect.Height * 2);
                    }

                    Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Splash);
                    CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.8f, 1f, true, false, 0.5f);
                    Game1.poisoneffect.SpawnPosionDeathEffect(new Vector2(mSpritePos.X, mSpritePos.Y), new Vector3(0.3f, 0.6f, 0.9f), mOriginScale / 8, 0.4f, ParticleCounter);

                    // An attack value of zero skips TakeDamage, so a poison-only drop deals no
                    // direct damage.
                    if (mAttackValue > 0)
                    {
                        target.TakeDamage(mAttackValue, DicePointsType.Attack);
                    }

                    if (mPoisonValue > 0)
                    {
                        Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.8f, 0.0f, 1f), mOriginScale / 20, 0.4f, PoisonParticleCounter);
                        target.battledata.AddPoisonDamage(mPoisonValue);
                        mPoisonValue = 0;
                    }
                }
            }
            else if(mQuit == 1)
            {
                // Below 0.01 the drop counts as gone; at 10 per second this takes about 0.1 s from
                // full opacity.
                if (mAlpha < 0.01f)
                {
                    mQuit++;
                }
            }
            
            return mQuit == 2;
        }

        private bool HasAttackEnded()
        {
            return false;
        }

        internal override void Draw()
        {
            if (mSpriteObj == null)
                return;

            if(mFirstUpdate)
            {
                mSpriteObj.Draw(mSpritePos, mOriginScale / 2, mRotation, mAlpha);
            } 
        }
    }
}
