/*
 * Runs the content hub as a small state machine over HUBState: the main select menu, the event
 * menu and the evolution viewer. The main menu's update returns the state to switch to, and
 * HUBState.Count means stay. Each event or evolution screen object is built fresh when its state
 * is entered. When a sub-screen's update returns true, a new main menu is built and the state goes
 * back to MainSelect. Drawing puts the scrolling background first, then only the screen that
 * matches the current state.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.NewContentHUB.MainHUBMenu;

namespace PixelDice.NewContentHUB
{
    class NewContentHUBManager
    {
        HubMainMenu hubmainmenu;
        HUBState hibstate;

        /// <summary>
        /// Null until its state is first entered; only touched while in that state.
        /// </summary>
        EventMenu.EventMenuMain eventmain;
        Evolution.EvolutionViewManager evolutionviewer;

        public NewContentHUBManager(Player player)
        {
            // Runs before any menu is built, so the main menu constructed next sees the event
            // state it sets.
            EventDungeonData.CheckSetEvent(player);
            GameFlags.InNetherRealmLegendOfEvil = true;
            hubmainmenu = new HubMainMenu(player);
            hibstate = HUBState.MainSelect;
        }

        public void UpdateNewContentHUBManager(ScrollingBackground scrollingbackgroundformenu, Player player, float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instenace, SpriteFont GameFont, ref int SelectedLocalPlayerID)
        {
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            scrollingbackgroundformenu.SetAlpha(false, 0, 0.5f, 0.5f);

            // These checks are separate ifs, not else-ifs. A screen chosen this frame is created
            // and then updated in the same frame with the same taps.
            if(hibstate == HUBState.MainSelect)
            {
                HUBState TargetHIBState = hubmainmenu.UpdateHubMainMenu(player, DeltaTime, MultiTouchTapArray, Game1Instenace, ref SelectedLocalPlayerID);
                if(TargetHIBState != HUBState.Count)
                {
                    hibstate = TargetHIBState;
                    if(TargetHIBState == HUBState.EventMenu)
                    {
                        eventmain = new EventMenu.EventMenuMain(player);
                    }
                    if(TargetHIBState == HUBState.Evolution)
                    {
                        evolutionviewer = new Evolution.EvolutionViewManager(player, GameFont);
                    }
                }
            }
            if(hibstate == HUBState.EventMenu)
            {
                if(eventmain.UpdateEventMenuMain(player, DeltaTime, MultiTouchTapArray, GameFont))
                {
                    // A new main menu object is built, rather than the old one reused.
                    hubmainmenu = new HubMainMenu(player);
                    hibstate = HUBState.MainSelect;
                }
            }
            // Relies on evolutionviewer having been created when this state was entered from the
            // main menu.
            if(hibstate == HUBState.Evolution)
            {
                if(evolutionviewer.UpdateEvolutionViewManager(player, DeltaTime, MultiTouchTapArray, GameFont))
                {
                    hubmainmenu = new HubMainMenu(player);
                    hibstate = HUBState.MainSelect;
                    MultiTouchTapArray = new Vector2[4];
                    MultiTouchTapArray[0].X = -10000;
                }
            }

            
            
        }

        public void DrawNewContentHUBManager(ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont, Player localplayer)
        {
            scrollingbackgroundformenu.DrawScrollingBackGround(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
            if(hibstate == HUBState.MainSelect)
            {
                hubmainmenu.DrawHubMainMenu(localplayer);
            }
            else if(hibstate == HUBState.EventMenu)
            {
                eventmain.DrawEventMenuMain(GameFont, localplayer);
            }
            else if(hibstate == HUBState.Evolution)
            {
                evolutionviewer.DrawEvolutionViewManager(GameFont, localplayer);
            }
        }
    }
}
