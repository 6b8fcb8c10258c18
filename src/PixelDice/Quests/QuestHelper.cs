/*
 * Holds a snapshot of one quest slot's values read from QuestManager's static fields. Index 0 and
 * 1 map to the first two slots, and any other index maps to the third. The per-battle fields
 * HadSomeActionThisBattle and NumberOfNewThingsAchievedDuringThisBattle are not set here, so they
 * start as false and 0.
 */
#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.AdventureMode;
#endregion

namespace PixelDice.Quests
{
    class QuestHelper
    {
        public QuestObjecteType quest_objective;
        public int Level;
        public int ExtraValue;
        int Index;

        public bool HadSomeActionThisBattle;
        public int NumberOfNewThingsAchievedDuringThisBattle;

        public int TargetValue;
        /// <summary>
        /// QuestEntryTextManager later overwrites this with the capped post-battle total.
        /// </summary>
        public int ProgressValue;

        /// <summary>
        /// The values are ints copied once, so later changes to QuestManager's fields are not seen
        /// until a new helper is built; a target of -1 is copied through as the empty-slot marker.
        /// </summary>
        public QuestHelper(int Index)
        {
            switch (Index)
            {
                case 0:
                    quest_objective = (QuestObjecteType)QuestManager.Quest1_ObjectiveType;
                    Level = QuestManager.Quest1_Level;
                    ExtraValue = QuestManager.Quest1_ExtraValue;

                    TargetValue = QuestManager.Quest1_ObjectiveTargetValue;
                    ProgressValue = QuestManager.Quest1_ObjectiveProgressValue;

                    break;

                case 1:
                    quest_objective = (QuestObjecteType)QuestManager.Quest2_ObjectiveType;
                    Level = QuestManager.Quest2_Level;
                     ExtraValue = QuestManager.Quest2_ExtraValue;
                    TargetValue = QuestManager.Quest2_ObjectiveTargetValue;
                    ProgressValue = QuestManager.Quest2_ObjectiveProgressValue;
                    break;

                default:
                    quest_objective = (QuestObjecteType)QuestManager.Quest3_ObjectiveType;
                    Level = QuestManager.Quest3_Level;
                     ExtraValue = QuestManager.Quest3_ExtraValue;
                    TargetValue = QuestManager.Quest3_ObjectiveTargetValue;
                    ProgressValue = QuestManager.Quest3_ObjectiveProgressValue;
                    break;
            }
        }
    }
}
