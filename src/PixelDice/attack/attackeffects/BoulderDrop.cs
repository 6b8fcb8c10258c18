/*
 * Animates one tinted sprite of type T falling onto the target, then applies the attack's damage
 * and poison when it lands. The constructor only stores values. The first Update after any delay
 * picks the tint, particle counts, start position and rotation from the origin and target. Each
 * later Update fades the sprite in and moves it down, and on the frame its Y plus the sprite's
 * DrawRect height passes zero it shakes the camera, plays a sound, spawns particles and hurts the
 * target. The sprite then bounces, fades out, and Update returns true once it is nearly invisible.
 */
using Microsoft.Xna.Framework;
using System;
using PixelDice.attack.sprites;
using Spring.UI;

namespace PixelDice.attack.attackeffects
{ 
    class BoulderDrop<T> : IAttackEffect where T : SimpleSprite, new()
    {
        private Vector2 mSpritePos;

        private bool mFirstUpdateComplete;
        private float mRotation;
        private int mAttackValue;
        private int mPoisonValue;
        private float mOriginScale;
        private float mYVel;
        private float mYAccel;
        private float mAlpha;
        
        int ParticleCounter;
        int PoisonParticleCounter;
        /// <summary>
        /// Phase counter: 0 while falling and fading in, 1 after impact while fading out, 2 once
        /// faded, which is when Update returns true.
        /// </summary>
        private int mQuit;

        bool misMatrix = false;

        /// <summary>
        /// Rate per second at which the downward acceleration itself grows.
        /// </summary>
        const float GRAVITY = 3800;

        internal BoulderDrop(int attackvalue, int currentPoisonValue, float scale, float delay = 0, bool isMatrix = false)
        {
            mQuit = 0;
            mRotation = 0;
            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            misMatrix = isMatrix;
            mAlpha = 0;

            mFirstUpdateComplete = false;

            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mDelay = delay;
            // Holds 1 until the first Update copies origin.scale.
            mOriginScale = 1;
        }
        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            // The delay only counts down while positive; the frame that takes it to zero or below
            // goes on with the full deltaTime.
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0)
                {
                    return false;
                }
            }

            // One-time setup on the first frame after the delay, since it needs the origin and
            // target that only Update receives.
            if (mFirstUpdateComplete == false)
            {
                
                // The tint follows the origin's element; any other element gets the last colour.
                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    mSpriteObj.SetAllColours(1.0f, 0.3f, 0.2f);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Water)
                {
                    mSpriteObj.SetAllColours(0.2f, 0.9f, 1.0f);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Forest)
                {
                    mSpriteObj.SetAllColours(0.4f, 1.0f, 0.5f);
                }
                else
                {
                    mSpriteObj.SetAllColours(0.7f, 0.5f, 0.3f);
                }




                // Particle bands: 0 gives 0, below 15 gives 5 (negative values included), 15 to 49
                // gives 15, 50 or more gives 30; e.g. an attack of 20 spawns 15 particles on
                // impact. Poison uses the same bands.
                if(mAttackValue == 0)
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
                else if(mAttackValue >= 50)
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


                // The origin's scale sets the drawn size (half of it in Draw), the start height
                // and the particle size.
                mOriginScale = origin.scale;

                mFirstUpdateComplete = true;

                int DropRadius = 100;  // above target monster

                // NextDouble is in [0, 1), so X lands within 50 units either side of the target's
                // start point.
                float x = target.GameAttackBody.WorldTargetStartPoint.X - 50 + (float)(GlobalInstances.RandomObject.NextDouble() * DropRadius);
                mSpritePos.X = x;
                // Starts above the target's head, a further 50 units per unit of origin scale.
                mSpritePos.Y = -target.HeadHeight * target.scale - (50 * mOriginScale);

                mYVel = 0;
                mYAccel = 0;




                // Next() is non-negative, so the remainder is a whole degree from 0 to 360, then
                // converted to radians.
                mRotation = (float)((GlobalInstances.RandomObject.Next() % 361) * System.Math.PI / 180);



            }
            // Fades in at 1.7 per second up to 1, then out at 2 per second after impact, so a
            // fully opaque boulder takes about half a second to vanish.
            if(mQuit == 0)
            {
                mAlpha += deltaTime * 1.7f;
                mAlpha = Math.Min(mAlpha, 1.0f);
            }
            else if (mQuit == 1)
            {
                mAlpha -= 2.0f * deltaTime;
            }



            // Acceleration, velocity and position are integrated in this order each frame; at 60
            // fps the first frame gives acceleration about 63.3, velocity about 1.06 and a move of
            // about 0.018.
            mYAccel += deltaTime * GRAVITY;
            mYVel += deltaTime * mYAccel;
            mSpritePos.Y += deltaTime * mYVel;

            // The impact test runs only in phase 0, so the hit, sound, particles and damage happen
            // once.
            if (mQuit == 0 &&
                mSpritePos.Y + mSpriteObj.DrawRect.Height > 0)
            {

                mQuit++;
                // Reverses and halves the speed for a bounce and lifts the sprite 10 units; the
                // still-growing acceleration soon pulls it down again while it fades.
                mYVel *= -0.5f;
                mSpritePos.Y -= 10;


                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.8f, 1.0f, true, false, 0.5f);
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Meteor_Boulder);

                // Particles burst above the target's location at half its head height plus its
                // flight height. For Fire the particle colour differs from the sprite tint; Water,
                // Forest and the last case reuse it. The isMatrix colour is used only when the
                // element is none of the three listed.
                if (origin.battledata.ElementType == Element_Or_AttackType.Fire)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.6f, 0.3f, 0.1f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Water)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.2f, 0.9f, 1.0f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else if (origin.battledata.ElementType == Element_Or_AttackType.Forest)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.4f, 1.0f, 0.5f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else if (misMatrix)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 1.0f, 0.8f), mOriginScale / 20, 0.4f, ParticleCounter);
                }
                else
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.7f, 0.5f, 0.3f), mOriginScale / 20, 0.4f, ParticleCounter);
                }

                // Zero or negative values are skipped; poison is cleared after it is added so it
                // cannot be applied twice.
                if (mAttackValue > 0)
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);
                }
                if (mPoisonValue > 0)
                {
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 0.0f, 1.0f), mOriginScale / 20, 0.4f, PoisonParticleCounter);
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }

            }
            else if(mQuit == 1 && mAlpha < .01f)
            {
                // Once alpha is below 0.01 the effect reaches its last phase and reports
                // completion.
                mQuit++;
            }


            return (mQuit == 2);
            
        }

        bool HasAttackEnded()
        {
            return false;

        }
        internal override void Draw()
        {
            if (mSpriteObj == null)
                return;

            // Position, rotation and scale are unset before the first Update, so nothing is drawn.
            if (mFirstUpdateComplete)
                mSpriteObj.Draw(mSpritePos, mOriginScale / 2, mRotation, mAlpha);
        }
    }
}
