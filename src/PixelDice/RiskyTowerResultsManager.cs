/*
 * Switches the Risky Tower results flow between the continue screen and the reward screen, with
 * ModeIsShowingContinueScreen choosing which one updates and draws. Construction sets up and shows
 * the continue screen; SetToTowerFloorView creates the reward screen and switches to it. When the
 * continue screen reports a choice, the update starts a screen fade and picks the next game state.
 * It either reruns game setup on the same tower, or restores the hero selected before the tower
 * and moves on to the reward setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.RiskyTower;

namespace PixelDice
{
    class RiskyTowerResultsManager
    {
        private RiskyTowerRewardScreen riskytowerrewardscreen;
        private RiskyTowerContinueScreen continuescreen;
        private bool ModeIsShowingContinueScreen;
        private bool SwitchingToContinueScreen;
        
        /// <summary>
        /// Hero selection restored into the game when the player leaves the tower; this class only
        /// reads it.
        /// </summary>
        internal static int PlayerIDSelectedBeforeEnteringTower;


        public RiskyTowerResultsManager(CharacterSelect characterselect, Player localplayer, ref int SelectedLocalPlayerID, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont)
        {
            continuescreen = new RiskyTowerContinueScreen();
            ModeIsShowingContinueScreen = true;
            continuescreen.SetUpRiskyTowerContinueSCreen(characterselect, localplayer, ref SelectedLocalPlayerID, GameFont);
            SwitchingToContinueScreen = false;
        }
        /// <summary>
        /// The reward screen is created before the mode flag turns false, and no other code here
        /// sets that flag false, so update and draw never reach a null reward screen.
        /// </summary>
        public void SetToTowerFloorView(ScrollingBackground scrollingbackgroundformenu, Player localplayer)
        {
            riskytowerrewardscreen = new RiskyTowerRewardScreen(localplayer);
            ModeIsShowingContinueScreen = false;
            SwitchingToContinueScreen = false;

            Game1.TargetWorldOriginandScale.Y = -96;
            Game1.WorldOrigin.Y = -96;
        }
        public void updateriskytowerresultsmanager(float DeltaTime, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu, Game1 Game1Instance)
        {
            // The background scrolls in both modes.
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);

            bool Continue;
         
                if (ModeIsShowingContinueScreen == true)
                {
                    // The continue screen can return true on later taps as well, in which case the
                    // fade is restarted and the next state is set again.
                    if (continuescreen.UpdateContinueScreen(Game1Instance.character_monsterSelectScreen.characterselect, DeltaTime, MultiTouchTapArray, out Continue, Game1Instance.localplayer))
                    {
       
                            SwitchingToContinueScreen = true;
                            Game1.screenfade.BeginFade(true);

                            if (Continue == true)
                            {
                                //Stick around using the existing tower
                                Dungeon.SkipResetOfDungeon = true;
                                Game1.nextgamestate = GameState.GameSetUp;
                            }
                            else
                            {
                                // stop setup and setup tower floor screen
                                Game1Instance.SelectedLocalPlayerID = PlayerIDSelectedBeforeEnteringTower;
                                Game1.nextgamestate = GameState.RiskyTowerRewardScreenSetUp_part2;
                            }
                    }
                }

                if (ModeIsShowingContinueScreen == false)
                {
                    riskytowerrewardscreen.UpdateRiskyTowerRewardsScreen(MultiTouchTapArray, Game1Instance, DeltaTime);
                }
        }
        public void Drawriskytowerresultsmanager(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet,  ScrollingBackground scrollingbackgroundformenu, Game1 Game1Instance, Player localplayer, int SelectedLocalPlayerID)
        {
            // The background is drawn first, so either screen draws over it.
            scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);

            if (ModeIsShowingContinueScreen == true)
            {
                {
                    continuescreen.DrawContinueScreen(pointspritebatch, SpriteSheet, Game1Instance.character_monsterSelectScreen.characterselect, GameFont, localplayer, SelectedLocalPlayerID, HUDSheet);
                }
            }
            {
                if (ModeIsShowingContinueScreen == false)
                {
                    {
                        riskytowerrewardscreen.DrawRiskyTowerRewardsScreen(pointspritebatch, GameFont, HUDSheet, SpriteSheet);

                    }
                }
            }
        }
    }
}
