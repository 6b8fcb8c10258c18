/*
 * Animates one projectile that flies in a straight line from the attacker's attack origin to the
 * target's start point, then lands the hit. Update is called each frame with the same origin and
 * target. It waits out an optional delay and does one-time setup on the first active frame. It
 * then moves the sprite by a 0-to-1 progress value, and on arrival plays effects and applies
 * damage and poison once. It keeps returning true on every call after arrival, and Draw renders
 * the sprite only after the first active frame, so nothing shows during the delay.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.attack.attackeffects
{
    /// <summary>
    /// T supplies the projectile sprite; the new() constraint lets the constructor create one
    /// sprite instance per effect.
    /// </summary>
    class LinearAttackFx<T> : IAttackEffect
        where T : SimpleSprite, new()
    {
        Vector2 mSpritePos;
        /// <summary>
        /// Progress along the flight path, 0 at the attacker and 1 at the target; it is clamped
        /// before use but may pass 1 after the increment, which is how arrival is detected.
        /// </summary>
        float mElapsed;
        /// <summary>
        /// Stays negative until Update computes it once from the flight distance on the first
        /// active frame.
        /// </summary>
        float mTimeScale;
        bool mFirstUpdate;
        float mRotation;
        float mSpeedMod;

        int mAttackValue;
        int mPoisonValue;
        bool mDamageDealt;
        bool mRotateAroundSelf;

        float mScale;
        float mCamShake;

        /// <summary>
        /// Particle counts chosen once from the attack and poison values on the first active frame.
        /// </summary>
        int ParticleCounter;
        int PoisonParticleCounter;
        bool mIsBoss;
        float mOriginScale;

        internal LinearAttackFx(int attackvalue, int currentPoisonValue, float delay = 0, float SpeedMod = 1f, bool RotateAroundSelf = false, float Scale = 0.7f, float CamShake = 0f, bool IsBoss = false)
        {
            mElapsed = 0f;
            mRotation = 0f;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mSpeedMod = SpeedMod;
            mDamageDealt = false;
            // Negative sentinel so the rate is computed lazily, when origin and target positions
            // are available.
            mTimeScale = -1;
            mFirstUpdate = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mRotateAroundSelf = RotateAroundSelf;
            mScale = Scale;
            mCamShake = CamShake;
            mIsBoss = IsBoss;

            mDelay = delay;
            mOriginScale = 1f;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            //Start the attack effect
            if(mDelay > 0)
            {
                // Any overshoot past zero is dropped, so the first active frame starts with
                // progress at 0 however far the delay overran.
                mDelay -= deltaTime;
                if (mDelay > 0)
                    return false;
            }

            if(!mFirstUpdate)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_FireBall);
                mOriginScale = origin.scale;
                mFirstUpdate = true;

                // The tint follows the attacker's element; every other element gets grey.
                if(origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    mSpriteObj.SetAllColours(1, 0.4f, 0.2f);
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



                // Bands: 0 gives no particles, any other value below 15 (negatives included) gives
                // 5, 15 to 49 gives 15, and 50 or more gives 30; for example, an attack of 20
                // spawns 15 particles.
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

            if(mTimeScale < 0)
            {
                float dist = (origin.GameAttackBody.WorldAttackOrigin - target.GameAttackBody.WorldTargetStartPoint).Length();

                if(dist != 0f)
                {
                    // Dividing by the distance keeps speed constant rather than duration: progress
                    // advances 600 * SpeedMod / dist per second, so the sprite covers 600 units
                    // per second times SpeedMod. At dist 300 and SpeedMod 1 the rate is 2, and the
                    // hit lands after about 0.5 s.
                    mTimeScale = (1f / dist) * 600f;
                }
                else
                {
                    // With zero distance the rate falls back to 1, so arrival takes about one
                    // second instead of dividing by zero.
                    mTimeScale = 1f;
                }

                if(!mRotateAroundSelf)
                {
                    Vector2 pos = target.GameAttackBody.WorldTargetStartPoint - origin.GameAttackBody.WorldAttackOrigin;
                    pos.Normalize();

                    Microsoft.Xna.Framework.Vector2 unitX = new Microsoft.Xna.Framework.Vector2(1f, 0f);

                    // The arc cosine of the dot product with +X gives an unsigned angle from 0 to
                    // π, and the sign is restored below from Y; for example, direction (0,-1)
                    // gives π/2, which is negated to -π/2.
                    double rotation = Math.Acos(Microsoft.Xna.Framework.Vector2.Dot(pos, unitX));

                    mRotation = (float)rotation;
                    
                    if(pos.Y < 0)
                    {
                        mRotation = -mRotation;
                    }
                }
            }
            // In spinning mode the heading is ignored and the sprite turns 7 radians per second.
            if(mRotateAroundSelf)
            {
                mRotation += deltaTime * 7f;
                mOriginScale = origin.scale * 2f;
            }

            // Draw uses half of this value as the sprite scale.
            mOriginScale = origin.scale * mScale;

            // This is sampled before clamping, so arrival is reported on the frame after progress
            // passes 1, once the sprite has already been drawn at the target.
            bool hasArrived = (mElapsed > 1.0);

            //Update movement
            mElapsed = Math.Min(1f, Math.Max(0f, mElapsed));
            mSpritePos.X = Microsoft.Xna.Framework.MathHelper.Lerp(origin.GameAttackBody.WorldAttackOrigin.X, target.GameAttackBody.WorldTargetStartPoint.X, mElapsed);
            mSpritePos.Y = Microsoft.Xna.Framework.MathHelper.Lerp(origin.GameAttackBody.WorldAttackOrigin.Y, target.GameAttackBody.WorldTargetStartPoint.Y, mElapsed);

            mElapsed += deltaTime * mTimeScale * mSpeedMod;

            if (mSpriteObj != null)
            {
                mSpriteObj.Update(deltaTime);
            }

            //Damage taking
            if (mDamageDealt == false && hasArrived == true)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_FireBall);
                ////////////////////////////////particles//////////////////////////////////////
                //Create particles at the end of swing   
                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    // Particles spawn above the target's location, offset by half its head height
                    // plus its flight height, times the target's scale.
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
                else if(mIsBoss)
                {
                    // The boss colour is reached only when the attacker's element is none of fire,
                    // water or forest.
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(1f, 0.6f, 0.1f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.45f, 0.45f, 0.45f), mOriginScale / 20, 0.4f, ParticleCounter);
                }

                mDamageDealt = true; //Set to true so that this part only is only called once

                //Deal the attackvalue to the monster
                target.TakeDamage(mAttackValue, DicePointsType.Attack);

                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, mCamShake, 4f, true, false, 0.5f);

                // Poison is applied once and then zeroed, so it cannot be added twice.
                if(mPoisonValue > 0) {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Microsoft.Xna.Framework.Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Microsoft.Xna.Framework.Vector3(0.8f, 0.0f, 1f), mOriginScale / 20, 0.4f, PoisonParticleCounter);
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }
            }

            // This stays true on later calls; the damage block is skipped then because
            // mDamageDealt is set.
            return hasArrived;
        }

        internal override void Draw()
        {
            if (mSpriteObj == null)
                return;

            if(mFirstUpdate)
            {
                // Alpha is fixed at 1, so this sprite has no fade.
                mSpriteObj.Draw(mSpritePos, mOriginScale / 2, mRotation, 1f);
            }   
        }
    }
}
