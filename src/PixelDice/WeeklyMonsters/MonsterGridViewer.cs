/*
 * Runs the hunting buy screen and, once a hunt begins, the new-monster reveal over it. Each update
 * first rebuilds the buy screen if IAPCompleteResetButtons was raised, then updates it. A
 * begin-hunt request is accepted only after a 0.8 s delay and only when no reveal is running;
 * accepting it creates the reveal and sends the buy screen back to main. Draw paints the buy
 * screen, then the reveal on top.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.WeeklyMonsters
{
    class MonsterGridViewer
    {
        MonsterHunter.HuntingScreenBuyViewManager huntingscreenmanager;

        MonsterHunter.MonsterHunter_NewMonsterReveal monsterreveal;
      

        bool ShowingReveal;

        /// <summary>
        /// Counts down from 0.8 s after construction; hunt requests made before it drops below zero
        /// are ignored.
        /// </summary>
        float PauseBeforeAllowingButtonPress;

        /// <summary>
        /// Static, so it can be raised without a reference to the viewer; the next update clears it
        /// and rebuilds the buy screen.
        /// </summary>
        internal static bool IAPCompleteResetButtons;

        public MonsterGridViewer(SpriteFont GameFont,Player localplayer,int SelectedLocalPlayerID)
        {
            IAPCompleteResetButtons = false;
            ShowingReveal = false;
            huntingscreenmanager = new MonsterHunter.HuntingScreenBuyViewManager(GameFont, localplayer);
            PauseBeforeAllowingButtonPress = 0.8f;
        }

        //Returns Whether or not to exit this screen back to main
        public bool UpdateMonsterGridViewer(float DeltaTime, SpriteFont GameFont, Vector2[] MultiTouchTapArray,float XOffset, Vector2[] MultiTouchTouchLocations, Player localplayer, int SelectedLocalPlayerID, out bool beginHunt, out bool BringBackOnCountDown)
        {
            if (IAPCompleteResetButtons == true)
            {
                IAPCompleteResetButtons = false;
                huntingscreenmanager = new MonsterHunter.HuntingScreenBuyViewManager (GameFont, localplayer);
              
            }

            beginHunt = false;
            BringBackOnCountDown = false;

            // Keeps decreasing every frame with no floor; only its sign is tested.
            PauseBeforeAllowingButtonPress -= DeltaTime;

            bool ExitButtonTapped = huntingscreenmanager.UpdateHuntingBuyManager(DeltaTime, GameFont, MultiTouchTapArray, XOffset, MultiTouchTouchLocations, localplayer, out beginHunt);

            // The reveal is created with the uncut dice cost of price tier 2.
            if(beginHunt == true && ShowingReveal == false && PauseBeforeAllowingButtonPress < 0)
            {
                monsterreveal = new MonsterHunter.MonsterHunter_NewMonsterReveal(0, GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(2), localplayer, SelectedLocalPlayerID);
                ShowingReveal = true;

                huntingscreenmanager.ExitBackToMain();
            }
            else
            {
                // This way the caller sees beginHunt true only on the frame a reveal actually
                // starts.
                beginHunt = false;
            }

            if(ExitButtonTapped == true)
            {
                huntingscreenmanager.ExitBackToMain();
            }//End of if(ExitButtonTapped == true)


            if(ShowingReveal == true)
            {
                bool exitreveal;

                monsterreveal.UpdateMonsterHunterNewMonsterReveal(DeltaTime, localplayer, SelectedLocalPlayerID, MultiTouchTapArray,out exitreveal);
                if (exitreveal == true)
                {
                    // MainDisplayManager passes this back to its caller as ShowingReveal, on each
                    // frame the reveal asks to exit.
                    BringBackOnCountDown = true;
                }
            }


            return ExitButtonTapped;
        }//End Of public bool UpdateMonsterGridViewer()
    
        public void DrawMonsterGridViewer(SpriteBatch pointspritebatchtoplayer,Texture2D SpriteSheet, SpriteFont GameFont,float XOffset, Texture2D HUDSheet, Player localplayer, int SelectedLocalPlayerID, Texture2D DungeonTiles)
        {
            huntingscreenmanager.DrawHuntingBuyManager(pointspritebatchtoplayer, SpriteSheet, GameFont, XOffset, HUDSheet,localplayer);
            if(ShowingReveal == true)
            {
                monsterreveal.DrawMonsterHunterNewMonsterReveal(pointspritebatchtoplayer, SpriteSheet, GameFont,localplayer, SelectedLocalPlayerID);

            }
        }//End Of public void DrawMonsterGridViewer()
    }//End of class MonsterGridViewer
}//End of namespace PixelDice.WeeklyMonsters
