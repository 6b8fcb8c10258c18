/*
 * Runs the end-of-battle results sequence as a state machine whose current stage is kept in the
 * static resultsscreenMode. SetUpResultsController is called first: it records the XP level,
 * clears poison, decides whether the level failed, grants loot, builds the sub-screens and picks
 * the first stage. UpdateResultsController then advances one frame and moves between stages on
 * timers, taps or back presses, and DrawResultsController draws whatever the current stage shows.
 * A win goes from monsters seen/captured to XP level-up, the health bonus, new dice slots and new
 * heroes, and PVP puts a multiplayer results screen first; a failure shows a level-failed screen
 * instead. ResultsScreenLevelFailed draws the failure text, and ResultsScreenPortraitArray lays
 * out and animates the party portraits, frames, affinity bars and XP bars.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using SEngine.Localization;
using PixelDice.Metrics;
using PixelDice.Affinity;
namespace PixelDice
{
    /// <summary>
    /// SetUpResultsController must run before the other two methods because it creates the
    /// sub-screens they call; on the failure path the portraits, text controller and seen/captured
    /// screen are not built.
    /// </summary>
    class ResultsScreenController
    {
        /// <summary>
        /// Static internal, so other classes in the assembly can read the level the hero had when
        /// the results began.
        /// </summary>
        static internal int XPLevelBeforeResults = 0;
        ResultsScreenPortraitArray portraitarray = new ResultsScreenPortraitArray();
        /// <summary>
        /// Seconds spent in the current stage, advanced by the possibly quadrupled DeltaTime;
        /// stages reset it when they hand over, and the level-up stage starts it at 0.5.
        /// </summary>
        float ScreenTimer;
        Results_NewMonstersSeenCaptured MonstersSeenCaptured;
        NewSlotsAvailableDisplayHandler newslotsdisplay;
        /// <summary>
        /// Shared countdown: the health stage starts it at 0.3 and waits for it to drop below zero,
        /// and the new-slots stage starts it at 0 and counts it negative; the text alpha update at
        /// the top of Update runs only while it is below zero.
        /// </summary>
        float WaitTimer;
        NewDiceSlotsUnlockedScreen newdiceslotsUnlockedScreen;
        UnlockNewCharacterScreen newcharacterunlockedscreen;
        int StartingXPLevel;
        /// <summary>
        /// Set only by set-up; the update and draw branches mostly test Game1.LevelFailed instead
        /// of this flag.
        /// </summary>
        static internal bool LevelFailed = false;
        /// <summary>
        /// Once a tap or back press sets it, every timer and sub-screen update in the frame gets
        /// four times the real frame time; entering the level-up and health stages clears it again.
        /// </summary>
        bool SpeedUpDeltaTime;
        HPBonusInfo hpBonusInfo;
        /// <summary>
        /// The SetUp values each last for at most one update, which builds that stage and switches
        /// to its viewing value in the same pass.
        /// </summary>
        static internal ResultsScreenMode resultsscreenMode;
        /// <summary>
        /// Reset to false at set-up; the level-up stage offers the health-bonus stage only when
        /// this is true.
        /// </summary>
        static internal bool SomethingLevelledUp = false;
        /// <summary>
        /// Set true when a stage has finished and no unlock screen is waiting; stages that still
        /// have something to show force it back to false each frame.
        /// </summary>
        static internal bool canskip = false;
        LootCollectedAndMissed lootcollectedAndMissed;
        ResultsScreenLevelFailed levelfailedviewer;
		MultiPlayerWinResultsScreen multiplayervictoryscreen;
        Portait_TextStringController portrait_textstringcontroller;
		ResetdXPBonusMessage resetXPMessage;

        /// <summary>
        /// The order matters: the XP level is read before anything else, loot is granted before the
        /// loot display is built, and health bars are refilled before the portraits copy from the
        /// hero and pets.
        /// </summary>
        public void SetUpResultsController(Hero hero, int[] MonstersSeenThisRound_Temp, int[] MonstersCapturedThisRound_Temp, Player localplayer, ScrollingBackground scrollingbackgroundformenu, int[] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp, List<Vector3> MonstersCapturedSecondaryColours_Temp, List<int> IDForMonstersCaptured_SecondaryColour, SmartObject[] monsters, Game1 Game1Instance)
        {
            // Read before this method can change any XP, so it holds the level the battle ended
            // on.
            XPLevelBeforeResults = hero.battledata.CurrentXPLevel;

            resetXPMessage = new ResetdXPBonusMessage();

            hero.SetDrawRectangleForMenu();

            StartingXPLevel = hero.battledata.CurrentXPLevel;

            // Poison is cleared on the hero and on every entry of PetMonsters, not only party
            // members, and the text timers are zeroed so no poison text stays on screen.
            hero.battledata.CurrentPoisonValue = 0;
            hero.battledata.characterhealthbar.PosionTextTimer = 0;
            for(int i = 0; i < hero.PetMonsters.Length; i++)
            {
                hero.PetMonsters[i].petmonster.battledata.CurrentPoisonValue = 0;
                hero.PetMonsters[i].petmonster.battledata.characterhealthbar.PosionTextTimer = 0;
            }

            LevelFailed = false;

            newdiceslotsUnlockedScreen = new NewDiceSlotsUnlockedScreen();
            // A hero at zero health or below counts as failed except in risky tower, where the run
            // takes the success path and still gets its loot.
            if (hero.battledata.Health <= 0 && Game1.RiskyTowerActive == false)
            {
                LevelFailed = true;
                fight.SetFight(localplayer, hero, monsters, false, false);
            }
            else
            {
                // A PVP win marks the local PVP progress counter as having a new item, and
                // SetFight receives true as its fourth argument where the failure call passes
                // false.
                if (Game1.PVP_Active == true)
                {
                    Player.Player_LocalPVPProgressCounterHasNewItemToAdd = true;
                    fight.SetFight(localplayer, hero, monsters, true, false);
                }
                // Loot is given only on this non-failed path.
                LootDropList.GivePlayerItemsFromList(localplayer);
            }
            multiplayervictoryscreen = new MultiPlayerWinResultsScreen();
            // Built on both paths because the failure view and the portrait view both draw it.
            lootcollectedAndMissed = new LootCollectedAndMissed();
            lootcollectedAndMissed.SetUpLootCollectedAndMissed();

            // On failure no health refill, portraits, text controller or monster screens are set
            // up; only the failed viewer and the loot display are used afterwards.
            if (LevelFailed == true)
            {
                resultsscreenMode = ResultsScreenMode.LevelFailedSetUp;
            }
            else
            {

                // Bars are refilled for the hero and every pet.
                hero.battledata.characterhealthbar.SetHealthBarToFull();
                for (int i = 0; i < hero.PetMonsters.Length; i++)
                {
                    hero.PetMonsters[i].petmonster.battledata.characterhealthbar.SetHealthBarToFull();
                }
                scrollingbackgroundformenu.SetColourMode(MenuState.ColourSett_ForResults);
                portrait_textstringcontroller = new Portait_TextStringController();
                portrait_textstringcontroller.SetUptextstringcontroller();
                SomethingLevelledUp = false;
                resultsscreenMode = ResultsScreenMode.ShowingMonstersSeenoOrCaptured;
                MonstersSeenCaptured = new Results_NewMonstersSeenCaptured();
                MonstersSeenCaptured.SetUpNewMonstersSeenCaptured(MonstersSeenThisRound_Temp, MonstersCapturedThisRound_Temp, localplayer, hero, MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp, MonstersCapturedSecondaryColours_Temp, IDForMonstersCaptured_SecondaryColour);
                ScreenTimer = 0;

                // Built only on success; the portrait update, the draw and the health stage all
                // read from it.
                portraitarray.CreatePortraits(hero, Game1Instance);




                // canskip is static and would otherwise keep its value from a previous run, ending
                // this one at once.
                canskip = false;

                newcharacterunlockedscreen = new UnlockNewCharacterScreen();
                // PVP replaces the first stage, so the multiplayer screen shows first and then
                // hands over to monsters seen/captured.
                if (Game1.PVP_Active == true)
                {
                    resultsscreenMode = ResultsScreenMode.MultiPlayerResultsSetUp;
                }  
            }
        }

        /// <summary>
        /// The stage blocks are separate ifs in a fixed order, so a stage that hands over lets the
        /// next block run in the same frame; for example the multiplayer stage can pass to
        /// seen/captured and update it straight away.
        /// </summary>
        public void UpdateResultsController(float DeltaTime, Hero hero, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu, Player localplayer)
        {

            // The background always scrolls at real speed because this runs before the speed-up is
            // applied.
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);


            // A 0.016-second frame becomes 0.064, so a one-second wait finishes in a quarter of a
            // second.
            if (SpeedUpDeltaTime == true)
            {
                DeltaTime *= 4;
            }
            // The seen/captured stage handles its own taps, so only other stages let a
            // non-negative X in touch slot 0, or the back button, turn on the speed-up.
            if (resultsscreenMode != ResultsScreenMode.ShowingMonstersSeenoOrCaptured)
            {
                if (SpeedUpDeltaTime == false)
                {
                    if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed == true)
                    {
                        SpeedUpDeltaTime = true;
                    }
                }
            }


            ScreenTimer += DeltaTime;


            // The level text alpha moves only once WaitTimer is below zero, for example after the
            // health stage's 0.3-second delay has run out.
            if (WaitTimer < 0)
            {
                portrait_textstringcontroller.UpdateTextAlphaObject(DeltaTime);
            }

            // Level failed state
            if (resultsscreenMode == ResultsScreenMode.LevelFailedSetUp || resultsscreenMode == ResultsScreenMode.LevelFailedView)
            {
                // On the set-up frame the failed viewer is built; in PVP the mode switches to the
                // multiplayer set-up, the rest of this block still runs this frame, and the
                // multiplayer block below then sets up in the same update.
                if (resultsscreenMode == ResultsScreenMode.LevelFailedSetUp)
                {
                    resultsscreenMode = ResultsScreenMode.LevelFailedView;
                    levelfailedviewer = new ResultsScreenLevelFailed();
					levelfailedviewer.SetUpLevelFailedViewer(hero);
					if (Game1.PVP_Active == true)
					{
						resultsscreenMode = ResultsScreenMode.MultiPlayerResultsSetUp; // set up multiplay explanation at no xp in multiplayer
					}
				}


                // The viewer returns true once more than one second has passed.
                canskip = levelfailedviewer.UpdateLevelFailedViewer(DeltaTime);

                lootcollectedAndMissed.UpdateLootCollectedAndMissed(DeltaTime);

                // In risky tower the finished failure screen also needs a tap on slot 0 or the
                // back button, and canskip is raised only on a frame with that input.
                if (canskip == true && Game1.RiskyTowerActive == true)
                {
                    canskip = false;
                    if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed == true)
                    {
                        canskip = true;
                    }
                }

            }
            // multiplayer Victorius screen
           

            if (resultsscreenMode == ResultsScreenMode.MultiPlayerResultsSetUp || resultsscreenMode == ResultsScreenMode.MultiplayerResultsView)
            {
                // When the multiplayer screen reports it is done, a failed level stays on this
                // view with canskip set, while a win resets the timer and continues to monsters
                // seen/captured.
                if (resultsscreenMode == ResultsScreenMode.MultiPlayerResultsSetUp)
                {
                    resultsscreenMode = ResultsScreenMode.MultiplayerResultsView;
                    multiplayervictoryscreen.SetUpMultiPlayerWinResultsScreen();
                    // Records the PVP results and stores the server-corrected time returned as
                    // TimeSinceLastPVPBattle.
                    pvp_results.SetPVPResults(localplayer);
					bool OnlineConnection;
					DateTime NewTime = localplayer.stats.GetServerCorrectDateTime(out OnlineConnection, false);
					localplayer.TimeSinceLastPVPBattle = NewTime;
				}
				bool canskipmult = multiplayervictoryscreen.UpdateMultiPlayerWinResultsScreen(DeltaTime, MultiTouchTapArray);
                if (canskipmult == true)
                {
					ScreenTimer = 0f;
					if (Game1.LevelFailed == true)
					{
						ScreenTimer = 0f;
						canskip = true;
						resultsscreenMode = ResultsScreenMode.MultiplayerResultsView;

					}
					else
					{
						resultsscreenMode = ResultsScreenMode.ShowingMonstersSeenoOrCaptured;
					}
                }

            }


            // Monsters seen/captured state
            if ((ScreenTimer > 1 && resultsscreenMode == ResultsScreenMode.ShowingLevelUp) ||
                resultsscreenMode == ResultsScreenMode.ShowHealthIncrease || resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlocked)
            {

                // Portraits animate during level-up once ScreenTimer passes 1, which is half a
                // second after its 0.5 start, and during the health and new-slots stages.
                // Comparing the XP bar state before and after the update catches the one frame the
                // bars finish, so the unlock checks run once and not on every later frame.
                bool WasCompleteBeforeUpdate = portraitarray.xpbars.BarsAreComplete;

                portraitarray.UpdatePortraitArray(DeltaTime, hero);

                if (WasCompleteBeforeUpdate == false && portraitarray.xpbars.BarsAreComplete == true)
                {
                    // The later stages decide on ScreenReadyToBeViewed and
                    // NumberOfNewCharactersUnlocked, which are read after these checks.
                    newdiceslotsUnlockedScreen.CheckNewUnlock(hero, localplayer);
                    newcharacterunlockedscreen.CheckNoewCharacterUnlocked(localplayer);
                }

                lootcollectedAndMissed.UpdateLootCollectedAndMissed(DeltaTime);


            }



            if (resultsscreenMode == ResultsScreenMode.ShowingMonstersSeenoOrCaptured)
            {
                // When the seen/captured screen reports it is done, the level-up stage begins, the
                // XP bonus message moves on screen and the speed-up is cleared so the XP bars play
                // at normal speed.
                bool nextstate = MonstersSeenCaptured.UpdateMonstersSeenOfCaptured(DeltaTime, MultiTouchTapArray, localplayer);
                if (nextstate == true)
                {
                    resultsscreenMode = ResultsScreenMode.ShowingLevelUp;
                    resetXPMessage.SetUpAndLerpOnMessage(hero, localplayer);
                    SpeedUpDeltaTime = false;
                    ScreenTimer = .5f;
                }
            }



            // Every stage except the failure view checks the level-up exit here and keeps the XP
            // bonus message animating.
            if (resultsscreenMode != ResultsScreenMode.LevelFailedSetUp && resultsscreenMode != ResultsScreenMode.LevelFailedView)
            {
                if (Game1.LevelFailed == false || Game1.RiskyTowerActive == true)
                {

                    // The level-up exit waits for the XP bars to finish, and it runs only while
                    // canskip is false; once canskip stays true with nothing more to show, this
                    // branch stops running.
                    if (portraitarray.xpbars.BarsAreComplete == true && canskip == false && resultsscreenMode == ResultsScreenMode.ShowingLevelUp)
                    {
                        if (SomethingLevelledUp == true)
                        {
                            // skip to next state
                            bool nextstate = false;
                            // A back press moves on at once; otherwise any touch slot with X at or
                            // above zero, or more than five seconds in the stage, moves on. The
                            // five-second test sits inside the touch loop, so it needs at least
                            // one slot.
                            if (localplayer.playerinput.BackbuttonPressed == true)
                            {
                                if (nextstate == false)
                                {
                                    nextstate = true;
                                    resultsscreenMode = ResultsScreenMode.ShowHealthIncreaseSetUp;
                                    resetXPMessage.LerpOffScreen();
                                    ScreenTimer = 0f;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                                {
                                    if (nextstate == false)
                                    {
                                        if (MultiTouchTapArray[i].X >= 0f || ScreenTimer > 5)
                                        {
                                            nextstate = true;
                                            resultsscreenMode = ResultsScreenMode.ShowHealthIncreaseSetUp;
                                            resetXPMessage.LerpOffScreen();
                                            ScreenTimer = 0f;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            //Skip to New Slots Unlocked screen

                            canskip = true;
                            // With nothing levelled up the sequence may end here unless a new hero
                            // or dice-slot screen is waiting; then a tap on slot 0 or back goes to
                            // the new-slots set-up, which hands over to the heroes stage when only
                            // heroes were unlocked.
                            if (newcharacterunlockedscreen.NumberOfNewCharactersUnlocked > 0 || newdiceslotsUnlockedScreen.ScreenReadyToBeViewed == true)
                            {
                                canskip = false;
                                if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed == true)
                                {
                                    resultsscreenMode = ResultsScreenMode.ShowingNewSlotsUnlockedSetUp;
                                    resetXPMessage.LerpOffScreen();
                                    WaitTimer = 0;
                                }
                            }
                        }

                    }
                }
                resetXPMessage.UpdateXPBonusMessage(DeltaTime); // do the level up message
            }

            // Health screen
            if (resultsscreenMode == ResultsScreenMode.ShowHealthIncreaseSetUp ||
            resultsscreenMode == ResultsScreenMode.ShowHealthIncrease)
            {
                // The set-up frame clears the speed-up, starts a 0.3-second delay, fades
                // characters with no health bonus, builds the bonus panel and fades the level
                // text.
                if (resultsscreenMode == ResultsScreenMode.ShowHealthIncreaseSetUp)
                {


                    SpeedUpDeltaTime = false;
                    WaitTimer = .3f;
                    resultsscreenMode = ResultsScreenMode.ShowHealthIncrease;
                    portraitarray.SetNonLeveledCharactersToGo(hero, WaitTimer);


                    hpBonusInfo = new HPBonusInfo();
                    hpBonusInfo.SetUpHPBonusInfo(hero);
                    portrait_textstringcontroller.FadeOutLvlTextForHPBonusFadeUp();
                }
                // At 0.016 seconds per frame the 0.3-second delay takes 19 frames, leaving
                // WaitTimer just below zero; the panel is drawn only once WaitTimer is negative.
                if (WaitTimer > 0)
                {
                    WaitTimer -= DeltaTime;
                }
                else
                {
                    HPBonusInfo.ALphaMult -= DeltaTime * 2f;
                    HPBonusInfo.ALphaMult = Math.Max(HPBonusInfo.ALphaMult, 1f);
                    // When the bonus panel reports it is done, the same unlock check as the
                    // level-up stage decides between ending and the new-slots stage.
                    canskip = hpBonusInfo.UpdateHPBonusInfo(DeltaTime, MultiTouchTapArray);

                    if (canskip == true)
                    {
                        canskip = true;
                        if (newcharacterunlockedscreen.NumberOfNewCharactersUnlocked > 0 || newdiceslotsUnlockedScreen.ScreenReadyToBeViewed == true)
                        {
                            canskip = false;
                            if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed == true)
                            {
                                resultsscreenMode = ResultsScreenMode.ShowingNewSlotsUnlockedSetUp;
                                WaitTimer = 0;
                            }
                        }
                    }


                }
            }


            // new slot showing state

            if (resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlockedSetUp ||
            resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlocked)

            {
                // Without new dice slots the mode moves straight to the heroes set-up, which the
                // hero block below handles in this same update; the portraits fade out either way.
                if (resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlockedSetUp)
                {
                    resultsscreenMode = ResultsScreenMode.ShowingNewSlotsUnlocked;
                    if (newdiceslotsUnlockedScreen.ScreenReadyToBeViewed == true)
                    {
                        newslotsdisplay = new NewSlotsAvailableDisplayHandler();
                        newslotsdisplay.SetUpNew_DiceslotChecker(newdiceslotsUnlockedScreen, hero);
                    }
                    else
                    {
                        resultsscreenMode = ResultsScreenMode.SHowingNewHerosUnlockedSetUp;
                    }
                    portraitarray.fadeOutAllPortraits();
                }

                canskip = false;

                // newslotsdisplay exists only when dice slots were shown, so this check keeps it
                // from being updated otherwise.
                if (resultsscreenMode != ResultsScreenMode.SHowingNewHerosUnlockedSetUp)
                {

                    newslotsdisplay.UpdatenewDiceUnlockedScreen(DeltaTime, MultiTouchTapArray);
                    // WaitTimer counts down from 0: after half a second the stage may end, and if
                    // heroes were unlocked it waits for a tap, a back press, or moves on by itself
                    // once WaitTimer goes below -3.
                    WaitTimer -= DeltaTime;
                    if (WaitTimer < -.5f)
                    {
                        canskip = true;
                        if (newcharacterunlockedscreen.NumberOfNewCharactersUnlocked > 0)
                        {
                            canskip = false;
                            if (MultiTouchTapArray[0].X >= 0f || WaitTimer < -3 || localplayer.playerinput.BackbuttonPressed == true)
                            {
                                resultsscreenMode = ResultsScreenMode.SHowingNewHerosUnlockedSetUp;
                                WaitTimer = 0;
                            }
                        }

                    }

                }
            }

            // new hero unlocked

            if (resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlockedSetUp ||
                resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlocked)
            {
                // The hero screen is set up only when Game1.LevelFailed is false, but canskip is
                // set true in this stage in every case, making it the last stage.
                if (Game1.LevelFailed == false)
                {
                    if (resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlockedSetUp)
                    {

                        newcharacterunlockedscreen.SetUpNewChatacter();
                        resultsscreenMode = ResultsScreenMode.SHowingNewHerosUnlocked;
                    }
                }
                canskip = true;

            }


        }


        /// <summary>
        /// Exactly one view is drawn: the failure view, the multiplayer view, or the portrait view
        /// with overlays for its stage.
        /// </summary>
        public void DrawResultsController(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, Hero hero, SpriteFont gamefont, SpriteFont GameFont, Player localplayer)
        {
            // The loot display gets true here and false in the portrait view.
            if (resultsscreenMode == ResultsScreenMode.LevelFailedView)
            {
                levelfailedviewer.DrawLevelFailedViewer(pointspritebatch, SpriteSheet, GameFont);
                lootcollectedAndMissed.DrawLootCOllectedAndMissed(pointspritebatch, SpriteSheet, GameFont, true);
            }
			else if (resultsscreenMode == ResultsScreenMode.MultiplayerResultsView)
			{
				multiplayervictoryscreen.DrawMultiPlayerWinResultsScreen(pointspritebatch, SpriteSheet, GameFont);
            }
            else
            {
                portraitarray.DrawPortraits(pointspritebatch, HUDSheet, SpriteSheet, gamefont, hero);
                lootcollectedAndMissed.DrawLootCOllectedAndMissed(pointspritebatch, SpriteSheet, GameFont, false);
                resetXPMessage.DrawLerperBonusMessage(pointspritebatch, GameFont);

                if (resultsscreenMode == ResultsScreenMode.ShowingMonstersSeenoOrCaptured)
                {
                    MonstersSeenCaptured.DrawMonstersSeenOfCaptured(pointspritebatch, SpriteSheet, GameFont);
                }

                // The bonus panel stays hidden during the 0.3-second health delay.
                if (resultsscreenMode == ResultsScreenMode.ShowHealthIncrease && WaitTimer < 0)
                {
                    hpBonusInfo.DrawHPBopnusInfo(localplayer, portraitarray.portraits, pointspritebatch, SpriteSheet, GameFont, HUDSheet);
                }


                if (resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlocked)
                {
                    newslotsdisplay.DrawNewDiceUnlockedScreen(pointspritebatch, SpriteSheet, GameFont, newdiceslotsUnlockedScreen);
                }

                // The character-unlock art is drawn in the unlocked mode that the update moves to
                // after set-up.
                if (resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlocked && Game1.LevelFailed == false)
                {
                    newcharacterunlockedscreen.DrawCharacterUnlocked();
                }




            }
        }
    }

    /// <summary>
    /// Shows the level-failed text at an animated vertical offset and reports when the screen may
    /// be left.
    /// </summary>
    class ResultsScreenLevelFailed
    {
        bool Exiting;
        float ScreenTimer;
        /// <summary>
        /// Its Value is added to the y position of every text line, so all lines move together.
        /// </summary>
        LerpHandler_Float lerper;

        public void SetUpLevelFailedViewer(Hero hero)
        {

            ScreenTimer = 0f;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, -700f, 1f);
            Exiting = false;
        }

        /// <summary>
        /// Moves the text offset forward and returns true once more than one second has passed
        /// since set-up; it never resets itself.
        /// </summary>
        public bool UpdateLevelFailedViewer(float DeltaTime)
        {


            ScreenTimer += DeltaTime;


            bool Skip = false;
            lerper.UpdateLerpHandler(DeltaTime);
            if (ScreenTimer > 1)
            {
                Skip = true;
            }

            return Skip;


        }

        /// <summary>
        /// Lines are centred at half the reference width at y 250, 290, 320 and 370 plus the
        /// offset; the two no-reward lines are left out in risky tower and the replay line in PVP.
        /// </summary>
        public void DrawLevelFailedViewer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {


            TextFunctions.DrawJustifiedText(Localization.GetText((int)StringID.LevelFailed_QuestFailed), 7f, new Vector2(Game1.ReferenceScreenRes.X * .5f, 250 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
            if (Game1.RiskyTowerActive == false)
            {

                TextFunctions.DrawJustifiedText(Localization.GetText((int)StringID.LevelFailed_NothingCollected), 3f, new Vector2(Game1.ReferenceScreenRes.X * .5f, 290 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(Localization.GetText((int)StringID.LevelFailed_ZeroXPBonus), 3f, new Vector2(Game1.ReferenceScreenRes.X * .5f, 320 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);

            }


            if (Game1.PVP_Active == false)
            {

                TextFunctions.DrawJustifiedText(Localization.GetText((int)StringID.LevelFailed_ReplayQuest), 4.5f, new Vector2(Game1.ReferenceScreenRes.X * .5f, 370 + lerper.Value), Color.Orange, 1, GameFont, pointspritebatch, true, true);
            }
        }
    }


    /// <summary>
    /// Slot 0 holds the hero and slots 1 onward hold the filled party entries, in the order of
    /// PetMonstersAssignToParty_IndexFromPetMonsters; portraits, FrameArray and LevelUpValues share
    /// this indexing, and affinitybars is shifted down by one.
    /// </summary>
    class ResultsScreenPortraitArray
    {
        /// <summary>
        /// Shared by the portraits and the affinity bars, so both are drawn 20 units higher.
        /// </summary>
        static internal Vector2 AffinityOffset = new Vector2(0, -20f);

        public Portrait[] portraits;
        bool LastSlotIsALockedSlot;

        GameObject[] FrameArray;
        Lerp_OffsetManager OffsetManager;
        public ResultsScreen_XPBars xpbars;
        int[] LevelUpValues;
        List<AffinityBar> affinitybars;

        /// <summary>
        /// Counts the party, builds frames and portraits, rescales the portraits to fit the frames,
        /// places them in one or two centred rows, starts the slide-in offset and builds the XP
        /// bars from the placed frames.
        /// </summary>
        public void CreatePortraits(Hero hero, Game1 Game1Instance)
        {
            // The shop inventory status is moved to its results position only when it exists.
            if (ShopController.shopinventorystatus != null)
            {
                ShopController.shopinventorystatus.SetPositionandScaleForResultsScreen(Game1Instance.localplayer);
            }

            int NumberOfPortraits = 0;
            LastSlotIsALockedSlot = false;
            // A -1 marks an empty party slot; only filled slots get a portrait.
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                {
                    NumberOfPortraits += 1;
                }
            }

            portraits = new Portrait[NumberOfPortraits + 1];
            FrameArray = new GameObject[NumberOfPortraits + 1];
            affinitybars = new List<AffinityBar>();

            NumberOfPortraits = 0;

            for (int i = 0; i < FrameArray.Length; i++)
            {
                FrameArray[i] = new GameObject();
                // A 100 by 150 frame at scale 2 is 200 by 300, and its origin at the bottom centre
                // makes vLocation the bottom middle of the frame.
                FrameArray[i].DrawRect = new Rectangle(260, 582, 100, 150);
                FrameArray[i].scale = 2;
                FrameArray[i].SetDrawOriginToCentre();
                FrameArray[i].DrawOrigin.Y = FrameArray[i].DrawRect.Height;
            }

            portraits[0] = new Portrait();
            portraits[0].scale = hero.scale;
            portraits[0].DrawRect = hero.DrawRect;
            portraits[0].SecondaryColour = hero.battledata.SecondaryColour;
            // The hero's overlay is the same-sized area directly above its sprite with a one-pixel
            // gap, while a pet's overlay is the area to its right; either is drawn only when
            // SecondaryColour.X is zero or more.
            portraits[0].OverlayRect = new Rectangle(hero.DrawRect.X,hero.DrawRect.Y-(hero.DrawRect.Height+1),hero.DrawRect.Width,hero.DrawRect.Height);
            if (hero.battledata.SecondaryColour.X >= 0)
            {
                portraits[0].DrawOverlay = true;
            }



            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                {
                    NumberOfPortraits += 1;
                    portraits[NumberOfPortraits] = new Portrait();
                    portraits[NumberOfPortraits].scale = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale;
                    portraits[NumberOfPortraits].DrawRect = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect;
                    portraits[NumberOfPortraits].SecondaryColour = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.SecondaryColour;




                    portraits[NumberOfPortraits].OverlayRect = new Rectangle(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.X + (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Width + 1), hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Y, hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Width, hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Height);

                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.SecondaryColour.X >= 0)
                    {
                        portraits[NumberOfPortraits].DrawOverlay = true;
                    }

                    // Called once for each party pet every time the portraits are built.
                    hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].FinishedBattaleAddInifinity(Game1Instance.localplayer);




                    // An evolved pet gets a null entry instead of being removed, so entry i-1
                    // still belongs to portrait i; the update and draw skip nulls.
                    affinitybars.Add(new AffinityBar(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].GetAffinityAsPercent(false,false), hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].GetAffinityAsPercent(true,Game1Instance.localplayer.stats.HasAffinityMultiplier()),false));
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].GetIsEvo() == true)
                    {
                        affinitybars[affinitybars.Count-1] = null;
                    }
                }
            }
            int ScalerUpperLimit = -1;
            float WidestValue = 0f;

            float TallestValue = 0f;
            int TallerUpperLimit = -1;

            // Each origin is set to the bottom centre while the largest scaled width and height
            // are tracked.
            for (int i = 0; i < portraits.Length; i++)
            {

                portraits[i].SetDrawOriginToCentre();
                portraits[i].DrawOrigin.Y = portraits[i].DrawRect.Height;

                float TestMaxWidth = portraits[i].scale * portraits[i].DrawRect.Width;
                if (TestMaxWidth > WidestValue)
                {
                    WidestValue = TestMaxWidth;
                    ScalerUpperLimit = i;
                }


                float TestMaxHeight = portraits[i].scale * portraits[i].DrawRect.Height;
                if (TestMaxHeight > TallestValue)
                {
                    TallestValue = TestMaxHeight;
                    TallerUpperLimit = i;
                }

            }



            // If the widest scaled sprite is 85 wide the width limit is 2.0, and if the tallest is
            // 160 high the height limit is 1.25; every portrait is then multiplied by 1.25, so the
            // largest fits 170 by 200 and relative sizes stay the same.
            float ScalerMax = 170 / WidestValue;
            float TallerMax = 200 / TallestValue;

            for (int i = 0; i < portraits.Length; i++)
            {

                portraits[i].scale *= Math.Min(ScalerMax, TallerMax);
            }


            // More than four frames make two rows: the first four at y 300 and the rest at y 600;
            // otherwise one row at y 500.
            int NumberOfRows = 1;
            if (FrameArray.Length > 4)
            {
                NumberOfRows = 2;
            }

            int CharactersInThisRow = FrameArray.Length;
            int CharactersOffsetInRow = 0;
            if (NumberOfRows > 1)
            {
                CharactersInThisRow = 4;
                CharactersOffsetInRow = FrameArray.Length - 4;
            }





            float ystart = 500;
            if (NumberOfRows == 2)
            {
                ystart = 300;
            }


            for (int row = 0; row < NumberOfRows; row++)
            {
                int RowStartIndex = 0;
                if (row == 1)
                {
                    ystart = 600;
                    RowStartIndex = 4;
                    CharactersInThisRow = CharactersOffsetInRow;
                }
                float sep = 10;
                // A row of n frames is 200n + 10(n-1) wide and xstart is half the space left over;
                // with 3 frames and a 1280-wide reference the row is 620 wide, xstart is 330 and
                // the centres are 430, 640 and 850.
                float xstart = Game1.ReferenceScreenRes.X - ((FrameArray[0].DrawRect.Width * FrameArray[0].scale) * CharactersInThisRow + (sep) * (CharactersInThisRow - 1f));

                xstart *= .5f;
                for (int i = 0; i < CharactersInThisRow; i++)
                {
                    FrameArray[RowStartIndex + i].vLocation = new Vector2(xstart + ((FrameArray[0].DrawRect.Width * FrameArray[0].scale) * .5f) + ((FrameArray[0].DrawRect.Width * FrameArray[0].scale) * i + (sep * i)), ystart);
                }
            }


            for (int i = 0; i < FrameArray.Length; i++)
            {
                // Each portrait sits 40 units above the bottom of its frame.
                portraits[i].vLocation = FrameArray[i].vLocation;
                portraits[i].vLocation.Y -= 40;
            }


            OffsetManager = new Lerp_OffsetManager();
            // Started with (0, 768) and speed 2; its Offset is added to every draw position and
            // passed to the XP bars, so the whole line-up moves as one.
            OffsetManager.LerpOnScreenToTargetPointZero(new Vector2(0, 768));
            OffsetManager.SetLerpSpeed(2f);

            xpbars = new ResultsScreen_XPBars();
            // Must come after the frames are placed because the XP bars are set from FrameArray.
            xpbars.Set_XP_Bars(hero, FrameArray, Game1Instance);


        }

        /// <summary>
        /// Calls SetAlpha with 0.3 on every frame and portrait; nothing fades on a plain failure
        /// outside risky tower.
        /// </summary>
        public void fadeOutAllPortraits()
        {
            if (Game1.LevelFailed == false || (Game1.LevelFailed == true && Game1.RiskyTowerActive == true))
            {
                for (int i = 0; i < FrameArray.Length; i++)
                {
                    FrameArray[i].SetAlpha(true, .3f, 1, 0);
                    portraits[i].SetAlpha(true, .3f, 1, 0);

                }
            }
        }

        /// <summary>
        /// Copies each character's health bonus into LevelUpValues and zeroes the source so it is
        /// taken only once; characters without a bonus have SetAlpha called with the given
        /// WaitTimer, 0.3 from the health stage.
        /// </summary>
        public void SetNonLeveledCharactersToGo(Hero hero, float WaitTimer)
        {
            LevelUpValues = new int[FrameArray.Length];
            // Set non levelled up characters to go


            if (hero.battledata.NewLevelHealthBonus_forAllLevelsJustObtained > 0)
            {
                LevelUpValues[0] = hero.battledata.NewLevelHealthBonus_forAllLevelsJustObtained;
                hero.battledata.NewLevelHealthBonus_forAllLevelsJustObtained = 0;
            }
            else
            {

                portraits[0].SetAlpha(true, WaitTimer, 1, 0);
                LevelUpValues[0] = 0;
                FrameArray[0].SetAlpha(true, WaitTimer, 1, 0);
            }



            // CharacterCount starts at 1 and advances only for filled party slots, in the same
            // order as CreatePortraits, so the indexes match while the party stays as it was.
            int CharacterCount = 1;

            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                {
                    if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewLevelHealthBonus_forAllLevelsJustObtained > 0)
                    {
                        LevelUpValues[CharacterCount] = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewLevelHealthBonus_forAllLevelsJustObtained;
                        hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewLevelHealthBonus_forAllLevelsJustObtained = 0;
                    }
                    else
                    {
                        LevelUpValues[CharacterCount] = 0;
                        FrameArray[CharacterCount].SetAlpha(true, WaitTimer, 1, 0);
                        portraits[CharacterCount].SetAlpha(true, WaitTimer, 1, 0);
                    }
                    CharacterCount += 1;
                }
            }
        }

        /// <summary>
        /// Advances frame and portrait colours, pet affinity bars at entry i-1 with nulls skipped,
        /// the slide-in offset, and then the XP bars with the new offset.
        /// </summary>
        public void UpdatePortraitArray(float DeltaTime, Hero hero)
        {

            for (int i = 0; i < FrameArray.Length; i++)
            {
                FrameArray[i].UpdateColours(DeltaTime);
                portraits[i].UpdateColours(DeltaTime);

                if (i > 0 && affinitybars[i-1] != null)
                {
                    affinitybars[i - 1].UpdateAffinityBar(DeltaTime);
                }
            }

            OffsetManager.UpdateLerp(DeltaTime);

            xpbars.UpdateXPBars(hero, DeltaTime, OffsetManager.Offset);


        }

        /// <summary>
        /// Nothing is drawn on a plain failure; in risky tower the line-up still shows.
        /// </summary>
        public void DrawPortraits(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteFont GameFont, Hero hero)
        {
            if (Game1.LevelFailed == false || (Game1.LevelFailed == true && Game1.RiskyTowerActive == true))
            {
                // The vertical shift is 100 times the screen ratio minus 100: a ratio of 1 gives
                // 0, and 1.2 moves everything down 20 units.
                Vector2 HalfScreenHeight = new Vector2(0, (100 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y));
                HalfScreenHeight.Y -= 100;
                for (int i = 0; i < FrameArray.Length; i += 1)
                {
                    FrameArray[i].Draw(pointspritebatch, HUDSheet, FrameArray[i].vLocation + HalfScreenHeight + new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y), FrameArray[i].scale, 0, true);
                    // The portrait gets the same shift and slide offset as its frame, plus
                    // AffinityOffset.
                    portraits[i].DrawPortrait(pointspritebatch, SpriteSheet, AffinityOffset+HalfScreenHeight+new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y), Portait_TextStringController.ScaleMod);

                    if (i > 0 && affinitybars[i-1] != null)
                    {
                        // The bar uses its frame's fAlpha, so it fades together with the frame.
                        affinitybars[i - 1].DrawAffinityBar(AffinityOffset + HalfScreenHeight + FrameArray[i].vLocation + new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y), FrameArray[i].fAlpha);
                    }
                }

                xpbars.DrawXPBars(pointspritebatch, SpriteSheet, GameFont, hero, FrameArray, new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y) + HalfScreenHeight);
            }

        }





    }
}
