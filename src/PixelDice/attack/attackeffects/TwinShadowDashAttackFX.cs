/*
 * Plays a dash attack for one attacker. The origin sprite eases from its spot to a stop point
 * beside the target while five fading afterimages trail it, damage lands once as it crosses the
 * target, and then it eases back home. Update advances a state machine (0 dash, 1 hold, 2
 * one-frame hand-off, 3 afterimage fade, 4 return, 5 done) and writes X straight onto
 * origin.vLocation each frame, so the real attacker moves. Draw relies on data captured by the
 * first Update and draws nothing before it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.attack.attackeffects
{
	class TwinShadowDashAttackFx : IAttackEffect
	{
		Vector2 mSpritePos;
		Vector2 mOriginalPos;
		float mElapsed;
		float mAlphaElapsed;
		bool mFirstUpdate;
		Color mModifiedColor;
		int mAttackValue;
		int mPoisonValue;
		float mTargetX;
		int mState;
		Vector2 mScale;
		bool mDamageTaken;
		SmartObject mGfxCopy;
		List<GameObject> mShadows;
		List<float> mAlpha;

		internal TwinShadowDashAttackFx (int attackvalue, int currentPoisonValue, float delay = 0.0f )
		{
			mElapsed = mAlphaElapsed = 0.0f;
			mOriginalPos = mSpritePos = new Vector2 (0.0f,0.0f);
			mFirstUpdate = false;
			mAttackValue = attackvalue;
			mPoisonValue = currentPoisonValue;
			mDelay = delay;
			mState = 0;
			mDamageTaken = false;
			mShadows = new List<GameObject> ();
			mAlpha = new List <float> ();
			mScale = new Vector2 (1, 1);
		}
		
		internal override bool Update(float deltaTime,SmartObject origin,SmartObject target) 
		{
			// The inherited delay counts down first. On the frame it runs out, execution falls
			// through and the effect starts in that same frame.
			if (mDelay > 0.0f) {
				mDelay -= deltaTime;
				if (mDelay > 0.0f) {
					return false;
				}
			}

			if(!mFirstUpdate)
			{	 
				mSpritePos = mOriginalPos = origin.vLocation ;
				if( origin.IsOpponnet)
				{
					// The stop point is offset from the target's centre by half of each scaled
					// width plus 20, to the left for an opponent and to the right otherwise. For
					// example, with the target at X 300 and scaled widths of 40 and 30, an
					// opponent stops at 300 - 20 - 15 - 20 = 245 and anyone else at 355.
					mTargetX = target.vLocation.X - (target.DrawRect.Width * target.scale) / 2.0f;
					mTargetX -= ((origin.scale) * origin.DrawRect.Width) / 2.0f;
					mTargetX -= 20.0f;
				}
				else
				{
					mTargetX = target.vLocation.X + (target.DrawRect.Width * target.scale) / 2.0f;
					mTargetX += ((origin.scale) * origin.DrawRect.Width) / 2.0f;
					mTargetX += 20.0f;   
				}   
				mFirstUpdate = true;

				// mGfxCopy is the origin object itself, so Draw renders the live attacker at the
				// position Update writes back.
				mGfxCopy = origin;

				if( origin.IsOpponnet ) 
				{
					// Opponents are mirrored by a negative X scale applied to every draw in this
					// effect.
					mScale.X = -1.0f;
				}
                

				for (int i = 0; i < 5; i++) {
					GameObject shadow = new GameObject();

					shadow.DrawOrigin = origin.DrawOrigin;
					// Each afterimage uses the sprite-sheet cell directly below the origin's cell,
					// with a one-pixel gap, and starts at half alpha.
					shadow.DrawRect = new Rectangle(origin.DrawRect.Left,origin.DrawRect.Top + origin.DrawRect.Height + 1, origin.DrawRect.Width , origin.DrawRect.Height);
					shadow.scale = origin.scale;
					shadow.vLocation = origin.vLocation;
					mModifiedColor = origin.GetModfiedColour();
					mShadows.Add(shadow);
					mAlpha.Add (0.5f);

				}

			}

			if (!mDamageTaken) {
				// Damage fires on the first frame the sprite has crossed the target's centre in
				// the direction of travel. If the stop point equalled the start X, neither test
				// would hold.
				if((mTargetX > mOriginalPos.X && mSpritePos.X > target.vLocation.X - 0.001f) ||
				   (mTargetX < mOriginalPos.X && mSpritePos.X < target.vLocation.X + 0.001f))
				{
					target.TakeDamage(mAttackValue, DicePointsType.Attack);
					if(mPoisonValue > 0)
					{
						target.battledata.AddPoisonDamage(mPoisonValue);
						mPoisonValue = 0;
					}
					CameraShake.BeginCameraShake(GlobalInstances.RandomObject, 0.5f, 1f, false, true, 1.2f);
					mDamageTaken = true;

				}
			}

			switch (mState) {

			 case 0:

				if (mElapsed > 0.65f)
				{
					mElapsed = 0.0f;

					mSpritePos.X = mTargetX;

					mState = 1;

				}
				else
				{
					// The dash takes 0.65 s. Elapsed is tested before it is advanced, so the first
					// frame after it passes 0.65 snaps the sprite exactly onto the stop point.
					mSpritePos.X = Tween.Easing.EaseInBack (mElapsed, 
						mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f, 1.70158f);

					for (int i = 0; i < mAlpha.Count; i++) {
						// Afterimage i eases over 0.65 + 0.15i seconds (0.65, 0.8, 0.95, 1.1 and
						// 1.25), so each lags the one before. Its alpha eases from 0.5 by -0.4 and
						// is clamped at zero, and its X is clamped so it never passes the stop
						// point.
						mAlpha [i] = Tween.Easing.EaseInBack (mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
						mAlpha [i] = mAlpha[i] < 0.0f ? 0.0f : mAlpha[i];

						mShadows [i].vLocation.X = Tween.Easing.EaseInBack (mAlphaElapsed, 
						                                                                mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);

						if ((mTargetX > mOriginalPos.X && mShadows [i].vLocation.X > mTargetX) ||
						    (mTargetX < mOriginalPos.X && mShadows [i].vLocation.X < mTargetX)) {
							mShadows [i].vLocation.X = mTargetX;
						}
					
					}

					mElapsed += deltaTime;
					mAlphaElapsed += deltaTime;


				}

			 break;

			 case 1:

				// The attacker holds at the stop point for 0.1 s while the afterimages keep easing
				// on mAlphaElapsed, which is never reset.
				mElapsed += deltaTime;
				mAlphaElapsed += deltaTime;

				if (mElapsed > 0.1f) {
					mElapsed = 0.0f;

					mState = 2;
				}

				for (int i = 0; i < mAlpha.Count; i++) {
					mAlpha [i] = Tween.Easing.EaseInBack (mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
					mAlpha [i] = mAlpha[i] < 0.0f ? 0.0f : mAlpha[i];

					mShadows [i].vLocation.X = Tween.Easing.EaseInBack (mAlphaElapsed, 
						                                                                mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);

					if ((mTargetX > mOriginalPos.X && mShadows [i].vLocation.X > mTargetX) ||
					    (mTargetX < mOriginalPos.X && mShadows [i].vLocation.X < mTargetX)) {
						mShadows [i].vLocation.X = mTargetX;
					}
				}

			 break;

			case 2:


				mState = 3;

				break;

			 case 3:

				mElapsed += deltaTime;
				mAlphaElapsed += deltaTime;

				// After a further 0.5 s the afterimages are hidden outright, whatever alpha the
				// easing had reached.
				if (mElapsed > 0.5f) {
					mElapsed = 0.0f;

					mState = 4;
					for (int i = 0; i < mAlpha.Count; i++)
					{
						mAlpha [i] = 0.0f;
					}
				} else {
					for (int i = 0; i < mAlpha.Count; i++) {
						mAlpha [i] = Tween.Easing.EaseInBack (mAlphaElapsed, 0.5f, -0.4f, 0.65f + 0.15f * i, 1.70158f);
						mAlpha [i] = mAlpha[i] < 0.0f ? 0.0f : mAlpha[i];

						mShadows [i].vLocation.X = Tween.Easing.EaseInBack (mAlphaElapsed, 
						                                                                mOriginalPos.X, mTargetX - mOriginalPos.X, 0.65f + 0.15f * i, 1.70158f);

						if ((mTargetX > mOriginalPos.X && mShadows [i].vLocation.X > mTargetX) ||
						    (mTargetX < mOriginalPos.X && mShadows [i].vLocation.X < mTargetX)) {
							mShadows [i].vLocation.X = mTargetX;
						}
					}
				}


			 break;

			 case 4:
				// The return eases from the stop point back to the start over 0.65 s and then
				// snaps to the exact start.
				mSpritePos.X = Tween.Easing.EaseOutBack (mElapsed, 
				                                                    mTargetX,
				                                                    mOriginalPos.X - mTargetX, 0.65f);


				mElapsed += deltaTime;

				if (mElapsed > 0.65f) {
					mElapsed = 0.0f;

					mSpritePos.X = mOriginalPos.X;

					mState = 5;

				}


			 break;

			}

			origin.vLocation.X = mSpritePos.X;

			// The effect completes roughly 1.9 s after any delay: 0.65 + 0.1 + one frame + 0.5 +
			// 0.65.
			if (mState == 5) {

				return true;

			}

			return false;

		}
		
		
		internal override void Draw() 
		{
			if( !mFirstUpdate || SimpleSprite.PointSpriteBatch == null)
			{
				return;
			}

			for (int i = 0; i < mShadows.Count; i++) {
				mShadows[i].WorldOffsetDraw(SimpleSprite.PointSpriteBatch,SimpleSprite.GetTexture("SpriteSheet"),mShadows[i].vLocation,mShadows[i].scale * mScale,0,true,mShadows[i].DrawRect,mAlpha[i],Color.White);
			}
			mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch,SimpleSprite.GetTexture("SpriteSheet"),mGfxCopy.vLocation,mGfxCopy.scale * mScale,0,true,mGfxCopy.DrawRect,1,mModifiedColor);

			// A secondary colour with X of -1 means none. Otherwise the cell one row above the
			// base cell is drawn over the sprite, tinted with that colour.
			if(mGfxCopy.GameBattleData.SecondaryColour.X  != -1)
			{
				mGfxCopy.WorldOffsetDraw(SimpleSprite.PointSpriteBatch,SimpleSprite.GetTexture("SpriteSheet"),mGfxCopy.vLocation,mGfxCopy.scale * mScale,0,true,new Rectangle(mGfxCopy.DrawRect.X,mGfxCopy.DrawRect.Y - (mGfxCopy.DrawRect.Height + 1),mGfxCopy.DrawRect.Width, mGfxCopy.DrawRect.Height),1,new Color(mGfxCopy.GameBattleData.SecondaryColour.X,mGfxCopy.GameBattleData.SecondaryColour.Y,mGfxCopy.GameBattleData.SecondaryColour.Z));
			}
		}
	
		
	}
}
