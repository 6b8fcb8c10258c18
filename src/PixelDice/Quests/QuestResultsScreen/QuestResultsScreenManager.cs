/*
 * Runs the quest step after a level. The constructor chooses once, from building levels, between
 * the architect reminder screen and the quest results view. Each frame updates the scrolling
 * background and then whichever view was chosen. When that view reports it is done, the next game
 * state is set to the results setup and a screen fade begins. Drawing follows the same choice: the
 * background first, then a localized title, then the chosen view.
 */
using System;
using Microsoft.Xna.Framework;
using PixelDice.Overworld.MapPieceTypes;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Quests.QuestData;
using SEngine.Localization;
using PixelDice.Overworld;

namespace PixelDice.Quests.QuestResultsScreen
{
    class QuestResultsScreenManager
    {
        bool ArchitectIsBuilt;
        bool QuestsAreBuilt;
        bool Exiting;
        PixelDice.Quests.QuestResults.UnlockTheArchitectScreen unlockthearchtectscreen;
        PixelDice.Quests.QuestResults.QuestResultsUpdateManager questresults_updatemanager;
        bool DisplayingReminder;
        ScrollingBackground scroller;

        //decides whether the player has advanced far enough into the game tide for quests to make sense or'
        //whether they'll just confuse people

        internal static bool CheckWhetherQuestsShouldShow()
        {
            // Starts true and the feature flag can clear it, but the unlock test runs afterwards.
            // So more than 3 unlocked levels in area 2, or more than 1 in area 3, make it true
            // even with the office feature disabled; for example, 4 levels in area 2 gives true.
            bool Progress = true;
            if (Game1.Feature_ArchitectsOfficeIsDisabled)
            {
                Progress = false;
            }
            if ((Player.UnlockedLevelsPerArea[2] > 3) || (Player.UnlockedLevelsPerArea[3] > 1))
            {
               Progress = true;
            }
            return Progress;
        }

        public QuestResultsScreenManager(SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
          // The scroller is shared by both views and is updated and drawn every frame before the
          // chosen view.
          scroller = new ScrollingBackground(Game1.Rnd);
          scroller.SetAllColours(1, 0.8f, 0);
          Exiting = false;
          ArchitectIsBuilt = false;
          QuestsAreBuilt = false;

          // Results need the office built and the quest house at level 3 or more; otherwise the
          // reminder screen shows.
          if (Player.BuildingConstructionLevel[PixelDice.Overworld.BuildingRevealManager.GetPieceTypeToInt(PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] >0)
            {
                ArchitectIsBuilt = true;
            }
            if(Player.BuildingConstructionLevel[PixelDice.Overworld.BuildingRevealManager.GetPieceTypeToInt(PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)]>=3)
            {
                QuestsAreBuilt = true;
            }
            // Exactly one of the two views is built here, and DisplayingReminder is the only
            // record of which one; the other field stays null and is never touched by the update
            // or draw methods.
            if((!QuestsAreBuilt)||(!ArchitectIsBuilt))
            {
                unlockthearchtectscreen = new PixelDice.Quests.QuestResults.UnlockTheArchitectScreen(ArchitectIsBuilt, GameFont);
                DisplayingReminder = true;
            }
            else
            {
                // The battle counts as won only if the selected hero has health left.
                questresults_updatemanager = new Quests.QuestResults.QuestResultsUpdateManager(localplayer,GameFont, localplayer.heroes[SelectedLocalPlayerID].battledata.Health > 0);
            }
        }

        public void UpdateQuestResultsManager(float DeltaTime, Vector2[] MultiTouchTapArray, ScreenFade screenfade, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            scroller.UpdateScrollingBackGround(DeltaTime);
            bool exit = false;
            if(DisplayingReminder)
            {
                exit = unlockthearchtectscreen.UpdateUnlockArchitectSCreen(DeltaTime, MultiTouchTapArray);
                
            }
            else
            {
                // The results view receives the player and hero index every frame, while the
                // reminder screen needs only the time and taps.
                exit = questresults_updatemanager.UpdateQuestResultsUpdateManager(DeltaTime, MultiTouchTapArray, GameFont, localplayer, SelectedLocalPlayerID);
            }
            // Exiting is never set to true here, so this can fire more than once.
            if(!Exiting&exit)
            {
                Game1.nextgamestate = GameState.ResultsSetUp;
                screenfade.BeginFade(true);
                

            }
        }

        public void DrawQuestResultsManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer)
        {
            scroller.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
            // The title is drawn between the background and the chosen view, so it sits above the
            // scroller but under either view.
            TextFunctions.DrawTextWithDropShadow(Localization.GetText(2407), 5f, new Vector2(50,50), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            if ( DisplayingReminder)
            {
                unlockthearchtectscreen.DrawArchitectsScreen(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }
            else
            {
                questresults_updatemanager.DrawQuestResultsUpdateManager(pointspritebatch, SpriteSheet, HUDSheet, GameFont,localplayer);
            }
        }
    }
}
