/*
 * Builds the three text lines shown inside one quest row and reveals them on a short stagger. The
 * constructor reads the slot's QuestHelper from QuestManager.quests_list and adds the last
 * battle's progress, capped at the target. It writes that capped value back to both the helper and
 * the slot's static progress field on QuestManager. UpdateTextManager then unlocks one more line
 * every 0.05 seconds, and DrawTextManager always draws the first line and draws the others as they
 * unlock.
 */
#region Using Statements

using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using static PixelDice.CharacterSelect;
#endregion



namespace PixelDice.Quests
{
    class QuestEntryTextManager
    {
        string Description;

        string Level;

        string Progress;

        /// <summary>
        /// Suffix for the second line: empty when the battle added nothing, otherwise the amount
        /// added, possibly followed by COMPLETE!.
        /// </summary>
        string Progress2;

        float Timer;

        /// <summary>
        /// Counts unlocked lines up to 3, though drawing only checks for above 0 and above 1.
        /// </summary>
        int DrawingThisMany;

        /// <summary>
        /// Set only in the constructor, and only when the last battle added progress and the capped
        /// total equals the target.
        /// </summary>
        public bool IsComplete;

        public QuestEntryTextManager(int QuestIndex)
        {
            string description;

            string Level = " ";
            string DungeonName = " ";
            float timer;

            // Capped progress: with target 10, stored progress 8 and 5 new this battle, min(10,
            // 13) gives 10.
            int ProgressQuerey = Math.Min(QuestManager.quests_list[QuestIndex].TargetValue, QuestManager.quests_list[QuestIndex].ProgressValue + QuestManager.quests_list[QuestIndex].NumberOfNewThingsAchievedDuringThisBattle);

            // The out values land in description, Level and DungeonName in that order, and these
            // feed the first, third and second lines below.
            QuestDescriptions.GetQuestDescriptions(out description, out Level, out DungeonName, out timer, QuestManager.quests_list[QuestIndex].Level, QuestManager.quests_list[QuestIndex].quest_objective, QuestManager.quests_list[QuestIndex].TargetValue, ProgressQuerey, QuestManager.quests_list[QuestIndex].ExtraValue);

            if (QuestManager.quests_list[QuestIndex].NumberOfNewThingsAchievedDuringThisBattle != 0)
            {
                int AmountAdded = QuestManager.quests_list[QuestIndex].NumberOfNewThingsAchievedDuringThisBattle;

                // Continuing the example: 5 + 8 > 10, so the amount shown is cut to 10 - 8 = 2 and
                // the suffix reads + 2 COMPLETE!.
                if (AmountAdded + QuestManager.quests_list[QuestIndex].ProgressValue > QuestManager.quests_list[QuestIndex].TargetValue)
                {
                    AmountAdded = QuestManager.quests_list[QuestIndex].TargetValue - QuestManager.quests_list[QuestIndex].ProgressValue;
                }

                // Writes the capped total back to the helper and to the static slot field, so any
                // later reader of either sees the battle already counted.
                QuestManager.quests_list[QuestIndex].ProgressValue = ProgressQuerey;

                Progress2 = " + " + AmountAdded;

                if (ProgressQuerey == (QuestManager.quests_list[QuestIndex].TargetValue))
                {
                    IsComplete = true;
                    Progress2 += " COMPLETE!";
                }

                switch (QuestIndex)
                {
                    case 0:
                        QuestManager.Quest1_ObjectiveProgressValue = ProgressQuerey;
                        break;
                    case 1:
                        QuestManager.Quest2_ObjectiveProgressValue = ProgressQuerey;
                        break;
                    // Any index other than 0 or 1 writes the Quest3 field.
                    default:
                        QuestManager.Quest3_ObjectiveProgressValue = ProgressQuerey;
                        break;
                }
            }
            else
            {
                Progress2 = "";
            }

            Description = TransitionalText.QuestObjective + description;
            Progress = TransitionalText.QuestObjective + DungeonName;
            this.Level = "Dungeon : " + Level;
        }

        public void UpdateTextManager(float DeltaTime)
        {
            if (DrawingThisMany<3)
            {
                Timer += DeltaTime;
                // Unlocks one more line every 0.05 s; the outer check stops the timing once all
                // lines are unlocked.
                if (Timer > 0.05f)
                {
                    if (DrawingThisMany < 3)
                    {
                        DrawingThisMany += 1;
                        Timer = 0f;
                    }
                }
            }
        }

        public void DrawTextManager(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Origin)
        {
            // The lines sit 20 pixels in from the row origin and 15, 50 and 85 pixels down.
            Origin += new Vector2(20f, 15f);
            TextFunctions.DrawTextWithDropShadow(Description, 3, Origin, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            if (DrawingThisMany > 0)
            {
                // The second line's colour shows the battle's effect: goldenrod when it completed
                // the quest, yellow-green when it only added progress, and white when nothing
                // changed.
                if (Progress2!="")
                {
                    if (IsComplete)
                    {
                        TextFunctions.DrawTextWithDropShadow(Progress + Progress2, 3, Origin+ new Vector2(0,35), Color.Goldenrod, FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow(Progress + Progress2, 3, Origin + new Vector2(0, 35), Color.YellowGreen, FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                    }
                }
                else
                {
                    TextFunctions.DrawTextWithDropShadow(Progress + Progress2, 3, Origin + new Vector2(0, 35), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                }
            }

            if (DrawingThisMany>1)
            {
                TextFunctions.DrawTextWithDropShadow(Level, 3, Origin + new Vector2(0, 70), Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            }
        }
    }
}
