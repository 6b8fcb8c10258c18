/*
 * Shows a screen that announces a newly unlocked world-map area. SetUpShowNewAreaReval reads the
 * static AreaUnlocked code, chooses the heading and name lines, brightens the matching map icon
 * and forces the menu into map view. While ScreenIsActive is true, UpdateNewAreaReveal dims every
 * other icon, pins the menu status bar and closes the screen on a tap after 0.7 seconds.
 * DrawNewAreaReval renders either one large name line or three smaller ones.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.WheelOfFortune;
using SEngine;
using SEngine.Localization;
using System.Collections.Generic;

namespace PixelDice.WorldMapNewAreaReveal
{
    class WorldMapReveal
    {
        /// <summary>
        /// Static flags shared with other code. The update clears ShowingNewAreaUnlocked and
        /// ScreenIsActive when the screen closes.
        /// </summary>
        internal static bool ShowingNewAreaUnlocked;
        internal static int AreaUnlocked;
        internal static bool AlreadyShowedArena;
        internal static bool ScreenIsActive;
        

        float ScreenTimer;

        /// <summary>
        /// L3Name is set only for codes 2, 4 and 5. For other codes it keeps its earlier value, but
        /// it is drawn only when Draw1line is false, which happens only for code 5.
        /// </summary>
        string Heading, L1Name, L2Name, L3Name;
        bool Draw1line;
       


        /// <summary>
        /// AreaUnlocked maps to map icon indices: -1 goes to 5, 1 to 1, 2 to 2, 4 to 3, 5 to 4 and
        /// 6 to 6. MapIcons must therefore have at least seven entries for code 6. An unlisted code
        /// highlights nothing and shows only the default heading with a blank name.
        /// </summary>
        public void SetUpShowNewAreaReval(SpriteFont GameFont, MapIconButton[] MapIcons)
        {
            ScreenTimer = 0;

            ScreenIsActive = true;

            AlreadyShowedArena = false;

            string originalheading = Localization.GetText(918);//new area
            L1Name = " ";
            L2Name = " ";

            Draw1line = true;


            // The arena is the only code that changes the heading. It also sets
            // Player.ArenaHasBeenRevealed.
            if (WorldMapReveal.AreaUnlocked == -1)//the arena
            {
                L1Name = Localization.GetText(1091) + " " + Localization.GetText(1092);
                MapIcons[5].SetColours(false, 1, 0, 0, 0, 1, 1, 1);
                MapIcons[5].SetAlpha(false, 1, 1, 1);

                originalheading =  Localization.GetText(920);
                Player.ArenaHasBeenRevealed = true;
            }
            if (WorldMapReveal.AreaUnlocked== 1)
            {
                L1Name = Localization.GetText(1082) + " " + Localization.GetText(1083);
                MapIcons[1].SetColours(false, 1, 0, 0, 0, 1, 1, 1);
                MapIcons[1].SetAlpha(false, 1, 1, 1);
            }
            if (WorldMapReveal.AreaUnlocked == 2)
            {
                MapIcons[2].SetColours(false, 1, 0, 0, 0, 1, 1, 1);
                MapIcons[2].SetAlpha(false, 1, 1, 1);
                
                Draw1line = true;
                L1Name = Localization.GetText(1084) + " " + Localization.GetText(1085);
                L2Name = " ";
                L3Name = " ";
            }
            if (WorldMapReveal.AreaUnlocked == 4)
            {
                Draw1line = true;
                MapIcons[3].SetColours(false, 1, 0, 0, 0, 1, 1, 1);
                MapIcons[3].SetAlpha(false, 1, 1, 1);
                L1Name = Localization.GetText(1086) + " " + Localization.GetText(1087);
                L2Name = " ";
                L3Name = " ";
            }
            if (WorldMapReveal.AreaUnlocked == 5)
            {
                // Only this code uses the three-line layout, leaving the first line blank and
                // putting its name on lines two and three.
                Draw1line = false;
                MapIcons[4].SetColours(false, 1, 0, 0, 0, 1, 1, 1);
                MapIcons[4].SetAlpha(false, 1, 1, 1);
                L1Name = " ";
                L2Name = Localization.GetText(1088);
                L3Name = Localization.GetText(1089);
            }

            if (WorldMapReveal.AreaUnlocked == 6)//Risky tower
            {
                MapIcons[6].SetColours(false, 1, 0, 0, 0, 1, 1, 1);
                MapIcons[6].SetAlpha(false, 1, 1, 1);

                L1Name = Localization.GetText(1090);
                Player.RiskyTowerRevealed = true;
            }

            
            Heading = originalheading;


            Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
        }



        public void UpdateNewAreaReveal(float DeltaTime, Game1 Game1Instance, MapIconButton[] MapIcons, MenuStatusBar menustatusbar, Vector2[] MultiTouchTapArray)
        {
            if (ScreenIsActive == true)
            {
            
                // Runs every active frame, easing island 0 and all non-unlocked icons toward 0.25
                // alpha.
                Game1Instance.worldmap.Island[0].SetAlpha(false, 1, 0.25f, Game1Instance.worldmap.Island[0].fTargetAlpha);
                for (int i = 0; i < MapIcons.Length; i++)
                {
                    // Each nested test skips only its own code-and-index pair. For example, with
                    // AreaUnlocked 4, icon 3 stays full bright and all the others dim. These pairs
                    // must match the mapping in the setup method.
                    if(WorldMapReveal.AreaUnlocked != -1 || i != 5)//leave the area unlocked full bright
                    {
                        if (WorldMapReveal.AreaUnlocked != 1 || i != 1)//leave the area unlocked full bright
                        {
                            if (WorldMapReveal.AreaUnlocked != 2 || i != 2)//leave the area unlocked full bright
                            {
                                if (WorldMapReveal.AreaUnlocked != 4 || i != 3)//leave the area unlocked full bright
                                {
                                    if (WorldMapReveal.AreaUnlocked != 5 || i != 4)//leave the area unlocked full bright
                                    {
                                        if (WorldMapReveal.AreaUnlocked != 6 || i != 6)//leave the area unlocked full bright
                                        {
                                            MapIcons[i].SetAlpha(false, 1, 0.25f, MapIcons[i].fTargetAlpha);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                  
                   


                Game1.ScreenHeading.ForceOffScreen();
                // Whenever the status bar is not pinned at offset 100 or framed buttons exist, it
                // is forced back to 100 and the buttons are cleared. This keeps other menus from
                // showing over the reveal.
                if (menustatusbar.TargetOffset == 0 || (menustatusbar.Offset != 100 || menustatusbar.LerpBaseOnly ||  Game1Instance.framedbuttons.Count > 0))
                {
                    menustatusbar.TargetOffset = 100;
                    menustatusbar.Offset = 100;
                    menustatusbar.LerpBaseOnly = false;
                    Game1Instance.framedbuttons = new List<FramedButton>();
                }


                // Taps are ignored until 0.7 seconds have passed. After that the timer stops
                // growing and a non-negative X in the first tap slot closes the screen.
                if (ScreenTimer < 0.7f)
                {
                    ScreenTimer = ScreenTimer + DeltaTime;
                }
                else if (MultiTouchTapArray[0].X >= 0)
                {

                    ScreenIsActive = false;
                    WorldMapReveal.ShowingNewAreaUnlocked = false;

                    Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
                    Game1Instance.SetUpModeButtons();
                    // Setting the target back to 0 lets the status bar return, which undoes the
                    // pinning above.
                    menustatusbar.TargetOffset = 0;
                }

                // Called on every active frame after the tap check, so this screen reads the tap
                // before the input is emptied.
                Game1Instance.EmptyInput_EachFrame();
            }
        }

        public void DrawNewAreaReval(SpriteBatch pointsprutebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, MapIconButton[] MapIcons)
        {

            if (ScreenIsActive == true)
            {
                // All text sizes scale with the vertical screen-ratio multiplier, and the text
                // alpha follows the shared flashing colour's red channel.
                TextFunctions.DrawJustifiedText(Heading, 9 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512, 70), CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);


                if (Draw1line == true)
                {
                    TextFunctions.DrawJustifiedText(L1Name, 11 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512, 650), CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);
                }
                else
                {
                    // The three-line layout uses smaller text at Y 575, 650 and 725. The
                    // single-line layout uses one large line at 650.
                    TextFunctions.DrawJustifiedText(L1Name, 8 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512, 575), CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);
                    TextFunctions.DrawJustifiedText(L2Name, 8 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512, 650), CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);
                    TextFunctions.DrawJustifiedText(L3Name, 8 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512, 725), CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);
                }
            }
        }
    }
}
