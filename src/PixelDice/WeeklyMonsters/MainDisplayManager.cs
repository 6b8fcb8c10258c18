/*
 * Holds the weekly-monster screen's text box and, once activated, the monster grid viewer. The
 * text box starts in its server-waiting set-up and ServerLoaded switches it to monster choosing.
 * ActivateMonsyerGriView builds a new grid viewer, and update and draw pass through to it only
 * while it is active and the screen offset is not zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.WeeklyMonsters
{
    class MainDisplayManager
    {
        TextBoxManager textboxmanager;

        public MonsterGridViewer monstergridviewwer;
        public bool ViewingMonsterGrid;

        public MainDisplayManager(SpriteFont GameFont)
        {
            textboxmanager = new TextBoxManager();
            textboxmanager.SetForServerWaiting(GameFont);
            ViewingMonsterGrid = false;
        }

        /// <summary>
        /// Builds a fresh viewer on each call, dropping any earlier one along with its state.
        /// </summary>
        public void ActivateMonsyerGriView(SpriteFont GameFont, Player localplayer, int  SelectedLocalPlayerID)
        {
            monstergridviewwer = new MonsterGridViewer(GameFont,localplayer,SelectedLocalPlayerID);
            ViewingMonsterGrid = true;

        }

        public void ServerLoaded(SpriteFont GameFont)
        {
            textboxmanager.SetForChoosingMonster(GameFont);
        }

        public bool UpdateMainDisplayManager(float DeltaTime, Vector2[] MultiTouchTapArray,Player localplayer, SpriteFont GameFont,float XOffsetForWholeScreen, Vector2[] MultiTouchTouchLocations, int SelectedLocalPlayerID, out bool beginHunt, out bool ShowingReveal)
        {
            beginHunt = false;
            ShowingReveal = false;

            bool ExitButtonTapped = false;
            textboxmanager.UpdateTextBoxManager(DeltaTime, MultiTouchTapArray,localplayer);

            // The grid is skipped when the whole-screen X offset is exactly zero; the +1024 places
            // it one 1024-wide screen to the right of that offset.
            if (ViewingMonsterGrid == true && XOffsetForWholeScreen != 0)
            {
                ExitButtonTapped = monstergridviewwer.UpdateMonsterGridViewer(DeltaTime, GameFont, MultiTouchTapArray, XOffsetForWholeScreen + 1024, MultiTouchTouchLocations,localplayer, SelectedLocalPlayerID, out beginHunt, out ShowingReveal);
            }

            // False unless the grid ran this frame and reported its exit button.
            return ExitButtonTapped;

        }//End Of public bool UpdateMainDisplayManager(float DeltaTime, TouchCollection touches)

        public void DrawMainDisplayManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D HUDSheet, Vector2 Offset,Texture2D SpriteSheet, Player localplayer, int SelectedLocalPlayerID, Texture2D DungeonTiles)
        {
            textboxmanager.DrawTextBoxManager(pointspritebatchtoplayer, GameFont, Offset, HUDSheet);

            // Same condition as in the update, tested on the draw offset's X.
            if (ViewingMonsterGrid == true && Offset.X!=0)
            {
                monstergridviewwer.DrawMonsterGridViewer(pointspritebatchtoplayer, SpriteSheet,GameFont,Offset.X + 1024, HUDSheet,localplayer,SelectedLocalPlayerID, DungeonTiles);
            }
            
        }
    }
}
