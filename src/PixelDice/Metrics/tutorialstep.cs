/*
 * Turns the current tutorial step in Game1.tutorialmode into a metric event. SetTutorial asks
 * GetTutorialModeToString for the step's string and an is-final flag. If a string came back, it
 * opens an event named "tutorial_step_ends" on SollenexApple.mInstance, calls Common.SetCommon
 * with the player, adds the tutorial type and is-final fields, and closes the event. The calls
 * must run in that order: KeenStart, then the adds, then KeenClose. A final step is also written
 * to the console and, when DebugFlags.SendFirebaseEvents is set, sent as an analytics event named
 * after the step.
 */
using System;

namespace PixelDice.Metrics {
    /// <summary>
    /// Holds no state; both methods are static and read the global tutorial mode each time they are
    /// called.
    /// </summary>
    class tutorialstep {
        //so we can create a single function call to track alll tutorial steps

        internal static void SetTutorial(Player localplayer) {
            bool returnbool = true;

            if (returnbool) {
                //do all the setup we always need
                string keenvalue = "tutorial_step_ends";

                // Set by GetTutorialModeToString through its out parameter, so it has a value
                // before the later checks read it.
                bool isfinal; //used in cases where we're tracking the seom place, we want to make sure we don't double track

                // Any mode not listed in the switch, or listed with an empty case, gives the
                // string "null" rather than a null reference.
                string tutorialsteptosend = GetTutorialModeToString(out isfinal);

                // This compares against the text "null", not a null reference, so steps without a
                // mapping send nothing at all.
                if (tutorialsteptosend != "null") {
                    // Opens the event; every KeenAddEvent call below belongs to it until
                    // KeenClose.
                    SollenexApple.mInstance.KeenStart(keenvalue);

                    string s;
                    // Runs after KeenStart, so anything it records goes into the same tutorial
                    // event.
                    s = Common.SetCommon(localplayer);
                    // For PoisonDice04, tutorial_type is "201_poison_tutorial_finish" and is_final
                    // is true.
                    SollenexApple.mInstance.KeenAddEvent("tutorial_type", tutorialsteptosend);
                    SollenexApple.mInstance.KeenAddEvent("is_final", isfinal);

                    // Ends the event. Any new field must be added before this line or it will not
                    // be part of this event.
                    SollenexApple.mInstance.KeenClose();

                    // Only the last step of each tutorial sequence (the cases that set IsFinal)
                    // reaches the console line and the analytics call.
                    if (isfinal) {
                        Console.WriteLine("[METRICS] Tutorial Completed: " + tutorialsteptosend);
                        if (DebugFlags.SendFirebaseEvents) {
                            // The analytics event is named by the step string itself, such as
                            // "011_attack_with_double", and carries the result of
                            // PlayerBehavior.GetTotalUniqueDaysLoggedIn as its only parameter
                            // array.
                            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent(tutorialsteptosend, new string[][] { PlayerBehavior.GetTotalUniqueDaysLoggedIn() });
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The leading digits group steps by tutorial: 0xx combat basics, 1xx capture, 15x monster
        /// assignment, 2xx poison, 3xx dice build, 4xx capture dice, 5xx dice smasher and 6xx
        /// items. IsFinal marks the step that ends each group.
        /// </summary>
        internal static string GetTutorialModeToString(out bool IsFinal) {

            // Stays "null" for any mode the switch does not assign, which tells SetTutorial to
            // skip sending.
            string returnstring = "null";
            // Cleared first, so a step that is not final never reports is_final as true.
            IsFinal = false;

            // The numbers inside the strings are not consecutive; for example, 010 is never
            // produced. Each string is matched by its text, so the value of an existing case
            // should stay the same if the metric is to keep counting the same step.
            switch (Game1.tutorialmode) {
                case ActiveTutorialMode.Welcome_ThisIsYourHero:
                    returnstring = "000_thisisyourhero";
                    break;
                case ActiveTutorialMode.Welcome_TheseAreTheEnemies:
                    returnstring = "001_thisareenemies";
                    break;
                case ActiveTutorialMode.StopTheDice:
                    returnstring = "002_first_twodice_stopped";
                    break;
                case ActiveTutorialMode.SelectTheEnemy:
                    returnstring = "003_select_the_enemy";
                    break;
                case ActiveTutorialMode.PerformTheFirstAttack:
                    returnstring = "004_perform_first_attack";
                    break;
                case ActiveTutorialMode.EnemyFirstAttackOnPlayer:
                    returnstring = "005_monstersattackyouhero";
                    break;
                case ActiveTutorialMode.EnemyRollAsManyDice:
                    returnstring = "006_nolimittothenumberofdice";
                    break;
                case ActiveTutorialMode.EnemyRollsAOneHold:
                    returnstring = "007_rolling_one_willcause_attack_missed";
                    break;
                case ActiveTutorialMode.PlayerRollsDouble:
                    returnstring = "008_roll_double";
                    break;
                case ActiveTutorialMode.EarnHealth:
                    returnstring = "009_earnhealth_through_kill";
                    break;
                // This case ends the first combat tutorial and sets IsFinal, so it also fires the
                // analytics event.
                case ActiveTutorialMode.PlayerCommitsToRollDoubleAttack:
                    returnstring = "011_attack_with_double";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.CaptureMonsters2:
                    returnstring = "100_reolled_dice_to_catchMonster";
                    break;
                case ActiveTutorialMode.CaptureTheMonsters04:
                    returnstring = "101_attack_to_subdue";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.Menu_AssignMonster_TapExclaim:
                    returnstring = "150_tapped_exclaim";
                    break;
                case ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot:
                    returnstring = "151_assigned_monster";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.PoisonDice01:
                    returnstring = "200_poison_tutorial_01";
                    break;
                case ActiveTutorialMode.PoisonDice04:
                    returnstring = "201_poison_tutorial_finish";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.MenuBuildDice01:
                    returnstring = "300_menu_dicebuild1";
                    break;
                case ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot:
                    returnstring = "301_menu_dicebuild2_tapdice";
                    break;
                case ActiveTutorialMode.MenuBuildDice3_Appe:
                    returnstring = "302_menu_dicebuild3_tapdice";
                    break;
                case ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen:
                    returnstring = "303_menu_dicebuild4_clickbuild_plan";
                    break;
                case ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild:
                    returnstring = "304_menu_dicebuild5_dice_built";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.Menu_CaptureDice01_TapHero:
                    returnstring = "400_menu_capturedice_clickhero";
                    break;
                case ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice:
                    returnstring = "401_menu_capturedice_clickdice";
                    break;
                // This case sends the same string as Menu_CaptureDice02_TapCaptureDice. Only its
                // is_final value of true tells the two steps apart in the data.
                case ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary:
                    returnstring = "401_menu_capturedice_clickdice";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory:
                    returnstring = "500_DiceSmasher_selectInventroy";
                    break;
                case ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher:
                    returnstring = "501_DiceSmasher_Clickbutton";
                    break;
                case ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice:
                    returnstring = "502_DiceSmasher_tap_add";
                    break;
                case ActiveTutorialMode.Menu_DiceSmasher4_TapSmash:
                    returnstring = "503_DiceSmasher_tapedsmash";
                    IsFinal = true;
                    break;
                case ActiveTutorialMode.Menu_Items01_TapANyCharacter:
                    returnstring = "600_Items01_tapcharacter";
                    break;
                case ActiveTutorialMode.Menu_Items02_TapItems:
                    returnstring = "601_Items02_tapitems";
                    break;
                case ActiveTutorialMode.Menu_Items03_TapItemToViewDetails:
                    returnstring = "602_Itemstapped";
                    IsFinal = true;
                    break;

                // From here down, each case leaves returnstring as "null". Reaching any of these
                // modes therefore sends no event.
                case ActiveTutorialMode.Menu_AssignDice: //currently not used
                    break;
                case ActiveTutorialMode.EnemyRollsAOne: //currently not used
                    break;
                case ActiveTutorialMode.Attack: //currently not used
                    break;
                case ActiveTutorialMode.Dungeon: //currently not  used
                    break;
                case ActiveTutorialMode.Menu_TownRevealGoBackToMap: //use now any more
                    break;
                case ActiveTutorialMode.Menu_TownRevealClickToTown: //use now any more
                    break;
                case ActiveTutorialMode.Menu_TownReveal_IntroduceTown: //use now any more
                    break;
                case ActiveTutorialMode.Menu_TownReveal_IntroduceTown2: //use now any more
                    break;
                case ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding: //use now any more
                    break;
                case ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair:
                    break;
                case ActiveTutorialMode.Menu_TownReveal_Repaired:
                    break;
                case ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView:
                    break;
                case ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName:
                    break;
                case ActiveTutorialMode.Menu_TownReveal_BeginLevel:
                    break;
                case ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap:
                    break;
                case ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse:
                    break;
                case ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse:
                    break;
                case ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild:
                    break;
                case ActiveTutorialMode.Menu_RevealEcoHouse05_Summary:
                    break;
                case ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2:
                    break;
                case ActiveTutorialMode.MenuBuildDice4_BuyPlans:
                    break;
                case ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce: //use now any more
                    break;
                case ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice: //use now any more
                    break;
                case ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary: //use now any more
                    break;
                case ActiveTutorialMode.Menu_DiceSmasher6_Summary: //use now any more
                    break;
                case ActiveTutorialMode.CaptureTheMonsters03: //use now any more
                    break;
                case ActiveTutorialMode.PoisonDice02: //use now any more
                    break;
                case ActiveTutorialMode.PoisonDice03: //use now any more
                    break;
                case ActiveTutorialMode.PoisonDice05: //use now any more
                    break;
                case ActiveTutorialMode.CaptureDiceGameDemo01: //use now any more
                    break;
            }

            return returnstring;

        }

    }
}
