/*
 * Sends a spike sprite of type T in at a random spot around the target's attack point, hits on
 * impact, then fades the sprite while it moves back. The caller runs Update each frame until it
 * returns true, and mQuit counts the phases. The first call after the delay sets the sprite's
 * scale and position, and Draw draws nothing before that.
 */
using System;
using System.Linq;


using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.attack.attackeffects
{
    /// <summary>
    /// The constructor creates T with new T() and keeps it in mSpriteObj.
    /// </summary>
    class SpikeAttack<T> : IAttackEffect where T : SimpleSprite, new()
    {
        Vector2 mSpritePos;

        bool mFirstUpdate;
        int mAttackValue;
        int mPoisonValue;

        float mOriginScale;
        float mYVel;
        float mAlpha;
        int mRange;

        float mElapsed;

        float mScaleMod;
        /// <summary>
        /// Phase counter: 0 before impact, 1 after impact, 2 done.
        /// </summary>
        int mQuit;

        internal SpikeAttack(int attackvalue, int currentPoisonValue, int range = 1, float delay = 0, float ScaleMod = 1)
        {
            mQuit = 0;

            mSpritePos = new Vector2(0);
            mSpriteObj = new T();
            mAlpha = 0;

            mFirstUpdate = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mScaleMod = ScaleMod;
            mRange = range;

            mDelay = delay;

            mOriginScale = 1;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0) return false;
            }


            if (!mFirstUpdate)
            {
                mSpriteObj.SetDrawOriginToCentre();
                // Size follows the target. For example, target scale 2 with ScaleMod 1 gives 2 *
                // 0.4 = 0.8, and Draw then halves that.
                mOriginScale = target.scale * 0.4f * mScaleMod;

                mFirstUpdate = true;

                int range = 50 * mRange;
                // Random X within a span of 50 * mRange, centred on the target point. With mRange
                // 2, X is the point minus 50 plus 0 to 100; 50*mRange / 2 uses integer division.
                float pos = target.GameAttackBody.WorldTargetStartPoint.X - 50*mRange / 2 + (float)(GlobalInstances.RandomObject.NextDouble() * range);

                mSpritePos.X = pos;

                mSpritePos.Y = 0;
                mYVel = 0;
            }

            if (mQuit == 0)
            {
                // Fades in at 30 per second, reaching full opacity in about 0.033 s.
                mAlpha += deltaTime * 30;
                mAlpha = Math.Min(mAlpha, 1);

                // Accelerates toward negative Y at 4000 units per second squared.
                mYVel += deltaTime * -4000;
                mSpritePos.Y += deltaTime * mYVel;

                // The impact limit is -(DrawRect.Height / 2) * scale, with integer halving: height
                // 30 at scale 0.8 gives -12. The clamp makes the <= test below fire on this same
                // frame.
                if (mSpritePos.Y <= mSpriteObj.DrawRect.Height / 2 * -mOriginScale)
                {
                    mSpritePos.Y = mSpriteObj.DrawRect.Height / 2 * -mOriginScale;
                }
            }
            else if (mQuit == 1)
            {
                mElapsed += deltaTime;
                // Holds for 0.3 s after impact, then fades at 5 per second, about 0.2 s from full.
                // Meanwhile the velocity, halved at impact, turns positive and carries the sprite
                // back.
                if (mElapsed > 0.3f)
                {
                    mAlpha -= 5 * deltaTime;

                    mYVel += deltaTime * 3000;
                    mSpritePos.Y += deltaTime * mYVel;
                }
            }

            if (mQuit == 0 && mSpritePos.Y <= mSpriteObj.DrawRect.Height / 2 * -mOriginScale)
            {
                mQuit++;
                mYVel *= 0.5f;

                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.8f, 1, true, false, 0.5f);

                // Damage is dealt only for a positive value; poison is added once and then zeroed.
                if (mAttackValue > 0)
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);
                }

                if (mPoisonValue > 0)
                {
                    target.battledata.AddPoisonDamage(mPoisonValue);
                    mPoisonValue = 0;
                }
            }

            // Finished once alpha drops below 0.01.
            if (mQuit == 1 && mAlpha < 0.01f)
            {
                mQuit++;
            }



            return mQuit == 2;
        }

        private bool HasAttackEnded()
        {
            return false;
        }

        internal override void Draw()
        {
            if (mSpriteObj == null) return;

            if (mFirstUpdate)
            {
                // Drawn at half of mOriginScale, with the current alpha.
                mSpriteObj.Draw(mSpritePos, mOriginScale * 0.5f, 0, mAlpha);
            }
        }
    }
}
