/*
 * Records quest progress for battle events in the shared Quests.QuestManager.quests_list. Each
 * check takes one event detail, such as a monster ID, a running count or the hero. It scans every
 * quest entry, keeps those whose objective fits and, in most methods, whose level passes
 * CheckLevel against Game1.ActiveevelNow. It then writes into the matching entries in place. Most
 * checks set HadSomeActionThisBattle and record progress in one of two ways: one-off objectives
 * set NumberOfNewThingsAchievedDuringThisBattle to 1, and counted objectives add one per call.
 * Each check returns whether any quest matched, and the current level must be set before any check
 * runs.
 */
namespace PixelDice
{
    /// <summary>
    /// Static checks that mark quest progress; each walks every quest in
    /// Quests.QuestManager.quests_list and updates the matching ones in place.
    /// </summary>
    class QuestValidator
    {
        /// <summary>
        /// A quest level of -1 matches any level; otherwise the quest applies only when
        /// Game1.ActiveevelNow equals it.
        /// </summary>
        internal static bool CheckLevel(int Level)
        {
            // Starts false and becomes true only through one of the two branches below. For
            // example, with Level 3 and ActiveevelNow 3 the result is true; with ActiveevelNow 5
            // it is false; with Level -1 it is true whatever level is active.
            bool MakeProgress = false;
            if (Level == -1)
                MakeProgress = true;
            else
                if (Game1.ActiveevelNow == Level)
                    MakeProgress = true;

            // Every quest check calls this before or alongside its objective test, so it decides
            // which quest entries any method may touch.
            return MakeProgress;
        }
        /// <summary>
        /// Progress is set to exactly 1 rather than added, so calling this several times in one
        /// battle still counts once.
        /// </summary>
        internal static bool CheckQuestDestroyThisManyTreassureChestsInATreassureRoom(int NumberOfChestsDestroyedInThisRoom)
        {
            // Stays false when the quest list is empty or no entry matches, and the caller gets
            // false back.
            bool MadeProgress = false;
            // The loop never stops early, so several quests with this objective can all progress
            // from one call.
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                // The room total is compared against TargetValue, so the caller passes the running
                // count for the room, not a per-chest increment.
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level) && Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom && NumberOfChestsDestroyedInThisRoom >= Quests.QuestManager.quests_list[index].TargetValue)
                {
                    // For example, with TargetValue 3 a room count of 2 skips the quest, 3 sets
                    // progress to 1, and a later call with 4 leaves it at 1.
                    MadeProgress = true;
                    Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                    Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                }
            }
            // True means at least one quest entry was updated during this call.
            return MadeProgress;
        }

        /// <summary>
        /// Each call adds one to every matching KillMonster quest, so a kill reported twice is
        /// counted twice.
        /// </summary>
        internal static bool CheckKillSpecificMonster(int ID)
        {
            // Remains false if no KillMonster quest for the active level names this monster ID.
            bool MadeProgress = false;

            // Every entry is visited, so two KillMonster quests naming the same ID both gain a
            // kill from one call.
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                // The level filter runs first; entries for another level are never tested for
                // objective or ID.
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    // Here ExtraValue holds the monster ID; a quest whose ExtraValue is -1 never
                    // matches in this method.
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.KillMonster && Quests.QuestManager.quests_list[index].ExtraValue == ID)
                    {
                        // For example, two calls with ID 7 in one battle raise a matching quest's
                        // counter by 2 from whatever value it held before.
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // Adds to the existing value instead of overwriting it, which is what
                        // makes this a counted objective.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                    }
                }
            }

            return MadeProgress;
        }
        /// <summary>
        /// Only an exact Health == MaxHealth counts; a hero healed above MaxHealth would not
        /// qualify here, unlike the party check below.
        /// </summary>
        internal static bool CheckBeatLevelWithNoDamageForHero(Hero hero)
        {
            // Remains false if the hero is damaged, in which case no quest entry is touched at
            // all.
            bool MadeProgress = false;

            // The health test runs once before the loop. For example, Health 40 with MaxHealth 40
            // passes, while 39 or 41 fails and skips the loop entirely.
            if (hero.battledata.Health == hero.battledata.MaxHealth)
            {
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.BeatLevelWithNoDamageForHero)
                        {
                            // Every BeatLevelWithNoDamageForHero quest for the active level gets
                            // the one-off value 1.
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
            }
            // True only when the hero was at full health and at least one such quest exists for
            // the level.
            return MadeProgress;
        }
        /// <summary>
        /// Health and monster checks run once before the loop because they do not depend on the
        /// quest.
        /// </summary>
        internal static bool CheckBeatLevelWithNoDamageForWholeParty(Hero hero)
        {
            // Filled by AreMonstersAtFullHealth but not read afterwards; only the returned flag
            // affects this quest.
            int TotalActiveMonsters;
            // An empty party passes the monster test, so a hero-only run at full health still
            // qualifies here.
            bool MonstersArePerfect = AreMonstersAtFullHealth(hero, out TotalActiveMonsters);
            // Uses >= instead of ==, so a hero at 45 with MaxHealth 40 counts as perfect here.
            bool HeroIsPerfect = hero.battledata.Health >= hero.battledata.MaxHealth;

            // Stays false unless both party flags hold and a matching quest exists for the active
            // level.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.BeatLevelWithNoDamageForWholeParty)
                    {
                        // Both conditions are needed. For example, a full-health hero with one
                        // companion at 30 of 35 health makes no progress.
                        if(MonstersArePerfect && HeroIsPerfect)
                        {
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
            
            }
            // True when at least one whole-party quest was marked this call.
            return MadeProgress;
        }
        /// <summary>
        /// Counts assigned monsters that exist and returns true only if none is below MaxHealth;
        /// with no monsters it returns true and a count of 0.
        /// </summary>
        internal static bool AreMonstersAtFullHealth(Hero hero,out int TotalActiveMonsters)
        {
            // An out parameter must be assigned before the method returns, so it starts at 0 and
            // receives the final count at the end.
            TotalActiveMonsters = 0;
            // Starts true and can only turn false. One injured monster fixes the result as false,
            // while the remaining slots are still counted.
            bool OpenForBusiness = true;
            // Counts only slots that point to an entry holding a petmonster, so it can be smaller
            // than the number of non-empty slots.
            int MonstersOnHand = 0;
            // Each slot value is an index into hero.PetMonsters, so the slots array defines the
            // party, not PetMonsters itself.
            for (int index = 0; index < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; index++)
            {
                // A party slot of -1 or lower is empty; other values index into hero.PetMonsters.
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[index] > -1)
                {
                    // A slot pointing at an entry without a petmonster is neither counted nor
                    // checked.
                    if(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[index]].petmonster != null)
                    {
                    // Strictly below MaxHealth fails. For example, with slots {0, -1, 2},
                    // PetMonsters[0] at 20/20 and PetMonsters[2] at 15/20, the method returns
                    // false with a count of 2.
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[index]].petmonster.battledata.Health<hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[index]].petmonster.battledata.MaxHealth)
                        OpenForBusiness = false;
                    MonstersOnHand++;
                }
            }
            }
            // The count is copied out only after every slot has been examined.
            TotalActiveMonsters = MonstersOnHand;
            // With no companions the loop never changes the flag, so an empty party returns true.
            return OpenForBusiness;
        }
        /// <summary>
        /// Reuses AreMonstersAtFullHealth for both the health result and the companion count, and
        /// requires both full health and at least one companion before any quest is marked.
        /// </summary>
        internal static bool CheckBeatLevelWithNoDamageForMonsters(Hero hero)
        {
            // Initialised here but overwritten by the out argument on the next call.
            int TotalActiveMonsters = 0;

            // For example, two companions at full health give true and a count of 2; an empty
            // party gives true and 0, which the next check turns into false.
            bool MonstersArePerfect = AreMonstersAtFullHealth(hero, out TotalActiveMonsters);
            // With no active monsters there is nothing to keep undamaged, so this quest must not
            // be satisfied.
            if (TotalActiveMonsters == 0)
                MonstersArePerfect = false;

            bool MadeProgress = false;
            // When the monsters fail, the quest list is never scanned and the method returns
            // false.
            if (MonstersArePerfect)
            {
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.BeatLevelWithNoDamageForMonsters)
                        {
                            // Each BeatLevelWithNoMonstersDamage-style quest here is one-off, so
                            // progress is set to 1, not added.
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
            }


            // True only when at least one companion existed, none was hurt, and a matching quest
            // was found.
            return MadeProgress;
        }
        /// <summary>
        /// Any slot above -1 counts as a monster, even one whose PetMonsters entry has no
        /// petmonster.
        /// </summary>
        internal static bool CheckQuestBeatLevelWithNoMonsters(Hero hero)
        {
            // Stays false if any party slot is filled or no matching quest exists for the active
            // level.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.BeatLevelWithNoMonsters)
                    {
                        // Recomputed for each matching quest entry. For example, slots {-1, -1}
                        // keep it true, while {-1, 3} make it false.
                        bool NoMonsters = true;
                        // The scan covers every slot and does not stop at the first filled one,
                        // which does not change the result.
                        for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                        {
                            if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                            {
                                NoMonsters = false;
                            }
                        }

                        // An empty slots array also leaves NoMonsters true, so a hero with no
                        // party slots qualifies.
                        if(NoMonsters)
                        {
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
            }
            return MadeProgress;
        }
        /// <summary>
        /// Each hero type matches only its own quest objective; a hero of any other type makes no
        /// progress.
        /// </summary>
        internal static bool CheckLevelCompletedWithSpecificHero(Hero hero)
        {
            // Stays false when the hero's type has no matching quest for the active level.
            bool MakeProgress = false;
            // The hero type is tested inside the loop for each entry. Since a hero has one
            // herotype, at most one of the four branches applies to any given hero.
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                // Each branch pairs one HeroType with its own objective value; adding a hero type
                // needs its own branch here.
                if (hero.herotype == HeroType.Adventurer)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseAdventurerToBeatLevel)
                        {
                            // Completion with the right hero is one-off, so repeated calls in a
                            // battle keep progress at 1.
                            MakeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }

                // Same pattern as the Adventurer branch, using the Ninja objective.
                if (hero.herotype == HeroType.Ninja)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseNinJaToBeatLevel)
                        {
                            MakeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
                // Same pattern, using the Hunter objective.
                if (hero.herotype == HeroType.Hunter)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseHunterToCompleteLevel)
                        {
                            MakeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
                // Same pattern, using the Wizard objective.
                if (hero.herotype == HeroType.Wizard)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseWizardToDeatLevel)
                        {
                            MakeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
            }
            // True if the hero's type matched at least one quest for the active level.
            return MakeProgress;
        }
        /// <summary>
        /// This quest keeps its count in ProgressValue, not
        /// NumberOfNewThingsAchievedDuringThisBattle, and MonsterIDJustKilled is not used.
        /// </summary>
        internal static bool CheckEnemiesKilledInThisDungeon(int MonsterIDJustKilled)
        {
            // Stays false if no dungeon kill-count quest exists for the active level.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    // Every kill call reaches this test; the monster identity plays no part.
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.KillThisManyEnemiesInThisDungaon)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // For example, three calls raise ProgressValue by 3. This method never
                        // resets it, so the count builds on the value already stored.
                        Quests.QuestManager.quests_list[index].ProgressValue++;
                    }
                }
            }

            // True whenever a matching quest exists, since every kill counts toward it.
            return MadeProgress;
        }
        /// <summary>
        /// Compares the run total with ExtraValue, so the caller passes the cumulative catch count
        /// for the run.
        /// </summary>
        internal static bool CheckCatchMultipleMonstersInOneRun(int TotalMonstersCauhtThisRun)
        {
            // Stays false until the run total reaches a matching quest's ExtraValue.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    // For example, with ExtraValue 3 a total of 2 is skipped and a total of 3 sets
                    // progress to 1.
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.CatchMultipleMonstersInOneRun && TotalMonstersCauhtThisRun >= Quests.QuestManager.quests_list[index].ExtraValue)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // One-off value; later calls with a higher total keep it at 1.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                    }
                }
            }
            // True once at least one catch quest's threshold has been met.
            return MadeProgress;
        }
        /// <summary>
        /// Slot 0 is skipped; any later die with SlotAssignedTo above 0 means more than one die was
        /// used.
        /// </summary>
        static bool CheckBattleDataDiceForOnlyOneAssigned(BattleData battledata)
        {
            // Starts true and only turns false. A battledata whose sDiceStatus has one entry or
            // fewer therefore passes.
            bool MakesProgress = true;
            for (int i = 1; i < battledata.sDiceStatus.Length; i++)
            {
                // For example, SlotAssignedTo values {2, 0, 0} pass, while {2, 0, 1} fail because
                // die 1 was placed in a slot.
                if (battledata.sDiceStatus[i].SlotAssignedTo > 0)
                {
                    MakesProgress = false;
                }
            }
            // The result feeds CheckBeatLevelWithOnlyOneDice, once for the hero and once for each
            // companion it checks.
            return MakesProgress;
        }
        /// <summary>
        /// Checks the hero's dice and then each assigned companion's dice through
        /// CheckBattleDataDiceForOnlyOneAssigned, and marks the quest only if all of them pass.
        /// </summary>
        internal static bool CheckBeatLevelWithOnlyOneDice(Hero hero)
        {
            // The hero and every assigned companion must each have used only one die.
            bool MakesProgress = CheckBattleDataDiceForOnlyOneAssigned(hero.battledata);
            // Starts true, so with no companions only the hero's dice decide the result.
            bool SidekickPassesChecks = true;
            // The loop covers every party slot, starting at slot 0.
            for (int index = 0; index < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; index++)
            {
                // Once one companion fails, later ones are not checked and the result stays false.
                if(SidekickPassesChecks && hero.PetMonstersAssignToParty_IndexFromPetMonsters[index] != -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[index]].petmonster != null)
                {
                    // For example, if the first companion used two dice, this becomes false and
                    // the guard above skips every later slot.
                    SidekickPassesChecks = CheckBattleDataDiceForOnlyOneAssigned(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[index]].petmonster.battledata);
                }
            }


            // Stays false unless the hero and every checked companion passed and a matching quest
            // exists.
            bool MadeProgress = false;
            // Both checks must pass before the quest list is scanned at all.
            if(MakesProgress && SidekickPassesChecks)
            {
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.BeatLevelWithOnlyOneDice)
                        {
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            // One-off value; a repeat call in the same battle keeps progress at 1.
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
            }
            return MadeProgress;
        }
        /// <summary>
        /// Marks every BeatLevel quest for the active level with the one-off value 1, with no other
        /// condition, so the caller decides when a level counts as finished.
        /// </summary>
        internal static bool CheckForFinishedLevel()
        {
            // Stays false when the active level has no BeatLevel quest.
            bool MakeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.BeatLevel)
                    {
                        MakeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // Set, not added, so finishing the same level twice in one battle still
                        // records 1.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                    }
                }
            }
            return MakeProgress;
        }
        /// <summary>
        /// Adds one per found item, so the caller calls this once for each item.
        /// </summary>
        internal static bool QuestFindAnItemInThisDungeon()
        {
            // Stays false if no item quest exists for the active level.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.FindAnItemInThisDungeon)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // For example, finding two items in one battle raises the counter by 2.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                    }
                }
            }
            return MadeProgress;
        }
        /// <summary>
        /// Uses the same counted pattern as the item check, with the shard objective: each call
        /// adds one to every matching quest for the active level.
        /// </summary>
        internal static bool QuestFindAShardInThisDungeon()
        {
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.FindAShardInThisDungeon)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // For example, three shards in one battle add 3 to each matching quest's
                        // counter.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                    }
                }
            }
            return MadeProgress;
        }
            /// <summary>
            /// Qualifies only when a single attack used at least TargetValue risky dice; repeats in
            /// the same battle still count once.
            /// </summary>
            internal static bool QuestMakeAnAttackWithThisManyRiskyDice(int RiskyDiceRolled)
            {
                // Stays false when the attack used too few risky dice for every matching quest.
                bool MadeProgress = false;
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.MakeAnAttackWithThisManyRiskyDice)
                        {
                            // For example, with TargetValue 4 an attack with 3 risky dice is
                            // skipped, and one with 5 sets progress to 1.
                            if (RiskyDiceRolled >= Quests.QuestManager.quests_list[index].TargetValue)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                            }
                        }
                    }
                }
                // True if at least one quest's risky-dice threshold was met by this attack.
                return MadeProgress;
            }
        /// <summary>
        /// Takes no event detail; the caller signals that a boss fell to poison, and every matching
        /// quest for the active level gets the one-off value 1.
        /// </summary>
        internal static bool QuestKillABossWithPoison()
        {
                bool MadeProgress = false;
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.KillABossWithPoison)
                        {
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            // Set to 1 instead of added, so several poison boss kills in a battle
                            // still count once.
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                        }
                    }
                }
                return MadeProgress;
        }
        /// <summary>
        /// TriplesRolled is not read; each call adds one, so call it once per triple.
        /// </summary>
        internal static bool RollThisManyTriples(int TriplesRolled)
            {
                // Stays false when no triples quest exists for the active level.
                bool MadeProgress = false;
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.RollThisManyTriples)
                        {
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            // For example, two calls in one battle add 2 to each matching quest's
                            // counter.
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                        }
                    }
                }
                return MadeProgress;
            }
        /// <summary>
        /// Compares the total number of ones with ExtraValue and sets progress to 1 once it is
        /// reached.
        /// </summary>
        internal static bool QuestOnesRolled(int onesrolled)
            {
                bool MadeProgress = false;
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon)
                        {
                            // For example, with ExtraValue 10 a total of 9 is skipped and 10 sets
                            // progress to 1.
                            if (onesrolled >= Quests.QuestManager.quests_list[index].ExtraValue)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                            }
                        }
                    }
                }
                return MadeProgress;
            }

        /// <summary>
        /// The plain doubles quest adds one per call, while the in-a-level variant is only flagged
        /// once, so one call feeds both quest types differently.
        /// </summary>
        internal static bool QuestRollThisManyDoubles(int DoubleRolled)
        {
            // Stays false if neither doubles objective has a quest for the active level.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    // The two objective tests run on the same entry. An entry has one objective,
                    // so at most one of them matches.
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.RollThisManyDoubles)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // For example, three doubles in one battle raise this quest to 3, while
                        // the in-a-level quest stays at 1.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                    }
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.RollThisManyDoublesInALevel)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // One-off value; a first double is enough to mark it and repeats do not
                        // raise it.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle = 1;
                    }
                }
            }
            return MadeProgress;
        }
        /// <summary>
        /// Only monsters with MonsterSpecialLevel above 0 count as rare; this method does not
        /// filter by quest level and does not use MonsterID.
        /// </summary>
        internal static bool CheckCatureThisManyRareMonstersInThisDungeon(int MonsterID, int MonsterSpecialLevel)
        {

            // Stays false for non-rare monsters, since the loop below is skipped.
            bool MadeProgress = false;

            // The rarity test here decides whether any quest is visited; the repeated test inside
            // the loop is then always true.
            if (MonsterSpecialLevel > 0)
            {
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.CaptureThisManyRareMonsters)
                    {
                        if (MonsterSpecialLevel > 0)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                            // For example, catching two rare monsters adds 2 to each
                            // CaptureThisManyRareMonsters quest, whatever its Level.
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                            }
                    }
                }
            }

            return MadeProgress;
        }
        /// <summary>
        /// An ExtraValue of -1 means any monster counts; otherwise only the matching ID does.
        /// </summary>
        internal static bool CheckKillThisMonster(int MonsterID)
        {
            // Stays false if no KillMonster quest for the active level accepts this monster.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.KillMonster)
                    {
                        // For example, ExtraValue -1 with MonsterID 12 counts, ExtraValue 12 with
                        // MonsterID 12 counts, and ExtraValue 5 with MonsterID 12 does not.
                        if (Quests.QuestManager.quests_list[index].ExtraValue == -1)
                        {
                            MadeProgress = true;
                            // Adds one to the existing value, so kills accumulate across calls
                            // within the battle.
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle += 1;
                        }
                        else if (Quests.QuestManager.quests_list[index].ExtraValue == MonsterID)
                        {
                            MadeProgress = true;
                            Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle += 1;
                        }
                    }
                }
            }

            return MadeProgress;
        }

        /// <summary>
        /// Only monsters whose MonsterSpecialLevel is above 0 count, and each call adds one.
        /// </summary>
        internal static bool CheckKillThisManyRareMonsters(int MonsterID, int MonsterSpecialLevel)
        {
            // Stays false for monsters whose MonsterSpecialLevel is 0 or below.
            bool MadeProgress = false;

            // The rarity test gates the whole loop, so a common monster never touches any quest
            // entry.
            if (MonsterSpecialLevel > 0)
            {
                for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
                {
                    // Unlike the rare-capture check, this one applies the level filter.
                    if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.KillThisManyRareMonsters)
                        {
                            if (MonsterSpecialLevel > 0)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                // For example, killing one rare and one common monster adds 1,
                                // because only the rare call reaches this line.
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                            }
                        }
                    }
                }
            }
            return MadeProgress;
        }
        /// <summary>
        /// Takes no event detail; each call adds one to every OneHitKOABoss quest for the active
        /// level, so the caller reports each boss one-hit kill separately.
        /// </summary>
        internal static bool CheckOneHitKOABoss()
        {
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.OneHitKOABoss)
                    {
                        MadeProgress = true;
                        Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                        // Counted, not one-off: two one-hit boss kills in a battle give a counter
                        // of 2.
                        Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle++;
                    }
                }
            }

            return MadeProgress;
        }
        /// <summary>
        /// A MonsterID of -1 counts for every catch quest of the hero's type, whatever monster the
        /// quest names.
        /// </summary>
        internal static bool CheckUseSpecificHeroToCatchMonster(Hero hero, int MonsterID)
        {
            // Stays false when the hero's type has no catch quest for the active level naming this
            // monster.
            bool MadeProgress = false;
            for (int index = 0; index < Quests.QuestManager.quests_list.Length; index++)
            {
                if (CheckLevel(Quests.QuestManager.quests_list[index].Level))
                {
                    if (hero.herotype == HeroType.Adventurer)
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseAdventurerToCatchSpecificMonster)
                        {
                            // For example, with ExtraValue 8 a catch of monster 8 counts, monster
                            // 3 does not, and MonsterID -1 counts.
                            if (MonsterID == Quests.QuestManager.quests_list[index].ExtraValue || MonsterID == -1)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                // Adds one, so catching the named monster twice in a battle raises
                                // the counter by 2.
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle += 1;
                            }
                        }
                    }

                    // Same ID test as the Adventurer branch, using the Ninja catch objective.
                    if (hero.herotype == HeroType.Ninja)
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseNinJaToCatchSpecificMonster)
                        {
                            if (MonsterID == Quests.QuestManager.quests_list[index].ExtraValue || MonsterID == -1)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle += 1;
                            }
                        }
                    }
                    // Same ID test, using the Wizard catch objective.
                    if (hero.herotype == HeroType.Wizard)
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseWizardToCatchSpecificMonster)
                        {
                            if (MonsterID == Quests.QuestManager.quests_list[index].ExtraValue || MonsterID == -1)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle += 1;
                            }
                        }
                    }
                    // Same ID test, using the Hunter catch objective.
                    if (hero.herotype == HeroType.Hunter)
                    {
                        if (Quests.QuestManager.quests_list[index].quest_objective == Quests.QuestObjecteType.UseHunterToCatchSpecificMonster)
                        {
                            if (MonsterID == Quests.QuestManager.quests_list[index].ExtraValue || MonsterID == -1)
                            {
                                MadeProgress = true;
                                Quests.QuestManager.quests_list[index].HadSomeActionThisBattle = true;
                                Quests.QuestManager.quests_list[index].NumberOfNewThingsAchievedDuringThisBattle += 1;
                            }
                        }
                    }

                }
            }
            // True if at least one catch quest of the hero's type was updated.
            return MadeProgress;
        }
    }
}
