/*
 * Keeps three quest slots as static fields and picks new random quests for them. SetNewQuest draws
 * a level once with GetValidLevelNumber, which weights each of the five areas by its count in
 * Player.UnlockedLevelsPerArea. It then keeps drawing objective types until a switch case accepts
 * one. A case accepts only when its own random gate, hero unlock or area requirement passes and
 * CheckForDuplicates finds none of its related types in the slot fields. SetNewQuest writes no
 * static field itself and returns its results through out parameters, while SetUpQuestList builds
 * the quests_list array and CheckForCompletedQuestsAtResultsSetUp hands a battle result to a
 * QuestEntryManager.
 */
namespace PixelDice.Quests
{
    /// <summary>
    /// All members are static, so every caller shares the same three quest slots and the same quest
    /// list.
    /// </summary>
    class QuestManager
    {
       /// <summary>
       /// Slot 1 fields, all starting at -1. Of the three slots' fields, only the ObjectiveType
       /// ones are read in this class, by CheckForDuplicates.
       /// </summary>
       internal static int Quest1_Level = -1;
       internal static int Quest1_ObjectiveType = -1;
       internal static int Quest1_ObjectiveTargetValue = -1;
       internal static int Quest1_ObjectiveProgressValue = -1;
       internal static int Quest1_ExtraValue = -1;
  
       /// <summary>
       /// Slot 2 fields, laid out and initialised like slot 1.
       /// </summary>
       internal static int Quest2_Level = -1;
       internal static int Quest2_ObjectiveType = -1;
       internal static int Quest2_ObjectiveTargetValue = -1;
       internal static int Quest2_ObjectiveProgressValue = -1;
       internal static int Quest2_ExtraValue = -1;

       /// <summary>
       /// Slot 3 fields, laid out and initialised like slot 1.
       /// </summary>
       internal static int Quest3_Level = -1;
       internal static int Quest3_ObjectiveType = -1;
       internal static int Quest3_ObjectiveTargetValue = -1;
       internal static int Quest3_ObjectiveProgressValue = -1;
       internal static int Quest3_ExtraValue = -1;

       /// <summary>
       /// Null until SetUpQuestList runs. After a full build it holds three QuestHelper entries,
       /// and each one is constructed with its own index from 0 to 2.
       /// </summary>
       internal static QuestHelper[] quests_list = null;

        /// <summary>
        /// With the default of -1, or when no list exists yet, this allocates a new three-entry
        /// array and fills every entry, replacing any earlier list. With an index and an existing
        /// list, it replaces only that entry, and an index of 3 or more changes nothing. For
        /// example, SetUpQuestList(1) on a built list puts a new QuestHelper(1) in entry 1 and
        /// keeps entries 0 and 2.
        /// </summary>
        internal static void SetUpQuestList(int ResetJustThisEntry = -1)
        {
            // Both conditions are needed. A single-entry reset on a null list would have no array
            // to write into, so that case falls through to the full build instead.
            if (ResetJustThisEntry != -1 && quests_list != null)
            {
                if (ResetJustThisEntry < 3)
                {
                    quests_list[ResetJustThisEntry] = new QuestHelper(ResetJustThisEntry);
                }
            }
            else
            {
                // The length of 3 agrees with the < 3 bound used for single-entry resets above.
                quests_list = new QuestHelper[3];
                for (int i = 0; i < quests_list.Length; i++)
                {
                    quests_list[i] = new QuestHelper(i);
                }
            }
        }

        internal static void CheckForNullQuests()
        {
        }

        /// <summary>
        /// Returns true when any type in questsarray equals the objective type stored in any of the
        /// three slots, comparing the enum values as ints. An empty array returns false. For
        /// example, if Quest2_ObjectiveType holds the int value of BeatLevel, passing { BeatLevel }
        /// returns true, while passing { KillMonster } returns false unless some slot holds
        /// KillMonster. The loop does not stop at the first match, which does not change the
        /// result.
        /// </summary>
        internal static bool CheckForDuplicates(QuestObjecteType[] questsarray)
        {
            bool BadTypesFound = false;

            for (int i = 0; i < questsarray.Length; i++)
            {
                // A slot still at its starting -1 matches only a type whose int value is -1.
                if (Quest1_ObjectiveType == (int)questsarray[i])
                {
                    BadTypesFound = true;
                }
                if (Quest2_ObjectiveType == (int)questsarray[i])
                {
                    BadTypesFound = true;
                }
                if (Quest3_ObjectiveType == (int)questsarray[i])
                {
                    BadTypesFound = true;
                }
            }

            return BadTypesFound;
        }
        
