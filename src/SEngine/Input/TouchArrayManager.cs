/*
 * Resets touch arrays to four empty slots, each holding a negative sentinel that the X >= 0 checks
 * elsewhere treat as no touch.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Input
{
    public class TouchArrayManager
    {
        public static void WipeAllInputs(ref Vector2[] MultiTouchTapArray, ref Vector2[] MultiTouchTouchLocations, ref Vector2[] ReleaseTapArray, ref Vector2 DragVectorThisFrame)
        {
            DragVectorThisFrame = Vector2.Zero;
            WipeThisInputArray(ref MultiTouchTapArray);
            WipeThisInputArray(ref MultiTouchTouchLocations);
            WipeThisInputArray(ref ReleaseTapArray);
        }

        /// <summary>
        /// Replaces the caller's array with a fresh four-slot array whatever its previous length;
        /// other references to the old array keep its contents.
        /// </summary>
        public static void WipeThisInputArray(ref Vector2[] inputarray)
        {
            inputarray = new Vector2[4];
            for (int i = 0; i < inputarray.Length; i++)
            {
                inputarray[i] = new Vector2(-10000, -10000);
            }
        }
    }
}
