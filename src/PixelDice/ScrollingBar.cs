/*
 * Tracks a vertical scroll position that drifts at a constant scrolling speed, follows finger
 * drags with momentum that fades, and bounces back when it crosses clamp bounds. Update must be
 * called once per frame with the current touch point, where an X of -1000 means no touch. It first
 * turns the touch into a velocity, then either plays a bounce or tests the proposed position
 * against the bounds. The mStore fields hold configured values, and the running values are
 * restored from them after a drag or a bounce.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ScrollingBar
    {
        struct AABB
        {
            public Vector2 min, max;
        }

        private Vector2 mPos, mPrevPos, mVel;
        private float mScrollingSpeed, mBounceSpeed;
        private Vector2 mCheckPos;
        private AABB mAABB, mStoreAABB;
        private float mStoreBounceSpeed, mStoreScrollingSpeed;
        private bool mIsClamp;

        public ScrollingBar(Vector2 _pos)
        {
            mPos = mPrevPos = _pos;
            // Negative by default, so with no touch the position decreases by 10 units per second
            // of delta time.
            mStoreScrollingSpeed = mScrollingSpeed = -10f;
            mStoreBounceSpeed = 10f;
            mAABB = new AABB();
            mStoreAABB = new AABB();
            mStoreAABB.min = new Vector2(0, 0);
            // These defaults are only stored; the checks use mAABB, which SetClamp sets.
            mStoreAABB.max = new Vector2(1000, 1000);
        }

        public void SetClamp(Vector2 _min, Vector2 _max)
        {
            mStoreAABB.min = mAABB.min = _min;
            mStoreAABB.max = mAABB.max = _max;
        }

        public float GetBounceSpeed() { return mStoreBounceSpeed; }

        public void SetBounceSpeed(float _bounceSpeed) { mStoreBounceSpeed = _bounceSpeed; }

        public void SetScrollingSpeed(float _speed) { mScrollingSpeed = _speed; mStoreScrollingSpeed = _speed; }

        public Vector2 GetScrollingPos() { return mPos; }

        public void SetScrollingPosX(float _posX)
        {
            mPos.X = _posX;
        }

        public void SetScrollingPosY(float _posY)
        {
            mPos.Y = _posY;
        }

        public void SetScrollingPos(Vector2 _pos)
        {
            mPos = _pos;
        }

        public Vector2 GetScrollingOffsetByX()
        {
            return new Vector2(0f, mPos.X);
        }

        public Vector2 GetScrollingOffsetByY()
        {
            return new Vector2(0f, mPos.Y);
        }

        /// <summary>
        /// Zeroes everything, including the scroll speed; the next Update with no touch restores
        /// mScrollingSpeed from its stored value.
        /// </summary>
        public void StopBounce()
        {
            mBounceSpeed = 0f;
            mScrollingSpeed = 0f;
            mIsClamp = false;
            mPrevPos.X = 0;
            mPrevPos.Y = 0;
            mVel.X = 0;
            mVel.Y = 0;
        }

        public void Update(float _deltaTime, Vector2 _multiTouchTouchArray)
        {
            CalculateNewPosition(_multiTouchTouchArray);

            // Drag velocity is a per-update delta and is added unscaled, while the scroll speed is
            // multiplied by delta time.
            mCheckPos = mPos + new Vector2(0, mScrollingSpeed) * _deltaTime + (mVel);

            // CalculateNewPosition has already zeroed mPrevPos when there is no touch, so this
            // branch is taken on every untouched update.
            if (_multiTouchTouchArray.X == -1000f && mPrevPos.X == 0f)
            {
                if (mIsClamp)
                {
                    mPos += new Vector2(0f, mBounceSpeed);
                    // The bounce step shrinks by 10% each update; from the default 10 it falls to
                    // 1.85 after 16 updates, which ends the bounce and restores scrolling.
                    mBounceSpeed *= 0.9f;

                    if (Math.Abs(mBounceSpeed) <= 2f)
                    {
                        mIsClamp = false;
                        mPrevPos.X = 0;
                        mPrevPos.Y = 0;
                        mVel.X = 0;
                        mVel.Y = 0;
                        mScrollingSpeed = mStoreScrollingSpeed;
                    }
                }
                else
                {
                    PerformAABBCheckAndClamping();
                }
            }
            else
            {
                PerformAABBCheckAndClamping();
            }
        }

        /// <summary>
        /// Crossing min pins Y to min and starts a positive bounce; crossing max pins Y to max and
        /// starts a negative one, so the bounce always heads back inward. Scrolling stays stopped
        /// until the bounce ends.
        /// </summary>
        private void PerformAABBCheckAndClamping()
        {
            if (mCheckPos.Y <= mAABB.min.Y)
            {
                mPos.Y = mAABB.min.Y;
                mIsClamp = true;
                mBounceSpeed = mStoreBounceSpeed;
                mScrollingSpeed = 0f;
            }
            else if (mCheckPos.Y >= mAABB.max.Y)
            {
                mPos.Y = mAABB.max.Y;
                mIsClamp = true;
                mBounceSpeed = -mStoreBounceSpeed;
                mScrollingSpeed = 0f;
            }
            else
            {
                mPos = mCheckPos;

                // Momentum fades by 10% for each accepted step.
                mVel *= 0.9f;
            }
        }

        private void CalculateNewPosition(Vector2 _multiTouchTouchArray)
        {
            if (_multiTouchTouchArray.X == -1000f)
            {
                mPrevPos.X = 0;
                mPrevPos.Y = 0;
                mScrollingSpeed = mStoreScrollingSpeed;
            }
            else
            {
                mScrollingSpeed = 0f;

                // A previous X of 0 marks the first touch of a drag, so that touch only records a
                // start point and produces no velocity.
                if (mPrevPos.X == 0)
                {
                    mPrevPos = _multiTouchTouchArray;
                }
                else
                {
                    // A finger held still zeroes the velocity instead of keeping the last delta.
                    if (_multiTouchTouchArray == mPrevPos)
                    {
                        mVel.X = 0f;
                        mVel.Y = 0f;
                    }
                    else
                    {
                        mVel = _multiTouchTouchArray - mPrevPos;
                        mPrevPos = _multiTouchTouchArray;
                    }
                }
            }
        }
    }
}
