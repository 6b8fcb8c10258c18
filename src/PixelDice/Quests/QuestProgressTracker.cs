/*
 * Counts game events during a run: captures, kills, poison kills, sightings, dice rolls, items,
 * shards, attacks and treasure-room chests. Each event method updates its counters first and then
 * asks the static QuestValidator checks, calling StartQuestTip whenever a check passes. Counters
 * live only as long as the tracker, so a new instance starts them at zero. Creating a tracker also
 * resets QuestManager's quest list, and one static field keeps the tallest risky tower across all
 * trackers.
 */
using System;
using System.Collections.Generic;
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
    class QuestProgressTracker
    {
        //Keep track of which monsters have been captured this game
        int TotalSpecialMonstersCaught;
        /// <summary>
        /// Keeps every capture, duplicates included; its Count is the value the multiple-catch
        /// check receives.
        /// </summary>
        List<int> MonstersCaptured;
        //Keep track of which monsters have been killed this game
        //watch out for double dipping here
        List<int> MonstersKilled;
        //Keep track of which monsters have been killed this game with poison
        List<int>MonstersPoisoned;
        //Keep track of which monsters have been seen
        //even if not fought 
        List<int> MonstersSeen;
        /// <summary>
        /// Counts every encounter, including repeat sightings of the same monster.
        /// </summary>
        int TotalMonstersSeen;
        int TotalSpecialMonstersSeen;

        /// <summary>
        /// Counts doubles for the tracker's whole life; only a new QuestProgressTracker sets it
        /// back to zero.
        /// </summary>
        int DoubleRolledThisGame;
        int TriplesRolled;
        //Keep track of the number of monsters brought back as friends this game
        int TotalMonstersCaptured;
        //Keep track of the highest Tower built by the player with a non zero risk factor
        int HighestRiskyDiceTower;
        int TotalSpecialMonstersKilled;
        //Keep track of shards found in current dungeon running
        int shardsfoundinthisdungeon;
        //Keep track of how many items found inside the current dungeon running
        int ItemsFoundInsideThisDungeon;
        //Keep track of toxic kills this game
        int TotalEnemiesKilledWithPoison;
        /// <summary>
        /// Set when a poison kill reports isboss; nothing in this class sets it back to false.
        /// </summary>
        bool BossKilledWasPoison;
        //Keep track of one rolls in dungeons
        int NumberOfOnesRolledInThisDungeon;
        int TotalNumberOfAttacks;
        /// <summary>
        /// MonsterKilled treats a boss kill as one-hit only while this is 0 or 1.
        /// </summary>
        int NumberOfAttacksPerformedOnBoss;
        int TotalEnemiesKilled;
        int ChestsDestroyedInTreasureRoom;
        int QuestJustEffected;
        bool BossKilledInOneHit;

        /// <summary>
        /// Static, so it keeps the tallest risky tower across every tracker made since start-up,
        /// while HighestRiskyDiceTower starts again with each new tracker.
        /// </summary>
        internal static int HighestRiskyDiceTowerSinceBootingTheGame = 0;
        public QuestProgressTracker() 
        {
            MonstersCaptured = new List<int>();
            MonstersKilled = new List<int>();
            MonstersPoisoned = new List<int>();
            MonstersSeen = new List<int>();
            BossKilledInOneHit = false;
            // Creating a tracker also resets the shared quest list, not only these counters.
            QuestManager.SetUpQuestList(-1);
        }

        /// <summary>
        /// Runs seven level-end checks in a fixed order, six of them against the selected hero, and
        /// adds one to a local tally for each that passes.
        /// </summary>
        public void LevelIsOverCheckQuests(Player locaplayer, int SelectedLocalPlayerID)
        {
            int QuestsCompletedThisLevel = 0;
          
            if(QuestValidator.CheckLevelCompletedWithSpecificHero(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                QuestsCompletedThisLevel++;
            }
            if (QuestValidator.CheckBeatLevelWithNoDamageForHero(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                QuestsCompletedThisLevel++;
            }
            if (QuestValidator.CheckBeatLevelWithNoDamageForMonsters(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                QuestsCompletedThisLevel++;
            }
            if (QuestValidator.CheckBeatLevelWithNoDamageForWholeParty(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                QuestsCompletedThisLevel++;
            }
            if (QuestValidator.CheckQuestBeatLevelWithNoMonsters(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                QuestsCompletedThisLevel++;
            }
            if (QuestValidator.CheckForFinishedLevel())
            {
                QuestsCompletedThisLevel++;
            }
            if (QuestValidator.CheckBeatLevelWithOnlyOneDice(locaplayer.heroes[SelectedLocalPlayerID]))
            {
                QuestsCompletedThisLevel++;
            }    
        }

        /// <summary>
        /// The capture is recorded before validating, so the multiple-catch check sees a count that
        /// already includes it: the third capture passes 3.
        /// </summary>
        public void MonsterCaptured(int MonsterID, int SpecialLevelOfMonsterJustCaptured, Hero hero)
        {
            MonstersCaptured.Add(MonsterID);
            if(SpecialLevelOfMonsterJustCaptured>0)
            {
                TotalSpecialMonstersCaught++;
            }
            if (QuestValidator.CheckUseSpecificHeroToCatchMonster(hero, MonsterID))
            {
                StartQuestTip();
            }
            if (QuestValidator.CheckCatureThisManyRareMonstersInThisDungeon(MonsterID, SpecialLevelOfMonsterJustCaptured))
            {
                StartQuestTip();
            }
            if (QuestValidator.CheckCatchMultipleMonstersInOneRun(MonstersCaptured.Count))
            {
                StartQuestTip();
            }
           
        }

        /// <summary>
        /// Kill totals are raised before any check runs, so each validator sees state that already
        /// includes this kill.
        /// </summary>
        public void MonsterKilled(int MonsterID, int SpecialLevel, bool IsBoss)
        {
           
            if(SpecialLevel>0)
            {
                TotalSpecialMonstersKilled++;
            }
            TotalEnemiesKilled++;
            MonstersKilled.Add(MonsterID);
            // With one AttackPerformed(true) call before the kill, the counter is 1 and the
            // one-hit check runs; after two boss attacks it is 2 and the check is skipped.
            if ((IsBoss) && (NumberOfAttacksPerformedOnBoss <= 1))
            {
                if (QuestValidator.CheckOneHitKOABoss())
                {
                    BossKilledInOneHit = true;
                    StartQuestTip();
                }
            }
            if (QuestValidator.CheckKillThisManyRareMonsters(MonsterID, SpecialLevel))
            {
                StartQuestTip();
            }
            if (QuestValidator.CheckKillThisMonster(MonsterID))
            {
                StartQuestTip();
            }
            if (QuestValidator.CheckEnemiesKilledInThisDungeon(MonsterID))
            {
                StartQuestTip();
            }
        }
        /// <summary>
        /// Runs the whole ordinary kill path first, so a poison kill also raises the normal kill
        /// counts and checks. Only isboss sets the poison-boss flag, while IsBoss is passed to
        /// MonsterKilled for the one-hit test.
        /// </summary>
        public void MonsterKilledWithPoison(bool isboss,int MonsterID, int SPecialLevel, bool IsBoss)
        {
            MonsterKilled(MonsterID, SPecialLevel, IsBoss);
            MonstersPoisoned.Add(MonsterID);
            TotalEnemiesKilledWithPoison++;
            if(isboss)
            {
                BossKilledWasPoison = true;
            }
            if(QuestValidator.CheckKillSpecificMonster(MonsterID))
            {
                StartQuestTip();
            }
            if(QuestValidator.QuestKillABossWithPoison())
            {
                StartQuestTip();
            }
        }

        /// <summary>
        /// Nothing is checked against quests here; encounters only raise the counts.
        /// </summary>
        public void MonsterEncountered(int MonsterID, int IsSpecial)
        {
            MonstersSeen.Add(MonsterID);
            TotalMonstersSeen++;
            if(IsSpecial>0)
            {
                TotalSpecialMonstersSeen++;
            }
        }

        /// <summary>
        /// The check gets the tracker's highest tower, not this roll: towers of 5 and then 3 both
        /// pass 5.
        /// </summary>
        public void RiskyDiceRolled(int DiceTowerHeight)
        {
            HighestRiskyDiceTower = Math.Max(DiceTowerHeight, HighestRiskyDiceTower);
            HighestRiskyDiceTowerSinceBootingTheGame = Math.Max(HighestRiskyDiceTowerSinceBootingTheGame, DiceTowerHeight);
            if(QuestValidator.QuestMakeAnAttackWithThisManyRiskyDice(HighestRiskyDiceTower))
            {
                StartQuestTip();
            }
        }
        /// <summary>
        /// The running total for the dungeon goes to the validator, not the single roll.
        /// </summary>
        public void OneWasRolled()
        {
            NumberOfOnesRolledInThisDungeon++;
            if(QuestValidator.QuestOnesRolled(NumberOfOnesRolledInThisDungeon))
            {
                StartQuestTip();
            }
        }
        public void DoubeRolled()
        {
            DoubleRolledThisGame++;
            if(QuestValidator.QuestRollThisManyDoubles(DoubleRolledThisGame))
            {
                StartQuestTip();
            }
        }
        public void TripleRolled()
        {
            TriplesRolled++;
            if(QuestValidator.RollThisManyTriples(TriplesRolled))
            {
                StartQuestTip();
            }
        }
        public void ItemFound(int ItemID)
        {
            ItemsFoundInsideThisDungeon++;
            if(QuestValidator.QuestFindAnItemInThisDungeon())
            {
                StartQuestTip();
            }
        }
        public void ShardFound(DiceShardType shardtype)
        {
            shardsfoundinthisdungeon++;
            if(QuestValidator.QuestFindAShardInThisDungeon())
            {
                StartQuestTip();
            }
        }
        /// <summary>
        /// Only counts and runs no quest check, so it must be called for the killing blow before
        /// MonsterKilled if the boss one-hit rule is to see it.
        /// </summary>
        public void AttackPerformed(bool IsBoss)
        {
            TotalNumberOfAttacks++;
            if(IsBoss)
            {
                NumberOfAttacksPerformedOnBoss++;
            }
        }

        /// <summary>
        /// The count sent to the validator is the running total of chests destroyed in treasure
        /// rooms.
        /// </summary>
        public void ChestDestroyedInTreasureRoom()
        {
            ChestsDestroyedInTreasureRoom++;
            if(QuestValidator.CheckQuestDestroyThisManyTreassureChestsInATreassureRoom(ChestsDestroyedInTreasureRoom))
            {
                StartQuestTip();
            }
        }

        /// <summary>
        /// Every passing quest check in this class calls this; its body is empty, so a pass causes
        /// nothing beyond what the validators do themselves.
        /// </summary>
        public void StartQuestTip()
        { 
        }
    
      

    }
}
