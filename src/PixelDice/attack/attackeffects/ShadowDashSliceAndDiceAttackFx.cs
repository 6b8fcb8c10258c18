/*
 * Plays a double dash: the attacker dashes past the target, eases back toward its start, then
 * dashes out again faster while five afterimages trail it. The caller runs Update each frame with
 * the attacker and the target until it returns true. The first call after the delay sets positions
 * and shadows, and Draw shows nothing before that. The hit, poison and camera shake fire once, on
 * the first crossing of the target's centre during the first dash. States 3 to 6 then pause, let
 * the afterimages linger, hide them and ease the attacker home, with no sounds or particle bursts.
 */
using System.Collections.Generic;


using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using PixelDice.Tween;

namespace PixelDice.attack.attackeffects
{
    class ShadowDashSliceAndDiceAttackFx : IAttackEffect
    {
        Vector2 mSpritePos;
        Vector2 mOriginalPos;
        /// <summary>
        /// Reset at each state change, so it times only the current state.
        /// </summary>
        float mElapsed;
        /// <summary>
        /// Starts advancing only in state 2, so the shadow tweens begin with the second dash and
        /// run on from there.
        /// </summary>
        float mAlphaElapsed;

        bool mFirstUpdate;
        Color mModifiedColor;
        int mAttackValue;
        int mPoisonValue;
        float mTargetX;
        /// <summary>
        /// X where the pull-back of state 1 ended. The second dash and its shadows start from here.
        /// </summary>
        float mTemptTargetX;
        /// <summary>
        /// 0 first dash, 1 pull back, 2 second dash, 3 pause, 4 one-frame pass, 5 linger, 6 return,
        /// 7 done.
        /// </summary>
        int mState;
        /// <summary>
        /// X becomes -1 for opponents, so the attacker and its shadows are drawn mirrored.
        /// </summary>
        Vector2 mScale;

        bool mDamageTaken;

        SmartObject mGfxCopy;


        List<GameObject> mShadows;
        /// <summary>
        /// Parallel lists: mAlpha[i] is the opacity of mShadows[i].
        /// </summary>
        List<float> mAlpha;

        /// <summary>
        /// Stores values only. Setup waits for the first Update after the delay, since origin and
        /// target are passed only there.
        /// </summary>
        internal ShadowDashSliceAndDiceAttackFx(int attackvalue, int currentPoisonValue, float delay = 0)
        {

            mElapsed = mAlphaElapsed = 0;
            mOriginalPos = mSpritePos = new Vector2(0);

            mFirstUpdate = false;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;

            mDelay = delay;

            mState = 0;

            mDamageTaken = false;

            mShadows = new List<GameObject>();
            mAlpha = new List<float>();

            mScale = new Vector2(1, 1);
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            if (mDelay > 0)
            {
                // The frame on which the delay runs out continues straight into setup.
                mDelay -= deltaTime;
                if (mDelay > 0)
                    return false;
            }


            if (!mFirstUpdate)
            {

                mSpritePos = mOriginalPos = origin.vLocation;

                // Try to not overlap the target
                if (origin.IsOpponnet)
                {

                    // Opponents dash to the left of the target and others to the right, both
                    // ending 20 units past the target's scaled half-width plus the attacker's.
                    mTargetX = target.vLocation.X - target.DrawRect.Width * target.scale * 0.5f - origin.scale * origin.DrawRect.Width * 0.5f - 20;
                }
                else
                {
                    mTargetX = target.vLocation.X + target.DrawRect.Width * target.scale * 0.5f + origin.scale * origin.DrawRect.Width * 0.5f + 20;
                }

                mFirstUpdate = true;

                mGfxCopy = origin;

                if (origin.IsOpponnet)
                {
                    mScale.X = -1;
                }
                // Each copy starts invisible; the afterimage loops below set its alpha and
                // position.
                for (int i = 0; i < 5; i++)
                {
                    GameObject data = new GameObject();

                    data.DrawOrigin = origin.DrawOrigin;
                    // Shadows use the frame one row below the attacker's frame on the sheet, past
                    // a 1-pixel gap.
                    data.DrawRect = new Rectangle(origin.DrawRect.Left, origin.DrawRect.Top + (origin.DrawRect.Height + 1), origin.DrawRect.Width, origin.DrawRect.Height);
                    data.scale = origin.scale;
                    data.vLocation = origin.vLocation;

                    mShadows.Add(data);
                    mAlpha.Add(0);

                    mModifiedColor = origin.GetModfiedColour();
                }
            }

            if (!mDamageTaken)
            {
                // Tested before the switch, using last frame's position. The direction comes from
                // mTargetX versus mOriginalPos.X, and the 0.001 margin lets an exact arrival
                // count.
                if ((mTargetX > mOriginalPos.X && mSpritePos.X > target.vLocation.X - 0.001f) || (mTargetX < mOriginalPos.X && mSpritePos.X < target.vLocation.X + 0.001f))
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);

                    if (mPoisonValue > 0)
                    {
                        target.battledata.AddPoisonDamage(mPoisonValue);

                        // Zeroed so the poison is added only once.
                        mPoisonValue = 0;
                    }

                  
                    CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.5f, 1, false, true, 1.2f);

