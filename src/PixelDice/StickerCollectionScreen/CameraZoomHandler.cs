/*
 * Steps a zoom level through a fixed cycle each time a release tap arrives, and writes it as the
 * camera's target scale, leaving the target position untouched.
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
    class CameraZoomHandler
    {
        float CurrentZoomLevel = 3;

        public CameraZoomHandler()
        {

            // Replaces the field's initial 3, so the first tap moves the level from 2 to 4.
            CurrentZoomLevel = 2;


        }

        public void Updaterev_CameraZoomHandler(Vector2[] MultiTouchReleaseTapArray)
        {

            // A negative X in the first release slot is ignored; an X of 0 still counts as a tap.
            if (MultiTouchReleaseTapArray[0].X >= 0)
            {

                if (CurrentZoomLevel == 0.5f)
                {
                    CurrentZoomLevel = 1;
                }
                else if (CurrentZoomLevel == 1)
                {
                    CurrentZoomLevel = 2;
                }
                else 
                {
                    CurrentZoomLevel += 2;
                }

                // Trace from 2: each tap gives 4, 6, 8, then 10 exceeds 9 and wraps to 0.5, then
                // 1, then back to 2.
                if (CurrentZoomLevel > 9f)
                {
                    CurrentZoomLevel = 0.5f;
                }



                
                Game1.TargetWorldOriginandScale.Z = CurrentZoomLevel;
                
            }

        }

    }
}
