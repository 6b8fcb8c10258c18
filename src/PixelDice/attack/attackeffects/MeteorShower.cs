/*
 * Animates a meteor that falls diagonally from a random point above and beside the target,
 * strikes, then fades out. Update waits out an optional delay, picks the start point and particle
 * counts on the first active frame, and moves the meteor by interpolating from that start to just
 * below the target's start point. A three-step state in mQuit tracks the phases: 0 while falling,
 * 1 while fading after impact, and 2 when finished. Damage, poison and effects happen once, at the
 * switch from 0 to 1, and Update returns true only at 2.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.attack.attackeffects
{
    class MeteorShower<T> : IAttackEffect
        where T : SimpleSprite, new()
    {
        Vector2 mSpritePos;

        bool mFirstUpdateComplete;

        float mRotation;
        const float GRAVITY = 4500f;

        float mTimeScale;
        float mElapsed;

        int mAttackValue;
        int mPoisonValue;

        float mOriginScale;

        /// <summary>
        /// Fixed start point of the fall, chosen once with a random horizontal offset.
        /// </summary>
        float mOriginX, mOriginY;
        float mYVel;
        float mYAccel;
        float mAlpha;

        int ParticleCounter;
        int PoisonParticleCounter;
        int mQuit;

        internal MeteorShower(int attackvalue, int currentPoisonValue, float scale, float delay = 0f)
        {
            mQuit = 0;
            mElapsed = 0f;
            mRotation = 0f;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mAlpha = 0f;

            mTimeScale = -1;

            mFirstUpdateComplete = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mDelay = delay;
            mOriginScale = 1f;
            mOriginX = 0;
            mOriginY = 0;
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
            if(!mFirstUpdateComplete)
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

                mOriginScale = origin.scale * 1.2f;
                mFirstUpdateComplete = true;
                int randomRange = 100;
                // The horizontal offset from the target is -50, plus a value in [0,100), minus a
                // value from Rnd.Next(-300,300), giving roughly -349 up to 350 units.
                float startPosX = target.GameAttackBody.WorldTargetStartPoint.X - 50f + (float)(GlobalInstances.RandomObject.NextDouble() * (randomRange)) - Game1.Rnd.Next(-300, 300);
                mSpritePos.X = startPosX;
                // The meteor starts above the zero line by the target's scaled head height plus 50
                // scaled units.
                mSpritePos.Y = -target.HeadHeight * target.scale - 50 * mOriginScale;
                mOriginX = mSpritePos.X;
                mOriginY = mSpritePos.Y;
                mYVel = 0;
                mYAccel = 0;

                mRotation = 0;
            }
            


            if (mTimeScale < 0)
            {
                float dist = (origin.GameAttackBody.WorldAttackOrigin - target.GameAttackBody.WorldTargetStartPoint).Length();

                if (dist != 0f)
                {
                    // The rate comes from the attacker-to-target distance, not from the meteor's
                    // own start point, and is tripled below; at a distance of 600 the rate is 1,
                    // so the fall takes about a third of a second.
                    mTimeScale = (1f / dist) * 600f;
                }
                else
                {
                    mTimeScale = 1f;
                }

                {
                    // The heading, by contrast, uses the meteor's own start point, so the sprite
                    // faces its actual path.
                    Vector2 pos = target.GameAttackBody.WorldTargetStartPoint - new Vector2(mOriginX, mOriginY);
                    pos.Normalize();

                    Microsoft.Xna.Framework.Vector2 unitX = new Microsoft.Xna.Framework.Vector2(1f, 0f);

                    double rotation = Math.Acos(Microsoft.Xna.Framework.Vector2.Dot(pos, unitX));

                    mRotation = (float)rotation;

                    if (pos.Y < 0)
                    {
                        mRotation = -mRotation;
                    }
                }
            }
            if(mQuit == 0)
            {
                // Fades in at 8 per second, reaching full opacity after 0.125 s.
                mAlpha += deltaTime * 8;
                mAlpha = Math.Min(mAlpha, 1);
            }
            else if (mQuit == 1)
            {
                // After impact it fades at 10 per second, taking about 0.1 s from full opacity to
                // below 0.01.
                mAlpha -= 10f * deltaTime;
            }

            mElapsed = Math.Min(1f, Math.Max(0f, mElapsed));
            mSpritePos.X = Microsoft.Xna.Framework.MathHelper.Lerp(mOriginX, target.GameAttackBody.WorldTargetStartPoint.X, mElapsed);
            // The path aims 5 units below the target's start point, so the Y test below is met by
            // the time progress reaches 1.
            mSpritePos.Y = Microsoft.Xna.Framework.MathHelper.Lerp(mOriginY, target.GameAttackBody.WorldTargetStartPoint.Y + 5, mElapsed);
            mElapsed += deltaTime * mTimeScale * 3;

            if (mQuit == 0)
            {
                // Impact triggers on whichever comes first: reaching the target's Y, or the
                // sprite's doubled draw height crossing the zero line.
                if (mSpritePos.Y >= target.GameAttackBody.WorldTargetStartPoint.Y || mSpritePos.Y + mSpriteObj.DrawRect.Height * 2 > 0)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_MeteorSower);
                    mQuit++;

                    if (mSpritePos.Y + mSpriteObj.DrawRect.Height * 2 >= 0)
                    {
                        // Pins the sprite so the impact particles, spawned at this position just
                        // below, stay above the zero line.
                        mSpritePos.Y = -(mSpriteObj.DrawRect.Height * 2);
                    }

                    CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.8f, 1f, true, false, 0.5f);
                    Game1.poisoneffect.SpawnPosionDeathEffect(new Vector2(mSpritePos.X, mSpritePos.Y), new Vector3(0.9f, 0.4f, 0.1f), mOriginScale / 8, 0.4f, ParticleCounter);

                    // Unlike the straight-line effect, an attack value of zero skips TakeDamage
                    // here.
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
            else if (mQuit == 1)
            {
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

            if (mFirstUpdateComplete)
            {
                // The alpha carries both the fade-in and the fade-out.
                mSpriteObj.Draw(mSpritePos, mOriginScale / 2, mRotation, mAlpha);
            }
        }
    }
}
