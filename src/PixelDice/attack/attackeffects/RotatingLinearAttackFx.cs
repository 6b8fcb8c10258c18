/*
 * Animates a spinning projectile that travels from the attacker's attack origin to the target's
 * start point along an optional upward arc, leaving a fading trail. Update waits out an optional
 * delay and does one-time tinting, particle and sound setup. It derives a distance-based rate,
 * then each frame spins the sprite, moves it by a 0-to-1 progress value and records trail samples.
 * On arrival it applies damage and poison once, and it returns true on every call after that. Draw
 * paints the recorded trail from newest to oldest and then the sprite itself, but only after the
 * first active frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.attack.attackeffects
{
    class RotatingLinearAttackFx<T> : IAttackEffect
        where T : SimpleSprite, new()
    {
        Vector2 mSpritePos;
        float mElapsed;
        float mTimeScale;
        bool mFirstUpdate;
        float mRotation;

        int mAttackValue;
        int mPoisonValue;
        bool mDamageDealt;

        float mOriginScale;
        /// <summary>
        /// The sign picks the spin direction and is also multiplied into the draw scale; it becomes
        /// -1 when the attacker is an opponent.
        /// </summary>
        float mScaleX;

        float mInterval;
        float mArcHeight;
        float mSpeedMod;

        int ParticleCounter;
        int PoisonParticleCounter;

        float mScale;

        // Lets us recall their previous positions
        List<Vector3> mPositionHistory;

        internal RotatingLinearAttackFx(int attackvalue, int currentPoisonValue, float arcHeight = 0f, float delay = 0f, float speedMod = 1f, float scale = 1f)
        {
            mInterval = 0f;
            mElapsed = 0f;
            mRotation = 0f;

            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mDamageDealt = false;

            mTimeScale = -1;

            mFirstUpdate = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mScale = scale;
            mDelay = delay;
            mOriginScale = 1f;

            mScaleX = 1;
            // Each entry holds a past position in X and Y and the rotation at that moment in Z.
            mPositionHistory = new List<Vector3>();

            mArcHeight = arcHeight;
            mSpeedMod = speedMod;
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
                Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_SpinnyThings);
                // Captured once here, so later changes to origin.scale do not resize the sprite or
                // its particles.
                mOriginScale = origin.scale * mScale;
                mFirstUpdate = true;

                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    mSpriteObj.SetAllColours(1, 0.5f, 0.2f);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Water)
                {
                    mSpriteObj.SetAllColours(0.2f, 0.7f, 1f);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Forest)
                {
                    mSpriteObj.SetAllColours(0.3f, 0.7f, 0.2f);
                }
                else
                {
                    mSpriteObj.SetAllColours(0.45f, 0.45f, 0.45f);
                }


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
            }

            if (mTimeScale < 0)
            {
                float dist = (origin.GameAttackBody.WorldAttackOrigin - target.GameAttackBody.WorldTargetStartPoint).Length();

                if (dist != 0f)
                {
                    // Progress advances 600 / dist per second, a constant 600 units per second;
                    // for example, a distance of 400 gives 1.5, with arrival after about 0.67 s.
                    mTimeScale = (1f / dist) * 600f;
                }
                else
                {
                    mTimeScale = 1f;
                }

                // This runs inside the one-time block, so the sign is flipped only once.
                if (origin.IsOpponnet)
                {
                    mScaleX *= -1;
                }
            }

            if (mScaleX >= 0)
            {
                // Spins at 15 radians per second, in the opposite direction for opponents.
                mRotation += deltaTime * 15;
            }
            else
            {
                mRotation -= deltaTime * 15;
            }

            // This is sampled before clamping, so arrival registers on the frame after progress
            // passes 1.
            bool hasArrived = (mElapsed > 1.0);

            //Update the positions
            mElapsed = Math.Min(1f, Math.Max(0f, mElapsed));
            mSpritePos.X = Microsoft.Xna.Framework.MathHelper.Lerp(origin.GameAttackBody.WorldAttackOrigin.X, target.GameAttackBody.WorldTargetStartPoint.X, mElapsed);
            // The sine term lifts the path by 0 at both ends and by the full mArcHeight at
            // mid-flight; at progress 0.5 the sprite sits mArcHeight above the straight line.
            mSpritePos.Y = Microsoft.Xna.Framework.MathHelper.Lerp(origin.GameAttackBody.WorldAttackOrigin.Y, target.GameAttackBody.WorldTargetStartPoint.Y, mElapsed) - ((float)Math.Sin((mElapsed * Math.PI))) * mArcHeight;

            // Records the position at intervals to draw a trail behind the sprite
            mInterval += deltaTime;

            // At most one sample is taken per frame, once more than 0.05 s has built up; with 10
            // samples kept, the trail spans roughly the last half second.
            if (mInterval > 0.05f)
            {
                // Drops the oldest sample before adding, so the list never holds more than 10
                // entries.
                if (mPositionHistory.Count == 10)
                {
                    mPositionHistory.RemoveAt(0);
                }

                mPositionHistory.Add(new Vector3(mSpritePos,mRotation));

                mInterval = 0f;
            }

            mElapsed += deltaTime * mTimeScale;

            if (mSpriteObj != null)
            {
                mSpriteObj.Update(deltaTime);
            }

            //Damage taking
            if (mDamageDealt == false && hasArrived == true)
            {
                // Runs once, guarded by mDamageDealt, on the frame arrival is first seen.
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_SpinnyThings);
                ////////////////////////////////particles//////////////////////////////////////
                //Create particles at the end of swing   
                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(1f, 0.4f, 0.2f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Water)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.2f, 0.7f, 1f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Forest)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.3f, 0.7f, 0.2f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.45f, 0.45f, 0.45f), mOriginScale / 20, 0.4f, ParticleCounter);
                }

                mDamageDealt = true; //Set to true so that this part only is only called once

                //Deal the attackvalue to the monster
                target.TakeDamage(mAttackValue, DicePointsType.Attack);

                // Poison is applied once and then zeroed, so it cannot be added twice.
                if (mPoisonValue > 0)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.8f, 0.0f, 1f), mOriginScale / 20, 0.4f, PoisonParticleCounter);
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }
            }

            return hasArrived;
        }

        internal override void Draw()
        {
            if (mSpriteObj == null)
                return;

            if(mFirstUpdate)
            {
                // Loops through their previous positions, drawing a fading trail
                int i = 0;
                // Walks from newest to oldest, so each older copy gets a lower alpha: 0.7 for the
                // newest, then 0.6, 0.5 and so on.
                for (int z = mPositionHistory.Count - 1; z >= 0; z--)
                {
                    i++;
                    mSpriteObj.Draw(new Vector2(mPositionHistory[z].X, mPositionHistory[z].Y), mScaleX * mOriginScale / 2, mPositionHistory[z].Z, 0.8f - i * 0.1f);
                }

                // The current sprite is drawn last, on top of the trail, at full opacity.
                mSpriteObj.Draw(mSpritePos, mScaleX * mOriginScale / 2, mRotation, 1f);
            }
        }
    }
}
