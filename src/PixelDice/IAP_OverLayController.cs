/*
 * Routes each frame's update and draw to one of two overlays, a cloud-save wait screen or the gold
 * and uncut-dice store viewer, chosen by WaitForCloudScreenNotIAP. Both run only while
 * IAPViewerActive is set. The activation methods build the screen object and set the shared static
 * flags that every controller instance reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class IAP_OverLayController
    {
        /// <summary>
        /// Static, so every controller instance shares one viewer; it is assigned only in
        /// ActivateIAP and stays referenced after the store closes.
        /// </summary>
        static IAP_GoldUncutDiceViewer iapoverlay;
        /// <summary>
        /// While false, UpdateIAP and DrawIAPOverlay do nothing; within this class only
        /// DeactivateCLoudSaveScreen clears it.
        /// </summary>
        static internal bool IAPViewerActive = false;
        public bool ReturnToInGamePheonixScreen = false;
        /// <summary>
        /// True routes update and draw to the wait screen, false to the store viewer.
        /// </summary>
        static internal bool WaitForCloudScreenNotIAP = false;
        CloudSaveWaitScreen cloudsavewait;
        static internal bool IAPScreenIsExitedAndReturningToPreviousView;


        internal static bool ForceMonsterBargains = false;



        public void ActivateCloudSaveWaitScreen()
        {
            cloudsavewait = new CloudSaveWaitScreen();
            IAPViewerActive = true;
            // Taking over the shared flags hides an open store viewer without discarding it until
            // the flag is cleared again.
            WaitForCloudScreenNotIAP = true;
            IAPScreenIsExitedAndReturningToPreviousView = false;
        }


        public void DeactivateCLoudSaveScreen()
        {
            // Clears the shared gate too, so whichever overlay was up is hidden, including a store
            // viewer paused underneath.
            IAPViewerActive = false;
            WaitForCloudScreenNotIAP = false;
        }



        public void ActivateIAP(Player localplayer, bool ShowCoinsNotUncutDice, SpriteFont GameFont)
        {
            IAPScreenIsExitedAndReturningToPreviousView = false;
            ReturnToInGamePheonixScreen = false;
            iapoverlay = new IAP_GoldUncutDiceViewer();
            iapoverlay.SetUpNewIAPOverlay(localplayer, ShowCoinsNotUncutDice, GameFont);
            IAPViewerActive = true;
            WaitForCloudScreenNotIAP = false;
        }

        /// <summary>
        /// Needs ActivateIAP to have run first, since iapoverlay is assigned only there;
        /// IAPViewerActive is left as it is.
        /// </summary>
        public void DeactiveateIAP(Game1 game1instance)
        {
            iapoverlay.DeactivateIAPOverlay(game1instance);
        }



        public void UpdateIAP(float DeltaTime, Vector2 [] MultiTouchTapArray, Game1 game1instance, SpriteFont GameFont)
        {
            if (IAPViewerActive)
            {
                if (WaitForCloudScreenNotIAP)
                {
                    cloudsavewait.Update(DeltaTime, MultiTouchTapArray);
                } else
                {
                    iapoverlay.UpdateIAPSCreen(DeltaTime, MultiTouchTapArray, game1instance, GameFont);
                }
                    // While either screen is up, the frame's input is cleared after it has been
                    // handled, so the game underneath never sees those taps. On the frame the store
                    // closes onto the town it is kept, as the interiors' exit does, so the town sees
                    // the finger still down and cancels its lift.
                    if (IAPViewerActive || !WorldMap.ViewingOverWorldTown || Game1.overlaymode != OverlayMode.None)
                    {
                        game1instance.EmptyInput_EachFrame();
                    }
               
            }
        }




        public void DrawIAPOverlay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, Texture2D DungeonTiles)
        {
            if (IAPViewerActive)
            {
                if (WaitForCloudScreenNotIAP)
                {
                    cloudsavewait.DrawCloudSaveWait(pointspritebatch, SpriteSheet, GameFont);
                } else
                {
                    iapoverlay.DrawIAPScreen(pointspritebatch, SpriteSheet, GameFont, HUDSheet, localplayer, DungeonTiles);

                }

            }
        }















    }
}
