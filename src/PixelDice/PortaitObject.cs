/*
 * Portrait sprite that eases its position and scale together toward a target. The target is either
 * an off-screen Y for sliding in or out, set up by SetUpLerp, or any point and scale given to
 * LerpToSpecificPoint. UpdateablePortraitObject must be called each frame to move it, and it stops
 * once position and scale both equal the target.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace PixelDice
{
    class PortaitObject:GameObject
    {
        /// <summary>
        /// Progress passed by reference to MathStuff.LerpVector3; SetUpLerp resets it to 0, but
        /// LerpToSpecificPoint does not.
        /// </summary>
        public float LerpTimer;

        public Vector2 TargetLocation;

        float Easein;
        float EaseOut;
        
        /// <summary>
        /// Resting position from the constructor; SetUpLerp always measures from here, not from the
        /// current location.
        /// </summary>
        public Vector2 ScreenLocation;

        public float TargetScale;

        public PortaitObject(Vector2 location, float Scale)
        {
            vLocation = location;
            ScreenLocation = location;
            TargetLocation = location;
            scale = Scale;
            TargetScale = scale;
        }

        /// <summary>
        /// Bottom wins if both flags are set. With LerpOnToScreen the portrait jumps to Y 1000 (or
        /// -220 from the top) and then moves to ScreenLocation; without it, the portrait moves from
        /// where it is to that Y. With neither flag it heads back to ScreenLocation.
        /// </summary>
        public void SetUpLerp(bool LerpFromBottom, bool LerpFromTop, bool LerpOnToScreen)
        {
            TargetLocation = ScreenLocation;
            LerpTimer = 0;

            if (LerpFromBottom == true)
            {
                if (LerpOnToScreen == true)
                {

                    vLocation = new Vector2(TargetLocation.X, 1000);
                }
                else
                {
                    TargetLocation = new Vector2(TargetLocation.X, 1000);
                }
            }
            else
            if (LerpFromTop == true)
            {
                if (LerpOnToScreen == true)
                {
                    vLocation = new Vector2(TargetLocation.X, -220);
                }
                else
                {
                    TargetLocation = new Vector2(TargetLocation.X, -220);
                }
            }
        }

        public void LerpToSpecificPoint(Vector2 newTargetPosition, float NewTargetScale)
        {
            TargetLocation = newTargetPosition;
            TargetScale = NewTargetScale;
        }

        public void UpdateablePortraitObject(float DeltaTime)
        {
            EaseOut = 0.6f;
            Easein = 0.6f;


            // Position and scale are packed into one Vector3 so that one lerp call eases both with
            // the same timer.
            if (vLocation != TargetLocation || scale != TargetScale)
            {
                Vector3 PosScale = new Vector3(vLocation.X, vLocation.Y, scale);

                Vector3 PosScalet = new Vector3(TargetLocation.X, TargetLocation.Y, TargetScale);
                PixelDice.MathStuff.LerpVector3(DeltaTime * 3, EaseOut, Easein, ref LerpTimer, PosScalet, ref PosScale);




                scale = PosScale.Z;
                vLocation = new Vector2(PosScale.X, PosScale.Y);
            }
           

           
        }

        public void DrawPortraitObject()
        {
            
        }
    }
}
