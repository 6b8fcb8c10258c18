/*
 * Tracks a two-finger pinch across frames in static fields and returns, per call, how much the
 * distance between the two fingers changed since the previous call. Slots in the touch array with
 * negative X count as empty. When two or more slots are filled and no pinch is running, the first
 * two filled slots become the fingers and their midpoint is stored as the center. Later calls
 * match each finger to the nearest filled slot and compare separations, and fewer than two filled
 * slots ends the pinch. Because the state is static, all callers share one pinch, and the method
 * expects one call per frame.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Input
{
    public class PinchInput
    {
        private static bool PinchActive = false;
        private static Vector2 FirstFingerPosition = Vector2.Zero;
        private static Vector2 SecondFingerPosition = Vector2.Zero;
        /// <summary>
        /// Finger positions from the previous call; both the re-matching of fingers and the
        /// separation change are measured against these.
        /// </summary>
        private static Vector2 FirstFingerPositionLastFrame = Vector2.Zero;
        private static Vector2 SecondFingerPositionLastFrame = Vector2.Zero;

        /// <summary>
        /// Sentinel meaning no center while no pinch is active; otherwise holds the midpoint of
        /// the two fingers where the pinch began.
        /// </summary>
        private static Vector2 CenterPointOfDrag = new Vector2(-100000,-100000);
        private static float OriginalLength = 0f;

        /// <summary>
        /// Returns zero on the call a pinch starts, on the call it ends and whenever no pinch is
        /// running; CenterPointOfPinch always receives the stored center, which is the sentinel
        /// once the pinch has ended.
        /// </summary>
        public static float UpdatePinch(Vector2[] MultiTouchLocations, out Vector2 CenterPointOfPinch)
        {
            float PinchValueThisFrame = 0f;
            // Counts filled slots, meaning those with X of zero or more.
            int counter = 0;
            for (int i = 0; i < MultiTouchLocations.Length; i++)
            {
                if(MultiTouchLocations[i].X >= 0)
                {
                    counter++;
                }
            }

            // The reset happens before the branches below, so the out value on the ending call is
            // already the sentinel.
            if(PinchActive && counter < 2)
            {
                CenterPointOfDrag = new Vector2(-100000, -100000);
            }

            if(!PinchActive && counter > 1) //start pinch
            {
                PinchActive = true;
                int counter2 = 0;
                for (int i = 0; i < MultiTouchLocations.Length; i++)
                {
                    if (MultiTouchLocations[i].X >= 0)
                    {
                        if (counter2 == 0)
                        {
                            FirstFingerPosition = MultiTouchLocations[i];
                            FirstFingerPositionLastFrame = FirstFingerPosition;
                            counter2++;
                        }
                        else if (counter2 == 1)
                        {
                            SecondFingerPosition = MultiTouchLocations[i];
                            SecondFingerPositionLastFrame = SecondFingerPosition;
                            // Kept so the end of the method reports it to callers.
                            CenterPointOfDrag = FirstFingerPosition + ((SecondFingerPosition - FirstFingerPosition) * 0.5f);
                            counter2++;
                        }

                    }
                }
                OriginalLength = (FirstFingerPosition - SecondFingerPosition).Length();
            }
            else if(PinchActive)
            {
                if(counter < 2)
                {
                    PinchActive = false;
                }
                else
                {
                    int FingerIndexOne = -1;
                    int FingerIndexTwo = -1;
                    // Starts above any real screen distance so the first filled slot always
                    // becomes the candidate.
                    float FloatDistance = 1000000000000;


                    //get finger one 
                    for (int i = 0; i < MultiTouchLocations.Length; i++)
                    {
                        if (MultiTouchLocations[i].X >= 0)
                        {
                            float NewDistance = (MultiTouchLocations[i] - FirstFingerPositionLastFrame).Length();
                            if (NewDistance < FloatDistance)
                            {
                                FloatDistance = NewDistance;
                                FingerIndexOne = i;
                            }
                        }
                    }

                    //get finger 2
                    FloatDistance = 1000000000000;
                    for (int i = 0; i < MultiTouchLocations.Length; i++)
                    {
                        // Excluding finger one's slot keeps both fingers from matching the same
                        // touch, even when they sit close together.
                        if (MultiTouchLocations[i].X >= 0 && i != FingerIndexOne)
                        {
                            float NewDistance = (MultiTouchLocations[i] - SecondFingerPositionLastFrame).Length();
                            if (NewDistance < FloatDistance)
                            {
                                FloatDistance = NewDistance;
                                FingerIndexTwo = i;
                            }
                        }
                    }


                    // Read before the last-frame positions are overwritten below. Example: fingers
                    // were at (0,0) and (100,0) and are now at (0,0) and (120,0); prevlength is
                    // 100 and newlength 120, so the call returns 20, while a closing pinch gives a
                    // negative value.
                    float prevlength = (FirstFingerPositionLastFrame - SecondFingerPositionLastFrame).Length();
                    //pinch
                    if (FingerIndexOne != -1 && FingerIndexTwo != -1)
                    {
                        FirstFingerPositionLastFrame = MultiTouchLocations[FingerIndexOne];
                        SecondFingerPositionLastFrame = MultiTouchLocations[FingerIndexTwo];

                        float newlength = (FirstFingerPositionLastFrame - SecondFingerPositionLastFrame).Length();
                        PinchValueThisFrame = newlength - prevlength;
                    }
                }
            }

            CenterPointOfPinch = CenterPointOfDrag;
            return PinchValueThisFrame;
        }
    }
}
