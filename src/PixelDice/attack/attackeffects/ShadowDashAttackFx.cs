/*
 * Plays a dash attack in which the attacker slides past the target and back, trailed by five
 * fading afterimages. The caller runs Update each frame with the attacker and the target until it
 * returns true, and calls Draw to render. The first Update after the optional delay sets up
 * positions, shadows and particle counts, so Draw shows nothing before it. The hit, poison,
 * particles, camera shake and hit sound all fire once, on the first frame the attacker reaches the
 * target's centre. A state counter then steps through dash, pause, linger, fade and return, while
 * a second timer keeps the afterimage tweens running across those states.
 */
#region Using Statements

using System.Collections.Generic;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using PixelDice.Tween;


#endregion

namespace PixelDice.attack.attackeffects
{
    class ShadowDashAttackFx : IAttackEffect
    {
        /// <summary>
        /// Working X of the attacker. Update copies it into origin.vLocation.X each frame, so the
        /// tween moves the real object.
        /// </summary>
        Vector2 mSpritePos;
        /// <summary>
        /// Where the attacker stood at setup. The dash starts here and state 4 returns here.
        /// </summary>
        Vector2 mOriginalPos;
        /// <summary>
        /// Reset at each state change, so it times only the current state.
        /// </summary>
        float mElapsed;
        /// <summary>
        /// Never reset, so the afterimage tweens keep one timeline across states 0, 1 and 3.
        /// </summary>
        float mAlphaElapsed;

        bool mFirstUpdate;
        Color mModifiedColor;
        int mAttackValue;
        int mPoisonValue;
        /// <summary>
        /// X the attacker dashes to. Every direction check compares it with mOriginalPos.X to learn
        /// which way the dash runs.
        /// </summary>
        float mTargetX;
        /// <summary>
        /// 0 dash out, 1 short pause, 2 one-frame pass, 3 shadows linger, 4 dash back, 5 done.
        /// </summary>
        int mState;
        /// <summary>
        /// X becomes -1 for opponents, so the attacker and its shadows are both drawn mirrored.
        /// </summary>
        Vector2 mScale;

        /// <summary>
        /// Guards the single hit; once set, no later frame deals damage.
        /// </summary>
        bool mDamageTaken;

        /// <summary>
        /// Particle counts for the hit and poison bursts, banded at setup from the attack and
        /// poison values.
        /// </summary>
        int ParticleCounter;
        int PoisonParticleCounter;
        SmartObject mGfxCopy;


        /// <summary>
        /// Parallel lists: mAlpha[i] is the opacity of mShadows[i], with five entries each after
        /// setup.
        /// </summary>
        List<GameObject> mShadows;
        List<float> mAlpha;

