/*
 * Runs the three-row quest list and the detail view opened from it. ResetQuests builds the rows
 * and their slide lerpers. UpdateQuestEntryManager reveals the rows one at a time, routes taps to
 * them and opens a QuestDetail_Manager for the tapped row; when the detail view raises
 * QuestDetail_Manager.CycleQuest, it clears that slot's target so a new quest gets rolled.
 * ExitFromDetailView then closes the detail view and rebuilds the cycled row through ResetQuests.
 * LerperToShowDetailView is shared by update and draw: a value below zero means the detail view is
 * showing and being updated, and the rows are drawn until the value reaches -1024.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelDice.ShopInterirors.QuestsUI;
#endregion

namespace PixelDice.Quests
{
    class QuestEntryManager
    {
        /// <summary>
        /// Always holds three rows indexed by quest slot; a full reset replaces the whole array,
        /// and a single-slot reset replaces one row.
        /// </summary>
        public QuestEntry[] questenties;

        /// <summary>
        /// Per-row vertical slide offsets, added to each row's position, which is spaced 160 pixels
        /// per index.
        /// </summary>
        LerpHandler_Float[] lerpers;

        float timer;

        /// <summary>
        /// Number of rows that are updated and drawn; timer paces it, adding one row every 0.15
        /// seconds up to three.
        /// </summary>
        int Activated;

        public LerpHandler_Float LerperToShowDetailView;

        /// <summary>
        /// The row whose detail view is open; it picks the slot to clear when cycling and the entry
        /// handed to the detail draw.
        /// </summary>
        int SelectedEntry;

        QuestDetail_Manager detailmanager;

        bool ViewingDetail;

        /// <summary>
        /// Ensures one detail view clears and re-rolls its quest at most once, even if CycleQuest
        /// is still true on later frames.
        /// </summary>
        bool HasCycledQuest;

        /// <summary>
        /// The slot to rebuild on leaving the detail view. 5 lies outside 0 to 2, so ResetQuests
        /// then rebuilds no row but still restarts the slide-in.
        /// </summary>
        int QuestThatWasReset;

        public QuestEntryManager(SpriteFont GameFont, Player localplayer)
        {
            ResetQuests(GameFont, localplayer);

            LerperToShowDetailView = new LerpHandler_Float();

            QuestThatWasReset = 5; 
        }

        /// <summary>
        /// Reports whether any row is complete. If several are, CompletedQuest ends as the highest
        /// index; for example, rows 0 and 2 complete gives 2.
        /// </summary>
        public bool CheckCompletedQuests(out int CompletedQuest)
        {
            CompletedQuest = -1;
            bool Result = false;

            for (int i = 0; i < questenties.Length; i++)
            {
                if (questenties[i].Complete)
                {
                    Result = true;
                    CompletedQuest = i;
                }
            }

            return Result;
        }

        public void Exit()
        {
            detailmanager.Exit();
        }

        /// <summary>
        /// -1 rebuilds all three rows, 0 to 2 rebuilds only that row and needs questenties to exist
        /// already, and 3 or more rebuilds none. In every case the lerpers, timer and Activated are
        /// reset, so the rows slide in again.
        /// </summary>
        public void ResetQuests(SpriteFont GameFont, Player localplayer, int ResetJustThisQuest = -1)
        {
            HasCycledQuest = false;

            lerpers = new LerpHandler_Float[3];

            for (int i = 0; i < lerpers.Length; i++)
            {
                lerpers[i] = new LerpHandler_Float();
                lerpers[i].SetLerp(false, 0f, 1024f, 3f);
            }

            ViewingDetail = false;

            bool NewQuestExists = false;

            if (ResetJustThisQuest!=-1)
            {
                if (ResetJustThisQuest<3)
                {
                    questenties[ResetJustThisQuest] = new QuestEntry(ResetJustThisQuest, GameFont, localplayer);
                    // Runs for this slot whether or not the constructor just rolled a new quest.
                    QuestManager.SetUpQuestList(ResetJustThisQuest);

                    if (questenties[ResetJustThisQuest].IsNewQuest)
                    {
                        NewQuestExists = true;
                    }
                }
            }
            else
            {
                questenties = new QuestEntry[3];

                for (int i = 0; i < questenties.Length; i++)
                {
                    questenties[i] = new QuestEntry(i, GameFont, localplayer);
                    if (questenties[i].IsNewQuest)
                    {
                        NewQuestExists = true;
                    }
                }
            }

            timer = 0f;

            Activated = 0;

            // Rolling a quest changed QuestManager's fields, so the player is saved right away.
            if (NewQuestExists)
            {
                SaveLoad.SaveThisPlayer(localplayer, 0);
            }
        }

        public void ExitFromDetailView(SpriteFont GameFont, Player localplayer)
        {
            // Does nothing unless the detail view is showing, that is, unless its lerp value is
            // below zero.
            if (LerperToShowDetailView.Value<0f)
            {
                HasCycledQuest = false;

                detailmanager.Exit();
                LerperToShowDetailView.SetLerp(false, 0f, 0f, 3f);
                ViewingDetail = false;

                // QuestThatWasReset is either the cycled slot or 5, so this call either re-rolls
                // that row, whose target was set to -1, or only replays the list animation.
                ResetQuests(GameFont, localplayer, QuestThatWasReset);
            }
        }

        public bool UpdateQuestEntryManager(float DeltaTime, Vector2 Origin, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, SpriteFont Gamefont, bool WaitingForAutoNewQuestsToFinish = false)
        {
            bool ReportNewQuestCompleted = false;

            timer += DeltaTime;
            // With a 1/60 s step, timer first exceeds 0.15 after about nine frames, so the rows
            // appear roughly 0.15 s apart. Once all three are active, timer keeps growing but
            // nothing reads it.
            if (timer>0.15f)
            {
                if (Activated<3)
                {
                    Activated++;
                    timer = 0f;
                }
            }

            bool Clicked = false;

            for (int i = 0; i < Activated; i++)
            {
                lerpers[i].UpdateLerpHandler(DeltaTime);

                // Only the first row hit in a frame counts. Once Clicked is true, later rows still
                // slide but skip UpdateQuestEntry for that frame.
                if (!Clicked)
                {
                    Clicked = questenties[i].UpdateQuestEntry(DeltaTime, Origin + new Vector2(50f, (lerpers[i].Value + 0f + (i * 160))), MultiTouchTapArray);

                    // Taps are discarded while the premium purchase pop-up is up or automatic new
                    // quests are still running; the row's own update has already run by then.
                    if (InGamePremiumPurchase.PremiumPopUpActive)
                    {
                        Clicked = false;
                    }

                    if (WaitingForAutoNewQuestsToFinish)
                    {
                        Clicked = false;
                    }

                    if (Clicked)
                    {
                        // ViewingDetail stops a second tap from replacing a detail view that is
                        // already open.
                        if (!ViewingDetail)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            SetNewDetailView(i, GameFont, localplayer);
                        }
                    }
                }
            }

            LerperToShowDetailView.UpdateLerpHandler(DeltaTime);
            if (LerperToShowDetailView.Value<0f)
            {
                if (detailmanager != null)
                {
                    detailmanager.UpdateQuestDetail_Manager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, LerperToShowDetailView.Value);

                    if (QuestDetail_Manager.CycleQuest)
                    {
                        if (!HasCycledQuest)
                        {
                            QuestPage.SwitchToNewQuestsViewAfterCyclingQuest = true;
                            HasCycledQuest = true;
                            QuestThatWasReset = SelectedEntry;

                            // A target of -1 is the marker the QuestEntry constructor checks, so
                            // the rebuild in ExitFromDetailView rolls a new quest for this slot.
                            switch (SelectedEntry)
                            {
                                case 0:
                                    QuestManager.Quest1_ObjectiveTargetValue = -1;
                                    break;

                                case 1:
                                    QuestManager.Quest2_ObjectiveTargetValue = -1;
                                    break;

                                case 2:
                                    QuestManager.Quest3_ObjectiveTargetValue = -1;
                                    break;
                            }

                            QuestManager.SetUpQuestList(-1);

                            // True for just the one frame in which the quest was cycled, because
                            // HasCycledQuest blocks this branch afterwards.
                            ReportNewQuestCompleted = true;
                        }
                    }
                }
            }

            return ReportNewQuestCompleted;
        }

        /// <summary>
        /// Starts a fresh detail view for row Index and sets the detail lerp with -1024 and 0 as
        /// its bounds. QuestThatWasReset goes back to 5, so leaving without cycling rebuilds
        /// nothing.
        /// </summary>
        private void SetNewDetailView(int Index, SpriteFont GameFont, Player localplayer)
        {
            ViewingDetail = true;
            detailmanager = new QuestDetail_Manager(Index, GameFont, localplayer);
            LerperToShowDetailView.SetLerp(false, -1024f, 0f, 3f);

            SelectedEntry = Index;

            QuestThatWasReset = 5;
        }

        public void DrawQuestEntryManager(SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Origin, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer, float PageOffset, bool WaitingForAutoNewQuestsToFinish = false)
        {
            // The rows keep drawing, shifted sideways by the detail lerp value, until that value
            // reaches -1024.
            if (LerperToShowDetailView.Value > -1024f)
            {
                for (int i = 0; i < Activated; i++)
                {
                    // WaitingForAutoNewQuestsToFinish is passed as SkipArrow, so every badge is
                    // hidden while automatic new quests run.
                    questenties[i].DrawQuestEntry(pointspritebatch, GameFont, HUDSheet, Origin + new Vector2((20f+LerperToShowDetailView.Value), (lerpers[i].Value + 0f + (i * 160))), WaitingForAutoNewQuestsToFinish);
                }
            }

            if (LerperToShowDetailView.Value < 0f)
            {
                detailmanager.DrawQuestDetail_Manager(pointspritebatch, SpriteSheet, HUDSheet, GameFont, LerperToShowDetailView.Value, questenties[SelectedEntry], localplayer, PageOffset);
            }
        }

        /// <summary>
        /// A lost battle leaves the rows as they are. On a win, each row gets the matching entry of
        /// QuestManager.quests_list, so that list must hold at least three helpers.
        /// </summary>
        public void LevelJustCompleted(bool BattleIsWin)
        {
            if (BattleIsWin)
            {
                for (int i = 0; i < questenties.Length; i++)
                {
                    questenties[i].SetForResults(QuestManager.quests_list[i]);
                }
            }
        }
    }
}
