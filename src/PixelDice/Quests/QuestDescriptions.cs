/*
 * Turns a quest's stored numbers into display text. GetQuestDescriptions first works out a map
 * zone and an in-zone level from the quest level. It then switches on the objective type to build
 * a title and a "progress/target" line that ends in a localized unit suffix. GetDetailTextSTring
 * switches on the same objective type to pick a longer description, which the detail page's text
 * box shows for quest slot 0, 1 or 2. Both methods are static and keep no state of their own.
 * Every result comes from the arguments plus lookups of localized text by numeric ID, Game1's
 * level names and the MonsterData name table.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine.Rendering;

namespace PixelDice.Quests
{
    /// <summary>
    /// Holds only static methods and no fields, so a call's output depends only on its arguments
    /// and on the text and monster tables it reads.
    /// </summary>
    class QuestDescriptions
    {
        /// <summary>
        /// Builds the title, level name and progress text for one quest from its level, objective
        /// type, target, progress and extra value. PercentProgress is always returned as 0, and
        /// types not listed keep an empty title and a single-space progress string.
        /// </summary>
        internal static void GetQuestDescriptions(out string TitleString, out string LevelString, out string Progressstring, out float PercentProgress, int Quest_Level, QuestObjecteType Quest_ObjectiveType, int Quest_ObjectiveTargetValue, int Quest_ObjectiveProgressValue, int QuestExtraValue)
        {
            // C# requires every out parameter to be set on all paths, so these starting values are
            // what the caller gets for any output that a later branch leaves untouched.
            TitleString = "";
            // Both branches of the level check below overwrite this.
            LevelString = "";
            // This empty value is never returned, because the line just before the switch replaces
            // it with a single space.
            Progressstring = "";
            PercentProgress = 0;

            // -1 means the quest has no level; the level name then falls back to a fixed localized
            // string instead of a zone lookup.
            if (Quest_Level != -1)
            {
                // This is left unassigned here and is only read after the modulo below gives it a
                // value.
                int AdjustedLevel;
                WorldMapZone mapzone = WorldMapZone.RiskyTower;
                // Each block of 100 quest levels maps to one zone: 0-99 NearbyVillage, 100-199
                // ValleyofTombs, 200-299 CavesofHotFire, 300-399 ForestofTrees, and 400 or more
                // Lake. The RiskyTower default is always overwritten, because the final else
                // catches every remaining value.
                if (Quest_Level < 100)
                {
                    // A negative level other than -1 also lands here. The C# remainder keeps the
                    // sign, so -5 yields an in-zone level of -5, and GetLevelName is then called
                    // with -6.
                    mapzone = WorldMapZone.NearbyVillage;
                }
                else if (Quest_Level < 200)
                {
                    // For example, 150 lands here, gives an in-zone level of 50, and is looked up
                    // as index 49.
                    mapzone = WorldMapZone.ValleyofTombs;
                }
                else if (Quest_Level < 300)
                {
                    mapzone = WorldMapZone.CavesofHotFire;
                }
                else if (Quest_Level < 400)
                {
                    mapzone = WorldMapZone.ForestofTrees;
                }
                else
                {
                    // This branch has no upper bound, so 512 also maps to Lake with in-zone level
                    // 12, exactly like 412.
                    mapzone = WorldMapZone.Lake;
                }

                
                // The level within the zone is the last two digits, so 237 gives 37 in
                // CavesofHotFire. A multiple of 100 gives 0, and the lookup below then receives
                // -1.
                AdjustedLevel = Quest_Level % 100;
               
                // GetLevelName receives a zero-based index, so level 37 is looked up as 36.
                LevelString = Game1.GetLevelName(AdjustedLevel - 1, mapzone);               
               
            }
            else
            {
                // The level text for a levelless quest is the same fixed string, whatever the
                // other arguments are.
                LevelString = SEngine.Localization.Localization.GetText(2649);
            }

            // A single space, not an empty string, is what an unhandled objective type shows as
            // progress.
            Progressstring = " ";

            // Every progress string has the form "progress/target" followed by a localized unit
            // suffix, so 3 of 10 reads "3/10" plus the suffix. The suffix ID differs by objective,
            // with 2634 for levels, 2635 for kills and 2632 for captures.
            switch (Quest_ObjectiveType)
            {
                // This is the only case that rewrites QuestExtraValue. The parameter is a by-value
                // int, so the substitution stays inside this call and the caller's value is
                // unchanged.
                case QuestObjecteType.KillMonster:

                    // -1 means no specific monster. It is replaced with index 1 so the lookup
                    // below still finds a name, which means the title always names the monster at
                    // index 1.
                    if (QuestExtraValue == -1) { QuestExtraValue = 1; }

                    // QuestExtraValue is used directly as an index into monstersdataobjects, so it
                    // must be a valid monster index here.
                    TitleString = SEngine.Localization.Localization.GetText(2420) + MonsterData.monstersdataobjects[QuestExtraValue].Name;
                    // Both numbers are printed as given and nothing clamps them. Progress past the
                    // target, such as 12 of 10, shows as "12/10", and a zero target shows as
                    // "0/0".
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2635);

                    break;

                // The eight cases from here through BeatLevelWithWood take title IDs 2421 to 2428
                // in order. They differ only in that ID and share the level suffix 2634.
                case QuestObjecteType.BeatLevelWithNoDamageForHero:

                    TitleString = SEngine.Localization.Localization.GetText(2421);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithNoDamageForMonsters:

                    TitleString = SEngine.Localization.Localization.GetText(2422);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithNoDamageForWholeParty:

                    TitleString = SEngine.Localization.Localization.GetText(2423);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithNoMonsters:

                    TitleString = SEngine.Localization.Localization.GetText(2424);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevel:

                    TitleString = SEngine.Localization.Localization.GetText(2425);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithFireElement:

                    TitleString = SEngine.Localization.Localization.GetText(2426);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithWaterElemental:

                    TitleString = SEngine.Localization.Localization.GetText(2427);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithWood:

                    TitleString = SEngine.Localization.Localization.GetText(2428);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.CaptureMonster:

                    // Unlike KillMonster, a capture quest with no specific monster gets its own
                    // title (2430) rather than a substituted monster name.
                    if (QuestExtraValue == -1)
                    { TitleString = SEngine.Localization.Localization.GetText(2430) ; }
                    else
                    {
                        TitleString = SEngine.Localization.Localization.GetText(2429);
                        // Any QuestExtraValue other than -1 reaches the indexer here, so it must
                        // be a valid index into monstersdataobjects. The name is joined to text
                        // 2429 with no separator, so any spacing must come from the localized
                        // text.
                        TitleString = TitleString + MonsterData.monstersdataobjects[QuestExtraValue].Name;
                    }

                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.BeatLevelWithOnlyOneDice:

                    TitleString = SEngine.Localization.Localization.GetText(2583);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                // Catch counts use the capture suffix 2632, the same one the class-specific catch
                // cases further down use.
                case QuestObjecteType.CatchMultipleMonstersInOneRun:

                    TitleString = SEngine.Localization.Localization.GetText(2604);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;

                case QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage:

                    // This type has no title text, only progress.
                    TitleString = "";
                    // The progress line is still built for this type, so its quest row shows a
                    // count even though the title is blank.
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;


                // The four class-specific level cases differ only in the class name passed into
                // format 2582. Each shows the level suffix 2634.
                case QuestObjecteType.UseWizardToDeatLevel:

                    // Text 2582 is a format string whose placeholder takes the hero class name.
                    // 1241, 1243, 1252 and 1242 are the class names used for the wizard, ninja,
                    // hunter and adventurer cases below.
                    TitleString = string.Format(SEngine.Localization.Localization.GetText(2582),SEngine.Localization.Localization.GetText(1241));
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;


                case QuestObjecteType.UseNinJaToBeatLevel:

                    // string.Format throws a FormatException if text 2582 contains a placeholder
                    // index above 0, because only one argument is supplied. If it has no
                    // placeholder, the class name is simply dropped.
                    TitleString = string.Format(SEngine.Localization.Localization.GetText(2582),SEngine.Localization.Localization.GetText(1243));
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.UseHunterToCompleteLevel:

                    TitleString = string.Format(SEngine.Localization.Localization.GetText(2582),SEngine.Localization.Localization.GetText(1252));
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.UseAdventurerToBeatLevel:

                    TitleString = string.Format(SEngine.Localization.Localization.GetText(2582), SEngine.Localization.Localization.GetText(1242));
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                // The four class-specific catch cases fill format 2584 with the class name, then
                // append the monster name or the fixed text, and show the capture suffix 2632.
                case QuestObjecteType.UseWizardToCatchSpecificMonster:

                    if (QuestExtraValue == -1)
                    {
                        // With no specific monster, the literal "AnyMonster" is appended and is
                        // not localized. The other class-specific catch cases below follow the
                        // same pattern.
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584),SEngine.Localization.Localization.GetText(1241)) + "AnyMonster";
                    }
                    else
                    {
                        // The formatted class text and the monster name are joined with no
                        // separator, the same as in the KillMonster and CaptureMonster titles.
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1241)) + MonsterData.monstersdataobjects[QuestExtraValue].Name;
                    }

                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;


                case QuestObjecteType.UseNinJaToCatchSpecificMonster:

                    if (QuestExtraValue == -1)
                    {
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1243)) + "AnyMonster";
                    }
                    else
                    {
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1243)) + MonsterData.monstersdataobjects[QuestExtraValue].Name;
                    }


                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;

                case QuestObjecteType.UseHunterToCatchSpecificMonster:

                    if (QuestExtraValue == -1)
                    {
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1252)) + "AnyMonster";
                    }
                    else
                    {
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1252)) + MonsterData.monstersdataobjects[QuestExtraValue].Name;
                    }


                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;


                case QuestObjecteType.UseAdventurerToCatchSpecificMonster:

                    if (QuestExtraValue == -1)
                    {
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1242)) + "AnyMonster";
                    }
                    else
                    {
                        TitleString = string.Format(SEngine.Localization.Localization.GetText(2584), SEngine.Localization.Localization.GetText(1242)) + MonsterData.monstersdataobjects[QuestExtraValue].Name;
                    }


                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;

                // The plain doubles and triples roll counts share suffix 2633, and no other case
                // uses it.
                case QuestObjecteType.RollThisManyDoubles:

                    TitleString = SEngine.Localization.Localization.GetText(2585);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2633);

                    break;

                case QuestObjecteType.RollThisManyTriples:

                    TitleString = SEngine.Localization.Localization.GetText(2586);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2633);

                    break;

                case QuestObjecteType.RollThisManyDoublesInALevel:

                    // The title is the plain doubles title (2585) followed by text 2587, so the
                    // two strings must read correctly when joined.
                    TitleString = SEngine.Localization.Localization.GetText(2585) + SEngine.Localization.Localization.GetText(2587);
                    // Unlike the two plain roll cases above, this per-level variant counts with
                    // the level suffix 2634 instead of 2633.
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow:

                    TitleString = SEngine.Localization.Localization.GetText(2588);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.OneHitKOABoss:

                    TitleString = SEngine.Localization.Localization.GetText(2589);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon:

                    // Here QuestExtraValue is not a monster index. It is printed after a colon as
                    // a number, so an extra value of 5 gives "title: 5".
                    TitleString = SEngine.Localization.Localization.GetText(2590) + ": " + QuestExtraValue;
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.UnequipAllItemsAndStillFinishTheDungeonWithNoDamage:

                    TitleString = SEngine.Localization.Localization.GetText(2591);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.WinThisManyPVPBattlesInARow:

                    // No title text exists for this objective. The treasure-chest case below
                    // behaves the same way.
                    TitleString = "";
                    // The progress line is still built with the level suffix, so only the title is
                    // blank for this objective.
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                case QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom:

                    TitleString = ""; 
                    // Treasure chest counts are the only progress that ends in suffix 2636.
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2636);

                    break;

                // Suffix 2635 is shared by the four kill objectives: KillMonster, this one,
                // KillThisManyRareMonsters and KillABossWithPoison.
                case QuestObjecteType.KillThisManyEnemiesInThisDungaon:

                    TitleString = SEngine.Localization.Localization.GetText(2592);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2635);

                    break;

                // Suffix 2637 is shared by rare monster encounters and by the item and shard finds
                // below.
                case QuestObjecteType.EncounterThisManyRareMonsters:

                    TitleString = SEngine.Localization.Localization.GetText(2593);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2637);

                    break;

                case QuestObjecteType.KillThisManyRareMonsters:

                    TitleString = SEngine.Localization.Localization.GetText(2594);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2635);

                    break;

                case QuestObjecteType.CaptureThisManyRareMonsters:

                    TitleString = SEngine.Localization.Localization.GetText(2595);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2632);

                    break;

                case QuestObjecteType.KillABossWithPoison:

                    TitleString = SEngine.Localization.Localization.GetText(2596);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2635);

                    break;

                // No health check happens here. The case only picks title 2597 and the level
                // suffix 2634, whatever the progress values are.
                case QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth:

                    TitleString = SEngine.Localization.Localization.GetText(2597);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2634);

                    break;

                // Suffix 2638 appears only for this risky dice attack count.
                case QuestObjecteType.MakeAnAttackWithThisManyRiskyDice:

                    TitleString = SEngine.Localization.Localization.GetText(2598);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2638);

                    break;

                case QuestObjecteType.FindAnItemInThisDungeon:

                    TitleString = SEngine.Localization.Localization.GetText(2599);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2637);

                    break;

                case QuestObjecteType.FindAShardInThisDungeon:

                    TitleString = SEngine.Localization.Localization.GetText(2600);
                    Progressstring = Quest_ObjectiveProgressValue.ToString() + "/" + Quest_ObjectiveTargetValue.ToString() + SEngine.Localization.Localization.GetText(2637);

                    break;

                // LevelString is already set before the switch, so an objective type with no case
                // here still gets a level name next to its blank title.
                default: break;


            }

        }

        /// <summary>
        /// Returns the long description for an objective type. Unlisted types return a single
        /// space, while the PVP and treasure-chest types return an empty string.
        /// </summary>
        internal static string GetDetailTextSTring(QuestObjecteType Quest_ObjectiveType)
        {
            // The space fallback matches the Progressstring fallback in GetQuestDescriptions, so
            // an unlisted type gives a blank-looking but non-empty text in both places.
            string Detailstring = " ";

            // The first thirteen cases, KillMonster through CatchAspecificMonsterAndTakeNoDamage,
            // take detail IDs 2605 to 2617 in order. These are separate from the title IDs used by
            // GetQuestDescriptions.
            switch (Quest_ObjectiveType)
            {
                case QuestObjecteType.KillMonster:

                    Detailstring = SEngine.Localization.Localization.GetText(2605);

                    break;

                case QuestObjecteType.BeatLevelWithNoDamageForHero:

                    Detailstring = SEngine.Localization.Localization.GetText(2606);

                    break;

                case QuestObjecteType.BeatLevelWithNoDamageForMonsters:

                    Detailstring = SEngine.Localization.Localization.GetText(2607);

                    break;

                case QuestObjecteType.BeatLevelWithNoDamageForWholeParty:

                    Detailstring = SEngine.Localization.Localization.GetText(2608);

                    break;

                case QuestObjecteType.BeatLevelWithNoMonsters:

                    Detailstring = SEngine.Localization.Localization.GetText(2609);

                    break;

                case QuestObjecteType.BeatLevel:

                    Detailstring = SEngine.Localization.Localization.GetText(2610);

                    break;

                case QuestObjecteType.BeatLevelWithFireElement:

                    Detailstring = SEngine.Localization.Localization.GetText(2611);

                    break;

                case QuestObjecteType.BeatLevelWithWaterElemental:

                    Detailstring = SEngine.Localization.Localization.GetText(2612);

                    break;

                case QuestObjecteType.BeatLevelWithWood:

                    Detailstring = SEngine.Localization.Localization.GetText(2613);

                    break;

                case QuestObjecteType.CaptureMonster:

                    Detailstring = SEngine.Localization.Localization.GetText(2614);

                    break;

                case QuestObjecteType.BeatLevelWithOnlyOneDice:

                    Detailstring = SEngine.Localization.Localization.GetText(2615);

                    break;

                case QuestObjecteType.CatchMultipleMonstersInOneRun:

                    Detailstring = SEngine.Localization.Localization.GetText(2616);

                    break;

                case QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage:

                    Detailstring = SEngine.Localization.Localization.GetText(2617);

                    break;


                case QuestObjecteType.UseWizardToDeatLevel:

                    // These reuse the class name IDs from the titles, with format 2618 for beating
                    // a level and 2619 for catching a monster.
                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2618), SEngine.Localization.Localization.GetText(1241)); ;

                    break;


                case QuestObjecteType.UseNinJaToBeatLevel:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2618), SEngine.Localization.Localization.GetText(1243)); ;

                    break;

                case QuestObjecteType.UseHunterToCompleteLevel:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2618), SEngine.Localization.Localization.GetText(1252)); ;
                    break;

                case QuestObjecteType.UseAdventurerToBeatLevel:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2618), SEngine.Localization.Localization.GetText(1242));

                    break;

                // The class catch details take only the class name. QuestExtraValue is not a
                // parameter of this method, so unlike the titles, the detail text cannot name a
                // specific monster.
                case QuestObjecteType.UseWizardToCatchSpecificMonster:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2619), SEngine.Localization.Localization.GetText(1241));

                    break;


                case QuestObjecteType.UseNinJaToCatchSpecificMonster:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2619), SEngine.Localization.Localization.GetText(1243));

                    break;

                case QuestObjecteType.UseHunterToCatchSpecificMonster:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2619), SEngine.Localization.Localization.GetText(1252));

                    break;


                case QuestObjecteType.UseAdventurerToCatchSpecificMonster:

                    Detailstring = string.Format(SEngine.Localization.Localization.GetText(2619), SEngine.Localization.Localization.GetText(1242));

                    break;


                // IDs 2620 to 2622 cover the three roll cases. The next four cases jump to 2639
                // through 2642, and the rest return to 2623 through 2631 in order.
                case QuestObjecteType.RollThisManyDoubles:

                    Detailstring = SEngine.Localization.Localization.GetText(2620);

                    break;

                case QuestObjecteType.RollThisManyTriples:

                    Detailstring = SEngine.Localization.Localization.GetText(2621);

                    break;

                case QuestObjecteType.RollThisManyDoublesInALevel:

                    Detailstring = SEngine.Localization.Localization.GetText(2622);

                    break;

                case QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow:

                    Detailstring = SEngine.Localization.Localization.GetText(2639);

                    break;

                case QuestObjecteType.OneHitKOABoss:

                    Detailstring = SEngine.Localization.Localization.GetText(2640);

                    break;

                case QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon:
                    Detailstring = SEngine.Localization.Localization.GetText(2641);

                    break;

                case QuestObjecteType.UnequipAllItemsAndStillFinishTheDungeonWithNoDamage:

                    Detailstring = SEngine.Localization.Localization.GetText(2642);

                    break;

                // This case and the treasure-chest case below give an empty string rather than the
                // space fallback, matching their empty titles.
                case QuestObjecteType.WinThisManyPVPBattlesInARow:

                    Detailstring = "";

                    break;

                case QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom:

                    Detailstring = ""; 

                    break;

                case QuestObjecteType.KillThisManyEnemiesInThisDungaon:

                    Detailstring = SEngine.Localization.Localization.GetText(2623);

                    break;

                case QuestObjecteType.EncounterThisManyRareMonsters:

                    Detailstring = SEngine.Localization.Localization.GetText(2624);

                    break;

                case QuestObjecteType.KillThisManyRareMonsters:

                    Detailstring = SEngine.Localization.Localization.GetText(2625);

                    break;

                case QuestObjecteType.CaptureThisManyRareMonsters:

                    Detailstring = SEngine.Localization.Localization.GetText(2626);

                    break;

                case QuestObjecteType.KillABossWithPoison:

                    Detailstring = SEngine.Localization.Localization.GetText(2627);

                    break;

                case QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth:

                    Detailstring = SEngine.Localization.Localization.GetText(2628);

                    break;

                case QuestObjecteType.MakeAnAttackWithThisManyRiskyDice:

                    Detailstring = SEngine.Localization.Localization.GetText(2629);

                    break;

                case QuestObjecteType.FindAnItemInThisDungeon:

                    Detailstring = SEngine.Localization.Localization.GetText(2630);

                    break;

                case QuestObjecteType.FindAShardInThisDungeon:

                    Detailstring = SEngine.Localization.Localization.GetText(2631);

                    break;

                default: break;


            }
            // DetailTextBox passes this string straight into its tutorial box, so whatever is
            // returned here, the space fallback included, is exactly what the detail page shows.
            return Detailstring;
        }
    }
}