        /// <summary>
        /// Builds one new quest through the five out parameters: level, objective type number,
        /// target, progress and extra value. Progress always comes back as 0. The loop runs until a
        /// case sets QuestFound to true. Types whose case keeps it false, fails its gate, or has no
        /// case are simply drawn again. The target and extra values stay -1 unless the case that
        /// ends the loop sets them.
        /// </summary>
        internal static void SetNewQuest(Player localplayer, out int QuestLevel, out int Quest_ObjectiveType, out int Quest_ObjectiveTargetValue, out int Quest_ObjectiveProgressValue, out int Quest_ExtraValue)
        {
            QuestLevel = -1;
            Quest_ObjectiveTargetValue = -1;
            Quest_ObjectiveProgressValue = 0;
            Quest_ExtraValue = -1;

            // This is only a placeholder. After the loop it is overwritten with the number that
            // ended the loop.
            Quest_ObjectiveType = 0;

            int RndNumber = -1;

            // The level is drawn only once per call. Every retry resets QuestLevel to this
            // DrawnLevel, so the loop never draws a new level.
            QuestLevel = GetValidLevelNumber();
            int DrawnLevel = QuestLevel;

            bool QuestFound = false;
            while(QuestFound == false)
            {
                // Each roll starts from the drawn level and default target and extra values.
                QuestLevel = DrawnLevel;
                Quest_ObjectiveTargetValue = -1;
                Quest_ExtraValue = -1;
                // The number selects the objective type through the cast below. A number with no
                // matching case falls past the switch with QuestFound still false, so another
                // number is drawn.
                RndNumber = Game1.Rnd.Next( 1, 40);
                QuestObjecteType objectiveType = (QuestObjecteType)RndNumber;
                switch (objectiveType)
                {
                    // Always sets the level to -1 and uses a value from
                    // GameBalancing_DNADrop.GetRandomDNA as the extra value. The target is 1
                    // unless Next(0, 4) returns 0, in which case it comes from Next(2, 4).
                    case QuestObjecteType.KillMonster:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.KillMonster }) == false)
                        {
                            Quest_ExtraValue = GameBalancing_DNADrop.GetRandomDNA(localplayer, true);
                            if (Game1.Rnd.Next(0, 4) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }
                            QuestLevel = -1;
                            QuestFound = true;
                        }
                        break;
                    // Accepted whenever this type is not already held. Only the branch that draws
                    // a larger target from Next(2, 7) clears the level, so a target of 1 keeps the
                    // drawn level.
                    case QuestObjecteType.BeatLevelWithNoDamageForHero:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithNoDamageForHero }) == false)
                        {
                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 4) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 7);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }
                        }
                        break;
                    // Also refused while the hero no-damage type is held, so these two types are
                    // never accepted together. The level survives only when the target draw gives
                    // 1 and the later Next(0, 4) returns 0. Any other outcome sets the level to
                    // -1.
                    case QuestObjecteType.BeatLevelWithNoDamageForMonsters:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithNoDamageForHero, QuestObjecteType.BeatLevelWithNoDamageForMonsters }) == false)
                        {
                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 7) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }
                            if (Game1.Rnd.Next(0, 4) > 0)
                            {
                                QuestLevel = -1;
                            }
                        }
                        break;

                    // An extra Next(0, 5) gate comes before the duplicate check. When that gate
                    // fails, nothing is set and the loop draws again. The type is also refused
                    // while either of the other two no-damage types is held.
                    case QuestObjecteType.BeatLevelWithNoDamageForWholeParty:
                        if (Game1.Rnd.Next(0, 5) == 0)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithNoDamageForWholeParty, QuestObjecteType.BeatLevelWithNoDamageForHero, QuestObjecteType.BeatLevelWithNoDamageForMonsters }) == false)
                            {
                                QuestFound = true;
                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                                    QuestLevel = -1;
                                }
                                else
                                {
                                    Quest_ObjectiveTargetValue = 1;
                                }
                                // As in the monster no-damage case, the level is kept only when
                                // the target stayed 1 and this Next(0, 4) returns 0.
                                if (Game1.Rnd.Next(0, 4) > 0)
                                {
                                    QuestLevel = -1;
                                }
                            }
                        }
                        break;
                    // The target is 1 or a Next(2, 4) draw, and choosing it never touches the
                    // level. The level is kept only when this second Next(0, 4) returns 0.
                    case QuestObjecteType.BeatLevelWithNoMonsters:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithNoMonsters }) == false)
                        {

                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 4) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }
                            if (Game1.Rnd.Next(0, 4) > 0)
                            {
                                QuestLevel = -1;
                            }
                        }
                        break;


                    // This case never changes QuestLevel, so an accepted BeatLevel quest always
                    // carries the drawn level number.
                    case QuestObjecteType.BeatLevel:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevel }) == false)
                        {
                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 3) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 5);
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }


                            if (Game1.Rnd.Next(0, 6) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }
                        }
                        break;
                    // Offered only when Player.UnlockedLevelsPerArea[1] is above 3, and refused
                    // while any of the three element types is held. Even when both checks pass,
                    // this case leaves QuestFound false. The loop therefore draws again, and the
                    // next pass resets the target and level set here.
                    case QuestObjecteType.BeatLevelWithFireElement:
                        if (Player.UnlockedLevelsPerArea[1] > 3)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithWaterElemental, QuestObjecteType.BeatLevelWithWood, QuestObjecteType.BeatLevelWithFireElement }) == false)
                            {
                                QuestFound = false;
                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 5);
                                }
                                else
                                {
                                    Quest_ObjectiveTargetValue = 1;
                                }

                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    QuestLevel = -1;
                                }
                            }
                        }
                        break;
                    // Uses the same area gate, duplicate set and retry behaviour as the fire
                    // element case.
                    case QuestObjecteType.BeatLevelWithWaterElemental:
                        if (Player.UnlockedLevelsPerArea[1] > 3)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithWaterElemental, QuestObjecteType.BeatLevelWithWood, QuestObjecteType.BeatLevelWithFireElement }) == false)
                            {
                                QuestFound = false;
                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 5);
                                }
                                else
                                {
                                    Quest_ObjectiveTargetValue = 1;
                                }

                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    QuestLevel = -1;
                                }
                            }
                        }
                        break;
                     // Uses the same area gate, duplicate set and retry behaviour as the fire
                     // element case.
                     case QuestObjecteType.BeatLevelWithWood:
                        if (Player.UnlockedLevelsPerArea[1] > 3)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithWaterElemental, QuestObjecteType.BeatLevelWithWood, QuestObjecteType.BeatLevelWithFireElement }) == false)
                            {
                                QuestFound = false;
                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 5);
                                }
                                else
                                {
                                    Quest_ObjectiveTargetValue = 1;
                                }

                                if (Game1.Rnd.Next(0, 4) == 0)
                                {
                                    QuestLevel = -1;
                                }
                            }
                        }
                        break;
                    // The target comes from Next(5, 13), and the level is cleared unless Next(0,
                    // 2) returns 0. Once the level is cleared, a further draw may swap in a small
                    // target and a DNA extra value. QuestFound stays false, so these values last
                    // only until the next pass resets them.
                    case QuestObjecteType.CaptureMonster:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.CaptureMonster }) == false)
                        {
                            QuestFound = false; ;
                            Quest_ObjectiveTargetValue = Game1.Rnd.Next(5, 13);

                            if (Game1.Rnd.Next(0, 2) != 0)
                            {
                                QuestLevel = -1;
                            }
                            if (QuestLevel == -1)
                            {

                                if (Game1.Rnd.Next(0, 2) == 0)
                                {
                                    Quest_ObjectiveTargetValue = Game1.Rnd.Next(1, 3);
                                    Quest_ExtraValue = GameBalancing_DNADrop.GetRandomDNA(localplayer, true);
                                }
                            }
                        }
                        break;

                    // Gated by Next(0, 4) before the duplicate check. The Next(1, 6) draw is
                    // folded into two outcomes: values above 4 give 1 and all others give 2, so a
                    // draw of 5 yields 1 and a draw of 3 yields 2. The level is cleared only when
                    // Next(0, 7) returns 0.
                    case QuestObjecteType.BeatLevelWithOnlyOneDice:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.BeatLevelWithOnlyOneDice }) == false)
                            {
                                QuestFound = true;
                                if (Game1.Rnd.Next(0, 7) == 0)
                                {
                                    QuestLevel = -1;
                                }
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(1, 6);
                                if (Quest_ObjectiveTargetValue > 4)
                                {
                                    Quest_ObjectiveTargetValue = 1;
                                }
                                else
                                {
                                    Quest_ObjectiveTargetValue = 2;
                                }
                            }
                        }
                        break;
                    // Gated by Next(0, 4), but QuestFound stays false, so whatever is set here is
                    // reset by the next pass.
                    case QuestObjecteType.CatchMultipleMonstersInOneRun:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.CatchMultipleMonstersInOneRun }) == false)
                            {
                                QuestFound = false;
                                Quest_ExtraValue = Game1.Rnd.Next(2, 5);
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(1, 8);
                                // Draws above 2 collapse to 1, so the target can only be 1 or 2.
                                if (Quest_ObjectiveTargetValue > 2)
                                {
                                    Quest_ObjectiveTargetValue = 1;
                                }
                                if (Game1.Rnd.Next(0, 3) == 0)
                                {
                                    QuestLevel = -1;
                                }
                                Quest_ExtraValue = 2;
                            }
                        }
                        break;
                    // Only ever leaves QuestFound false, so drawing this type always leads to
                    // another draw.
                    case QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage }) == false)
                        {
                            QuestFound = false;
                        }
                        break;

                    // Requires the wizard entry of localplayer.heroes, indexed by the HeroType
                    // value, to be unlocked. None of the four Use...ToBeatLevel types is accepted
                    // while another of them is held. The level is always -1 and the target is a
                    // Next(10, 25) draw.
                    case QuestObjecteType.UseWizardToDeatLevel:
                        if (localplayer.heroes[(int)HeroType.Wizard].IsUnlocked == true)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToDeatLevel, QuestObjecteType.UseNinJaToBeatLevel, QuestObjecteType.UseHunterToCompleteLevel, QuestObjecteType.UseAdventurerToBeatLevel }) == false)
                            {
                                QuestFound = true;
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 25);
                                QuestLevel = -1;
                            }
                        }
                        break;
                    // Works the same as the wizard case but checks the ninja unlock.
                    case QuestObjecteType.UseNinJaToBeatLevel:
                        if (localplayer.heroes[(int)HeroType.Ninja].IsUnlocked == true)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToDeatLevel, QuestObjecteType.UseNinJaToBeatLevel, QuestObjecteType.UseHunterToCompleteLevel, QuestObjecteType.UseAdventurerToBeatLevel }) == false)
                            {
                                QuestFound = true;
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 25);
                                QuestLevel = -1;
                            }
                        }
                        break;
                    // Works the same as the wizard case but checks the hunter unlock.
                    case QuestObjecteType.UseHunterToCompleteLevel:
                        if (localplayer.heroes[(int)HeroType.Hunter].IsUnlocked == true)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToDeatLevel, QuestObjecteType.UseNinJaToBeatLevel, QuestObjecteType.UseHunterToCompleteLevel, QuestObjecteType.UseAdventurerToBeatLevel }) == false)
                            {
                                QuestFound = true;
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 25);
                                QuestLevel = -1;
                            }
                        }
                        break;
                    // Unlike the other three hero cases, this one has no unlock check, so only the
                    // duplicate set can refuse it.
                    case QuestObjecteType.UseAdventurerToBeatLevel:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToDeatLevel, QuestObjecteType.UseNinJaToBeatLevel, QuestObjecteType.UseHunterToCompleteLevel, QuestObjecteType.UseAdventurerToBeatLevel }) == false)
                        {
                            QuestFound = true;
                            Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 25);
                            QuestLevel = -1;
                        }
                        break;

                    // Gated by Next(0, 4), the wizard unlock and the catch-specific-monster
                    // duplicate set. QuestFound stays false afterwards, so the loop draws again.
                    case QuestObjecteType.UseWizardToCatchSpecificMonster:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            if (localplayer.heroes[(int)HeroType.Wizard].IsUnlocked == true)
                            {
                                if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToCatchSpecificMonster, QuestObjecteType.UseNinJaToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster }) == false)
                                {
                                    QuestFound = false;
                                    if (Game1.Rnd.Next(0, 8) == 0)
                                    {
                                        Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                                    }
                                    else
                                    {
                                        Quest_ObjectiveTargetValue = 1;
                                    }
                                    Quest_ExtraValue = GameBalancing_DNADrop.GetRandomDNA(localplayer, true);
                                    QuestLevel = -1;
                                }
                            }
                        }
                        break;
                    // Works the same as the wizard catch case but checks the ninja unlock, and
                    // likewise never ends the loop.
                    case QuestObjecteType.UseNinJaToCatchSpecificMonster:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            if (localplayer.heroes[(int)HeroType.Ninja].IsUnlocked == true)
                            {
                                if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToCatchSpecificMonster, QuestObjecteType.UseNinJaToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster }) == false)
                                {
                                    QuestFound = false;
                                    if (Game1.Rnd.Next(0, 8) == 0)
                                    {
                                        Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                                    }
                                    else
                                    {
                                        Quest_ObjectiveTargetValue = 1;
                                    }
                                    QuestLevel = -1;
                                    Quest_ExtraValue = GameBalancing_DNADrop.GetRandomDNA(localplayer, true);
                                }
                            }
                        }
                        break;
                    // Works the same as the wizard catch case but checks the hunter unlock, and
                    // likewise never ends the loop.
                    case QuestObjecteType.UseHunterToCatchSpecificMonster:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            if (localplayer.heroes[(int)HeroType.Hunter].IsUnlocked == true)
                            {
                                if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToCatchSpecificMonster, QuestObjecteType.UseNinJaToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster }) == false)
                                {
                                    QuestFound = false;


                                    if (Game1.Rnd.Next(0, 8) == 0)
                                    {
                                        Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                                    }
                                    else
                                    {
                                        Quest_ObjectiveTargetValue = 1;
                                    }
                                
                                }
                                QuestLevel = -1;
                                Quest_ExtraValue = GameBalancing_DNADrop.GetRandomDNA(localplayer, true);
                            }
                        }
                        break;
                    // Has only the random gate and the duplicate set, with no unlock check, and
                    // never ends the loop.
                    case QuestObjecteType.UseAdventurerToCatchSpecificMonster:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            {
                                if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.UseWizardToCatchSpecificMonster, QuestObjecteType.UseNinJaToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster, QuestObjecteType.UseHunterToCatchSpecificMonster }) == false)
                                {
                                    QuestFound = false;
                                    if (Game1.Rnd.Next(0, 8) == 0)
                                    {
                                        Quest_ObjectiveTargetValue = Game1.Rnd.Next(2, 4);
                                    }
                                    else
                                    {
                                        Quest_ObjectiveTargetValue = 1;
                                    }
                                                         
                                }


                                Quest_ExtraValue = 
                                QuestLevel = -1;
                                Quest_ExtraValue = GameBalancing_DNADrop.GetRandomDNA(localplayer, true);
                            }
                        }
                        break;
                    // The target is a Next(5, 10) draw multiplied by ten, so a draw of 7 asks for
                    // 70, and the level is always -1. This case checks only its own type, while
                    // the triples and in-a-level cases also check for this one.
                    case QuestObjecteType.RollThisManyDoubles:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.RollThisManyDoubles }) == false)
                        {
                            QuestFound = true;
                            Quest_ObjectiveTargetValue = Game1.Rnd.Next(5, 10);
                            Quest_ObjectiveTargetValue *= 10;
                            QuestLevel = -1;
                        }
                        break;
                    // Gated by Next(0, 6) and refused while any of the three doubles or triples
                    // types is held. The target comes from Next(1, 4), and the level is always
                    // cleared.
                    case QuestObjecteType.RollThisManyTriples:
                        if (Game1.Rnd.Next(0, 6) == 0)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.RollThisManyDoubles, QuestObjecteType.RollThisManyTriples, QuestObjecteType.RollThisManyDoublesInALevel }) == false)
                            {
                                QuestFound = true;
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(1, 4);
                                QuestLevel = -1;
                            }
                        }
                        break;
                    // Gated by Next(0, 4), but QuestFound stays false, so the loop continues.
                    case QuestObjecteType.RollThisManyDoublesInALevel:
                        if (Game1.Rnd.Next(0, 4) == 0)
                        {
                            if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.RollThisManyDoubles, QuestObjecteType.RollThisManyTriples, QuestObjecteType.RollThisManyDoublesInALevel }) == false)
                            {
                                QuestFound = false;
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(5, 10);
                            }
                        }
                        break;
                    // Leaves QuestFound false whatever the duplicate check returns, so this type
                    // always leads to another draw.
                    case QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow }) == false)
                        {
                            QuestFound = false;
                        }
                        break;
                    // No checks at all; drawing this type only leads to another draw.
                    case QuestObjecteType.OneHitKOABoss:
                        QuestFound = false;
                        break;

                    // Sets the extra and target values but keeps QuestFound false, so the next
                    // pass resets both.
                    case QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon }) == false)
                        {
                            QuestFound = false;
                            Quest_ExtraValue = Game1.Rnd.Next(5, 25);
                            Quest_ObjectiveTargetValue = Game1.Rnd.Next(1, 4);
                        }
                        break;

                    // No checks at all; drawing this type only leads to another draw.
                    case QuestObjecteType.UnequipAllItemsAndStillFinishTheDungeonWithNoDamage:
                        QuestFound = false;
                        break;

                    // No checks at all; drawing this type only leads to another draw.
                    case QuestObjecteType.WinThisManyPVPBattlesInARow:
                        QuestFound = false;
                        break;

                    // No checks at all; drawing this type only leads to another draw.
                    case QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom:
                        QuestFound = false;
                        break;
                    // The two target ranges match the ones in the rare-monster kill case, but
                    // QuestFound stays false, so the loop continues.
                    case  QuestObjecteType.KillThisManyEnemiesInThisDungaon:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.KillThisManyEnemiesInThisDungaon }) == false)
                        {
                            QuestFound = false;
                            if (Game1.Rnd.Next(0, 2) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(20, 40);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(4, 10);
                            }
                        }
                        break;

                    // Uses the same ranges as the case above and likewise never ends the loop.
                    case QuestObjecteType.EncounterThisManyRareMonsters:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.EncounterThisManyRareMonsters }) == false)
                        {
                            QuestFound = false;
                            if (Game1.Rnd.Next(0, 2) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(20, 40);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(4, 10);
                            }
                        }
                        break;

                    // When Next(0, 2) returns 0, the quest asks for a larger Next(20, 40) count
                    // with no level. Otherwise it asks for a Next(4, 10) count on the drawn level.
                    case QuestObjecteType.KillThisManyRareMonsters:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.KillThisManyRareMonsters }) == false)
                        {
                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 2) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(20, 40);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(4, 10);
                            }
                        }
                        break;

                    // Uses the same split as the rare-monster kill case, with Next(10, 20) for the
                    // quest that has no level and Next(1, 5) for the one on the drawn level.
                    case QuestObjecteType.CaptureThisManyRareMonsters:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.CaptureThisManyRareMonsters }) == false)
                        {
                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 2) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 20);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(1, 5);
                            }
                        }
                        break;

                    // Leaves QuestFound false whatever the duplicate check returns, so the loop
                    // draws again.
                    case QuestObjecteType.KillABossWithPoison:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.KillABossWithPoison }) == false)
                        {
                            QuestFound = false;
                        }
                        break;

                    // Leaves QuestFound false whatever the duplicate check returns, so the loop
                    // draws again.
                    case QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth }) == false)
                        {
                            QuestFound = false;
                        }
                        break;

                    // Sets a Next(10, 25) target but keeps QuestFound false, so the next pass
                    // resets it.
                    case QuestObjecteType.MakeAnAttackWithThisManyRiskyDice:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.MakeAnAttackWithThisManyRiskyDice }) == false)
                        {
                            QuestFound = false;
                            Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 25);
                        }
                        break;
                    // When Next(0, 2) returns 0, the target is a Next(10, 20) count with no level.
                    // Otherwise it is a Next(3, 6) count on the drawn level.
                    case QuestObjecteType.FindAnItemInThisDungeon:
                       if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.FindAnItemInThisDungeon }) == false)
            			{
            			    QuestFound = true;
                            if (Game1.Rnd.Next(0, 2) == 0)
                            {
            				    Quest_ObjectiveTargetValue = Game1.Rnd.Next(10, 20);  
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(3, 6);
                            }
            			}
                       break;

                    // When Next(0, 2) returns 0, the target is a Next(5, 10) count with no level.
                    // Otherwise the target is a single find on the drawn level.
                    case QuestObjecteType.FindAShardInThisDungeon:
                        if (CheckForDuplicates(new QuestObjecteType[]{ QuestObjecteType.FindAShardInThisDungeon }) == false)
                        {
                            QuestFound = true;
                            if (Game1.Rnd.Next(0, 2) == 0)
                            {
                                Quest_ObjectiveTargetValue = Game1.Rnd.Next(5, 10);
                                QuestLevel = -1;
                            }
                            else
                            {
                                Quest_ObjectiveTargetValue = 1;
                            }
                        }
                        break;


                }

            }

            // This runs only after a case set QuestFound, so the number written here is the one
            // that case accepted. It equals that enum value because the switch used the same cast.
            Quest_ObjectiveType = RndNumber;
        }

        /// <summary>
        /// Picks one unlocked level across the five areas, weighting each area by its count in
        /// Player.UnlockedLevelsPerArea, and encodes it as area * 100 + index + 1. The draw walks
        /// the areas in order, subtracting each count until the remainder fits inside one area. For
        /// example, with counts 5, 3, 0, 0, 0 the total is 8. A draw of 6 passes area 0 (6 - 5 =
        /// 1), lands in area 1 and returns 100 + 1 + 1 = 102, while a draw of 2 returns 3.
        /// </summary>
        static int GetValidLevelNumber()
        {
            bool DungeonFound = false;
            // Reads the first five entries, so UnlockedLevelsPerArea must have at least five.
            int GetCombinedCampaignValue = Player.UnlockedLevelsPerArea[0] +
                Player.UnlockedLevelsPerArea[1] +
                Player.UnlockedLevelsPerArea[2] +
                Player.UnlockedLevelsPerArea[3] +
                Player.UnlockedLevelsPerArea[4];

            int RndNumber = Game1.Rnd.Next(0, GetCombinedCampaignValue);
            int LevelWendIn = 0;
            // Each later area block runs only while DungeonFound is false. Once an area takes the
            // draw, the remainder stops shrinking and stays below that area's count.
            if (RndNumber < Player.UnlockedLevelsPerArea[0])
            {
                DungeonFound = true;
                LevelWendIn = 0;
            }
            else
            {
                RndNumber = RndNumber - Player.UnlockedLevelsPerArea[0];
            }
            if (DungeonFound == false)
            {
                if (RndNumber < Player.UnlockedLevelsPerArea[1])
                {
                    DungeonFound = true;
                    LevelWendIn = 1;
                }
                else
                {
                    RndNumber = RndNumber - Player.UnlockedLevelsPerArea[1];
                }
            }

            if (DungeonFound == false)
            {
                if (RndNumber < Player.UnlockedLevelsPerArea[2])
                {
                    DungeonFound = true;
                    LevelWendIn = 2;
                }
                else
                {
                    RndNumber = RndNumber - Player.UnlockedLevelsPerArea[2];
                }
            }
            if (DungeonFound == false)
            {
                if (RndNumber < Player.UnlockedLevelsPerArea[3])
                {
                    DungeonFound = true;
                    LevelWendIn = 3;
                }
                else
                {
                    RndNumber = RndNumber - Player.UnlockedLevelsPerArea[3];
                }
            }
            if (DungeonFound == false)
            {
                if (RndNumber < Player.UnlockedLevelsPerArea[4])
                {
                    DungeonFound = true;
                    LevelWendIn = 4;
                }
                else
                {
                    RndNumber = RndNumber - Player.UnlockedLevelsPerArea[4];
                }
            }

            //if player has unlocked more Dungeons, but not reached them, set the Dindfale found to false and pick just unlocked dungeons.
            if (Player.UnlockedLevelsPerArea[LevelWendIn] < RndNumber)
            {
                // This can run only when no area took the draw, because a matched remainder is
                // always below its own area's count. In that case LevelWendIn is still 0, so the
                // number falls back to area 0's count.
                DungeonFound = false;
                RndNumber = Player.UnlockedLevelsPerArea[LevelWendIn];
            }

            // The area becomes the hundreds part and the 0-based index becomes 1-based, so the
            // first level of area 2 is encoded as 201.
            LevelWendIn *= 100;
            RndNumber += LevelWendIn;
            RndNumber++;

            return RndNumber;

        }

        /// <summary>
        /// Passes the win flag to questentrymanager.LevelJustCompleted and does nothing else. No
        /// quest slot field is read or changed here.
        /// </summary>
        internal static void CheckForCompletedQuestsAtResultsSetUp(QuestEntryManager questentrymanager, bool BattleIsWin)
        {
            questentrymanager.LevelJustCompleted(BattleIsWin);
        }




    }
}
