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
    /// <summary>
    /// Turns the change in distance between two fingers into a target zoom scale, clamped between
    /// min and max.
    /// </summary>
    class CameraPinchHandler
    {

        float pinchDifference = 0;

        float initialPinchDifference = 0;

        float amtToScale = 0;

        float minScale;

        float maxScale;

        Vector2 origZoomOrigin = Game1.ZoomOrigin;

        Vector2 zoomOrigin = Vector2.Zero;

        Vector2 offScreenVector = new Vector2(-10000, -10000);

        float magnitudeLastFrame =0;
        float magnitudeCurFrame= 0;

        bool isPinching = false;


        public CameraPinchHandler(float minimumScale, float maximumScale)
        {
            this.minScale = minimumScale;
            this.maxScale = maximumScale;
        }

        /// <summary>
        /// Checks if the camera's gamezoom position is within a TopLeft and BottomRight vector.
        /// TopLeft vector = the furthest original position (no zoom or drag) at the top left
        /// BottomRight vector = the furthest original position (no zoom or drag) at the bottom right
        /// </summary>
        public bool checkIfCameraWithinBounds(Vector2 BtmRight, Vector2 TopLeft)
        {
            // Comparison is strict, so a target exactly on an edge counts as out of bounds.
            if (Game1.TargetWorldOriginandScale.X < BtmRight.X
                && Game1.TargetWorldOriginandScale.Y < BtmRight.Y
                && Game1.TargetWorldOriginandScale.X > TopLeft.X
                && Game1.TargetWorldOriginandScale.Y > TopLeft.Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the relative position of a vector
        /// </summary>
        public Vector2 TranslateToStickerPagePos(Vector2 position)
        {
            Vector2 returnPos = Game1.TranslateInputToWorldOffsetandScale(position);

            // Shifts Y by the zoom origin scaled to the current zoom, giving a position relative
            // to the sticker page.
            returnPos.Y -= (Game1.ZoomOrigin.Y * Game1.WorldOriginandScale.Z);

            return returnPos;
        }

        /// <summary>
        /// Checks number of fingers on screen, then if touch locations have changed in distance. If they are within a certain range, then they are within in fact scaled depending on how far apart the touch locations are and how close they are.
        /// </summary>
        public void UpdateZoom(Vector2[] MultiTouchLocations, int numOfFingers, ref Vector2 anchorFromPinch, Vector2 TopLeft, Vector2 BtmRight)
        {
            //if not two fingers on touch screen
            if (numOfFingers < 2)
            {
                //set bool to false
                isPinching = false;

                //zero out all values
                magnitudeLastFrame = 0;
                // Clearing these when fewer than two fingers are down means the next pinch
                // measures from a fresh start.
                magnitudeCurFrame = 0;
                pinchDifference = 0;
                initialPinchDifference = 0;
                return;
            }

            // Three or more fingers do nothing, but they also do not reset the pinch state.
            if (numOfFingers == 2)
            {
                //the moment you start pinching based on the bool inIt
                if (isPinching == false)
                {
                    //go here on the first frame only because we want to check our distance between fingers before we get to the main loop
                    magnitudeLastFrame = Vector2.Distance(MultiTouchLocations[0], MultiTouchLocations[1]);

                    //set bool to true
                    isPinching = true;
                }

                //main loop occurs for the duration of the zoom finger action
                if (isPinching == true)
                {
                    //then we zoom in/out camera iff two fingers are touching. Which we determine by checking distance
                    //make sure you are not at max zoom out or in
                    if (Game1.WorldOriginandScale.Z >= minScale && Game1.WorldOriginandScale.Z <= maxScale)
                    {
                        //actual calculations for distance 
                        magnitudeCurFrame = Vector2.Distance(MultiTouchLocations[0], MultiTouchLocations[1]);

                        // The finger distance change is multiplied by the current scale, so
                        // pinching changes the zoom faster when already zoomed in.
                        pinchDifference = magnitudeCurFrame - magnitudeLastFrame;

                        pinchDifference *= Game1.WorldOriginandScale.Z;

                        //make sure that while pinching, touch locations aren't static on the screen
                        if (pinchDifference != initialPinchDifference)
                        {
                            // When the difference is unchanged from the last frame, the baseline
                            // is kept, so a slow steady pinch keeps building on it.
                            magnitudeLastFrame = magnitudeCurFrame;
                        }

                        float zoomSpeed = 110;

                        // Each 110 scaled pixels of pinch change the scale by 1, e.g. a 55-pixel
                        // spread at scale 2 adds 1.
                        amtToScale = Game1.WorldOriginandScale.Z + (pinchDifference / zoomSpeed);

                        amtToScale = MathHelper.Clamp(amtToScale, minScale, maxScale);


                        initialPinchDifference = pinchDifference;

                        // Keeps the current target X and Y and only moves the scale, at lerp speed
                        // 18.
                        Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(Game1.TargetWorldOriginandScale.X, Game1.TargetWorldOriginandScale.Y, amtToScale), 18f);
                    }

                    // zoomOrigin is only ever zero here, so this always sets anchorFromPinch to
                    // the off-screen vector.
                    if (zoomOrigin.X > 0 && zoomOrigin.Y > 0)
                    {
                        anchorFromPinch = zoomOrigin;
                    }
                    else
                    {
                        anchorFromPinch = offScreenVector;
                    }
                }
            }
        }
    }
}
