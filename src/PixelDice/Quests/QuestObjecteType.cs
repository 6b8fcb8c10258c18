/*
 * Lists the kinds of objective a quest can ask for, from killing or capturing monsters to beating
 * levels under conditions and reaching roll counts.
 */
namespace PixelDice.Quests
{
    enum QuestObjecteType
    {
        /// <summary>
        /// NotSet is 0, the default, so an objective type left unassigned reads as unset.
        /// </summary>
        NotSet,
        KillMonster,
        BeatLevelWithNoDamageForHero,
        BeatLevelWithNoDamageForMonsters,
        BeatLevelWithNoDamageForWholeParty,
        BeatLevelWithNoMonsters,
        BeatLevel,
        BeatLevelWithFireElement,
        BeatLevelWithWaterElemental,
        BeatLevelWithWood,
        CaptureMonster,
        BeatLevelWithOnlyOneDice,
        CatchMultipleMonstersInOneRun,
        CatchAspecificMonsterAndTakeNoDamage,
        UseWizardToDeatLevel,
        UseNinJaToBeatLevel,
        UseHunterToCompleteLevel,
        UseAdventurerToBeatLevel,
        UseWizardToCatchSpecificMonster,
        UseNinJaToCatchSpecificMonster,
        UseHunterToCatchSpecificMonster,
        UseAdventurerToCatchSpecificMonster,
        RollThisManyDoubles,
        RollThisManyTriples,
        RollThisManyDoublesInALevel,
        DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow,
        OneHitKOABoss,
        RollThisManyOnesAndStillWinTheDungeon,
        UnequipAllItemsAndStillFinishTheDungeonWithNoDamage,
        WinThisManyPVPBattlesInARow,
        DestroyThisManyTreassureChestsInATreassureRoom,
        KillThisManyEnemiesInThisDungaon,
        EncounterThisManyRareMonsters,
        KillThisManyRareMonsters,
        CaptureThisManyRareMonsters,
        KillABossWithPoison,
        FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth,
        MakeAnAttackWithThisManyRiskyDice,
        FindAnItemInThisDungeon,
        FindAShardInThisDungeon,
        /// <summary>
        /// Count follows the 40 objective types and so equals 40; it grows by one for each type
        /// added above it, and serves as a size marker rather than an objective.
        /// </summary>
        Count
    }
}