        /// <summary>
        /// Only stores values. All position work waits for the first Update, because origin and
        /// target are passed only there; delay is counted down in seconds.
        /// </summary>
        internal ShadowDashAttackFx(int attackvalue, int currentPoisonValue, float delay = 0)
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
            // The frame on which the delay runs out falls straight through and starts the effect,
            // without waiting another frame.
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0)
                    return false;
            }


            // One-time setup on the first frame after the delay.
            if (!mFirstUpdate)
            {

                    Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_Sword);
                

                mSpritePos = mOriginalPos = origin.vLocation;

                // Try to not overlap the target
                if (origin.IsOpponnet)
                {

                    // Worked example: target X 400, with target and attacker both 32 wide at scale
                    // 2, gives 400 - 32 - 32 - 20 = 348.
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

                // Five shadow copies, each starting at the attacker's position at half opacity.
                for (int i = 0; i < 5; i++)
                {
                    GameObject data = new GameObject();

                    data.DrawOrigin = origin.DrawOrigin;
                    // The shadow frame is the one directly below the attacker's frame on the
                    // sheet, past a 1-pixel gap.
                    data.DrawRect = new Rectangle(origin.DrawRect.Left, origin.DrawRect.Top + (origin.DrawRect.Height + 1), origin.DrawRect.Width, origin.DrawRect.Height);
                    data.scale = origin.scale;
                    data.vLocation = origin.vLocation;

                    mModifiedColor = origin.GetModfiedColour();

                    mShadows.Add(data);
                    mAlpha.Add(0.5f);
                }
                // Bands: 0 gives 0 particles, below 15 gives 5 (negative values included), 15 to
                // 49 gives 15, and 50 or more gives 30. For example, an attack of 20 gives 15.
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

                // Poison uses the same bands for its own burst.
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

            if (!mDamageTaken)
            {
                // The hit fires once the attacker reaches the target's centre from the side it
                // came from, and the 0.001 margin lets an exact arrival count. This runs before
                // the state switch, so it tests last frame's position.
                if ((mTargetX > mOriginalPos.X && mSpritePos.X > target.vLocation.X - 0.001f) || (mTargetX < mOriginalPos.X && mSpritePos.X < target.vLocation.X + 0.001f))
                {
                    target.TakeDamage(mAttackValue, DicePointsType.Attack);
                    // Grey burst scaled to the target, placed above its location by half its head
                    // height plus its flight height, times its scale.
                    Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.7f, 0.7f, 0.7f), target.scale / 20, 0.4f, ParticleCounter);

                    if (mPoisonValue>0)
                    {
                        // Poison is applied and then zeroed, so it can be added only once.
                        target.battledata.AddPoisonDamage(mPoisonValue);

                        mPoisonValue = 0;

                        // Purple burst for the poison, sized by PoisonParticleCounter.
                        Game1.poisoneffect.SpawnPosionDeathEffect(target.vLocation - new Vector2(0, (target.HeadHeight * 0.5f + target.FlightHeight) * target.scale), new Vector3(0.8f, 0, 1), target.scale / 20, 0.4f, PoisonParticleCounter);
                    }


                    CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.5f, 1, false, true, 1.2f);

                    Game1.PlaySpecificSoundEffect (SoundEffectType.Attack_Sword);
                    mDamageTaken = true;
                }
            }

            switch (mState)
            {
                case 0:
                    // Elapsed is tested before moving, so the last frame snaps exactly onto
                    // mTargetX instead of stopping wherever the ease left off.
                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0;
                        mSpritePos.X = mTargetX;
                        mState = 1;
                    }
                    else
                    {
                       // EaseInBack takes time, start, change and duration, the same order used by
                       // every tween here.
                       mSpritePos.X = Easing.EaseInBack(mElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f);
                        for(int i = 0; i < mAlpha.Count; i++)
                        {
                            // Shadow i fades from 0.5 toward 0.1 over 0.65 + 0.15 * i seconds:
                            // shadow 0 over 0.65 s, shadow 4 over 1.25 s. Later shadows therefore
                            // lag and trail behind; negative results are clamped to 0 on the next
                            // line.
                            mAlpha[i] = Easing.EaseInBack(mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i);
                            mAlpha[i] = mAlpha[i] < 0 ? 0 : mAlpha[i];
                            mShadows[i].vLocation.X = Easing.EaseInBack(mAlphaElapsed, mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i);

                            // Shadows never pass mTargetX in the dash direction.
                            if((mTargetX > mOriginalPos.X && mShadows[i].vLocation.X > mTargetX) || (mTargetX < mOriginalPos.X && mShadows[i].vLocation.X < mTargetX))
                            {
                                mShadows[i].vLocation.X = mTargetX;
                            }
                        }


                        // Timers advance after the tween, so a state's first frame evaluates at t
                        // = 0.
                        mElapsed += deltaTime;
                        mAlphaElapsed += deltaTime;

                    }
                    break;
                // Pause of 0.1 s at the far side. The attacker stays put while the shadows keep
                // catching up.
                case 1:
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if (mElapsed > 0.1f)
                    {
                        mElapsed = 0;
                        mState = 2;
                    }

                    // This loop also runs on the frame that switches to state 2, so the shadows
                    // move on every frame of the pause.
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
                // One-frame step that advances no timer.
                case 2:
                    mState = 3;
                    break;
                // Shadows linger for 0.5 s. By then mAlphaElapsed is about 0.65 + 0.1 + 0.5 = 1.25
                // s, the duration of the slowest shadow, so every shadow has finished its tween.
                case 3:
                    mElapsed += deltaTime;
                    mAlphaElapsed += deltaTime;
                    if(mElapsed > 0.5f)
                    {
                        mElapsed = 0;
                        mState = 4;
                        // All shadows are hidden before the return dash.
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
                case 4:
                    // Eases from mTargetX back to mOriginalPos.X over 0.65 s, using EaseOutBack,
                    // whereas the outward dash used EaseInBack.
                    mSpritePos.X = Easing.EaseOutBack(mElapsed, mTargetX, mOriginalPos.X - mTargetX, 0.65f);


                    mElapsed += deltaTime;

                    if (mElapsed > 0.65f)
                    {
                        mElapsed = 0;
                        // Snaps to the exact starting X so the attacker ends where it began.
                        mSpritePos.X = mOriginalPos.X;
                        mState = 5;
                    }
                    break;
                
            }

            // Only X is written; origin's Y is left as it was.
            origin.vLocation.X = mSpritePos.X;

            // Reports finished only in state 5, after the snap home has already been written
            // above.
            if (mState == 5)
            {
                return true;
            }
                                    
            return false;
            
        }

        internal override void Draw()
        {
            if (!mFirstUpdate)
            {
                // Draw can run before the first update, while mGfxCopy is still null.
                return;
            }

            // Shadows are drawn before the attacker, so the attacker stays on top.
            for (int i = 0; i < mShadows.Count; i++)
            {
                mShadows[i].WorldOffsetDraw(SimpleSprite.PointSpriteBatch, AssetContainer.SpriteSheet, mShadows[i].vLocation, mShadows[i].scale * mScale, 0, true, mShadows[i].DrawRect, mAlpha[i], Color.White);
            }

            // The attacker is drawn at full opacity with the tint captured at setup, and mScale
            // mirrors it for opponents.
            mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, AssetContainer.SpriteSheet, mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, mGfxCopy.DrawRect, 1, mModifiedColor);
            // An X of -1 marks no secondary colour. Otherwise a second layer, taken from the frame
            // one row above the attacker's frame, is drawn in that colour.
            if (mGfxCopy.GameBattleData.SecondaryColour.X != -1)
            {
                mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, AssetContainer.SpriteSheet, mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1, new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
            }
        }
    }
}
