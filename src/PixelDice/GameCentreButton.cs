/*
 * A scaled button placed 174 units in from the right edge of the reference screen at height 690,
 * which checks touch points against its scaled rectangle and draws itself shifted by a
 * caller-supplied offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Threading;
using System.Net.NetworkInformation;

namespace PixelDice
{
    class GameCentreButton :GameObject
    {
        //coloring variables
        float Timer;
        float AlphaMultiplier;

        public GameCentreButton()
        {
            DrawRect = GameCentreIcon.GameCentarIconNew;
            vLocation = new Vector2(Game1.ReferenceScreenRes.X - 174, 690f);
            SetDrawOriginToCentre();
            scale = 3f;
            SetAlpha(false, 1f, 0f, 1f);

            Timer = 0f;
            AlphaMultiplier = 1f;
        }

        public bool CheckButtonSelected(Vector2[] MultiTouchTapArray, Vector2 Offset, bool isSignIn)
        {
            Boolean returnboolean = false;

                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // A tap slot with a negative X counts as empty and is skipped.
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        // The same Offset that DrawGameCentreButton adds is used here, so the hit
                        // area stays where the button is drawn.
                        returnboolean = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                        if (returnboolean == true)
                        {
                            // The first tap that hits ends the search, and later slots are not
                            // examined.
                            return true;
                        }
                    }
                }

                return false;
        }

        public Boolean UpdateGameButton(float DeltaTime)
        {
            return false;
        }

        public void DrawGameCentreButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
        }

    }
}
