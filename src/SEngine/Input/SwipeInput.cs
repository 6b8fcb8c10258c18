/*
 * Turns single-touch movement into at most one of four swipe flags per call. All flags are cleared
 * first, and a direction is set when the touch has travelled past a tolerance within 1.5 seconds
 * of touch time. In release-only mode the distance is taken from the last held position on the
 * release frame, and no flag is set while any touch slot is still filled. Whichever axis moved
 * more relative to the given start location picks the direction.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine.Input
{
    class SwipeInput
    {
        internal static void SetSwipes(ref bool SwipeUp, ref bool SwipeRight, ref bool SwipeDown, ref bool SwipeLeft, Vector2 CurrentTouchLocation, Vector2 TouchStartLocation, ref float TouchTimeStamp,
             bool RegisterSwipesOnReleaseOnly, Vector2[] TouchLocations, Vector2 TouchLocationLastFrame, Vector2 TouchSTartLocationLastFrameForReleaseSwipe)
        {
            SwipeUp = false;
            SwipeRight = false;
            SwipeDown = false;
            SwipeLeft = false;

            // Example: a screen 1280 wide gives a tolerance of 40; release-only mode replaces it
            // with a fixed 10.
            float Dragtolleranceforswiping = Game1.ScreenResolution.X / 32f;

            if(RegisterSwipesOnReleaseOnly)
            {
                Dragtolleranceforswiping = 10f;
            }

            float Swipetolleranceforsuccess = Game1.ScreenResolution.X / 10f;

            float TouchThreshholdForSwipe = 1.5f;

            float dist = (CurrentTouchLocation - TouchStartLocation).Length();
            // When the current X is zero or below, as the negative value after a release is, the
            // last held location is used as the end of the swipe.
            if (RegisterSwipesOnReleaseOnly && TouchLocationLastFrame.X >= 0 && CurrentTouchLocation.X <= 0)
            {
                dist = (TouchLocationLastFrame - TouchStartLocation).Length(); 
            }

            dist = Math.Abs(dist);
            if (dist > Dragtolleranceforswiping && TouchTimeStamp < TouchThreshholdForSwipe)
            {
                bool NoInputProcessed = true;

                //detect swipes 

                //if we are relesing swipe, then we need to ensure no more touches are still active
                if (RegisterSwipesOnReleaseOnly)
                {
                    for (int i = 0; i < TouchLocations.Length; i++)
                    {
                        if (TouchLocations[i].X >= 0)
                        {
                            NoInputProcessed = false;
                        }
                    }
                }


                if (NoInputProcessed)
                {
                    Vector2 PointToCheck = CurrentTouchLocation;

                    if (RegisterSwipesOnReleaseOnly)
                    {
                        PointToCheck = TouchLocationLastFrame;
                    }

                    // Equal movement on both axes counts as horizontal. Example: from (100,100) to
                    // (130,40), X moves 30 and Y moves 60, so the swipe is vertical, and the
                    // smaller Y gives SwipeUp.
                    if (Math.Abs(PointToCheck.X - TouchSTartLocationLastFrameForReleaseSwipe.X) < Math.Abs(PointToCheck.Y - TouchSTartLocationLastFrameForReleaseSwipe.Y))
                    {
                        //vertical swipe
                        if (PointToCheck.Y > TouchSTartLocationLastFrameForReleaseSwipe.Y)
                        {
                            SwipeDown = true;
                        }
                        else
                        {
                            SwipeUp = true;
                        }
                    }
                    else
                    {
                        //horizontal 
                        if (PointToCheck.X > TouchSTartLocationLastFrameForReleaseSwipe.X)
                        {
                            SwipeRight = true;
                        }
                        else
                        {
                            SwipeLeft = true;
                        }
                    }
                }
            }
        }
    }
}
