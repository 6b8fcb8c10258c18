/*
 * Scales the frame delta by a speed factor of 1 or 5 and draws a tappable HUD button that switches
 * it. SpeedMod is static and shared, and in the default mode it is derived from
 * PauseScreen.pauseMenuSpeedUpPressed, which UpdateSpeedMod also reads. UpdateSpeedModifier takes
 * the raw delta, the tap positions and the coin list, handles the button, and returns the delta to
 * use, while DrawSpeedMod only draws. Nothing shows or scales until Feature_SpeedUpButtonEnabled
 * is set true.
 */
using System.Collections.Generic;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    class GameSpeedModifier
    {
        /// <summary>
        /// Master switch checked by both update and draw. The constructor resets it to false, so
        /// creating an instance turns the button off.
        /// </summary>
        public static bool Feature_SpeedUpButtonEnabled;

        /// <summary>
        /// Multiplier for the delta. The code only ever sets 1 or 5, and being static it is shared
        /// with UpdateSpeedMod and every instance.
        /// </summary>
        public static float SpeedMod = 1;

        /// <summary>
        /// When true, a tap flips the pause-menu flag and SpeedMod is derived from that flag. When
        /// false, a tap toggles SpeedMod directly.
        /// </summary>
        public static bool useNewSpeedUpModifier = true;

        private GameObject Button;

        public GameSpeedModifier()
        {
            Button = new GameObject();
            Button.DrawtoRectangle = true;
            // Source rectangle of the normal-speed icon on the HUD sheet.
            // SetDrawRectForSpeedUpButton swaps between this and the rectangle 16 pixels below it.
            Button.DrawRect = new Rectangle(473, 215, 16, 16);
            Button.SetDrawOriginToCentre();
            Button.SetAlpha(false, 0, 0.4f, 0.4f);
            Button.scale = 3;
            GameSpeedModifier.Feature_SpeedUpButtonEnabled = false;

            // The tap test uses this position with scale 3, so moving or rescaling the button also
            // moves its hit area.
            Button.vLocation = new Vector2(740, 60);
            Button.SetColoursToXNAColours(false, Color.Goldenrod);
        }
        /// <summary>
        /// The pause-menu flag decides the speed, which is 5 or 1.
        /// </summary>
        public static void UpdateSpeedMod()
        {
            if (PauseScreen.pauseMenuSpeedUpPressed)
            {
                GameSpeedModifier.SpeedMod = 5;
            }
            else
            {
                GameSpeedModifier.SpeedMod = 1;
            }
        }

        public float UpdateSpeedModifier(float DeltaTime, Vector2[] MultiTouchTapArray, List<Coins> coins)
        {
            // Leaving the game state always drops back to normal speed.
            if (Game1.gamestate != GameState.Game && SpeedMod != 1)
            {
                SpeedMod = 1;
                // The icon is refreshed here because the block below is skipped when the feature
                // is off or the round is blocked.
                SetDrawRectForSpeedUpButton();
            }

            // When this is false, the delta is returned unchanged and taps are ignored.
            if (GameSpeedModifier.Feature_SpeedUpButtonEnabled &&
                GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None &&
                (Game1.gameroundstate != GameRoundState.GamePlayOverFromDeath &&
            Game1.gameroundstate != GameRoundState.PlayerDeadFromPoison &&
            Game1.gameroundstate != GameRoundState.PhoenixUp &&
            Game1.gameroundstate != GameRoundState.ActivateShuffle_Purchase)
            )
            {

                // While any coin is active the speed-up is held back, so coin animations play at
                // normal speed.
                bool anyCoinActive = false;
                foreach (Coins c in coins)
                {
                    // The extra check only avoids repeat assignments, and the loop still visits
                    // every coin.
                    if (!anyCoinActive && c.bActive)
                    {
                        anyCoinActive = true;
                    }
                }
                Button.UpdateColours(DeltaTime);
                bool pressed = false;
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (!pressed)
                    {
                        // A negative X marks an unused tap slot.
                        if (MultiTouchTapArray[i].X >= 0)
                        {
                            // The hit area is grown by 16 pixels on each axis to make the small
                            // button easier to tap. Only the first tap is tested.
                            pressed = MathStuff.CheckPointCollision(true,
                                Button.vLocation, Button.scale,
                                Button.DrawRect.Width + 16, Button.DrawRect.Height + 16,
                                MultiTouchTapArray[i]);
                            if (pressed)
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            }
                        }
                    }

                }

                // In new mode, SpeedMod follows the pause flag here. A press only changes the
                // flag, so the new speed takes effect from the next frame.
                if (useNewSpeedUpModifier)
                {
                    if (PauseScreen.pauseMenuSpeedUpPressed)
                    {
                        SpeedMod = 5;
                    }
                    else
                    {
                        SpeedMod = 1;
                    }
                }

                if (pressed)
                {
                    // Example in new mode: the flag is false and a tap sets it true. SpeedMod
                    // stayed 1 this frame and becomes 5 on the next one.
                    if (useNewSpeedUpModifier == true)
                    {
                        if (PauseScreen.pauseMenuSpeedUpPressed)
                        {
                            PauseScreen.pauseMenuSpeedUpPressed = false;
                        }
                        else
                        {
                            PauseScreen.pauseMenuSpeedUpPressed = true;
                        }
                    }
                    else
                    {
                        // In old mode the toggle is immediate, so this frame's delta is already
                        // scaled.
                        if (SpeedMod == 1)
                        {
                            SpeedMod = 5;
                        }
                        else
                        {
                            SpeedMod = 1;
                        }
                    }

                }
                // Runs on every active frame so the icon matches SpeedMod whichever mode changed
                // it.
                SetDrawRectForSpeedUpButton();

                // Returns the scaled delta. Callers get the plain delta when disabled, blocked or
                // at speed 1.
                if (SpeedMod != 1 && !anyCoinActive)
                {
                    // Example: a delta of 0.016 at speed 5 returns 0.08.
                    DeltaTime *= SpeedMod;
                    // Pulses the button's alpha only while the delta is actually being scaled.
                    Button.AlphaCycle(0.2f, 1, 0.5f);
                }
            }
            return DeltaTime;
        }

        public void SetDrawRectForSpeedUpButton()
        {
            // Speed 5 uses the lower icon. Speed 1 restores the normal icon and calls SetAlpha
            // again.
            if (SpeedMod > 1)
            {
                Button.DrawRect = new Rectangle(473, 231, 16, 16);
            }
            else
            {
                Button.DrawRect = new Rectangle(473, 215, 16, 16);
                Button.SetAlpha(true, 0.2f, 0, 0.5f);
            }
        }


        public void DrawSpeedMod(SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            // Drawing checks the same round states as the update but not the overlay mode, so the
            // button can be drawn while an overlay blocks its taps.
            if (GameSpeedModifier.Feature_SpeedUpButtonEnabled &&
                (Game1.gameroundstate != GameRoundState.GamePlayOverFromDeath &&
            Game1.gameroundstate != GameRoundState.PlayerDeadFromPoison &&
            Game1.gameroundstate != GameRoundState.PhoenixUp &&
            Game1.gameroundstate != GameRoundState.ActivateShuffle_Purchase)
            )
            {
                Button.Draw(pointspritebatch, HUDSheet);
            }
        }


    }
}