                    mDamageTaken = true;
                }
            }

            switch (mState)
            {
                case 0:
                    
                    // First dash out over 0.65 s, with no shadows. The snap puts the attacker
                    // exactly on mTargetX.
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0;
                        mSpritePos.X = mTargetX;
                        mState = 1;
                    }
                    else
                    {
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f);


                        mElapsed += deltaTime;

                    }
                    break;
                case 1:

                    // Pull-back toward the start over 0.65 s. There is no snap here; the last
                    // eased value is kept in mTemptTargetX.
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0;
                        mTemptTargetX = mSpritePos.X;
                        mState = 2;
                    }
                    else
                    {
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f);
                     
                        mElapsed += deltaTime;

                    }

                    break;
                case 2:

                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0;
                        mSpritePos.X = mTargetX;
                        mState = 3;
                    }
                    else
                    {
                        // mElapsed runs at 1.5 times speed below, so this dash lasts about 0.65 /
                        // 1.5 = 0.43 s. It covers mTargetX - mOriginalPos.X starting from
                        // mTemptTargetX.
                        mSpritePos.X = Easing.EaseInBack(mElapsed, mTemptTargetX, mTargetX - mOriginalPos.X, 0.65f);
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            // Shadow i fades from 0.5 toward 0.1 over 0.65 + 0.15 * i s on
                            // mAlphaElapsed, which runs at normal speed, so the shadows lag behind
                            // the faster attacker.
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i);
                            mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mTemptTargetX, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i);

                            // Shadows stop at mTargetX rather than passing it.
                            if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX) || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                            {
                                mShadows[i].vLocation.X = mTargetX;
                            }
                        }


                        mElapsed += deltaTime * 1.5f;
                        mAlphaElapsed += deltaTime;

                    }

                    break;
                case 3:
                    // Pause of 0.1 s. From here on, the shadow tweens start from mOriginalPos.X
                    // instead of mTemptTargetX.
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if (mElapsed > 0.1f)
                    {
                        mElapsed = 0;
                        mState = 4;
                    }

                    for (int i = 0; i < mAlpha.Count; i++)
                    {
                        mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i);
                        mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                        mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i);

                        if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX) || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                        {
                            mShadows[i].vLocation.X = mTargetX;
                        }
                    }
                    break;
                case 4:
                    // One-frame step that advances no timer.
                    mState = 5;
                    break;
                case 5:
                    // Shadows linger for 0.5 s. mAlphaElapsed reaches about 0.43 + 0.1 + 0.5 =
                    // 1.03 s, under the 1.1 s and 1.25 s of shadows 3 and 4, so those two are
                    // still mid-tween when every alpha is set to 0 below.
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if (mElapsed > 0.5f)
                    {
                        mElapsed = 0;
                        mState = 6;
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            mAlpha[i] = 0;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < mAlpha.Count; i++)
                        {
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i);
                            mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i);

                            if ((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX) || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                            {
                                mShadows[i].vLocation.X = mTargetX;
                            }
                        }
                    }
                    break;
                case 6:
                    // Returns over 0.65 s with EaseOutBack, then snaps to the exact starting X.
                    mSpritePos.X = Easing.EaseOutBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f);


                    mElapsed += deltaTime;

                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0;
                        mSpritePos.X = mOriginalPos.X;
                        mState = 7;
                    }
                    break;

            }

            // Only X is written to the attacker; its Y is untouched.
            origin.vLocation.X = mSpritePos.X;

            // Done only after the state 6 snap has been written above.
            if (mState == 7)
            {
                return true;
            }

            return false;

        }

        internal override void Draw()
        {
            // Nothing is drawn until setup has run, since mGfxCopy is unset before then.
            if (!mFirstUpdate)
            {
                return;
            }

            for (int i = 0; i < mShadows.Count; i++)
            {
                // Shadows are drawn before the attacker, so the attacker stays on top. The texture
                // is looked up by name on every draw call.
                mShadows[i].WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture( "SpriteSheet"), mShadows[i].vLocation, mShadows[i].scale * mScale, 0, true, mShadows[i].DrawRect, mAlpha[i], Color.White);
            }

            mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, mGfxCopy.DrawRect, 1, mModifiedColor);
            // An X of -1 marks no secondary colour. Otherwise the frame one row above is drawn
            // over the attacker in that colour.
            if (mGfxCopy.GameBattleData.SecondaryColour.X != -1)
            {
                mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1, new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
            }
        }
    }
}
