/*
 * Puts together and drives a keypad of eleven number keys indexed 0 to 10. Each frame every key is
 * updated in index order, and the manager reports which key, if any, was tapped. On rotation it
 * arranges keys 1–9 in a 3×3 grid, with 0 under 8 and 10 under 9, much like a phone keypad.
 */
using Microsoft.Xna.Framework;
using SEngine.Player;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace Spring.UI.Keyboard
{
    class Keyboard
    {
        Key[] keys;


        public Keyboard()
        {

            keys = new Key[11];
            for (int x = 0; x < 11; x++)
            {
                keys[x] = new Key(x);
            }
         
        }

        /// <summary>
        /// Every key is updated, even after a hit, so highlight fades keep running. Returns the
        /// `ButtonIndex` of the last key hit, or −1 when none was.
        /// </summary>
        public int UpdateKeyboardManager(Player player,  Vector2 Offset, float DeltaTime, bool CanPressButtons, bool StringAtMaxLength)
        {
            int keydown = -1;

            for (int x = 0; x < keys.Length; x++)
            {
                if (keys[x].UpdateKey(Offset, player, DeltaTime, CanPressButtons, StringAtMaxLength)== true)
                {
                    keydown = keys[x].ButtonIndex;
                }
            }

            return keydown;
        }

        public void DrawKeyboardManager(SpriteBatch pointspritebatch,  Vector2 Offset)
        {

            for (int x = 0; x < keys.Length; x++)
            {
                keys[x].DrawKey(pointspritebatch, Offset);
            }

        }
        void RearrangeKeyboard()
        {
            // Keys 1–9 go in a 3×3 grid. Column = (index − 1) % 3 and row = (index − 1) / 3, so
            // key 5 goes to column 1, row 1. X is offset by −sc, which puts the columns at −sc, 0
            // and +sc.
            for (int x = 1; x < 10; x++)
            {
                float portlandmult = 1;
                if (Orientation.IsLandscape == true)
                {
                    // In landscape the keys are also shrunk by the screen-ratio reduction
                    // multiplier.
                    portlandmult = Sengine.ScreenRationReductionMultiplier.Y;
                }
                keys[x].scale = OrientationMath.GetScaleToMatchRotation(3*portlandmult, false);
                float sc = keys[x].scale * 28;
                float xdel = (keys[x].ButtonIndex - 1) % 3;
                keys[x].vLocation.X = sc * xdel;
                int ydel = (keys[x].ButtonIndex - 1) / 3;
                keys[x].vLocation.X -= sc;
                keys[x].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(sc * ydel);
                keys[x].UpdateHighlightKeyScale();
            }
            // Key 0 takes key 8's middle column on a fourth row, three key heights (3 × 28 ×
            // scale) down.
            keys[0].scale = keys[8].scale;
            keys[0].vLocation.X = keys[8].vLocation.X;
            keys[0].vLocation.Y = OrientationMath.GetVerticalBetweenObjects(keys[0].scale * 28*3);
            keys[0].UpdateHighlightKeyScale();
            // Key 10 goes under key 9's right column, on the same row as key 0.
            keys[10].scale = keys[9].scale;
            keys[10].vLocation.X = keys[9].vLocation.X;
            keys[10].vLocation.Y = keys[0].vLocation.Y;
            keys[10].UpdateHighlightKeyScale();
        }
        public void SetPositionsOnRotate()
        {
            RearrangeKeyboard();
        }
    }
}
