/*
 * Implements one on-screen number key that lights up when tapped. The constructor cuts the key's
 * sprite from a strip, places the key in a single centred row and builds a hidden highlight sprite
 * from the row below. Each frame `UpdateKey` hit-tests the first tap and, on a hit, tints and
 * fades in the highlight. `DrawKey` draws the key and then the highlight over it while it is
 * visible. `SetPositionsOnRotate` lays the key out again as one row in landscape or as a
 * three-column grid in portrait.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;

namespace Spring.UI.Keyboard
{
    class Key : GameObject
    {

        /// <summary>
        /// Overlay drawn on top of the key; its location is never set, so `DrawKey` passes the
        /// key's location in.
        /// </summary>
        GameObject HighlightKey;
        public int ButtonIndex;
        public Key(int _ButtonIndex)
        {
            scale = 3;
            ButtonIndex = _ButtonIndex;
            // Sprites sit 28 px apart in the strip: 27 px of key plus a 1 px gap, so key 3 starts
            // at X = 84.
            DrawRect = new Rectangle(0, 70, 27, 27);
            DrawRect.X += 28 * ButtonIndex;

            // Step between keys on screen is 3 × 28 = 84. Key 5 lands at 84·5 − 420 + 512 = 512,
            // the screen centre, and key 0 at 92.
            float sc = scale * 28;
            vLocation.X = sc * ButtonIndex;
            vLocation.X -= sc * 5;
            vLocation.X += 512;
            SetDrawOriginToCentre();
            HighlightKey = new GameObject();
            HighlightKey.scale = scale;
            HighlightKey.DrawRect = DrawRect;
            // The highlighted version of each key sits one row (28 px) below the normal one.
            HighlightKey.DrawRect.Y += 28;
            // Starts fully transparent, so `DrawKey` skips it until a press fades it in.
            HighlightKey.SetAlpha(0);
            HighlightKey.SetDrawOriginToCentre();



        }
        public bool UpdateKey(Vector2 Offset,Player player, float DeltaTime, bool CanPress, bool StringAtMaxLength)
        {
            bool val = false;
            if (CanPress == true)
            {
                // A negative X means there is no tap this frame, so no hit test is made.
                if (player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    float screenrat = Sengine.ScreenRatioUpwardsMultiplier.Y;
                    if (Orientation.IsLandscape == false)
                    { 
                        screenrat = Sengine.ScreenRationReductionMultiplier.Y;
                    }
                     
                    // The hit box height is scaled by the orientation's screen-ratio multiplier so
                    // it matches the key's drawn height.
                    val = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * screenrat, player.touchinput.MultiTouchTapArray[0]);
                }
                if (val == true)
                {
                    if (StringAtMaxLength == true)
                    {
                        // A reddish tint warns that the string is already at its maximum length;
                        // otherwise the flash is white.
                        HighlightKey.SetAllColours(1, 0.5f, 0.5f);
                    }
                    else
                    {
                        HighlightKey.SetAllColours(1, 1, 1);
                    }
                    HighlightKey.SetAlpha(false, 0.3f, 1, 0);
                }

            }
            // Runs even when presses are disabled, so a fade that has started keeps going.
            HighlightKey.UpdateColours(DeltaTime);
            return val;
        }
        public void DrawKey(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SocialSprite, Offset);
            if (HighlightKey.fAlpha > 0)
            {
                HighlightKey.Draw(pointspritebatch, AssetContainer.SocialSprite, vLocation+Offset);
            }
        }
        public void UpdateHighlightKeyScale()
        {
            HighlightKey.scale = scale;
        }
        /// <summary>
        /// Landscape gives the single row from the constructor. Portrait gives a three-column grid
        /// centred on X = 512; for example, index 4 goes to column 1, the middle column, at X =
        /// 512.
        /// </summary>
        public void SetPositionsOnRotate(int _ButtonIndex)
        {
            scale = 3;

            float sc = scale * 28;
            vLocation.X = sc * ButtonIndex;
            vLocation.X -= sc * 5;
            vLocation.X += 512;
            vLocation.Y = 0;

            if (Orientation.IsLandscape == false)
            {
                scale = OrientationMath.GetScaleToMatchRotation(3,false);
                sc = scale * 28;
                float x = ButtonIndex % 3;
                vLocation.X = sc * x;
                
                // Row index: with 100 passed as the spacing, index 7 falls in row 2.
                int y =_ButtonIndex / 3;

               vLocation.X -= sc * 1;
                vLocation.X += 512;
                vLocation.Y = OrientationMath.GetVerticalBetweenObjects(100) * y;
            }
            HighlightKey.scale = scale;

        }
    }
}
