/*
 * Decides when gameplay pauses and routes each frame's update and draw calls to the single-player
 * pause menu and, while a PVP match is active, to a PVP pause overlay. A pause comes from a tap on
 * the on-screen pause icon, the device back button, or a flag raised elsewhere for Android phones,
 * and none of these is checked while a screen fade runs. The shared Game1.GamePaused flag links
 * the pieces: this class sets it, and PauseScreen clears it once its resume animation finishes.
 * Each time a pause is seen here, the menu is reset to its opening animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;



namespace PixelDice
{
    class PauseManager : GameObject
    {
        /// <summary>
        /// Pause menu built once in the constructor; later pauses reset it through SetUpPausScreen
        /// instead of building a new one.
        /// </summary>
        PauseScreen pausescreen;
        /// <summary>
        /// PVP overlay, replaced with a newly constructed instance each time a pause is seen while
        /// PVP is active.
        /// </summary>
        PVP_PauseScreen pvppausescreen;

        public PauseManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont gameFont, float _SFXCurrentValue, float _musicCurrentValue)
        {
            pausescreen = new PauseScreen(pointspritebatchtoplayer, SpriteSheet, gameFont, _SFXCurrentValue, _musicCurrentValue);
            pvppausescreen = new PVP_PauseScreen();
        }

        /// <summary>
        /// Forwards one frame of input and elapsed time to the main menu first; the PVP overlay
        /// gets only the elapsed time and is updated after it.
        /// </summary>
        public void UpdatePauseScreen(SpriteFont GameFont, ScreenFade screenFade, int EnemiesCapturedThisRound, Vector2[] MultiTouchTapArray, Vector2[] MultiTouchTouchArray, float DeltaTime, Player localplayer)
        {
            pausescreen.UpdatePauseScreen(GameFont, screenFade, EnemiesCapturedThisRound, MultiTouchTapArray, MultiTouchTouchArray, DeltaTime, localplayer);

            if (Game1.PVP_Active)
            {
                pvppausescreen.UpdatePVP_PauseSCreen(DeltaTime);
            }
        }

        public void CheckToPauseGame(Vector2[] MultiToucTapArray, Player localplayer, ScreenFade screenfade)
        {
            if (!screenfade.FadeActive)
            {
                // Every tap entry is visited, but only entries with a non-negative X are
                // hit-tested as real taps.
                for (int i = 0; i < MultiToucTapArray.Length; i++)
                {

                    if (MultiToucTapArray[i].X >= 0)
                    {
                        if (!Game1.GamePaused)
                        {
                            // Hit test against the pause icon area centred at (512, 20). A miss
                            // assigns false, which changes nothing. Once one tap hits, the outer
                            // check skips later taps, so they cannot set the flag back to false.
                            Game1.GamePaused = MathStuff.CheckPointCollision(true, new Vector2(512, 20), 1, 80, 75, MultiToucTapArray[i]);
                        }
                    }
                }

                // Pause Button for Android
                if (localplayer.playerinput.BackbuttonPressed && !Game1.GamePaused)
                {
                    // The back press is left set here; only PauseScreen clears it when it acts on
                    // a press.
                    Game1.GamePaused = true;
                }

                // Pause Button For Android Phones
                if (Game1.GamePausedFromAndroidPhone)
                {
                    Game1.GamePaused = true;
                    // One-shot request: clearing it after use pauses the game once rather than on
                    // every later frame.
                    Game1.GamePausedFromAndroidPhone = false;
                }
            }

            if (Game1.GamePaused)
            {
                // Runs on every call that finds the game paused. It puts each menu flag back to
                // its starting value and sends the buttons back to their start positions with new
                // lerpers.
                pausescreen.SetUpPausScreen();

                if (Game1.PVP_Active)
                {
                    pvppausescreen = new PVP_PauseScreen();
                }
            }

        }

        /// <summary>
        /// Draws the pause icon as two vertical bars just left and right of screen centre, at 0.494
        /// and 0.506 of the reference width. Each bar is drawn first in black, shifted 2 units
        /// right and 2 down, then in white, which gives a drop shadow. Both use half of this
        /// object's alpha, and their height is stretched by the screen-ratio multiplier.
        /// </summary>
        public void DrawPauseButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.494f + 2, 22 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), new Vector2(Game1.PixelScale * 0.75f, (Game1.PixelScale * 1.5f) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.Black, new Vector2(0.5f, 0.5f));
            Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.494f, 20 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), new Vector2(Game1.PixelScale * 0.75f, (Game1.PixelScale * 1.5f) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.White, new Vector2(0.5f, 0.5f));
            Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.506f + 2, 22 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), new Vector2(Game1.PixelScale * 0.75f, (Game1.PixelScale * 1.5f) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.Black, new Vector2(0.5f, 0.5f));
            Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(Game1.ReferenceScreenRes.X * 0.506f, 20 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), new Vector2(Game1.PixelScale * 0.75f, (Game1.PixelScale * 1.5f) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), 0, true, Game1.WhitePixelRect, fAlpha * 0.5f, Color.White, new Vector2(0.5f, 0.5f));
        }

        public void DrawPauseSCreen(ScreenFade screenFade, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            // The main menu is drawn first so that the PVP overlay lands on top of it.
            pausescreen.DrawPauseScreen(screenFade, pointspritebatchtoplayer, SpriteSheet, HUDSheet, GameFont);

            if (Game1.PVP_Active)
            {
                pvppausescreen.DrawPVP_PauseSCreen(pointspritebatchtoplayer, GameFont, localplayer, SelectedLocalPlayerID);
            }
        }
    }
}
