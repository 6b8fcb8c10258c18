/*
 * Builds the per-frame touch state that the rest of the engine reads. SetTouchInput, called once
 * per frame, wipes the multi-touch arrays, reads TouchPanel and fills the arrays and single-touch
 * fields in screen pixels. It then rescales them to Sengine.ReferenceScreenRes and passes the
 * single-touch fields to DragInput and SwipeInput. The single-touch fields (start, location, time
 * held) carry over between frames, while the arrays hold only the current frame. Empty slots and
 * the no-touch state are marked with negative X values.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine.Input
{
    public class TouchInput
    {
        public float ReleaseTapTime = 1.5f;
        public float DragTolleranceOnReleaseTap = 50f;

        //lasy frame inputs
        public Vector2 DragVectorThisFrame = new Vector2();
        public Vector2 GestureTapLocation = new Vector2();


        //multi touch inputs
        public Vector2[] MultiTouchTapArray = new Vector2[4];
        /// <summary>
        /// Only slot 0 is ever written here, on a short release.
        /// </summary>
        public Vector2[] ReleaseTapArray = new Vector2[4];
        /// <summary>
        /// Holds touches pressed or moved this frame, up to four, in the order TouchPanel lists
        /// them.
        /// </summary>
        public Vector2[] MultiTouchTouchLocations = new Vector2[4];
        public int TouchLocationArrayLength = 4;
        public int TouchCount = 0;
        /// <summary>
        /// While set, release taps are wiped each frame until one is wiped or no touch remains.
        /// </summary>
        public bool CancelNextTapRelease = false;

        public TouchInput()
        {
            CancelNextTapRelease = false;
            TouchLocationArrayLength = 4;
            RegisterSwipesOnReleaseOnly = false;
        }

        /// <summary>
        /// CancelNextTapRelease is cleared only when an occupied slot is found and wiped.
        /// </summary>
        public void ClearnReleaeTapArray()
        {
            for (int i = 0; i < ReleaseTapArray.Length; i++)
            {
                if (ReleaseTapArray[i].X >= 0)
                {
                    ReleaseTapArray[i] = new Vector2(-10000, -10000);
                    CancelNextTapRelease = false;
                }
            }
        }

        /// <summary>
        /// Order matters: the arrays are wiped before reading so they hold only this frame,
        /// DragInput and SwipeInput run after the location is read, and TouchLocationLastFrame is
        /// updated after both so they still see the previous frame's location.
        /// </summary>
        public void SetTouchInput(float DeltaTime)
        {         
            EmptyTouchInput();

            //takes tap
            SetUpInputLocation(DeltaTime);
            DragInput.GetDrag(ref TouchStartLocation, TouchLocation, ref TouchLocationLastFrame, ref DragVectorThisFrame, ref DragVector, ref DragSpeed, ref DragActive, ref TotalDragLength, ref DragUsedAsSwipe);
            SwipeInput.SetSwipes(ref SwipeUp, ref SwipeRight, ref SwipeDown, ref SwipeLeft, TouchLocation, TouchStartLocation, ref TouchTimeStamp, 
                RegisterSwipesOnReleaseOnly, MultiTouchTouchLocations, TouchLocationLastFrame, TouchSTartLocationLastFrameForReleaseSwipe);


            TouchLocationLastFrame = TouchLocation;



            // Example: a tap canceled while the finger is down stays canceled; on the release
            // frame ReleaseTapArray[0] is written and then wiped here, which clears the flag, and
            // a release too long to write a tap leaves the location array empty, which clears it
            // instead.
            if (CancelNextTapRelease)
            {
                for (int i = 0; i < ReleaseTapArray.Length; i++)
                {
                    if (ReleaseTapArray[i].X >= 0)
                    {
                        ReleaseTapArray[i] = new Vector2(-10000, -10000);
                        CancelNextTapRelease = false;
                    }
                }

                bool Anyones = false;
                for (int i = 0; i < MultiTouchTouchLocations.Length; i++)
                {
                    if (MultiTouchTouchLocations[i].X >= 0)
                    {
                        Anyones = true;
                    }
                }

                if (!Anyones)
                {
                    CancelNextTapRelease = false;
                }
            }
        }

        //wipes any info given to the inputs last frame
        public void EmptyTouchInput(bool AlsoRemoveDrag = false)
        {
            if (AlsoRemoveDrag)
            {
                DragVectorThisFrame = new Vector2(0, 0);
            }

            MultiTouchTapArray = new Vector2[4];
            ReleaseTapArray = new Vector2[4];
            MultiTouchTouchLocations = new Vector2[4];
            for (int i = 0; i < 4; i++)
            {
                MultiTouchTouchLocations[i] = new Vector2(-10000, -10000);
                MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                ReleaseTapArray[i] = new Vector2(-10000, -10000);
            }
            TapLocationCounter = 0;
            Touchlocationcntr = 0;
        }

        //multi touch stuff
        int TouchCounter = 0;
        bool DragHasCollided = false;

        //mouse stuff
        bool mousedownlastframe = false;
        bool mouseButtonDown;
        public float TotalDragLength = 0;
        
        public float TouchTimeStamp = 0;
        public Vector2 DragVector = new Vector2(0, 0);
        /// <summary>
        /// Negative while no touch is held; the read loop uses TouchLocation.X &lt; 0 to detect the
        /// first frame of a new touch.
        /// </summary>
        public Vector2 TouchStartLocation = new Vector2(-1000, -1000);
        public Vector2 TouchLocation = new Vector2(-1000, -1000);
        public Vector2 TouchSTartLocationLastFrameForReleaseSwipe = new Vector2();
        private float DragSpeed = 0;
        private bool DragUsedAsSwipe = false;

        public bool DragActive = false;
        public bool DragDraged = false;
        private Vector2 TouchLocationLastFrame = new Vector2();

        public bool SwipeUp = false;
        public bool SwipeRight = false;
        public bool SwipeDown = false;
        public bool SwipeLeft = false;

        public bool RegisterSwipesOnReleaseOnly;

        int CurrentNumberofTouchesThisFrame;
        int releasecounter = 0;
        int Touchlocationcntr = 0;
        int TapLocationCounter = 0;
        Vector2[] MultiTouchLocationsArrayLastFrame;
        private void SetUpInputLocation(float DeltaTime)
        {

            TouchCounter = 0;
            bool gestureTapSetThisFrame = false;
            TouchCollection touches = TouchPanel.GetState();
            releasecounter = 0;

            bool Winmode = false;
            if(Winmode)
            {
                CurrentNumberofTouchesThisFrame = 0;
                foreach (TouchLocation location in touches)
                {
                    if (location.State == TouchLocationState.Pressed)
                    {
                        CurrentNumberofTouchesThisFrame++;
                        if (Touchlocationcntr < TouchLocationArrayLength)
                        {
                            MultiTouchTapArray[Touchlocationcntr] = location.Position;
                            MultiTouchTouchLocations[Touchlocationcntr] = location.Position;
                            Touchlocationcntr++;
                        }
                    }
                }

                TapLocationCounter = 0;
                for (int i = 0; i < TouchLocationArrayLength; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        float[] distances = new float[TouchLocationArrayLength];
                        for (int j = 0; j < TouchLocationArrayLength; j++)
                        {
                            distances[j] = 100000000;
                        }


                        for (int j = 0; j < TouchLocationArrayLength; j++)
                        {

                            if (MultiTouchLocationsArrayLastFrame[j].X >= 0)
                            {
                                distances[j] = (MultiTouchTapArray[i] - MultiTouchLocationsArrayLastFrame[j]).Length();
                            }

                        }

                        bool isactive = false;
                        for (int j = 0; j < TouchLocationArrayLength; j++)
                        {
                            if (!isactive && distances[j] < 150)
                            {
                                isactive = true;
                                MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                                MultiTouchLocationsArrayLastFrame[j] = new Vector2(-1000, -1000);
                            }
                        }
                    }
                }

                for(int j = 0; j < TouchLocationArrayLength; j++)
                {
                    MultiTouchLocationsArrayLastFrame[j] = MultiTouchTouchLocations[j];
                }
            }
            else
            {

                // Pressed touches go into both arrays and set GestureTapLocation, while moved
                // touches go only into the location array. Touches past the fourth are dropped
                // from the arrays.
                foreach (TouchLocation location in touches)
                {
                    if (location.State == TouchLocationState.Released)
                    {
                        releasecounter++;
                    }

                    if (location.State == TouchLocationState.Pressed)
                    {
                        GestureTapLocation = location.Position;
                        gestureTapSetThisFrame = true;
                        if (Touchlocationcntr < 4)
                        {
                            MultiTouchTouchLocations[Touchlocationcntr] = location.Position;
                            Touchlocationcntr++;
                        }


                        //new tap array
                        if (TapLocationCounter < 4)
                        {
                            MultiTouchTapArray[TapLocationCounter] = location.Position;
                            TapLocationCounter++;
                        }
                    }
                    else
                    if (location.State == TouchLocationState.Moved && Touchlocationcntr < 4)
                    {
                        MultiTouchTouchLocations[Touchlocationcntr] = location.Position;
                        Touchlocationcntr++;

                    }

                    // With several touches held, each overwrites TouchLocation, so the last one in
                    // the collection ends up tracked, and TouchTimeStamp gains DeltaTime once per
                    // such touch. Scaling example: a 1920x1080 screen and a 1280x720 reference map
                    // (960,540) to (640,360).
                    if (location.State == TouchLocationState.Pressed || location.State == TouchLocationState.Moved)
                    {
                        if (TouchLocation.X < 0)
                        {
                            TouchStartLocation = location.Position;
                            TouchStartLocation = (TouchStartLocation / Game1.ScreenResolution) * Sengine.ReferenceScreenRes;
                        }
                        TouchLocation = location.Position;
                        TouchLocation = (TouchLocation / Game1.ScreenResolution) * Sengine.ReferenceScreenRes;
                        TouchTimeStamp += DeltaTime;
                        TouchCounter++;
                    }
                    else if (location.State == TouchLocationState.Released)
                    {
                        // A release counts as a tap when the touch was held under 1.3 seconds and
                        // dragged under 50 in total. It stores the last tracked, already scaled
                        // location, then resets the single-touch fields for the next touch.
                        if (TouchTimeStamp < 1.3f && TotalDragLength < 50f)
                        {
                            ReleaseTapArray[0] = TouchLocation;
                        }
                        TouchStartLocation = new Vector2(-1000, -1000);
                        TouchLocation = new Vector2(-1000, -1000);
                        TouchTimeStamp = 0f;
                        DragHasCollided = false;
                    }
                }
            }







            // Runs before the rescale below, so the 3DS adjustment works in screen pixels.
            if(Flags.PlatformIs3DS)
            {
                ModifyInputFor3DS();
            }

            // Scaled here rather than when set, only in the frame it was set, so it is scaled once.
            if (gestureTapSetThisFrame && GestureTapLocation.X >= 0)
            {
                GestureTapLocation = (GestureTapLocation / Game1.ScreenResolution) * Sengine.ReferenceScreenRes;
            }

            // Each filled slot is scaled once here; the arrays were freshly emptied this frame, so
            // nothing from an earlier frame is scaled again.
            TouchCount = 0;
            for (int i = 0; i < TouchLocationArrayLength; i++)
            {
                if (MultiTouchTouchLocations[i].X >= 0)
                {
                    TouchCount++;
                    MultiTouchTouchLocations[i] = (MultiTouchTouchLocations[i] / Game1.ScreenResolution) * Sengine.ReferenceScreenRes;
                }

                if (MultiTouchTapArray[i].X >= 0)
                {
                    MultiTouchTapArray[i] = (MultiTouchTapArray[i] / Game1.ScreenResolution) * Sengine.ReferenceScreenRes;
                }
            }



            // Takes the start location as the loop left it, the sentinel included after a release;
            // SwipeInput reads swipe direction relative to this value.
            TouchSTartLocationLastFrameForReleaseSwipe = TouchStartLocation;
        }

        /// <summary>
        /// Adjusts only when slot 0 of the tap array holds a press with X above zero.
        /// </summary>
        void ModifyInputFor3DS()
        {
            if (MultiTouchTapArray[0].X > 000000)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    MultiTouchTapArray[i] = ModifyThisVector2For3DS(MultiTouchTapArray[i]);
                    MultiTouchTouchLocations[i] = ModifyThisVector2For3DS(MultiTouchTouchLocations[i]);
                }


                if (GestureTapLocation.Y > 240 * Flags.WindowsScreenResZoom_For3DS)
                {
                    GestureTapLocation = ModifyThisVector2For3DS(GestureTapLocation);
                }
            }
        }

        /// <summary>
        /// Points below a height of 240 times the zoom are shifted left by 40 and up by 240, both
        /// times the zoom; all other points, including negative sentinels, are returned unchanged.
        /// Example: zoom 2 maps (200,600) to (120,120).
        /// </summary>
        internal static Vector2 ModifyThisVector2For3DS(Vector2 ValueToModify)
        {
            if (ValueToModify.Y > 240 * Flags.WindowsScreenResZoom_For3DS)
            {
                ValueToModify.X -= 40 * Flags.WindowsScreenResZoom_For3DS;
                ValueToModify.Y -= 240 * Flags.WindowsScreenResZoom_For3DS;
            }

            return ValueToModify;
        }
    }
}
