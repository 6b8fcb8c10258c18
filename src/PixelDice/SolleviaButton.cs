/*
 * A fixed-position button at (930, 690) that reports a touch only when it is enabled. Both hit
 * testing and drawing are skipped when DebugFlags.NoSolleviaVersion is set or
 * Game1.feature_SolleviaButtonDisabled is true, and a hit also needs the shared canPress flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Net.NetworkInformation;

namespace PixelDice
{
    class SolleviaButton : GameObject
    {
        /// <summary>
        /// This flag is static, so every instance shares it. The constructor sets it to true, and a
        /// hit only counts while it is true.
        /// </summary>
        public static Boolean canPress;

        public SolleviaButton()
        {
            DrawRect = new Rectangle(987, 992, 32, 32);
            vLocation = new Vector2(930f, 690f);
            SetDrawOriginToCentre();
            scale = 3f;
            SetAlpha(false, 1f, 0f, 1f);
            canPress = true;
        }

        public bool CheckButtonSelected(Vector2[] MultiTouchTapArray, Boolean isSignIn, Vector2 _offset)
        {
            if (DebugFlags.NoSolleviaVersion == true)
            {
                return false;
            }

            Boolean returnboolean = false;

            if (Game1.feature_SolleviaButtonDisabled == false)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // A tap slot with a negative X counts as empty.
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        returnboolean = MathStuff.CheckPointCollision(true, vLocation + _offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                        // A hit is thrown away while the overworld town is being viewed.
                        if (WorldMap.ViewingOverWorldTown == true)
                        {
                            returnboolean = false;
                        }

                        // The first tap that qualifies plays the confirm sound and returns true
                        // right away.
                        if (returnboolean == true && canPress == true)
                        {
                            Game1.PlaySpecificSoundEffect(PixelDice.SoundEffectType.MenuBtn_MicroConfirm);
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        public Boolean UpdateSolleviaButton(float DeltaTime)
        {


            return false;
        }

        public void DrawSolleviaButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            if (DebugFlags.NoSolleviaVersion == true)
            {
                return;
            }

            // Drawing follows the same feature flag as hit testing, so a hidden button can't be
            // pressed.
            if (Game1.feature_SolleviaButtonDisabled == false)
            {
                Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
            }
        }

    }
}
