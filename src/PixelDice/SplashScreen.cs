/*
 * Advances the splash sequence one frame at a time. UpdateSplashScreen moves the timers on, starts
 * ScreenFade transitions and reports the one frame on which the caller should load game assets.
 * DrawSplashScreen picks the logo or the SolleviaSplash image from the same SPringLoadedMode and
 * debug flags. SetUpSplashScreen must run first: it builds both visuals, resets the flags and
 * assigns Player.Metrics_UID. All state lives in fields that persist across frames, so the caller
 * calls update and then draw each frame with the same ScreenFade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    /// <summary>
    /// Runs the opening splash sequence: the logo screen first (SPringLoadedMode), then the
    /// SolleviaSplash screen, unless DebugFlags.NoSolleviaVersion keeps the logo screen throughout.
    /// </summary>
    class SplashScreen
    {
        GameObject SplashLogo;
        SolleviaSplash kongsplash;
        bool assetsLoadedDuringSpring;
        bool AssetsLoadedDuringSollevia;
        float SplashScreenTimer;
        public bool SPringLoadedMode;
        bool EndingSpringloadedMode;
        bool loadedkong;

        public void SetUpSplashScreen()
        {
            
            assetsLoadedDuringSpring = false;
            SplashLogo = new GameObject();
            SplashLogo.DrawRect = new Rectangle(188, 38, 54, 14);
            SplashLogo.DrawtoRectangle = true;
            SplashLogo.SetAllColours(0, 0.1f, 0);
            SplashLogo.vLocation = (Game1.ReferenceScreenRes * 0.5f);
            SplashLogo.SetDrawOriginToCentre();

            SplashLogo.scale = 12.0f;
            kongsplash = new SolleviaSplash();
            SPringLoadedMode = true;
            EndingSpringloadedMode = false;
            loadedkong = false;
            // A fresh GUID string is assigned every time setup runs.
            Player.Metrics_UID = UniqueIdentifier.GenerateUniqueIdentifier();
            // The load branches use this flag to skip the first qualifying frame, so the current
            // screen is drawn once before the caller starts loading.
            WaitAframeForLoadToDrawOnce = true;
        }

        bool WaitAframeForLoadToDrawOnce;

        /// <summary>
        /// Returns true only on the frame where AssetsLoadedDuringSollevia first becomes true,
        /// which is the caller's cue to load. LoadDuringSpringScreen is always set to false. A slot
        /// in MultiTouchTapArray counts as a tap when its X is zero or more.
        /// </summary>
        public bool UpdateSplashScreen(float DeltaTime,Vector2[] MultiTouchTapArray, ScreenFade screenfade , ContentManager SplashMngr,  out bool LoadDuringSpringScreen, Player localplayer)
        {
            LoadDuringSpringScreen = false;
            bool IsLoadedToBeAddedToGame = false;         

            if (SPringLoadedMode || DebugFlags.NoSolleviaVersion)
            {
                if (!loadedkong)
                {
                    TitleScreen.TitleScreenImage = SplashMngr.Load<Texture2D>("TitleScreen");
                }

                if (DebugFlags.NoSolleviaVersion)
                {
                    // Loading is signalled only once the fade is fully clear (alpha 0) and no fade
                    // to black has finished.
                    if (screenfade.fAlpha == 0.0f && screenfade.FadeToBlackComplete == false)
                    {

                        //Wait A frame
                        if (WaitAframeForLoadToDrawOnce)
                        {
                            WaitAframeForLoadToDrawOnce = false;
                        }
                        else if (SPringLoadedMode)
                        {
                            IsLoadedToBeAddedToGame = true;
                            AssetsLoadedDuringSollevia = true;
                            SPringLoadedMode = false;
                        }
                    }

                    // After the load frame, the screen ends after 0.3 s, a tap on the first slot,
                    // or Back. The fTargetAlpha check stops BeginFade from restarting a fade that
                    // is already heading to black.
                    if (AssetsLoadedDuringSollevia)
                    {
                        SplashScreenTimer += DeltaTime;
                        if ((SplashScreenTimer > 0.3f ||
                        MultiTouchTapArray[0].X >= 0 ||
                        localplayer.playerinput.BackbuttonPressed)
                        && screenfade.fTargetAlpha != 1)
                        {
                            screenfade.BeginFade(true);
                        }
                    }
                }
                else
                {
                    SplashScreenTimer += DeltaTime;

                    // EndingSpringloadedMode latches, so the next state and the fade are set only
                    // once. With 0.016 s frames, for example, the timer passes 0.3 s on the 19th
                    // frame.
                    if (!EndingSpringloadedMode)
                    {
                        if (SplashScreenTimer > 0.3f || MultiTouchTapArray[0].X >= 0 || localplayer.playerinput.BackbuttonPressed)
                        {
                            EndingSpringloadedMode = true;
                            Game1.nextgamestate = GameState.Splash;
                            screenfade.BeginFade(true);
                        }
                    }

                    // When the fade to black ends, fade back in and switch to the SolleviaSplash
                    // screen. The timer resets so its 0.8 s and 4 s limits count from this point.
                    if (screenfade.FadeToBlackComplete && EndingSpringloadedMode == true)
                    {
                        screenfade.FadeToBlackComplete = false;
                        screenfade.BeginFade(false);
                        SPringLoadedMode = false;
                        SplashScreenTimer = 0;
                    }
                }
            }
            else
            {
                SplashScreenTimer += DeltaTime;

                // Input and timeouts are checked only while no fade is running, so a fade in
                // progress cannot be restarted from here.
                if (screenfade.FadeActive == false && screenfade.FadeToBlackComplete == false)
                {
                    // A tap or Back ends this screen only after 0.8 s and after the load frame has
                    // happened.
                    if (SplashScreenTimer > 0.8f && AssetsLoadedDuringSollevia)
                    {
                        if (localplayer.playerinput.BackbuttonPressed)
                        {
                            screenfade.BeginFade(true);
                        }
                        else
                        {
                            // Any slot in the multi-touch array with X of zero or more counts.
                            for (int i = 0; i < MultiTouchTapArray.Length; ++i)
                            {
                                if (MultiTouchTapArray[i].X >= 0)
                                {
                                    screenfade.BeginFade(true);
                                }
                            }
                        }
                    }

                    // Without input, the screen fades out on its own after 4 s.
                    if (SplashScreenTimer > 4.0f && AssetsLoadedDuringSollevia)
                    {
                        screenfade.BeginFade(true);
                    }

                    // The first frame at alpha 0 is skipped through WaitAframeForLoadToDrawOnce,
                    // and the next frame reports the load.
                    if (!AssetsLoadedDuringSollevia && screenfade.fAlpha == 0.0f)
                    {
                        //Wait A frame
                        if (WaitAframeForLoadToDrawOnce)
                        {
                            WaitAframeForLoadToDrawOnce = false;
                        }
                        else
                        {
                            IsLoadedToBeAddedToGame = true;
                            AssetsLoadedDuringSollevia = true;                           
                        }
                    }
                }
            }

            return IsLoadedToBeAddedToGame;

        }

        /// <summary>
        /// The logo is drawn with the point-sampled batch, while SolleviaSplash uses the other
        /// batch.
        /// </summary>
        public void DrawSplashScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch spritebatch)
        {
            if (SPringLoadedMode || DebugFlags.NoSolleviaVersion)
            {
                SplashLogo.Draw(pointspritebatch, SpriteSheet);
            }
            else
            {

                kongsplash.DrawSolleviaSPlash(spritebatch);
            }
        }
    }
}
