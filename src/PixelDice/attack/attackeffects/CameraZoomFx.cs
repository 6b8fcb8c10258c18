/*
 * Zooms the camera in on the attacker, follows it for a set time, then restores the earlier camera
 * value. ZOOM_IN stores the camera value and starts the zoom, HOLD waits for the change to settle,
 * FOLLOW eases the camera target's X toward the attacker while counting down the hold time, and
 * ZOOM_OUT restores the stored value and ends the effect. Draw does nothing.
 */
using Microsoft.Xna.Framework;
using PixelDice.attack.sprites;
using Spring.UI;

namespace PixelDice.attack.attackeffects
{
    class CameraZoomFx : IAttackEffect
    {
        public enum CAMERASTATE
        {
            ZOOM_IN,
            HOLD,
            ZOOM_OUT,
            FOLLOW,
        };

        public CAMERASTATE mState;
        

        Vector3 mStoreCameraParam;

        float mHoldDuration;

        internal CameraZoomFx(float holdDuration, float delay = 0)
        {
            mState = CAMERASTATE.ZOOM_IN;

            mDelay = delay;
            mHoldDuration = holdDuration;
        }
        internal override bool Update(float deltaTime, SmartObject origin, SmartObject target)
        {
             // Unlike the other effects the delay is decremented on every call, even after it has
             // run out.
             mDelay -= deltaTime;
            if (mDelay > 0)
            {
                return false;
            }

            switch (mState)
            {
                case CAMERASTATE.ZOOM_IN:
                    {
                        // Saved so ZOOM_OUT can restore it; the state order ensures it is set
                        // first.
                        mStoreCameraParam = Game1.WorldOriginandScale;
                        Game1.SetWorldOriginAndScale(mStoreCameraParam, new Vector3(origin.vLocation.X, origin.vLocation.Y, 0.8f * SEngine.Sengine.ScreenRationReductionMultiplier.Y), 0.8f);
                        mState = CAMERASTATE.HOLD;
                    }
                    break;
                case CAMERASTATE.HOLD:
                    {
                        float diffX = Game1.TargetWorldOriginandScale.X - Game1.WorldOriginandScale.X;
                        float diffY = Game1.TargetWorldOriginandScale.Y - Game1.WorldOriginandScale.Y;
                        bool hasfinishedChangingScale = (diffX * diffX - diffY*diffY ==0);
                        if (hasfinishedChangingScale)
                            mState = CAMERASTATE.FOLLOW;
                    }
                    break;
                case CAMERASTATE.FOLLOW:
                    {
                        

                        // Closes a fraction 10·deltaTime of the gap each frame, about a sixth at
                        // 60 fps; Y is left alone.
                        Game1.TargetWorldOriginandScale.X += 10 * deltaTime * (origin.vLocation.X - Game1.TargetWorldOriginandScale.X);

                        

                        // The hold time only runs in FOLLOW, not while waiting in HOLD.
                        mHoldDuration -= deltaTime;
                        if (mHoldDuration < 0)
                            mState = CAMERASTATE.ZOOM_OUT;
                    }
                    
                    break;
                case CAMERASTATE.ZOOM_OUT:
                    // Returns true on the frame the zoom-out starts, so the effect ends before the
                    // camera has moved back.
                    Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, mStoreCameraParam, 7);
                    return true;
            }

            return false;

        }
        internal override void Draw()
        { }
    }
}
