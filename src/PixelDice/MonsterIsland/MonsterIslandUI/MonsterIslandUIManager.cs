/*
 * Ties the Monster Island screen together: the button bar, the scrolling clan list and the
 * player's shared monster box are updated and drawn here, moved by two float lerpers. The main
 * lerper's value is the horizontal offset for the list and main buttons, and its negative moves
 * the player's box the opposite way. The second lerper's value is the vertical offset of the + and
 * - buttons. Tap results from the button bar either toggle the extra buttons or start the return
 * to the world map.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIManager
    {

        MonsterIslandUIButtons monsterIslandUIButtons;
        MonsterIslandUIPlayerFramedButtonList monsterIslandUIClanFramedScroller;
        MonsterIslandUIPlayerDataBox playerSharedMonsterDataBox;
        LerpHandler_Float lerper;

        LerpHandler_Float lerperForExtraButtons;

        bool backToMap;
        bool manageClan;

        public MonsterIslandUIManager(Player localplayer)
        {
            monsterIslandUIButtons = new MonsterIslandUIButtons(localplayer);
            monsterIslandUIClanFramedScroller = new MonsterIslandUIPlayerFramedButtonList(localplayer);
            playerSharedMonsterDataBox = new MonsterIslandUIPlayerDataBox();
            // The player's box shows monster data entry 2 and starts fading in at once.
            playerSharedMonsterDataBox.SetUpDataBoxForPlayer(2);
            playerSharedMonsterDataBox.FadeInActiveDataBox();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -600, 0, 2.0f);

            lerperForExtraButtons = new LerpHandler_Float();
            lerperForExtraButtons.SetLerp(true, -600, 0, 2.0f);
        }

        public void BringOnButtons()
        {
            lerper.SetLerp(true, 0, 0, 2.0f);
        }

        public void UpdateMonsterIslandUIManager(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, ScreenFade screenfade, WorldMap worldmap, Game1 Game1Instance, PartyPortraits partyportraits, bool DragActive, Vector2 DragVectorThisFrame, Player localplayer)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            lerperForExtraButtons.UpdateLerpHandler(DeltaTime);

            playerSharedMonsterDataBox.UpdatePlayerDataBox(MultiTouchTapArray, DeltaTime);

            monsterIslandUIButtons.UpdateMonsterIslandUIButtons(DeltaTime, MultiTouchTapArray, out backToMap, out manageClan);

            monsterIslandUIClanFramedScroller.UpdateFramedButtonList(MultiTouchTapArray, ReleaseTapArray, DeltaTime, DragActive, DragVectorThisFrame);

            // Manage Army toggles the + and - buttons: if their offset is exactly 0, the lerper is
            // restarted with -600, otherwise with 0. Because this is an exact float compare, a tap
            // while the lerp is still moving takes the second branch.
            if (manageClan)
            {
                if (lerperForExtraButtons.Value == 0)
                {
                    lerperForExtraButtons.SetLerp(true, -600, 0, 2.0f);
                }
                else
                {
                    lerperForExtraButtons.SetLerp(false, 0, 0, 2.0f);
                }
            }
            else if (backToMap)
            {
                // On a Map tap, both lerpers restart with -600, the screen fades, the next game
                // state becomes Menu, and the world map is zoomed out and brought back. If both
                // flags are set in the same frame, Manage Army wins.
                lerper.SetLerp(false, -600, 0, 2.0f);
                lerperForExtraButtons.SetLerp(false, -600, 0, 2.0f);

                screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.Menu;

                // set flag to zoom out world Map Zoom
                MapIconButton.ForceZoomOut = true;
                // Deal with Bringing worldmapback on. 
                worldmap.GoBackFromMissionsToMap(Game1Instance, localplayer, partyportraits);
            }
        }

        public void DrawMonsterIslandUI(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset, MenuState menustate, Player localplayer)
        {
            monsterIslandUIClanFramedScroller.DrawFramedButtonList(pointspritebatch, SpriteSheet, HUDSheet, gameFont, new Vector2 (lerper.Value,0), localplayer, menustate);

            monsterIslandUIButtons.DrawMonsterIslandUIButtons(pointspritebatch, SpriteSheet, HUDSheet, gameFont, new Vector2(lerper.Value, 0), new Vector2(0, lerperForExtraButtons.Value));

            // The player's box takes the negated offset, so with a value of -600 it is drawn 600
            // to the right of its place at (924, 664).
            playerSharedMonsterDataBox.DrawPlayerDataBox(pointspritebatch,SpriteSheet, HUDSheet, gameFont, new Vector2 (-lerper.Value,0));
        }
    }


}
