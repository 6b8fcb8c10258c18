/*
 * Builds and animates one row of the quest list for quest slot 0, 1 or 2. The constructor reads
 * that slot's static fields on QuestManager, first rolling a fresh quest when the slot's target
 * value is -1. It then wraps a QuestEntryTextManager for the text lines and an FF_Frame for the
 * panel. Each frame the owner calls UpdateQuestEntry, which advances the open animation and
 * reports whether a tap landed on the row, and DrawQuestEntry, which draws the panel, the text and
 * the status badges. After a won battle, SetForResults restyles the row from that slot's
 * QuestHelper and can block taps on it.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using static PixelDice.CharacterSelect;
#endregion

namespace PixelDice.Quests
{
    class QuestEntry
    {
        private FF_Frame ff_frame;
        /// <summary>
        /// Slot number; the constructor only loads quest data for 0, 1 and 2, and for any other
        /// value the description locals keep their blank defaults.
        /// </summary>
        public int QuestIndex;

        /// <summary>
        /// True only when this construction rolled the quest because the slot's target was -1. It
        /// drives the New Quest badge and a frame style, and through QuestEntryManager it triggers
        /// a save.
        /// </summary>
        public bool IsNewQuest;

        /// <summary>
        /// Latched from the text manager's IsComplete in the constructor and again on every draw,
        /// and never cleared afterwards.
        /// </summary>
        public bool Complete;

        private bool NewActionSeenInLastMision;

        /// <summary>
        /// Set by SetForResults when the last battle finished the quest; it discards taps in
        /// UpdateQuestEntry and hides the arrow badge.
        /// </summary>
        private bool IsNewlyCompleted;

        private bool CannotSkipScreen;

        /// <summary>
        /// Its value is passed to DrawFF_Frame as the panel's vertical scale, and it also times the
        /// text reveal and the badges.
        /// </summary>
        LerpHandler_Float verticalscalelerper;

        QuestEntryTextManager textmanager;

        public QuestEntry(int _QuestIndex, SpriteFont GameFont, Player localplayer)
        {
            NewActionSeenInLastMision = false;

            QuestIndex = _QuestIndex;

            CannotSkipScreen = false;

            string Level = " ";
            string DungeonName = " ";
            string ObjectiveString = " ";
            float timer = 0f;

            Complete = false;
            IsNewQuest = false;

            if (QuestIndex == 0)
            {
                // A target of -1 marks an empty slot, so a quest is rolled for this player and
                // written straight into the slot's static fields before anything reads them.
                if (QuestManager.Quest1_ObjectiveTargetValue == -1)
                {
                    IsNewQuest = true;
                    QuestManager.SetNewQuest(localplayer, out QuestManager.Quest1_Level, out QuestManager.Quest1_ObjectiveType, out QuestManager.Quest1_ObjectiveTargetValue, out QuestManager.Quest1_ObjectiveProgressValue, out QuestManager.Quest1_ExtraValue);
                    // Must run before the QuestEntryTextManager below is built, because that class
                    // reads QuestManager.quests_list for this slot.
                    QuestManager.SetUpQuestList(0);
                }

                QuestDescriptions.GetQuestDescriptions(out Level, out DungeonName, out ObjectiveString, out timer, QuestManager.Quest1_Level, (QuestObjecteType)QuestManager.Quest1_ObjectiveType, QuestManager.Quest1_ObjectiveTargetValue, QuestManager.Quest1_ObjectiveProgressValue, QuestManager.Quest1_ExtraValue);
            }
            else if (QuestIndex == 1)
            {
                if (QuestManager.Quest2_ObjectiveTargetValue == -1)
                {
                    IsNewQuest = true;
                    QuestManager.SetNewQuest(localplayer, out QuestManager.Quest2_Level, out QuestManager.Quest2_ObjectiveType, out QuestManager.Quest2_ObjectiveTargetValue, out QuestManager.Quest2_ObjectiveProgressValue, out QuestManager.Quest2_ExtraValue);
                    QuestManager.SetUpQuestList(1);
                }

                QuestDescriptions.GetQuestDescriptions(out Level, out DungeonName, out ObjectiveString, out timer, QuestManager.Quest2_Level, (QuestObjecteType)QuestManager.Quest2_ObjectiveType, QuestManager.Quest2_ObjectiveTargetValue, QuestManager.Quest2_ObjectiveProgressValue, QuestManager.Quest2_ExtraValue);
            }
            else if (QuestIndex == 2)
            {
                if (QuestManager.Quest3_ObjectiveTargetValue == -1)
                {
                    IsNewQuest = true;
                    QuestManager.SetNewQuest(localplayer, out QuestManager.Quest3_Level, out QuestManager.Quest3_ObjectiveType, out QuestManager.Quest3_ObjectiveTargetValue, out QuestManager.Quest3_ObjectiveProgressValue, out QuestManager.Quest3_ExtraValue);
                    QuestManager.SetUpQuestList(2);
                }

                QuestDescriptions.GetQuestDescriptions(out Level, out DungeonName, out ObjectiveString, out timer, QuestManager.Quest3_Level, (QuestObjecteType)QuestManager.Quest3_ObjectiveType, QuestManager.Quest3_ObjectiveTargetValue, QuestManager.Quest3_ObjectiveProgressValue, QuestManager.Quest3_ExtraValue);
            }


            // The text manager adds this battle's capped progress and writes it back, so when it
            // returns the slot's stored progress already counts the battle; its IsComplete seeds
            // Complete.
            textmanager = new QuestEntryTextManager(QuestIndex);
            if (textmanager.IsComplete)
            {
                Complete = true;
            }

#region DEBUG_QUEST_COMPLETION
            string stringofquest = TransitionalText.QuestObjectiveTitle;
            stringofquest += Level;
            stringofquest = stringofquest + TransitionalText.QuestObjective + ObjectiveString + "~";
            stringofquest = stringofquest + "Dungeon: " + DungeonName;
#endregion DEBUG_QUEST_COMPLETION

            // The panel is 960 by 85 at the origin, and its on-screen position comes only from the
            // Offset passed to update and draw.
            ff_frame = new FF_Frame(Vector2.Zero, new Vector2(960, 85), 3f);

            verticalscalelerper = new LerpHandler_Float();
            // The lerp runs from 0 to 1, and Update and Draw gate text and badges on its value
            // passing 0.8 and 0.9.
            verticalscalelerper.SetLerp(true, 1f, 0f, 3f);

            ff_frame.SetForQuest(0);

            if (IsNewQuest)
            {
                ff_frame.SetForMasseuese();
            }
        }

        public void SetForResults(QuestHelper helper)
        {
            // Only a battle that touched this quest restyles the row; otherwise the row keeps the
            // style chosen in the constructor.
            if (helper.HadSomeActionThisBattle)
            {
                NewActionSeenInLastMision = true;
                CannotSkipScreen = true;
                ff_frame.SetForMasseuese();
                ff_frame.SetForQuest(4);

                // ProgressValue already includes this battle's progress (the text manager wrote it
                // back), so a quest that this battle completed sits at its target and sets this.
                if (helper.ProgressValue + helper.NumberOfNewThingsAchievedDuringThisBattle > helper.TargetValue)
                {
                    // Example: target 5, stored progress already raised to 5, and 2 new this
                    // battle. Since 5 + 2 > 5, the row is marked newly completed and frame style 4
                    // is replaced by style 0.
                    IsNewlyCompleted = true;
                    CannotSkipScreen = true;
                    ff_frame.SetForQuest(0);
                }
            }
        }

        public bool UpdateQuestEntry(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray)
        {
            verticalscalelerper.UpdateLerpHandler(DeltaTime);
            ff_frame.UpdateColours(DeltaTime);

            // The extra text lines begin their staggered reveal only after the lerp passes 0.8;
            // the first line is drawn regardless.
            if (verticalscalelerper.Value > 0.8f)
            {
                textmanager.UpdateTextManager(DeltaTime);
            }

            bool Tapped = false;
            // Entries with a negative X are treated as unused tap slots. The first tap that hits
            // the 1000 by 150 box at the frame position plus Offset wins, and later taps are not
            // tested.
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X>=0f)
                {
                    if (!Tapped)
                    {
                        Tapped = MathStuff.CheckPointCollision(false, ff_frame.vLocation + Offset, 1f, 1000f, 150f, MultiTouchTapArray[i]);
                    }
                }
            }

            // A row that the last battle completed cannot be opened, so any hit on it is dropped
            // here.
            if (IsNewlyCompleted)
            {
                Tapped = false;
            }

            return Tapped;
        }

        public void DrawQuestEntry(SpriteBatch PointSpriteBatch, SpriteFont GameFont, Texture2D HUDSheet, Vector2 Offset, bool SkipArrow = false, float NewWidth = -1f)
        {
            // -1 means the frame's own width is used. Any other width is swapped in for this draw
            // only and then restored, so the stored size stays the same for later frames.
            if (NewWidth != -1f)
            {
                float FF_WidthStore = ff_frame.WidthAndHeight.X;
                ff_frame.WidthAndHeight.X = NewWidth;
                ff_frame.DrawFF_Frame(PointSpriteBatch, HUDSheet, verticalscalelerper.Value, Offset);
                ff_frame.WidthAndHeight.X = FF_WidthStore;
            }
            else
            {
                ff_frame.DrawFF_Frame(PointSpriteBatch, HUDSheet, verticalscalelerper.Value, Offset);
            }

            textmanager.DrawTextManager(PointSpriteBatch, GameFont, ff_frame.vLocation + Offset);

            if (textmanager.IsComplete)
            {
                Complete = true;
            }

            // The badges wait until the open animation reaches 0.9. SkipArrow hides all three
            // badges, not only the arrow.
            if (verticalscalelerper.Value >= 0.9f)
            {
                if (!SkipArrow)
                {
                    if (IsNewQuest)
                    {
                        TextFunctions.DrawTextWithDropShadow("New Quest", 4, Offset + new Vector2(850f, 35f), Color.Goldenrod, FastFlashingLessExtreme.fRed, GameFont, PointSpriteBatch, Game1.ReferenceScreenRes, true, true);
                    }

                    if (Complete)
                    {
                        TextFunctions.DrawTextWithDropShadow("Quest Complete!", 4, Offset + new Vector2(800f, 35f), Color.Green, FastFlashingLessExtreme.fRed, GameFont, PointSpriteBatch, Game1.ReferenceScreenRes, true, true);
                    }

                    // The arrow marks a row that a tap can open, so it is hidden on rows whose
                    // taps IsNewlyCompleted discards.
                    if (!IsNewlyCompleted)
                    {
                        TextFunctions.DrawTextWithDropShadow(">", 10, Offset + new Vector2(900f, -8f), Color.Green, FastFlashingLessExtreme.fRed, GameFont, PointSpriteBatch, Game1.ReferenceScreenRes, false, true);
                    }
                }
            }
        }
    }
}
