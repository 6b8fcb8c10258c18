#region File Description
//-----------------------------------------------------------------------------
// Stomp just launches the character into the air and makes them come down at the opponents face.
//-----------------------------------------------------------------------------
#endregion


#region Using Statements

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
#endregion

namespace PixelDice.attack.attackeffects
{
    /// <summary>
    /// The caller runs Update each frame until it returns true on the landing frame.
    /// </summary>
    internal class StompAttackFx : IAttackEffect
    {
        Vector2 mSpritePos;

        Vector2 mOriginalPos;

        bool mFirstUpdate;
        Color mModifiedColor;
        int mAttackValue;
        int mPoisonValue;
        Vector2 mScale;
        SmartObject mGfxCopy;
        /// <summary>
        /// Added to Y once per update without deltaTime, while it grows by GRAVITY * deltaTime.
        /// </summary>
        float mVelocityY;
        bool mFastJump;

        /// <summary>
        /// Hover time at the top of the jump; isFalling ends the hover.
        /// </summary>
        float holdinairtimer;
        bool isFalling;

        /// <summary>
        /// Starts at 100 and is tripled once, when the fall begins.
        /// </summary>
        float GRAVITY;

        internal StompAttackFx( int attackvalue, int currentPoisonValue, float jumpVelocity, float delay, bool FastJump = false)
        {
            mOriginalPos = mSpritePos = new Vector2(0);
            GRAVITY = 100;

            mVelocityY = jumpVelocity;

            // Inverted flag: true means setup is still due.
            mFirstUpdate = true;
            mAttackValue = attackvalue;
            mPoisonValue = currentPoisonValue;
            mDelay = delay;

            mFastJump = FastJump;

            mScale = new Vector2(1, 1);

            holdinairtimer = 0;
            isFalling = false;
        }

        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
            if (mDelay > 0)
            {
                mDelay -= deltaTime;
                if (mDelay > 0)
                    return false;
            }

            if (mFirstUpdate)
            {
                // FastJump only picks the start sound.
                if (!mFastJump)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_Meteor_Boulder);
                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_MeteorSHower);
                }
                // The attacker is put on Y = 0, which becomes the landing line mOriginalPos.Y.
                origin.vLocation.Y = 0;

                mSpritePos = mOriginalPos = origin.vLocation;
                mFirstUpdate = false;
                mModifiedColor = origin.GetModfiedColour();
                mGfxCopy = origin;

                if (origin.IsOpponnet)
                {
                    mScale.X = -1;
                }

                // Moves one unit toward negative Y, so the effect starts just off the landing
                // line.
                mSpritePos.Y--;

            }


            mVelocityY += deltaTime * GRAVITY;

            // When the rise stops, velocity is held at 0 until 0.25 s of hover has passed; then
            // the fall starts with gravity tripled to 300. For example, jumpVelocity -10 at 60
            // frames per second gains about 1.67 per frame, so the rise lasts about 6 frames.
            if (!isFalling && mVelocityY >= 0)
            {
                mVelocityY = 0;

                holdinairtimer += deltaTime;

                if (holdinairtimer > 0.25f) 
                { 
                    isFalling = true;
                    GRAVITY *= 3;
                }
            }
            mSpritePos.Y += mVelocityY;


            // Passing the start line counts as landing. The attacker snaps back onto the line,
            // then the code shakes the camera, plays the landing sound, deals damage, adds poison
            // once and ends the effect on this frame.
            if (mSpritePos.Y > mOriginalPos.Y)
            {
                mSpritePos.Y = mOriginalPos.Y;

                origin.vLocation.Y = mSpritePos.Y;


                CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 1, 1,true, false, 1.2f);

                Game1.PlaySpecificSoundEffect(SoundEffectType.Attack_LandBoulder);
                target.TakeDamage(mAttackValue, DicePointsType.Attack);

                if (mPoisonValue>0)
                {
                    target.battledata.AddPoisonDamage(mPoisonValue);

                    mPoisonValue = 0;
                }

                return true;
            }

            // In mid-air the attacker's Y follows the jump; X is left alone.
            origin.vLocation.Y = mSpritePos.Y;

            return false;

        }

        internal override void Draw()
        {
            // The flag is inverted: it stays true until setup, while mGfxCopy is still null.
            if (mFirstUpdate || SimpleSprite.PointSpriteBatch == null)
            {
                return;
            }


            // The attacker is drawn at full opacity with the tint captured at setup, and mirrored
            // for opponents.
            mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, mGfxCopy.DrawRect, 1, mModifiedColor);

            // An X of -1 marks no secondary colour. Heroes take the second layer from the frame
            // one row above; all others take it from the frame one column to the right, past a
            // 1-pixel gap.
            if (mGfxCopy.GameBattleData.SecondaryColour.X != -1)
            {
                if (mGfxCopy is Hero)
                {
                    mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, new Rectangle(mGfxCopy.DrawRect.X, mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1), mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1, new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
                }
                else
                {
                    mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch, SimpleSprite.GetTexture("SpriteSheet"), mGfxCopy.vLocation, mGfxCopy.scale * mScale, 0, true, new Rectangle(mGfxCopy.DrawRect.X + (mGfxCopy.DrawRect.Width + 1), mGfxCopy.DrawRect.Y, mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height), 1, new Color(mGfxCopy.GameBattleData.SecondaryColour.X, mGfxCopy.GameBattleData.SecondaryColour.Y, mGfxCopy.GameBattleData.SecondaryColour.Z));
                }
            }

        }
    }
}
