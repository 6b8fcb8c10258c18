/*
 * Holds the round select lobby of the hunting grounds: its button set, a mini status bar, a
 * loading-screen world drawn behind it, and a lerper that slides the lobby content in from one
 * reference screen height above. SetUpScrollingWorld builds the world, and
 * SetUpNewRoundSelectScreen resets the lobby each time it is entered; both must run before their
 * update and draw methods. For half a second after setup no click is reported.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    class HuntingGrounds_RoundSelectMode
    {
        float ScreenTimer;
        WinStreak winstreak = new WinStreak();

        public HuntingGrounds_RoundSelectButtons buttons = new HuntingGrounds_RoundSelectButtons();
        Lerp_OffsetManager lerper = new Lerp_OffsetManager();
        MultiplayerLoadingScreen multiplayerloadinscreen;

        MenuStatusBar_MiniStatusBar ministatusbarfortrophydice;


        /// <summary>
        /// Static flag that lets the hardware back button act as button 0. Set on entering the
        /// lobby and cleared when a side screen opens.
        /// </summary>
        public static bool isAtHuntingGrounds;
        

        public void SetUpNewRoundSelectScreen(ScrollingBackground scrollingbackgroundformenu , ClsColour clearscreencolour, Player localplayer , int SelectedLocalPlayerID )
        {

            isAtHuntingGrounds = true;
            SetUpStatusBar();
            ScreenTimer = 0;
            scrollingbackgroundformenu.SetColourMode(MenuState.HuntingGrounds);
            // Starts the offset one reference screen height up, so the title and buttons move onto
            // the screen as the lerp runs.
            lerper.LerpOnScreenToTargetPointZero(new Vector2(0, -Game1.ReferenceScreenRes.Y));
            lerper.SetLerpSpeed(2);
          
            buttons.SetUpHuntingButtons(localplayer  , SelectedLocalPlayerID);
        }

        public void SetUpScrollingWorld(Player localplayer, ClsColour clearscreencolour , int SelectedLocalPlayerID)
        {
            multiplayerloadinscreen = new MultiplayerLoadingScreen();
            multiplayerloadinscreen.SetUpMultiPlayerLoadingScreen(localplayer, clearscreencolour, SelectedLocalPlayerID);

        }

        /// <summary>
        /// Replaces the status bar with a new one. The manager also calls this on returning from a
        /// side screen, since opening one slides the bar off.
        /// </summary>
        public void SetUpStatusBar()
        {
            ministatusbarfortrophydice = new MenuStatusBar_MiniStatusBar();
            ministatusbarfortrophydice.SetUpNewMiniStatusBar(false, false, true, true);

        }


        public void UpdateScrollingWorld(float DeltaTime)
        {
            multiplayerloadinscreen.UpdateMultiPlayerLoadingScreen( DeltaTime);
        }
        public bool UpdateNewRoundSelectScreen(float DeltaTime, Vector2[] MultiTouchTapArray
            , ScrollingBackground scrollingbackgroundformenu
            , out ButtonResult btnresult, Player localplayer, int SelectedHeroID, Vector2 Offset)
        {
            ministatusbarfortrophydice.UpdateMenuStatusBar(  DeltaTime);
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            ScreenTimer += DeltaTime;
            bool returnvaluie = false;
            btnresult = ButtonResult.None;
            lerper.UpdateLerp(DeltaTime);

            returnvaluie = buttons.UpdateHuntingButtons(MultiTouchTapArray, DeltaTime, out btnresult, localplayer, SelectedHeroID , Offset);
     




            // For 0.5 seconds after setup the method reports no click; btnresult is left as the
            // buttons set it.
            if (ScreenTimer < 0.5f)
            {
                returnvaluie = false;
            }

            // Opening either side screen clears isAtHuntingGrounds, so the back button no longer
            // maps to button 0, and slides the status bar away.
            if (btnresult == ButtonResult.GoToTrophyRewards || btnresult == ButtonResult.GoToLeaderboards)
            {
                isAtHuntingGrounds = false;
                ministatusbarfortrophydice.LerpOffScreen();
            }

            return returnvaluie;
        }

        public void DrawScrollingWorld(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D DungeonTiles)
        {
            Vector2 LerpOffSet = new Vector2(lerper.Offset.X, lerper.Offset.Y);
            multiplayerloadinscreen.DrawMultiPlayerLoadingScreen(pointspritebatch, SpriteSheet, LerpOffSet, GameFont, DungeonTiles);
        }
        /// <summary>
        /// LateralOffsetForTree is the manager's lerper value minus 1024. It is added to the
        /// slide-in offset for the title and buttons, while the status bar is drawn with neither
        /// offset.
        /// </summary>
        public void DrawNewRoundSelectScreen(ScrollingBackground scrollingbackgroundformenu, SpriteBatch pointspritebatch
            , Texture2D SpriteSheet, SpriteFont GameFont, Texture2D DungeonTiles, Texture2D HUDSheet , Player localplayer , Vector2 LateralOffsetForTree)
        {
            Vector2 LerpOffSet = new Vector2(lerper.Offset.X, lerper.Offset.Y);
                     
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(973), 8, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 100) + LerpOffSet + LateralOffsetForTree, Color.White, .8f, GameFont, pointspritebatch, false, true);
            buttons.DrawHuntingButtons(pointspritebatch, SpriteSheet, GameFont, LerpOffSet + LateralOffsetForTree);

            ministatusbarfortrophydice.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont , localplayer );

        }

    }
}
