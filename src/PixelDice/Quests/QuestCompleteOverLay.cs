/*
 * Shows the quest-complete screen: a faded backdrop, a title, the finished quest entry, a tutorial
 * box with progress and reward text, and a confirm button. The constructor builds the texts from
 * the static quest counters before any reward is given. UpdateQuestCompleteOverLay ignores the
 * confirm button for 2.5 seconds, then applies the rewards once and restarts the vertical lerper.
 * It returns true once that lerper nears 768. DrawQuestCompleteOverLay places the quest entry at
 * 400 plus the same lerp value, so the entry moves as the lerper runs.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using PixelDice.Overworld.MapPieceTypes;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Quests.QuestData;
using SEngine.Localization;
using PixelDice.Overworld;

namespace PixelDice.Quests
{
    class QuestCompleteOverLay : GameObject
    {
        BackOKButton ConfirmQuestCompleteButton;
        string QuestComplete;
        string RewardString;
        string ProgressString;
        TutorialBox tutbox;
        /// <summary>
        /// True when the ranks earned from completed quests exceed the ranks already taken; it
        /// swaps the progress text for the rank-up message.
        /// </summary>
        bool WaitingToRankUp;
        /// <summary>
        /// Gives the quest entry's vertical offset, and the update also reads it to decide when the
        /// overlay may close.
        /// </summary>
        LerpHandler_Float verticallerperforeveything;
        /// <summary>
        /// Seconds since the overlay was created; the confirm button is not updated until this
        /// passes 2.5.
        /// </summary>
        float timer;
        /// <summary>
        /// Set on the confirm frame, so the rewards and counter changes happen only once per
        /// overlay.
        /// </summary>
        bool HasMadeNewQuest;
        public  QuestCompleteOverLay(Player localplayer, SpriteFont GameFont)
        {
            
            HasMadeNewQuest = false;
            timer = 0;
            WaitingToRankUp = false;
            ConfirmQuestCompleteButton = new BackOKButton(localplayer);
            ConfirmQuestCompleteButton.BackOKButtonForSkip(localplayer);
            ConfirmQuestCompleteButton.Back_OKButton.SetButtonText(false, Localization.GetText(1017), "");
            SetAlpha(false, 0.3f, 0, 0.8f);
            QuestComplete = "Quest Complete!";
            // Quests left before the next multiple of 100, less one and clamped at zero: with 37
            // completed this is 100 - 37 = 63, then 62; with 0 completed it is 99.
            int diff = 100 - Player.NumberOfQuestsCompleted % 100;
            diff--;
            // One rank per 100 completed quests: 250 gives 2, so a player whose
            // RankedUpThisManyTimesInQuests is 1 is waiting to rank up.
            int NumberOfNewRanksPlayerHasEarned = (int)Math.Floor((float)( Player.NumberOfQuestsCompleted / 100f));
            diff = Math.Max(0, diff);
            if (NumberOfNewRanksPlayerHasEarned > Player.RankedUpThisManyTimesInQuests)
            {
                WaitingToRankUp = true;
            }
            if(WaitingToRankUp)
            {
                ProgressString = "New Quest Rank Earned!";
            }
            else
            {
                ProgressString = "Complete " + diff + " More quests to rank up";
            }
            RewardString = "~~25 % XP Bonus, and " + 100 + " coins earned";
            tutbox = new TutorialBox();
            // The box text is ProgressString followed directly by RewardString, with nothing
            // placed between them.
            tutbox.SetUpTutorial(ProgressString + RewardString, GameFont, ActiveTutorialMode.None, true, new Vector2(120, 160), "XXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
            verticallerperforeveything = new LerpHandler_Float();
            verticallerperforeveything.SetLerp(true, 0, -768, 3);
            tutbox.paragraph.ff_frame.SetForMasseuese();
            ConfirmQuestCompleteButton.Back_OKButton.SetToGreen();
            ConfirmQuestCompleteButton.Back_OKButton.GoldenFlashingText = true;
        }

        public bool UpdateQuestCompleteOverLay(float DeltaTime, Vector2[] MultiTouchTapArray, PixelDice.Quests.QuestEntry questentry, out bool ForceResetQuests, Player localplayer, int SelectedLocalPlayerID)
        {
            bool leaveoverLay = false;
            ForceResetQuests = false;
            timer += DeltaTime;
            bool InitisSelectOnce = false;
            // Taps made before 2.5 seconds never reach the button, so it cannot be confirmed by
            // accident as the overlay appears.
            if(timer>2.5f)
            {
               InitisSelectOnce = ConfirmQuestCompleteButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            }
            UpdateColours(DeltaTime);
            tutbox.UpdateTutorialBox(DeltaTime);
            verticallerperforeveything.UpdateLerpHandler(DeltaTime);
            // Runs only on the first confirmed frame; later confirms change nothing because
            // HasMadeNewQuest stays true.
            if (InitisSelectOnce & !HasMadeNewQuest)
            {
                HasMadeNewQuest = true;
                // The static counter is raised only here, after the constructor has already built
                // the progress text from its old value.
                Player.NumberOfQuestsCompleted++;
                // Tells the caller on this frame only to rebuild the quest list.
                ForceResetQuests = true;
                questentry.Complete = false;
       
                int questtochoose = questentry.QuestIndex;
                // Clears the target of the slot just completed: index 0 maps to the first slot, 1
                // to the second, and any other index to the third.
                switch (questtochoose)
                {
                    case 0:
                        {
                            QuestManager.Quest1_ObjectiveTargetValue = -1;
                            break;
                        }
                    case 1:
                        {
                            QuestManager.Quest2_ObjectiveTargetValue = -1;
                            break;
                        }
               
                    default:
                        {
                            QuestManager.Quest3_ObjectiveTargetValue = -1;
                            break;
                        }
                }
   
                // Raises the hero's XP for this round by half of itself, so 40 becomes 60; a zero
                // or negative amount is left as it is.
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound > 0)
                {
                    localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound += localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound / 2;
                }
                //add bonus xp to pets who just fought
                for (int petmonsterindex = 0; petmonsterindex < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; petmonsterindex++)
                {
                    // Each slot holds an index into PetMonsters, with -1 for an empty slot; only
                    // pets with health above zero get the half bonus.
                    int partypetindex = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[petmonsterindex];
                    if ((partypetindex > -1) && (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[partypetindex].petmonster.battledata.Health > 0))
                    {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[partypetindex].petmonster.battledata.NewXPEarnedThisRound += localplayer.heroes[SelectedLocalPlayerID].PetMonsters[partypetindex].petmonster.battledata.NewXPEarnedThisRound / 2;
                 
                    }
                }
                //reward with 100 coins
                localplayer.AddOrRemoveCoins(100);
                // Restarts the lerper with 768 and 0; the entry is drawn at 400 plus its value.
                verticallerperforeveything.SetLerp(false, 768, 0, 3);
            }
            if(HasMadeNewQuest)
            {
                // The overlay reports done once the value is above 760, within 8 of 768, so the
                // caller gets true only after the lerp has nearly finished.
                if(verticallerperforeveything.Value>768-8)
                {
                    leaveoverLay = true;
                }
            }
            
            return leaveoverLay;

        }

        public void DrawQuestCompleteOverLay(SpriteBatch pointspitebatch, Texture2D SpriteSheet, SpriteFont GameFont, PixelDice.Quests.QuestEntry questentry, Texture2D HUDSheet)
        {
            // The draw order puts the fade under everything and the tutorial box on top.
            ScreenFade.ForceDrawFade(pointspitebatch, SpriteSheet, fAlpha);
            TextFunctions.DrawTextWithDropShadow(QuestComplete, 5f, new Vector2(40, 40), Color.White, 1f, GameFont, pointspitebatch, Game1.ReferenceScreenRes, true, false);
            questentry.DrawQuestEntry(pointspitebatch, GameFont, HUDSheet, new Vector2(30, 400+verticallerperforeveything.Value) ,true, -1);
            ConfirmQuestCompleteButton.DrawBackOKButton(pointspitebatch, SpriteSheet, GameFont, Vector2.Zero);
            tutbox.DrawTutorialBox(GameFont, pointspitebatch, HUDSheet);
        }
    }
}
