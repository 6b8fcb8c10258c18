/*
 * Builds a chain of T sprites from the attacker's attack origin to the target, all turned along
 * the line between them, and deals the attack as ten hits 0.2 seconds apart. The first Update
 * after the delay plays a sound and lays out the chain; each later Update animates the sprites
 * and, when the hit timer runs out, applies the next share from GetAttackValueForCollision. After
 * the tenth hit any poison is added once and Update returns true.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PixelDice.attack.sprites;
using Spring.UI;

namespace PixelDice.attack.attackeffects
{ 
    class LightningAttackFx<T> : IAttackEffect where T : SimpleSprite, new()
    {
        private bool mFirstUpdateComplete;
        private float mRotation;
        private List<SimpleSprite> mSpriteList;
        private List<Vector2> mSpritePositions;
        private float mScale;

        int AttackValue;
        int AttackPointsDealt;
        int NumberOfHits;

        internal LightningAttackFx(int attackvalue, int currentPoisonValue, float delay = 0)
        {
            mSpriteList = new List<SimpleSprite>();
            mSpritePositions = new List<Vector2>();
         
            mScale = 2;
            TotalNumberOfAttacksForThisBattle = 10;
            AttackValue = attackvalue;
            AttackInterval = 0.2f;
            AttackPointsDealt = 0;
            NumberOfAttacks = 0;
            NumberOfHits = 0;

            mPoisonValue = currentPoisonValue;
            mDelay = delay;
        }
        int mPoisonValue;
        
        int NumberOfAttacks;
        int TotalNumberOfAttacksForThisBattle;

        float AttackTimer;
        float AttackInterval;

       public int GetAttackValueForCollision()
        {
            // Splits what is left evenly over the hits left, rounding down, and the last hit takes
            // the remainder so the total equals AttackValue; e.g. 25 over 10 hits gives 2, 2, 2,
            // 2, 2, 3, 3, 3, 3, 3. Update calls it at most TotalNumberOfAttacksForThisBattle
            // times, keeping the divisor above zero.
            int Value = (AttackValue - AttackPointsDealt) / (TotalNumberOfAttacksForThisBattle - NumberOfHits);// rounds down
            

            if(NumberOfHits == TotalNumberOfAttacksForThisBattle-1)
            {
                Value = AttackValue - AttackPointsDealt;
            }
            else if(Value + AttackPointsDealt > AttackValue)
            {
                Value = AttackValue - AttackPointsDealt;
            }
            // A negative attack value gives 0 per hit.
            if(Value < 0)
            {
                Value = 0;
            }

            AttackPointsDealt += Value;
            NumberOfHits++;

            return Value;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0)
                {
                    return false;
                }
            }

            if (mFirstUpdateComplete == false)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Lightning);
                // A quarter of the origin's scale; it sets both the drawn size and the spacing.
                mScale = origin.scale/4;
                mFirstUpdateComplete = true;
                SimpleSprite t = new T();

                Vector2 d = (target.GameAttackBody.WorldTargetStartPoint - origin.GameAttackBody.WorldAttackOrigin);
                d.Normalize();

                Vector2 unitX = new Vector2(1, 0);

                // Acos gives only 0 to π, so the sign of the Y component decides whether the angle
                // is turned the other way.
                double angle = Math.Acos(Vector2.Dot(d, unitX));
                mRotation = (float)angle;

                if (d.Y < 0)
                    mRotation = -mRotation;

                // Spacing is one scaled sprite width, read from the throwaway instance t;
                // Lightning draws from its left edge, so each bolt ends where the next begins.
                float spacingForEachBolt = t.DrawRect.Width * mScale;


                Vector2 toTargetVector = (target.GameAttackBody.WorldTargetStartPoint - origin.GameAttackBody.WorldAttackOrigin);
                float toTargetDistance = toTargetVector.Length();
                toTargetVector.Normalize();
 
                toTargetVector *= spacingForEachBolt;

 



                // One bolt per full spacing plus one; e.g. distance 200 with width 16 and scale
                // 0.5 gives 25 + 1 = 26 bolts, the last 200 units along the line.
                int boltcount = (int)(toTargetDistance / spacingForEachBolt) + 1;
                for (int i = 0; i < boltcount; i++)
                {
                    Vector2 pos = origin.GameAttackBody.WorldAttackOrigin + (i * toTargetVector);

                    mSpriteList.Add(new T());
                    mSpritePositions.Add(pos);
                }
            }


            foreach (var sprite in mSpriteList)
                sprite.Update(deltaTime);




            if (NumberOfAttacks < TotalNumberOfAttacksForThisBattle)
            {
                // AttackTimer starts at 0, so the first hit lands on the first frame after the
                // delay and the rest follow every AttackInterval.
                AttackTimer -= deltaTime;
                if (AttackTimer < 0)
                {
                    AttackTimer = AttackInterval;
                    NumberOfAttacks++;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_Lightning);
                    target.TakeDamage(GetAttackValueForCollision(), DicePointsType.Attack);
                }
            }





            


            // NumberOfHits reaches the total on the frame of the tenth hit, so poison is added and
            // the effect ends on that frame.
            if (NumberOfHits == TotalNumberOfAttacksForThisBattle)
            {


                if (mPoisonValue > 0)
                {
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }

                return true;

            }


            return false;

        }

       
     

        internal override void Draw()
        {
            // No chain exists to draw before the first Update.
            if (mFirstUpdateComplete == false)
                return;

            for (int i = 0; i < mSpriteList.Count; i++)
                mSpriteList[i].Draw(mSpritePositions[i], mScale, mRotation, 1);
        }
    }
}
