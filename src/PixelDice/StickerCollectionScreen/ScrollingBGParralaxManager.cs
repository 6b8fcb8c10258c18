/*
 * Moves a scrolling background against the camera's frame-to-frame movement to give a parallax
 * effect, scaling the shift by the current zoom. It keeps the camera position from its previous
 * call, so calling it once per frame measures one frame of motion.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
 
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Spring;

using Spring.UI;
 


namespace PixelDice.StickerCollectionScreen
{
    class ScrollingBGParralaxManager
    {
        Vector2 PositionLastFrame;

        public ScrollingBGParralaxManager()
        {
            PositionLastFrame = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);
        }

        public void UpdateParralaxManager(ScrollingBackground scrollingbackgroundformenu)
        {
            Vector2 PositionCurrentFrame = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);
            float ParralaxScaleRatio = Game1.WorldOriginandScale.Z;

            // Above 1, the zoom's excess is cut to 40%: Z=3 gives 1.8. At or below 1, the
            // shortfall is cut to 60% of itself: Z=0.5 gives 0.5+0.3=0.8, and Z=1 gives 1.
            if (ParralaxScaleRatio > 1f)
            {
                ParralaxScaleRatio = (ParralaxScaleRatio - 1) * .4f;
                ParralaxScaleRatio += 1;
            }
            else
            {
                ParralaxScaleRatio = 1f - ParralaxScaleRatio;

                ParralaxScaleRatio = Game1.WorldOriginandScale.Z + (ParralaxScaleRatio - (ParralaxScaleRatio * .4f));


            }


            // A camera moving on X from 100 to 110 at ratio 1.8 shifts the background by
            // -10*0.3*1.8 = -5.4.
            scrollingbackgroundformenu.vLocation += (PositionLastFrame - PositionCurrentFrame) * .3f * ParralaxScaleRatio;

            // Passed a delta time of zero, so only the location change made above moves the
            // background this frame.
            scrollingbackgroundformenu.UpdateScrollingBackGround(0);

            PositionLastFrame = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);
        }


    }
}
