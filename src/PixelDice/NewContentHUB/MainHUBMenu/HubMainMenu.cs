/*
 * Runs the top-level hub screen: two tiles side by side, the event dungeon at (256, 350) and
 * evolution at (768, 350), plus a back button. UpdateHubMainMenu returns HUBState.Count when
 * nothing was chosen, EventMenu for a tap on the first tile and Evolution for a tap on the second.
 * The back button starts a fade to the menu setup state, closes level select and forces the map
 * view. Exiting makes sure that sequence runs only once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace PixelDice.NewContentHUB.MainHUBMenu
{
    class HubMainMenu
    {

        List<HubIcon> icons;

        PixelDice.GenericUI.BackButton backbutton;

        bool Exiting;

        public HubMainMenu(Player player)
        {
            icons = new List<HubIcon>();

            icons.Add(new HubIcon(HUBIconType.DailyDungeons,player));
            icons[0].vLocation = new Vector2(256, 350);


            icons.Add(new HubIcon(HUBIconType.Evolution, player));
            icons[1].vLocation = new Vector2(768, 350);

            backbutton = new PixelDice.GenericUI.BackButton();

            Exiting = false;
        }

        public HUBState UpdateHubMainMenu(Player player,float DeltaTime, Vector2[] MultiTuchTapArray, Game1 Game1Instance, ref int SelectedLocalPlayerID)
        {
            // HUBState.Count stands for "no selection" in the return value.
            HUBState ReturnState = HUBState.Count;
            // Every icon is updated each frame, even after an earlier one reports a tap, so the
            // second tile's result wins if both report one.
            for (int i = 0; i < icons.Count; i++)
            {
                if (icons[i].UpdateHubIcon(DeltaTime, player,MultiTuchTapArray,ref SelectedLocalPlayerID) == true)
                {
                    if(i == 0)
                    {
                        ReturnState = HUBState.EventMenu;
                    }
                    else
                    {
                        ReturnState = HUBState.Evolution;
                    }
                }
            }

            if(backbutton.UpdateBackButton(MultiTuchTapArray,DeltaTime) == true)
            {
                // Repeated back presses during the fade are ignored because Exiting stays true.
                if(Exiting == false)
                {
                    GameFlags.InNetherRealmLegendOfEvil = false;
                    Exiting = true;
                    Game1.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.MenuSetUp;
                    CharacterSelect.DeactivateLevelSelect(Game1Instance);
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                }
            }

            return ReturnState;

        }

        public void DrawHubMainMenu(Player localplayer)
        {
            // Icons are drawn in list order, and the back button is drawn last on top.
            for (int i = 0; i < icons.Count; i++)
            {
                icons[i].DrawHubIcon(localplayer);
            }

            backbutton.DrawBackButton(false);
        }


    }
}
