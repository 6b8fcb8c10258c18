/*
 * Google Play sign-in button drawn from one of two 32x32 sprite-sheet frames and tested for taps
 * against its location plus a caller offset. Callers can move and rescale it after construction. A
 * hit counts only when canPress is true and the overworld town is not being viewed, and it then
 * plays the confirm sound.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Net.NetworkInformation;

namespace PixelDice
{
    class GooglePlaySignInButton : GameObject
    {
        /// <summary>
        /// Public so callers can block presses. The constructor starts it at true.
        /// </summary>
        public Boolean canPress;

        /// <summary>
        /// The controller frame sits 33 pixels right of the touch frame on the sheet, at X 855
        /// against 822.
        /// </summary>
        public GooglePlaySignInButton(Boolean useControllerIcon)
        {
            if(useControllerIcon)
            {
                DrawRect = new Rectangle(855, 992, 32, 32);
            }
            else
            {
                DrawRect = new Rectangle(822, 992, 32, 32);
            }
            
            // Default in-game position. Callers can move and rescale it through SetNewVLocation
            // and SetNewScale.
            vLocation = new Vector2(1330, 205 + 321); /*ingame*/
            SetDrawOriginToCentre();
            scale = 3f;
            SetAlpha(false, 1f, 0f, 1f);
            // Both alphas are set to 1 so the button starts fully opaque with nothing to fade
            // toward.
            fAlpha = 1f;
            fTargetAlpha = 1f;
            canPress = true;
        }

        public void SetNewVLocation(Vector2 position)
        {
            vLocation = position;
        }

        public void SetNewScale(float newScale)
        {
            scale = newScale;
        }

        public bool CheckButtonSelected(Vector2[] MultiTouchTapArray, Vector2 _offset)
        {
            Boolean returnboolean = false;

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X >= 0)
                {
                    // The offset is added only for this test, and vLocation itself stays
                    // unchanged.
                    returnboolean = MathStuff.CheckPointCollision(true, vLocation + _offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                    // While the overworld town is shown, this button never reports a tap.
                    if (WorldMap.ViewingOverWorldTown == true)
                    {
                        returnboolean = false;
                    }

                    // With canPress false, taps are ignored and no sound plays.
                    if (returnboolean == true && canPress == true)
                    {
                        Game1.PlaySpecificSoundEffect(PixelDice.SoundEffectType.MenuBtn_MicroConfirm);
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// The button has no per-frame state, so this always returns false.
        /// </summary>
        public Boolean UpdateGooglePlaySignInButton(float DeltaTime)
        {
            

            return false;
        }

        public void DrawGooglePlaySignInButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            // Uses the same vLocation plus Offset as the tap test, so callers must pass matching
            // offsets for taps to line up with the drawing.
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
        }

    }
}
