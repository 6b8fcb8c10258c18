/*
 * Handles the game's per-loop updates, HUD taps while dice roll, choosing which enemy is attacked,
 * and setting up a new game. DoEveryLoop first advances the local player with the current tap
 * data, then refreshes engine, input, colour, music, network, purchase and advert state, and hands
 * this loop's touch data to the player's touch input object. UpdateHUDButtonTaps reads the same
 * MultiTouchTapArray to run the reroll timer, the attack button and the reroll button. A confirmed
 * attack with a selected enemy moves gameroundstate to PlayerAttackSetUp. SetUpGame rebuilds the
 * per-game objects, builds a new Dungeon and saves the player. SetIsEnemySelected and
 * GetSelectedVictimOrAutoSelect keep MonsterSelected in line with the monsters' own flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine.Main;
using SpringAdvert;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The player is updated before SetUpAllInputData(true) runs further down. It therefore
        /// receives whatever MultiTouchTapArray holds at that moment, while the fields copied onto
        /// touchinput below are read after that call.
        /// </summary>
        public void DoEveryLoop()
        {
            GetScreenResolution();
            // The local copy and null check let this method run before a local player exists; the
            // engine, colour, music and advert updates below still run in that case.
            Player player = localplayer; if (player != null)
            {

                // Only the first gamepad slot is passed, so the local player is driven by pad
                // index 0.
                player.UpdatePlayer(DeltaTime, gamepadstates_premapped[0], Mobile_Buttonstate, MultiTouchTapArray);
            }

            SEngine.Initialization.GetScreenResolution(graphics.GraphicsDevice);
            SEngine.Main.Updates.UpdateEveryFrame(DeltaTime,graphics.GraphicsDevice);
            DebugFunctions.UpdateDebugFunctions(graphics, localplayer);

            ClearScreenColour.UpdateColours(DeltaTime);

            // This must come before the touchinput block, which copies the tap, release, drag and
            // touch-location fields that this call is expected to refresh.
            SetUpAllInputData(true);

            if (localplayer != null)
            {
                // touchinput is created on first use so the assignments below never write through
                // a null reference.
                if (localplayer.s_player.touchinput== null)
                {
                    localplayer.s_player.touchinput = new SEngine.Input.TouchInput();
                }
                localplayer.s_player.touchinput.MultiTouchTapArray = MultiTouchTapArray;
                localplayer.s_player.touchinput.ReleaseTapArray = ReleaseTapArray;
                localplayer.s_player.touchinput.DragVectorThisFrame = DragVectorThisFrame;
                localplayer.s_player.touchinput.DragDraged = DragDraged;
                localplayer.s_player.touchinput.DragVector = DragVector;
                localplayer.s_player.touchinput.MultiTouchTouchLocations = MultTouchTouchLocations;
            }
            screenfade.UpdateScreenFade(DeltaTime);

            // The colour cycle is set up again before UpdateColours advances it by DeltaTime.
            AwesomeRay.Ray.ColourCycle(0.7f, 1f, 1f, 0.7f, 0.7f, 0.5f, 0.1f);

            AwesomeRay.Ray.UpdateColours(DeltaTime);

            // DeltaTime is replaced by the speed modifier's result, which also sees this loop's
            // taps and the coin list. Everything below it (music, network events, in-app updates,
            // TRC) runs on the modified value, while the updates above used the unmodified one.
            DeltaTime = gamespeedmodifier.UpdateSpeedModifier(DeltaTime, MultiTouchTapArray,coins);

            CleanSoundEffects();

            MusicManager.UpdateMusic(DeltaTime, ref MusicMngr);

            CharacterSelect.UpdateColourObjects(DeltaTime);

            PixelDice.PVP_Mode.PVP_NetworkEventScheduler.UpdateAllEvents(DeltaTime);

            PixelDice.CloudSaveReminder.CloudSaveReminder.UpdateCloudSaveReminderCheck(this);
            if (localplayer != null)
            {
                localplayer.iapusercontainer.UpdateInApP(DeltaTime, localplayer);
                // This flag is only a target for the ref parameter; its value is not read after
                // the call.
                bool trcStateJustChanged = false;
                TRC_Helper.TRC_Main.UpdateTRCMain(DeltaTime, AssetContainer.springFont, ref trcStateJustChanged, localplayer.s_player);
            }

            AdvertManager.Update();
        }

        #region Hud Button Updates
        /// <summary>
        /// Both highlights get the same cycle parameters and the same DeltaTime, so they change
        /// colour in step.
        /// </summary>
        public void UpdateHUDButtonColours()
        {
            AttackButtonHighLight.ColourCycle(0.2f, 0f, 0.5f, 0f, 0.6f, 0.6f, 0f);
            AttackButtonHighLight.UpdateColours(DeltaTime);

            ConfirmAttackHighlight.ColourCycle(0.2f, 0f, 0.5f, 0f, 0.6f, 0.6f, 0f);
            ConfirmAttackHighlight.UpdateColours(DeltaTime);
        }
        /// <summary>
        /// Handles each tap slot in turn. CheckAttackButton is a by-value parameter, so setting it
        /// false only stops the attack from firing again for later slots in this same call.
        /// </summary>
        public void UpdateHUDButtonTaps(bool CheckAttackButton, bool CheckReroll)
        {
            // Becomes true once an attack is committed against a selected monster; every later tap
            // slot in this call is then skipped entirely.
            bool Check = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (!Check)
                {
                    // The timer gains DeltaTime once per call, on the first tap slot only.
                    if (i == 0)
                    {
                        // If MultiTouchTapArray is empty the loop never runs, so the timer does
                        // not advance and no reroll can happen in that call.
                        ReRollTimer += DeltaTime;
                    }

                    // This reroll logic runs for each unchecked slot whether or not that slot
                    // holds a tap. Once Rerolled is set, the remaining passes do nothing here.
                    if (RollComplete && CheckReroll)
                    {
                        // Gamepad reroll: after 0.3 of timer, with the dice HUD within 20 units of
                        // a target whose Y is 0, and the round in PlayerDiceRolling, the timer
                        // jumps to 10. The 2.5 test just below then fires in this same pass.
                        if(Platform_GamePadSupported&&ReRollTimer>0.3f && !Rerolled && localplayer.playerinput.DoReRoll){
                            if (((DiceHudOffset - DiceHudTargetOffset).Length() < 20f) && DiceHudTargetOffset.Y == 0f && (gameroundstate == GameRoundState.PlayerDiceRolling))
                            {
                                ReRollTimer = 10;
                            }
                        }
                        // Automatic reroll once the timer passes 2.5. For example, with DeltaTime
                        // at 0.016 per call, 156 calls give 2.496 and the 157th gives 2.512, which
                        // triggers it.
                        if (ReRollTimer > 2.5f && !Rerolled)
                        {
                            bool check = true;

                            // In levels below 3, the automatic reroll is blocked during the listed
                            // tutorial steps and after a round ended from rolling a one.
                            if (ActiveevelNow < 3)
                            {
                                if(gameroundstate==GameRoundState.PlayerRoundOverFromRollingOne||
               tutorialmode==ActiveTutorialMode.PlayerRollsDouble||
               tutorialmode==ActiveTutorialMode.StopTheDice||
               tutorialmode==ActiveTutorialMode.PerformTheFirstAttack||
               tutorialmode==ActiveTutorialMode.SelectTheEnemy||
               tutorialmode==ActiveTutorialMode.EarnHealth||
                                   tutorialmode==ActiveTutorialMode.PlayerCommitsToRollDoubleAttack||
               tutorialmode==ActiveTutorialMode.healthForcePlayerToAttack){
                                    check = false;
                                }

                                // A further block: level 2, room 1, while area 0 shows exactly one
                                // completed level.
                                if (ActiveevelNow == 2 && CurrentRoom == 1
            && check && (Player.CompletedLevelsPerArea[0] == 1))
                                {
                                    check = false;
                                }
                            }

                            if (check)
                            {
                                // Setting Rerolled stops any further reroll until the check at the
                                // Dice offsets clears it.
                                BringOnNewDIce();
                                Rerolled = true;
                            }
                        }


                    }
                    //Hud Button Taps
                    if (MultiTouchTapArray[i].X >= 0 || localplayer.playerinput.ConfirmAttack)
                    {
                        // A slot is handled only if its X is 0 or more or ConfirmAttack is set,
                        // and then only while dice roll with the HUD's Y offset below 20.
                        if (DiceRolling && DiceHudOffset.Y < 20)
                        {
                            #region Pick Up Attack Etc
                            // The second state test already excludes
                            // PlayerRoundOverFromRollingOne, so the attack button works only in
                            // PlayerDiceRolling.
                            if (AllowAttackButton && gameroundstate != GameRoundState.PlayerRoundOverFromRollingOne && gameroundstate == GameRoundState.PlayerDiceRolling)
                            {
                                // Tests the tap against the attack highlight's location and
                                // draw-rect size.
                                bool ButtonCheck = MathStuff.CheckPointCollision(true,
                                AttackButtonHighLight.vLocation,
                                2f, AttackButtonHighLight.DrawRect.Width, AttackButtonHighLight.DrawRect.Height,
                                MultiTouchTapArray[i]);
                                // ConfirmAttack overrides the hit test, so a non-touch confirm
                                // presses the button even for a slot with no tap.
                                if (localplayer.playerinput.ConfirmAttack)
                                {
                                    ButtonCheck = true;
                                }
                                if (ButtonCheck)
                                {
                                    if (CheckAttackButton)
                                    {
                                        {
                                            // A roll with zero attack, poison and health bonus
                                            // leaves the button inert.
                                            if (CurrentAttackValue > 0 || CurrentPoisonAttackValue > 0
                                                || CurrentHealthBonusValue > 0)
                                            {
                                                if (DiceHudTargetOffset.Y == 0)
                                                {
                                                    // The HUD must have settled within 20 units of a
                                                    // target at Y 0, so a press during the HUD's slide
                                                    // is ignored.
                                                    if (((DiceHudOffset - DiceHudTargetOffset).Length() < 20f))
                                                    {
                                                        // Cleared before anything else so that, even when no
                                                        // monster ends up selected and Check stays false,
                                                        // later tap slots in this call cannot press attack
                                                        // again.
                                                        CheckAttackButton = false;
                                                        CharacterDamagePercentOverlay.LerpOffScreen();


                                                        // Selections on monsters with Health 0 or less are
                                                        // dropped. MonsterSelected is cleared when no
                                                        // selected monster is still alive.
                                                        if (MonsterSelected)
                                                        {
                                                            bool Breakout = false;
                                                            for (int k = 0; k < monsters.Length; k++)
                                                            {
                                                                if (monsters[k].MonsterSelected)
                                                                {
                                                                    if (monsters[k].battledata.Health > 0)
                                                                    {
                                                                        Breakout = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        monsters[k].MonsterSelected = false;
                                                                    }
                                                                }
                                                            }

                                                            if (!Breakout)
                                                            {
                                                                MonsterSelected = false;
                                                            }
                                                        }
                                                        // Auto-selects the first monster, in array order,
                                                        // whose Dead flag is false. For example, [dead,
                                                        // alive, alive] selects index 1. The element and
                                                        // percent modifier are set for that defender.
                                                        if (!MonsterSelected)
                                                        {
                                                            bool Breakout = false;
                                                            for (int k = 0; k < monsters.Length; k++)
                                                            {
                                                                if (!Breakout && !monsters[k].Dead)
                                                                {
                                                                    Breakout = true;
                                                                    monsters[k].MonsterSelected = true;
                                                                    MonsterSelected = true;
                                                                    ItemEffectsCalculator.SetDefenderEnemyElement(monsters[k]);
                                                                    ItemEffectsCalculator.GetTotalPercentModifier();
                                                                }
                                                            }
                                                        }

                                                        // In PVP the critical check sees the same three
                                                        // values that are about to be applied.
                                                        if (PVP_Active)
                                                        {
                                                            pvp_criticalManager.CheckCritical(CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue);
                                                        }

                                                        // Only with a target does the round advance, the
                                                        // quest count increase and the HUD move off-screen.
                                                        // Check then ends the loop for the remaining slots.
                                                        if (MonsterSelected)
                                                        {
                                                            Check = true;

														gameroundstate = GameRoundState.PlayerAttackSetUp;
                                                            QuestTracker.questtracker.AttackPerformed(BossActiveNow);
                                                            DiceHudTargetOffset = OffScreenOffset;
                                                        }

                                                        // This sits outside the MonsterSelected branch, so
                                                        // it is called whenever the press passes the value
                                                        // and HUD checks, even if every monster is dead.
                                                        AttackPowerCalculator.AttackPressed_DamageDone(
                                                            CurrentAttackValue,
                                                            CurrentPoisonAttackValue,
                                                            CurrentHealthBonusValue,
                                                            localplayer.heroes[SelectedLocalPlayerID]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            // Once the reroll offset has settled at zero, the rolling dice are
                            // counted. Rerolled is cleared only when none are still rolling; for
                            // example, one die still rolling keeps the reroll locked.
                            if (Dice.TargetReRollOffset == Dice.ReRollOffset && Dice.ReRollOffset == Microsoft.Xna.Framework.Vector2.Zero)
                            {
                                NumberOfDiceRolling = 0;
                                for (int v = 0; v < Gamedice.Length; v++)
                                {
                                    if (Gamedice[v].rolling)
                                    {
                                        NumberOfDiceRolling++;
                                    }
                                }
                                if (NumberOfDiceRolling == 0 && Rerolled)
                                {
                                    Rerolled = false;
                                }
                            }
                            #region Reroll Dice Button
                            // The on-screen reroll button is ignored during any tutorial mode.
                            if (RollComplete && CheckReroll && !Rerolled && tutorialmode == ActiveTutorialMode.None)
                            {
                                if (gameroundstate != GameRoundState.PlayerRoundOverFromRollingOne)
                                {
                                    
                                    // The hit area is 500 by 166 at scale 1, placed at x 250 and
                                    // 100 above the bottom of the reference resolution, so it
                                    // tracks the reference height rather than the device's.
                                    if (MathStuff.CheckPointCollision(true, new Microsoft.Xna.Framework.Vector2(250, ReferenceScreenRes.Y - 100), 1f, 500, 166,
                                    MultiTouchTapArray[i]))
                                    {
                                        // Uses the same level 2, room 1, one-completed-level
                                        // exception as the automatic reroll.
                                        if (!(ActiveevelNow == 2 && CurrentRoom == 1
                   && !Rerolled && (Player.CompletedLevelsPerArea[0] == 1)))
                                        {
                                            BringOnNewDIce();
                                            Rerolled = true;
                                        }

                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
        }
        #endregion Hud Button Updates


        /// <summary>
        /// Recomputes MonsterSelected as true if any monster's flag is set; an empty monster array
        /// leaves it false.
        /// </summary>
        public void SetIsEnemySelected()
        {
            MonsterSelected = false;
            for (int i = 0; i < (monsters.Length); i++)
            {
                if (monsters[i].MonsterSelected)
                {
                    MonsterSelected = true;
                }
            }
        }

        /// <summary>
        /// Returns the first selected monster after auto-selecting one if needed. It returns null
        /// when FindEnemy is false or when no monster ends up selected, for example when every
        /// monster has Dead set.
        /// </summary>
        public SmartObject GetSelectedVictimOrAutoSelect(bool FindEnemy)
        {
            if (FindEnemy)
            {
                if (MonsterSelected)
                {
                    bool Breakout = false;
                    for (int k = 0; k < monsters.Length; k++)
                    {
                        if (monsters[k].MonsterSelected)
                        {
                            // Living is judged by Health here, while the auto-select pass below
                            // judges by the Dead flag.
                            if (monsters[k].battledata.Health > 0)
                            {
                                Breakout = true;
                            }
                            else
                            {
                                monsters[k].MonsterSelected = false;
                            }
                        }
                    }

                    if (!Breakout)
                    {
                        MonsterSelected = false;
                    }
                }
                if (!MonsterSelected)
                {
                    bool Breakout = false;
                    for (int k = 0; k < monsters.Length; k++)
                    {
                        if (!Breakout && !monsters[k].Dead)
                        {
                            Breakout = true;
                            monsters[k].MonsterSelected = true;
                            MonsterSelected = true;
                            ItemEffectsCalculator.SetDefenderEnemyElement(monsters[k]);
                            ItemEffectsCalculator.GetTotalPercentModifier();
                        }
                    }
                }


                // If several monsters carry the flag, the lowest index wins.
                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i].MonsterSelected)
                    {
                        return monsters[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Resets per-game state, builds the Dungeon and saves the player, in that order.
        /// Dungeon.SkipResetOfDungeon keeps the current monsters, room, sticker list and
        /// risky-tower counters instead of clearing them.
        /// </summary>
        public void SetUpGame(Player localplayer)
        {
            // Validation runs before any state is reset.
            PixelDice.Vallidation.Vallidator.VallidatDice(localplayer, this.SelectedLocalPlayerID);
            #region QuestTracker Set up
            if (QuestTracker == null)
            {
                QuestTracker = new PixelDice.Quests.QuestTrackintVessel();
            }
            // An existing tracker is kept but reset, so quest progress starts fresh each game.
            QuestTracker.Reset();
            #endregion
            PVP_LocksJustBroken = false;
            PVP_GameManager.PVPGameComplete = false;
            PixelDice.PVP_BattleIntro.PVP_BattleIntroManager.ReadyToShowStakes = true;
            RiskyTowerTreasureRoom.RiskyTreasureRoomActive = false;
            // The trophy baseline is zero outside PVP; in PVP it is replaced by the current
            // TrophyDiceCount before the stakes are set.
            PVP_GameManager.PlayerTrophyDiceAtStartOfLastBattle = 0;
            if (PVP_Active)
            {
                PVP_GameManager.PlayerTrophyDiceAtStartOfLastBattle = PixelDice.Player.TrophyDiceCount;
                PixelDice.PVP_Mode.PVPReults.PVP_Calculator.SetUpDiceStakes();
                if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {
                    // After the revenge record is purged, the player is saved right away, before
                    // the rest of setup runs.
                    PixelDice.PVP_Mode.PVPBattleRecord_Manager.PurgeRevengeBattleOpponentAfterStartingBattle(localplayer);
                    //Purge the revenge record
                    SaveLoad.SaveThisPlayer(localplayer, 0);
                }
            }

            PixelDice.Specials.SpecialController.ResetAtDungeonSetUp();

            // Half the reference height plus a fraction of it. For example, a height of 1920 and
            // an offset of 0.1 give 960 + 192 = 1152.
            ZoomOrigin.Y = Game1.ReferenceScreenRes.Y * 0.5f + Game1.ReferenceScreenRes.Y * VerticulOrigingHeightOffset;

            CurrentAttackingMonsterName = "";
            AttackPowerCalculator.ResetAtDungeonSetUp();
            PixelDice.PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ShownEnding = false;
            PixelDice.PVP_Criticals.Critical.AllObjectivesComplete = false;

            pvp_trphyChestManager = new PixelDice.PVP_Criticals.PVP_Trophychest_Manager();
            pvp_criticalManager = new PixelDice.PVP_Criticals.PVP_Critical_Manager();

            // With a shop inventory, premium catcher buying is enabled when the catcher is
            // inactive and the train shop is not disabled. The locked catcher item is added only
            // outside PVP and when the out flag from the phoenix check is false.
            if (ShopController.shopinventorystatus != null)
            {
                PixelDice.TurnBanners.CanBuyPremiumCatcher = false;
                bool checkExistanse = false;
                ShopController.shopinventorystatus.CheckAddPhoenixToInGameItems(out checkExistanse, localplayer);
                if (!Player.ShopItems_MonsterCatcherActive && !Feature_TrainShopIsDisabled)
                {
                    if (!PVP_Active)
                    {
                        if (!checkExistanse)
                        {
                            ShopController.shopinventorystatus.AddItemToList(PixelDice.ShopButtonType.MonsterCatcherLocked, localplayer);
                        }
                    }
                    PixelDice.TurnBanners.CanBuyPremiumCatcher = true;
                }
                ShopController.shopinventorystatus.SetPositionsAndScalesForIngame();
            }

            // Fresh coin counter, risky dice controller, phoenix pop-up and pause manager are
            // created for each game.
            gameloopcoincounter = new PixelDice.GameLoopCoinCounter();
            gameloopcoincounter.SetUpGameCoins(localplayer);

            riskydicecontroller = new PixelDice.RiskyDice.RiskyDiceController();
            riskydicecontroller.Reset();

            pheonixUpPopUp = new PheonixUpPopUpButton(localplayer, GameFont);
			pausemanager = new PixelDice.PauseManager(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, Game1.SFXVolume,Game1.MusicVolume);

            // Unless the dungeon is being kept, the stickers collected during the tower are
            // cleared and new fight battle IDs are assigned.
            if (!Dungeon.SkipResetOfDungeon)
            {
                PixelDice.StickerCollectionScreen.StickerCollectedDuringCurrentTower.ResetList();
                Metrics.fight.SetAllFightBattleID();
            }

            if (!Dungeon.SkipResetOfDungeon)
            {
            // Emptied here so the Dungeon constructor below receives an empty monster array rather
            // than the previous game's monsters.
            monsters = new SmartObject[0];

                RiskyTowerItems.ResetTowerVariables();
                PixelDice.RiskyTowerTreasureRoom.TreasureRoosVisitied = 0;
                PixelDice.StoryCheck.RiskySToryRoomsActivated = 0;
            }

            overlaymode = OverlayMode.None; 

            gameOverlaycontroller = new GameOverlayController();

			
            FTUE_MonsterSpawnOverride.SetUpMonserSPawnOverried_CallAtSetUpGame();

            GameBalancing_LootDrop.ResetLootList();

            poisoneffect = new PoisonDeathEffect();

            coins = new List<Coins>();

            healthupeffect = new HealthUpEffect();

            // Each temp array has one slot per entry of MonstersSeenOrCaptured, so indexes line up
            // with that array.
            MonstersCapturedThisRound_Temp = new int[localplayer.MonstersSeenOrCaptured.Length];
			MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp= new int[localplayer.MonstersSeenOrCaptured.Length];
            MonstersSeenThisRound_Temp = new int[localplayer.MonstersSeenOrCaptured.Length];

            MonstersCapturedSecondaryColours_Temp = new List<Microsoft.Xna.Framework.Vector3>();
            IDForMonstersCaptured_SecondaryColour = new List<int>();

            GameOverFromPoisonDamage = false;
            // 150 Coins objects are created up front with Coins(0). This is the list passed to the
            // speed modifier in DoEveryLoop.
            for (int i = 0; i < 150; i++)
            {
                Coins C = new Coins(0);
                coins.Add(C);
            }

            HUDFrame = new HudFrame();

            NewEnemiesEncounteredThisRound = 0;
            

            // Per-round statistics start from zero.
            AttackPointsRolledThisRound=0;
                EnemiesCapturedThisRound=0;
                EnemiesKilledThisRound=0;
                DiceRolledThisRound=0;
                AverageAttackValue=0f;
                AttackPointsRolledThisRound=0;
                AverageEnemyAttackValue=0;


            // All four permissions start enabled; tutorial code can switch them off later.
            AllowAttackButton = true;
            AllowEnemySelection = true;
            AllowDiceTaps = true;
            AllowEnemiesToAttack = true;

            tutorialIndex = 0;
            
            tutorialmode = ActiveTutorialMode.None;

            // The room counter is kept when the dungeon is not reset.
            if (!Dungeon.SkipResetOfDungeon)
            {
            CurrentRoom = 0;
            }

            // A resumed risky tower puts the player back at the saved flag room whether or not the
            // dungeon was reset.
            if (RiskyTowerActive && RiskyTowerResumed)
            {
                CurrentRoom = PixelDice.Player.RiskyTowerFlagPosition;
            }

            // Called after CurrentRoom is final, so it sees the resumed room.
            SetMaximumRoomsForLevel();

            gameroundstate = GameRoundState.DungeonIntroSetUp;

            Dice.ReRollOffset = Microsoft.Xna.Framework.Vector2.Zero;
                GameLoop_SetUpNewMonsters = true;

            localplayer.heroes[SelectedLocalPlayerID].ResetForGame();

            // On level 1 with no area-0 level completed, the hero HUD bar is hidden; this method
            // does not switch it back on otherwise.
            if (ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                Hero.DrawHudBarForHero = false;
            }

            initializeHUD();


            // Outside PVP the current monsters are cast to Monster[] for the Dungeon. In PVP, or
            // if monsters is null, the Dungeon gets null.
            if (monsters != null && !PVP_Active)
            {
                dungeon = new Dungeon(Game1.Rnd, localplayer, monsters.ToList().Cast<Monster>().ToArray(), TreasureRoomActiveNow, false, this.SelectedLocalPlayerID);
            }
            else
            {
                    dungeon = new Dungeon(Game1.Rnd, localplayer, null, TreasureRoomActiveNow, false, this.SelectedLocalPlayerID);
            }

            if (PVP_Active)
            {
                pvp_criticalManager.SetUpCriticals();
            }

            // Level 0 is left with an empty Monster array after the Dungeon is built, so the
            // monster loop below does nothing.
            if (ActiveevelNow == 0)
            {
                monsters = new Monster[0];
            }


            deathskull = new DeathSkull();



            ClearScreenColour.SetForGame();

            CharacterDamagePercentOverlay.SetUpCharacterDamagePercentOverlay();


            // Items are drawn in the HUD if either the player or the monsters draw items.
            bool HudDrawItems = false;
            if (DrawItemsForPlayer || DrawItemsForMoneters)
            {
                HudDrawItems = true;
            }
            DiceRollingHUD.SetDiceRollingHUDFrameDrawRect(true, HudDrawItems, DrawSplitForPlayer, localplayer, SelectedLocalPlayerID);

            // The hero is reset again on each pass, and item i is placed in slot i.
            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
			{
				localplayer.heroes[SelectedLocalPlayerID].ResetForGame();
				localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].SetItemPositionsForeSlots(i, false);
			}

            // A pet's ResetForGame runs once per held item, so a pet with no items is not reset
            // here.
            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
            {
                for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.itemsheld.items.Length; j++)
                {
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.itemsheld.items[j].SetItemPositionsForeSlots(j, false);
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.ResetForGame();
                }
            }

			// Monster resets and the PVP uncatchable flag are also applied per item, so a monster
			// with no items is left untouched.
			for (int i = 0; i < monsters.Length; i++)
			{
                for (int j = 0; j < monsters[i].battledata.itemsheld.items.Length; j++)
                {
                    monsters[i].battledata.itemsheld.items[j].SetItemPositionsForeSlots(j, false);
                    if (!Dungeon.SkipResetOfDungeon)
                    {
                        monsters[i].ResetForGame();
                    }

                    if (PVP_Active)
                    {
                        monsters[i].CanBeCaught = false;
                    }
                }
			}

			

			CharacterPointer = new TutorialArrow(true);

			CharacterPointer.DrawOrigin.Y = 8;

            // After centring, the origin's Y is set to the full height, so the hero is anchored by
            // its bottom edge at vLocation.Y 0.
            localplayer.heroes[SelectedLocalPlayerID].SetDrawOriginToCentre();
			localplayer.heroes[SelectedLocalPlayerID].DrawOrigin.Y = localplayer.heroes[SelectedLocalPlayerID].DrawRect.Height;
			localplayer.heroes[SelectedLocalPlayerID].vLocation.Y = 0;

			tutorialhand = new TutorialHand();
            pvp_trphyChestManager.SetUpTrophyChestManager();

			GamePaused = false;

            bool _ut;
            // The bool output of the server-corrected time call is not used.
            DateTime now = localplayer.stats.GetServerCorrectDateTime(out _ut, false);

            // PVP stamps TimeSinceLastPVPBattle. Other games stamp TimeLastBattleEnded, except in
            // the freedom room, which stamps nothing.
            if (PVP_Active)
            {
                localplayer.TimeSinceLastPVPBattle = now;
            }
            else
            {
                if (!FreedomRoomActive)
                {
                    localplayer.TimeLastBattleEnded = now;
                }
            }

            // The save comes last so the timestamps, purges and resets above are all written.
            SaveLoad.SaveThisPlayer(localplayer,0);
            
        }
        /// <summary>
        /// Zeroes the five roll values and the three multi-target flags. Until new values arrive,
        /// the attack-button value check fails.
        /// </summary>
        public void ResetAttack_Health_Poison_Values()
        {
            CurrentAttackValue = 0;
            CurrentHealthBonusValue = 0;
            CurrentVampireAttackValue = 0;
            CurrentPoisonAttackValue = 0;
            CurrentDiceThatCanRollAOneValue = 0;

            MultiTargetDiceForHealth = false;
            MultiTargetDiceAttack = false;
            MultiTargetDicePoison = false;
        }



    }
}
