/*
 * Runs the quest results screen through a QuestEntryManager. While a completed quest is found, it
 * shows a QuestCompleteOverLay for it. When that overlay closes, SetUpSCreen runs again and checks
 * for the next completed quest, so several completed quests are shown one after another. Otherwise
 * it handles the detail view, the back button, the premium pop-up block and the Next button that
 * returns to the overworld. Drawing switches on the same WaitingForAutoNewQuests flag as the
 * update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using PixelDice.Quests.QuestData;

using SEngine.Localization;
using PixelDice;

namespace PixelDice.Quests.QuestResults
{
    class QuestResultsUpdateManager
    {
        /// <summary>
        /// Makes Next return true only on its first press.
        /// </summary>
        bool HasStartedExit;
        QuestEntryManager questentrymanager;
        Vector2 Origin;
        BackOKButton GoBackFromCycleButton;
        BackOKButton NextButton;
        /// <summary>
        /// Index into questenties of the quest shown in the overlay, or -1 when there is none;
        /// CheckCompletedQuests sets it.
        /// </summary>
        int CompletedQuest;
        QuestCompleteOverLay questcompleteoverlay;
        bool UseBackButtonDuringNonDetailView;
        /// <summary>
        /// Horizontal offset for the back button and the rank-up text; it is created once and kept
        /// when the screen is set up again.
        /// </summary>
        LerpHandler_Float lerperforresultsview;
        bool BattleIsWin;
        /// <summary>
        /// True while a completed quest's overlay is showing.
        /// </summary>
        bool WaitingForAutoNewQuests;
        public QuestResultsUpdateManager(Player localplayer, SpriteFont GameFont, bool _BattleIsWin)
        {
            UseBackButtonDuringNonDetailView = true;
            SetUpSCreen(localplayer, GameFont, _BattleIsWin);
   
        }

        /// <summary>
        /// Called from the constructor and again each time an overlay closes. The lerper and the
        /// entry manager survive these calls, while the buttons are rebuilt and the completed
        /// quests are checked again each time.
        /// </summary>
        void SetUpSCreen(Player localplayer, SpriteFont GameFont,bool _BattleIsWin)
        {
            if(lerperforresultsview==null)
            {
                lerperforresultsview = new LerpHandler_Float();
                if((Game1.gamestate==GameState.QuestResults) || (Game1.gamestate == GameState.QuestResultsSetUp))
                {
                    // Start and end are both -1024, which puts the rank-up text at x 1000 when
                    // drawn.
                    lerperforresultsview.SetLerp(true, -1024, -1024, 3);
                }
            }
           
            HasStartedExit = false;
            BattleIsWin = _BattleIsWin;
            if(questentrymanager==null)
            {
                questentrymanager = new QuestEntryManager(GameFont, localplayer);
            }
            // This is read before QuestManager.CheckForCompletedQuestsAtResultsSetUp runs below.
            WaitingForAutoNewQuests =  questentrymanager.CheckCompletedQuests(out CompletedQuest);           
            Origin = new Vector2(10, 150);
            GoBackFromCycleButton = new BackOKButton(localplayer);
            GoBackFromCycleButton.BackOKButtonForInteriors(localplayer);
            NextButton = new BackOKButton(localplayer);
            NextButton.BackOKButtonForSkip(localplayer);
        
         
  
            QuestManager.CheckForCompletedQuestsAtResultsSetUp(questentrymanager, _BattleIsWin);
            if(WaitingForAutoNewQuests)
            {
               // A true result with index -1 still leaves no overlay to show.
               if(CompletedQuest==-1)
                {
                    WaitingForAutoNewQuests = false;
                }
                else
                {
                    questcompleteoverlay = new QuestCompleteOverLay(localplayer,GameFont);
                }
            }
         
        }

        public bool UpdateQuestResultsUpdateManager(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            bool ReturnToOverWorld = false;
            // The entry manager is told whether the overlay is up, and its select result is used
            // only outside overlay mode.
            bool Select = questentrymanager.UpdateQuestEntryManager(DeltaTime, Origin, MultiTouchTapArray, GameFont, localplayer, GameFont, WaitingForAutoNewQuests);
            lerperforresultsview.UpdateLerpHandler(DeltaTime);

            if (WaitingForAutoNewQuests)
            {
                bool Newquests;
                // Newquests is true only on the overlay's confirm frame, so ResetQuests runs once
                // per completed quest.
                bool leaveoverlay = questcompleteoverlay.UpdateQuestCompleteOverLay(DeltaTime, MultiTouchTapArray, questentrymanager.questenties[CompletedQuest], out Newquests,localplayer,SelectedLocalPlayerID );
                if (Newquests)
                {
                    questentrymanager.ResetQuests(GameFont, localplayer, CompletedQuest);

                }
                if (leaveoverlay)
                {
                    // Setting up again checks the quests once more, which can open another overlay
                    // or go back to the normal view.
                    SetUpSCreen(localplayer, GameFont, BattleIsWin);
                }
              
            }
            else
            {

            bool MyokPressedstate = false;
            UseBackButtonDuringNonDetailView = true;
            // The detail view is showing or coming in when its lerper is above -1020 and aimed at
            // 0. In the quest results states the back button is then not updated, and the results
            // lerper is restarted only if its target is above -1024.
            if ((questentrymanager.LerperToShowDetailView.Value > -1024 + 4) && (questentrymanager.LerperToShowDetailView.TargetValue == 0f))
            {
                if ((Game1.gamestate == GameState.QuestResults)||(Game1.gamestate == GameState.QuestResultsSetUp))
                {
                    UseBackButtonDuringNonDetailView = false;
                    if (lerperforresultsview.TargetValue > -1024)
                    {
                        lerperforresultsview.SetLerp(false, -1024, 0, 3);
                    }
                }
            }
            else
            {
                if ((Game1.gamestate == GameState.QuestResults) || (Game1.gamestate == GameState.QuestResultsSetUp))
                {
                    if (lerperforresultsview.TargetValue != 0)
                    {
                        lerperforresultsview.SetLerp(false, 0, 0, 3);
                    }
                }
            }
            
            if ((UseBackButtonDuringNonDetailView))
            {
                MyokPressedstate = GoBackFromCycleButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                // An open premium pop-up cancels the back press; Next is blocked the same way
                // below.
                if (InGamePremiumPurchase.PremiumPopUpActive)
                {
                    MyokPressedstate = false;
                }
            }        
            // A selection in the entry list counts as a back press, and in QuestResults with
            // CycleQuest set it also closes the premium pop-up and clears CycleQuest.
            if (Select)
            {
                MyokPressedstate = true;
                  
                if ((Game1.gamestate == GameState.QuestResults) && (QuestDetail_Manager.CycleQuest))
                {
                   
                    InGamePremiumPurchase.PremiumPopUpActive = false;
                    QuestDetail_Manager.CycleQuest = false;
                }
            }
            if (MyokPressedstate)
            {
                // The detail view is left only when that lerper's target is -1024; otherwise the
                // press does nothing here.
                if (questentrymanager.LerperToShowDetailView.TargetValue == -1024)
                {
                    questentrymanager.ExitFromDetailView(GameFont,localplayer);
                }
            }
                
                bool Nexttouch = NextButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            if (InGamePremiumPurchase.PremiumPopUpActive)
            {
                Nexttouch = false;
            }
            if (Nexttouch)
            {
                if (!HasStartedExit)
                {
                    HasStartedExit = true;
                    ReturnToOverWorld = true;
                    // Resets the shared quest list as control goes back to the overworld.
                    QuestManager.SetUpQuestList(-1);
                }
            }

            }
            return ReturnToOverWorld;
        }


        public void DrawQuestResultsUpdateManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Player localplayer)
        {
           

            // In overlay mode the list is drawn under the overlay; in the normal view the buttons
            // come first and the list is drawn over them.
            if (WaitingForAutoNewQuests)
            {
                questentrymanager.DrawQuestEntryManager(GameFont, pointspritebatch, Origin, HUDSheet, SpriteSheet, localplayer, 0, false);
                questcompleteoverlay.DrawQuestCompleteOverLay(pointspritebatch, SpriteSheet, GameFont, questentrymanager.questenties[CompletedQuest]  ,HUDSheet);
            }
            else
            {           
                GoBackFromCycleButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerperforresultsview.Value, 0));
                NextButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);

                questentrymanager.DrawQuestEntryManager(GameFont, pointspritebatch, Origin, HUDSheet, SpriteSheet, localplayer, 0, false);
            }

            // Shown when completed quests exceed 100 per rank taken plus 100: with one rank taken,
            // that means 201 or more. Its x is 1000 + Value + 1024, which is 1000 at Value -1024
            // and 2024 at Value 0.
            if (Game1.gamestate == GameState.QuestResults && Player.NumberOfQuestsCompleted > Player.RankedUpThisManyTimesInQuests * 100 + 100)
            {
                TextFunctions.DrawTextWithDropShadow("Go to quest-tent for rank-up rewards!", 3, new Vector2(1000, 60) + new Vector2(lerperforresultsview.Value + 1024, 0), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);

            }
        }
    }
}
