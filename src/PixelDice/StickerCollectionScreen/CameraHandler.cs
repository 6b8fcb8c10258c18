using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using System;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Spring;

using Spring.UI;


namespace PixelDice.StickerCollectionScreen
{
    /// <summary>
    /// Drives the sticker-page camera: pinch zoom, drag, and clamping the target to the page
    /// bounds.
    /// </summary>
    class CameraHandler
    {
        private StickerDragHandler draghandler;
        private CameraZoomHandler zoomhandler;
        CameraPinchHandler pinchHandler;
        internal bool isOutOfWorldBounds;
        internal Vector2 origGameZoom = Game1.ZoomOrigin;
        Vector2 anchorFromPinch = Vector2.Zero; //use this for world Origin 
        int counter = 0;
        internal static Vector2 TopLeft = Vector2.Zero;
        internal static Vector2 BottomRight = Vector2.Zero;
        internal static Vector2 screenBounds = Vector2.Zero;
        

        /// <summary>
        /// Sticker Page Camera Controller Constructor 
        /// </summary>
        public CameraHandler(Vector3 WorldOrigin, Vector3 WorldTarget, float lerpSpeed)
        {
            Game1.SetWorldOriginAndScale(WorldOrigin, WorldTarget, lerpSpeed);
          
            this.draghandler = new StickerDragHandler();

            // BottomRight is static and must already be set before construction; while it is still
            // zero, the minimum scale divides by zero.
            this.pinchHandler = new CameraPinchHandler(Game1.ReferenceScreenRes.X / BottomRight.X, 9f);
        }


        /// <summary>
        /// Used to keep the camera within the constraints of the TopLeft and BottomRight vectors.
        /// TopLeft vector = the furthest original position (no zoom or drag) at the top left
        /// BottomRight vector = the furthest original position (no zoom or drag) at the bottom right
        /// screenBounds vector = the functions returns the bounds of the current worldtransform of the camera
        /// </summary>
        public Vector2 getScreenBounds()
        {
            // Gives ZoomOrigin plus half the reference resolution, e.g. (0,0) with 1480x720 gives
            // (740,360).
            screenBounds = new Vector2(Game1.ZoomOrigin.X + (Game1.ReferenceScreenRes.X / 2), Game1.ZoomOrigin.Y + (Game1.ReferenceScreenRes.Y / 2));

            return screenBounds;
        }

        public void keepCameraWithinStickerPage(Vector2 screenBounds, Vector2 TopLeft, Vector2 BottomRight)
        {

            Vector2 currPos = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);
            // Half the visible extent in world units: the bounds are halved, then divided by the
            // scale, so zooming in shrinks it.
            Vector2 DiffOfHalf = (((screenBounds / 2) / Game1.WorldOriginandScale.Z));
            
            Vector2 currPos1 = new Vector2(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y);
            Vector2 ScreenTopLeft = currPos1 - DiffOfHalf;
            Vector2 ScreenBottomRight = currPos1 + DiffOfHalf;
            

            Vector2 BottomRightWithinRange = new Vector2(BottomRight.X - DiffOfHalf.X, BottomRight.Y - DiffOfHalf.Y);
            Vector2 TopLeftWithinRange = new Vector2(TopLeft.X + DiffOfHalf.X, TopLeft.Y + DiffOfHalf.Y);




            float screenHeight = BottomRight.Y - TopLeft.Y;
            float camscreenHeight = ScreenBottomRight.Y - ScreenTopLeft.Y;

            System.Console.WriteLine("Current pos is " + currPos);

            System.Console.WriteLine("TopLeft is " + (TopLeftWithinRange.Y - 15));

            System.Console.WriteLine("BottomRight is " + (BottomRightWithinRange.Y + 30));


            // When the visible height is smaller than the page, Y is clamped to negated bounds;
            // otherwise the un-negated range is used. The -15 and +30 margins stretch the range at
            // the top and bottom.
            if (camscreenHeight < screenHeight)
            {

                Game1.TargetWorldOriginandScale.Y = MathHelper.Clamp(Game1.TargetWorldOriginandScale.Y, -(BottomRightWithinRange.Y + 30), -(TopLeftWithinRange.Y - 15));
            }
            else
            {
                Game1.TargetWorldOriginandScale.Y = MathHelper.Clamp(Game1.TargetWorldOriginandScale.Y, (BottomRightWithinRange.Y + 30), (TopLeftWithinRange.Y - 15));
                
            }
            // X keeps a 5-unit margin inside each side of the page.
            Game1.TargetWorldOriginandScale.X = MathHelper.Clamp(Game1.TargetWorldOriginandScale.X, (TopLeftWithinRange.X + 5), (BottomRightWithinRange.X - 5));
        }


        /// <summary>
        /// Called in rev Controller's Update function. This function controls the function that controls when the user can pinch zoom, sticker page drag, and camera drag.
        /// </summary>
        public void UpdateCameraHandler(float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] ReleaseTapArray, Vector2[] MultTouchTouchLocations)
        {

            // A finger counts only when both coordinates are positive, so touches at 0 or below
            // (unused slots) are ignored.
            int numOfFingers = 0; //for pinch zoom to make sure only active when two fingers are on screen
            for (int i = 0; i < MultTouchTouchLocations.Length; i++)
            {
                if (MultTouchTouchLocations[i].X > 0 && MultTouchTouchLocations[i].Y > 0)
                {
                    numOfFingers++;
                }
            }

            // Zoom and drag are disabled while a reveal, info screen or trade-up overlay is
            // active.
            if (rev_NewStickersController.StickerRevalActive == false && PixelDice.StickerCollectionScreen.Info.InfoController.InfoScreenActive == false && PixelDice.StickerCollectionScreen.TradeUp.TradeUpController.TradeUpIsActive == false)
            {


                this.pinchHandler.UpdateZoom(MultTouchTouchLocations, numOfFingers, ref anchorFromPinch, TopLeft, BottomRight);   //passes in the ToonRelative MultiTouchLocations BackUpPositions

                //move sticker page
                this.draghandler.UpdateDrag(DragActive, DragVectorThisFrame, DeltaTime, TopLeft, BottomRight, anchorFromPinch);

                // The drag offset is applied before clamping, so a drag cannot leave the target
                // outside the page.
                Game1.TargetWorldOriginandScale = new Vector3(Game1.TargetWorldOriginandScale.X + this.draghandler.OffsetThisFrame.X, Game1.TargetWorldOriginandScale.Y + this.draghandler.OffsetThisFrame.Y, Game1.TargetWorldOriginandScale.Z); //REMEMBER CAMERA WORLD IT LEFT AND UP
                keepCameraWithinStickerPage(getScreenBounds(), TopLeft, BottomRight);

            }

        }
    }
}
