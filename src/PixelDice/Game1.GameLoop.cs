using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpringIAP;

using System.Linq;
using System;
#if ANDROID
using Android.App;


#endif

using SEngine.Events;

#if !__IOS__
#endif

#if !UNITY_EDITOR
#endif
using PixelDice.RiskyTower;
using PixelDice.RiskyDice;
using PixelDice.Specials;

namespace PixelDice
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        public void UpdateGameLoop()
        {
            #region New GameLoopOverlay Code (used instead of old CaptureButton, TwoPlayerButton...
            CharacterPointer.UpdateTutorialArrow(DeltaTime);

            bool gameoverlayclosed = gameOverlaycontroller.UpdateGameOverlay(MultiTouchTapArray, this, DeltaTime, monsters, localplayer.heroes[SelectedLocalPlayerID], localplayer, ref MusicMngr);
            if (gameoverlayclosed)
            {
                HUDFrame.SetOnScreen();
                if (tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
                {
                    MonsterID_ForMonsterinCapture = 0;
                }

                SubdueSuccess(MonsterID_ForMonsterinCapture, SpecialLevelOfMonsterJustCaptured);
            }
            if (GamePausedFromAndroidPhone)
            {
                pausemanager.CheckToPauseGame(this.MultiTouchTapArray, localplayer, screenfade);
            }
            if (GamePaused)
            {
                pausemanager.UpdatePauseScreen(GameFont, screenfade, this.EnemiesCapturedThisRound, this.MultiTouchTapArray, Game1.MultTouchTouchLocations, this.DeltaTime, localplayer);

                return;
            }
            gameloopcoincounter.UpdateGameCoins(DeltaTime, MultiTouchTapArray, localplayer);

            riskydicecontroller.UpdateRiskyDice(DeltaTime);

            poisoneffect.UpdatePoisonDeathEffect(DeltaTime);

            if (!PheonixUpPopUpButton.PhoenixPopUpActive && GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None
                && gameroundstate != GameRoundState.GamePlayOverFromDeath && !FreedomRoomActive && !TreasureRoomActiveNow && !StoryRoomActiveNow
                && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive
                )
            {
                pausemanager.CheckToPauseGame(this.MultiTouchTapArray, localplayer, screenfade);
                if (GamePaused)
                {

                    PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                    EmptyInput_EachFrame();
                }
            }
            if (WaitForFadeBeforeGoingToDungeonIntroSetUp && !screenfade.FadeActive)
            {
                bool NoCoinsLeftInScreen = true;

                foreach (Coins CurCoin in coins)
                {
                    if (CurCoin.bActive)
                    {
                        NoCoinsLeftInScreen = false;
                    }
                }
                if (gameloopcoincounter.MicroTimerForLevelEnd > 0)
                {
                    NoCoinsLeftInScreen = false;
                }

                if((RiskyTowerActive && CurrentRoom >= MaximumRoomsOnThisLevel && RiskyTowerTreasureRoom.RiskyTreasureRoomActive)
                    || !poisoneffect.EffectActive)
                {

                }
                else if (poisoneffect.EffectActive)
                {
                    NoCoinsLeftInScreen = false;
                }


                if (PVP_Active && !PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ShownEnding && NoCoinsLeftInScreen)
                {
                    PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.statetorevertto = gameroundstate;
                    gameroundstate = GameRoundState.PVP_EarnedTrophiesSetUp;
                }
                else
                {
                    if(PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ScreenACtive)
                    {

                    }
                    else
                    {
                        if (NoCoinsLeftInScreen)
                        {
                            screenfade.BeginFade(true);
                        }
                    }
                }
            }

            UpdateTutorial();

   
          
            if (DungeonIntroTimer > 0.5f)
            {
                UpdateDungeonRoomNumberGameObject();
            }

            dungeon.UpdateDungeonElements(DeltaTime, Rnd);

            if (gameroundstate == GameRoundState.ActivateInGamePremiumPurchaseSetUp || gameroundstate == GameRoundState.ActivateInGamePremiumPurchase)
            {
                
                if (gameroundstate == GameRoundState.ActivateInGamePremiumPurchaseSetUp)
                {
                    ingame_uncutdice_premiumpurchase = new InGamePremiumPurchase();
                    ingame_uncutdice_premiumpurchase.SetUpInGamePremiumPurchase(localplayer, this.SelectedLocalPlayerID );
                    gameroundstate = GameRoundState.ActivateInGamePremiumPurchase;
                }
                ingame_uncutdice_premiumpurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, this.SelectedLocalPlayerID, false);
                EmptyInput_EachFrame();



            }
            #endregion
            #region Map Intro
            if (gameroundstate == GameRoundState.DungeonIntroSetUp || gameroundstate == GameRoundState.DungeonIntro)
            {
                if (gameroundstate == GameRoundState.DungeonIntroSetUp)
                {
                    RiskyTowerTreasureRoom.RiskyTreasureRoomActive = false;
                    PixelDice.Specials.SpecialController.OnDungeonSetUp();
                    if(turnbanner != null)
                    {
                        turnbanner.forceresetallturnbannersAtStartOfSCreen();
                    }

                    if (CurrentRoom > 0 && !TreasureRoomActiveNow && !PVP_Active)
                    {
                        PixelDice.Metrics.fight.SetFight(localplayer, localplayer.heroes[this.SelectedLocalPlayerID], monsters, true, false);
                    }

                    AttackPowerCalculator.ResetAtDungeonSetUp();
                    if (MusicManager.PlayingCaptureGameMusic)
                    {
                        MusicManager.PlayingCaptureGameMusic = false;

                        MusicManager.playsong(SongTitle.RandomBattleMusic, ref MusicMngr, true);
                    }

                    gameloopcoincounter.HideOnNewDUngeonStart();

                    riskydicecontroller.Reset();

                    dungeon = new Dungeon(Rnd, localplayer, null, TreasureRoomActiveNow, false, SelectedLocalPlayerID);

                    CharacterDamagePercentOverlay.SetUpCharacterDamagePercentOverlay();
                    SetUpDungeon();

                    CascadeCoinsWaitingToBeSpawned = 0;

                    foreach (Coins CurCoin in coins)
                    {
                        CurCoin.bActive = false;
                    }

                    poisoneffect.Deactivate();
                    healthupeffect.ResetHeathEffect();


                    GameSpeedModifier.Feature_SpeedUpButtonEnabled = false;

                    ForceResetOnFirstRoundForTurnTaken(localplayer.heroes[this.SelectedLocalPlayerID]);


                    ItemEffectsCalculator.SetAttackerElement(localplayer.heroes[this.SelectedLocalPlayerID]);

                    pvp_trphyChestManager.SetUpPVPTrophyView(monsters);

                    if (RiskyTowerActive && !TreasureRoomActiveNow && gamestate != GameState.ResultsSetUp)
                    {
                        MiniTowerProgressRecorder.SetTowerResults(localplayer.heroes[this.SelectedLocalPlayerID]);

                    }
                }

                UpdateDungeonIntro();

                localplayer.heroes[this.SelectedLocalPlayerID].vLocation = localplayer.heroes[this.SelectedLocalPlayerID].vLocation;
                localplayer.heroes[this.SelectedLocalPlayerID].SetTargetWorldPosition(localplayer.heroes[this.SelectedLocalPlayerID].GetTargetWorldPosition());

                if (StoryRoomActiveNow)
                {
                    gameroundstate = GameRoundState.StoryRoomSetUp;
                }
                if (gameroundstate != GameRoundState.DungeonIntro && PVP_Active)
                {
                    pvp_criticalManager.BeginCiticals_CycleAllonToSCreenAFterDungeonIntroSetUp();
                }
            }
            #endregion
            #region Story Room
            if (gameroundstate == GameRoundState.StoryRoomSetUp || gameroundstate == GameRoundState.StoryRoom)
            {
                if (gameroundstate == GameRoundState.StoryRoomSetUp)
                {
                    RiskyTowerTreasureRoom.RiskyTreasureRoomActive = false;
                    storymanager = new StorySceneManager();
                    storymanager.SetUpStoryScene(localplayer.heroes[this.SelectedLocalPlayerID], GameFont, this);

                    gameroundstate = GameRoundState.StoryRoom;
                }
                storymanager.updateStoryRoom(DeltaTime, MultiTouchTapArray, GameFont, this, localplayer);

                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (storymanager.StoryComplete)
                    {
                        if (MultiTouchTapArray[i].X >= 0 || storymanager.AutoSkipToEndOfCutScene)
                        {
                            WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                        }
                    }
                }
            }
            #endregion
            #region Treasure room
            if (gameroundstate == GameRoundState.TreasureRoomSetUp || gameroundstate == GameRoundState.TreasureRoom)
            {
                if (gameroundstate == GameRoundState.TreasureRoomSetUp)
                {
                    TreasureRoomActiveNow = true;
                    gameroundstate = GameRoundState.TreasureRoom;

                    TargetWorldOriginandScale.Z = treasureroom.TargetWorldScaleAsDictatedByNumberOfTreasureChests;
                }

                bool chestopened;
                int actualitemawarded;
                bool cascadesequence;
                Vector2 chestlocation;
                treasureroom.UpdateTreasureRoom(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, out chestopened, out actualitemawarded,
                    out chestlocation, out cascadesequence, GameFont, coins, CascadeCoinsWaitingToBeSpawned);

                if (chestopened || CascadeCoinsWaitingToBeSpawned > 0)
                {
                    if(chestopened)
                    {
                        if (cascadesequence)
                        {
                            CascadeCoinsWaitingToBeSpawned = actualitemawarded + 1;

                            ActiveChestLocation = chestlocation;

                            ChestCoinSpawnOneframeLimit = CascadeCoinsWaitingToBeSpawned / 6;
                            ChestCoinSpawnOneframeLimit = System.Math.Max(2, ChestCoinSpawnOneframeLimit);

                        }
                        else
                        {
                            CascadeCoinsWaitingToBeSpawned = 0;
                            if (localplayer.ItemsCollected_Unassigned[actualitemawarded] == -1)
                            {
                                localplayer.ItemsCollected_Unassigned[actualitemawarded] = 0;
                            }
                        }
                    }


                    int rand = 0;
                    rand = Rnd.Next(0, 3);
                    int coinvalue = 0;

                    if (rand == 0)
                    {
                        int maxvalue = System.Math.Min(CascadeCoinsWaitingToBeSpawned, ChestCoinSpawnOneframeLimit);
                        if(CascadeCoinsWaitingToBeSpawned < 5)
                        {
                            coinvalue = Rnd.Next(0, CascadeCoinsWaitingToBeSpawned);
                        }
                        else
                        {
                            coinvalue = Rnd.Next(1, maxvalue);
                        }
                        SpawnGameCoinsWithValues(coinvalue, ActiveChestLocation, null);
                    }
                }
                if (treasureroom.RoomComplete)
                {
                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                    }
                    else
                    {

                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {

                            if (MultiTouchTapArray[i].X >= 0 )
                            {
                                WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                            }
                        }
                    }
                }
            }
            #endregion
            #region PlayerTurnSetUp
            if (gameroundstate == GameRoundState.PlayerTurnSetUp)
            {
                GamePadTrackerDIceRollingCounter = -1;

                bool IsSpecialUpdating = PixelDice.Specials.SpecialController.CheckSpecialsController(gameroundstate);

                if (IsSpecialUpdating)
                {
                    gameroundstate = GameRoundState.SpecialsSetup;
                }
                else
                {

                    if(Dungeon.SkipResetOfDungeon)
                    {
                        Dungeon.SkipResetOfDungeon = false;
                    }
                    
                    GameSpeedModifier.Feature_SpeedUpButtonEnabled = false;

                    CheckTutorial(0);

                    CameraControllerForGame.SetCameraPositionForEntireScreen(localplayer.heroes[this.SelectedLocalPlayerID], monsters, coins);

                    ResetAttack_Health_Poison_Values();
                    AttackPowerCalculator.Reset();
                    if (tutorialmode == ActiveTutorialMode.None)
                    {
                        Dice.BeginLerp(false);
                        localplayer.heroes[this.SelectedLocalPlayerID].battledata.TotalDiceSpawnedThisTurn = 0;
                        DiceHudTargetOffset = new Vector2(0);

                        PlayerTakingTurn = true;

                        turnbanner.SetTurnBannerTransition(true, false);

                        if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.ReviveRejected_NowPermanentlyDead
                        && !localplayer.heroes[this.SelectedLocalPlayerID].battledata.Dead
                                )
                        {
                            localplayer.heroes[this.SelectedLocalPlayerID].battledata.Dead = true;
                            localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health = 0;
                            localplayer.heroes[this.SelectedLocalPlayerID].Dead = true;
                        }

                        #region fix for a small graphical error where after a character was permanently killed
                        //sometimes the character would not be dark
                        for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; PetIndex++)
                        {
                            if(localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex] >-1)
                            {
                                if(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.ReviveRejected_NowPermanentlyDead
                                    && !localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.Dead)
                                {
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.Dead = true;
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.Health = 0;
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.Dead = true;
                                }
                            }
                        }
                        #endregion
                        gameroundstate = GameRoundState.PlayerDiceRolling;

                        SetTurnTakenAfterTurActive(localplayer.heroes[this.SelectedLocalPlayerID]);

                        #region check for poison after player revival from setup

                        if (HasThisHeroAndAllTheirMonstersAttacked(localplayer.heroes[this.SelectedLocalPlayerID]))
                        {

                            resetPlayerOrOponentForRound(localplayer.heroes[this.SelectedLocalPlayerID]);

                            bool AfterPoisonDamage = localplayer.heroes[this.SelectedLocalPlayerID].DoPoisonDamageAtStartOfTurn(this, poisoneffect);
                            if (AfterPoisonDamage)
                            {
                                if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health < 1)
                                {
                                    PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = true;
                                    gameroundstate = GameRoundState.PheonixUpSetUp;
                                }
                                else
                                {
                                    for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; PetIndex++)
                                    {
                                        if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex] > -1)
                                        {
                                            if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.CharacterIsWaitingForRevivalFromPoisonMessage 
                                                    && !localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.ReviveRejected_NowPermanentlyDead)
                                            {
                                                PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = true;
                                                gameroundstate = GameRoundState.PheonixUpSetUp;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        SetTurnActiveToTrueForCurrentlyActiveUnitOrHero(localplayer.heroes[this.SelectedLocalPlayerID]);

                        if (PlayerTakingTurn)
                        {

                            if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                            {
                                SetUpHeroDice(localplayer.heroes[this.SelectedLocalPlayerID], CurrentAttackValue);

                                localplayer.heroes[this.SelectedLocalPlayerID].Stat_RollingRoundsCompleted++;


                                ItemEffectsCalculator.SetAttackerElement(localplayer.heroes[this.SelectedLocalPlayerID]);
                            }
                            else
                            {

                                for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; PetIndex++)
                                {
                                    if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex] > -1)
                                    {
                                        if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.IsTakingTurnNow)
                                        {
                                            SetUpHeroDice(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster, CurrentAttackValue);

                                            ItemEffectsCalculator.SetAttackerElement(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster);



                                        }
                                    }
                                }

                            }
                            if (CurrentNumberOfMonstersAlive == 1)
                            {
                                for (int monindex = 0; monindex < monsters.Length; monindex++)
                                {
                                    if (monsters[monindex].battledata.Health > 0)
                                    {
                                        ItemEffectsCalculator.SetDefenderEnemyElement(monsters[monindex]);
                                        ItemEffectsCalculator.GetTotalPercentModifier();


                                    }
                                }

                                CharacterDamagePercentOverlay.newEnemyTapped();
                            }





                        }


                        CheckTutorial(2);
                    }
                    else
                    {
                        SetTurnTakenAfterTurActive(localplayer.heroes[this.SelectedLocalPlayerID]);

                        if (HasThisHeroAndAllTheirMonstersAttacked(localplayer.heroes[this.SelectedLocalPlayerID]))
                        {

                            resetPlayerOrOponentForRound(localplayer.heroes[this.SelectedLocalPlayerID]);
                        }
                        SetTurnActiveToTrueForCurrentlyActiveUnitOrHero(localplayer.heroes[this.SelectedLocalPlayerID]);
                    }
                }
            }

            #endregion
            #region Player Turn
            if (gameroundstate == GameRoundState.PVP_DiceStakesSetUp || gameroundstate == GameRoundState.PVP_DiceStakes)
            {


                if (gameroundstate == GameRoundState.PVP_DiceStakesSetUp)
                {
                    stakesmanager = new PVP_BattleIntro.PVP_BattleIntroManager();
                    gameroundstate = GameRoundState.PVP_DiceStakes;
                }

                bool BeginBattle = stakesmanager.UpdatePVPBattleIntro(DeltaTime, MultiTouchTapArray);



                if (BeginBattle)
                {
                    gameroundstate = GameRoundState.PlayerTurnSetUp;
                }

            }

            if (gameroundstate == GameRoundState.PlayerRoundOverFromRollingOne && tutorialmode != ActiveTutorialMode.EnemyRollsAOneHold)
            {
                UpdatePlayerRoundOverSetUp();

            }



            if (gameroundstate == GameRoundState.AIRoundOverSetUp || gameroundstate == GameRoundState.AIRoundOver)
            {
                if (gameroundstate == GameRoundState.AIRoundOverSetUp)
                {
                    gameroundstate = GameRoundState.AIRoundOver;
                }

                UpdatePlayerRoundOverSetUp();

            }
            #endregion
            #region PVP_ChestView

            if (gameroundstate == GameRoundState.PVP_ChestViewSetUp || gameroundstate == GameRoundState.PVP_ChestView)
            {
                if (gameroundstate == GameRoundState.PVP_ChestViewSetUp)
                {
                    pvp_trphyChestManager.ActivatePVPTrophyView();
                    gameroundstate = GameRoundState.PVP_ChestView;
                }

            }

            if (gameroundstate == GameRoundState.PVP_EarnedTrophiesSetUp || gameroundstate == GameRoundState.PVP_EarnedTrophies)
            {

                if (gameroundstate == GameRoundState.PVP_EarnedTrophiesSetUp)
                {
                    gettrophydicedisplay = new PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay();
                    gameroundstate = GameRoundState.PVP_EarnedTrophies;

                    gettrophydicedisplay.SetUpResultsView(pvp_trphyChestManager.trophychest, localplayer.heroes[this.SelectedLocalPlayerID], localplayer, this.SelectedLocalPlayerID );
                }


                 gettrophydicedisplay.UpdateGameOver_DiceRewards(pvp_trphyChestManager.trophychest, DeltaTime, MultiTouchTapArray);



            }

            if (PVP_Active)
            {
                pvp_trphyChestManager.UpdateTrophyChestManager(DeltaTime, MultiTouchTapArray, poisoneffect, pvp_criticalManager, this);
            }

            #endregion
            #region Player Attack
            if (gameroundstate == GameRoundState.PlayerAttackSetUp || gameroundstate == GameRoundState.PlayerAttack)
            {

                bool PlayerAttackComplete;

                if (gameroundstate == GameRoundState.PlayerAttackSetUp)
                {
                    AttackPowerCalculator.AddBasePoints(CurrentAttackValue, localplayer.heroes[this.SelectedLocalPlayerID]);
                    CurrentAttackValue = ItemEffectsCalculator.ConvertAttackPointsToValueWithItems(CurrentAttackValue);

                    AttackPowerCalculator.SetItemPoints(CurrentAttackValue);

                    SetUpAttackInfo(true);

                    AttackPowerCalculator.Reset();


                    if (Player.Stat_HighestAttackValue < CurrentAttackValue)
                    {
                        Player.Stat_HighestAttackValue = CurrentAttackValue;
                    }

                    AttackPointsRolledThisRound += CurrentAttackValue;

                    if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        localplayer.heroes[this.SelectedLocalPlayerID].Stat_Temp_TotalATtackPointsRolled_ThisRound += CurrentAttackValue;
                    }

                    if (CurrentVampireAttackValue > 0)
                    {
                        int MonsterHealthVictim = GetSelectedVictimOrAutoSelect(true).battledata.Health;
                        if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            healthupeffect.SpawnHealthEffect(localplayer.heroes[this.SelectedLocalPlayerID], Math.Min(MonsterHealthVictim, CurrentVampireAttackValue));
                            localplayer.heroes[this.SelectedLocalPlayerID].IncreaseHealth(Math.Min(MonsterHealthVictim, CurrentVampireAttackValue));
                            CurrentVampireAttackValue = 0;
                        }
                        else
                        {
                            bool Healed = false;
                            for(int PetIndex= 0; PetIndex< localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length;PetIndex++)
                            {
                                if(!Healed && localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.IsTakingTurnNow)
                                {
                                    Healed = true;
                                    healthupeffect.SpawnHealthEffect(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster, Math.Min(MonsterHealthVictim, CurrentVampireAttackValue));
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.IncreaseHealth(Math.Min(MonsterHealthVictim, CurrentVampireAttackValue));
                                    CurrentVampireAttackValue = 0;
                                }
                            }

                        }
                    }
                    if (MultiTargetDiceForHealth)
                    {
                        SpawnExplodingThings(localplayer.heroes[this.SelectedLocalPlayerID].vLocation, 0, CurrentHealthBonusValue);
                        healthupeffect.SpawnHealthEffect(localplayer.heroes[this.SelectedLocalPlayerID], CurrentHealthBonusValue);
                        localplayer.heroes[this.SelectedLocalPlayerID].IncreaseHealth(CurrentHealthBonusValue);

                        localplayer.heroes[this.SelectedLocalPlayerID].battledata.NewXPEarnedThisRound += GameBalanceStats.XPForAttack / 4;

                        for (int i = 0; i < localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            if(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.Health > 0)
                            {
                                SpawnExplodingThings(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].petmonster.vLocation, 0, CurrentHealthBonusValue);
                                healthupeffect.SpawnHealthEffect(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].petmonster, CurrentHealthBonusValue);
                                localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[i].petmonster.IncreaseHealth(CurrentHealthBonusValue);
                            }
                        }

                    }
                    else
                    {
                        if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {

                            SpawnExplodingThings(localplayer.heroes[this.SelectedLocalPlayerID].vLocation, 0,CurrentHealthBonusValue);

                            healthupeffect.SpawnHealthEffect(localplayer.heroes[this.SelectedLocalPlayerID], CurrentHealthBonusValue);
                            localplayer.heroes[this.SelectedLocalPlayerID].IncreaseHealth(CurrentHealthBonusValue);

                            localplayer.heroes[this.SelectedLocalPlayerID].battledata.NewXPEarnedThisRound += GameBalanceStats.XPForAttack;
                        }
                        else
                        {
                            bool Healed = false;
                            for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; PetIndex++)
                            {
                                if (!Healed && localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.IsTakingTurnNow)
                                {
                                    Healed = true;

                                    SpawnExplodingThings(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.vLocation, 0, CurrentHealthBonusValue);
                                    healthupeffect.SpawnHealthEffect(localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster, CurrentHealthBonusValue);
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.IncreaseHealth(CurrentHealthBonusValue);


                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.NewXPEarnedThisRound += GameBalanceStats.XPForAttack;
                                }
                            }

                        }
                    }

                    CameraControllerForGame.SetCameraPositionForAttackers(localplayer.heroes[this.SelectedLocalPlayerID], monsters);

                    gameroundstate = GameRoundState.PlayerAttack;
                }

                UpdatePlayerAttack(out PlayerAttackComplete);

                if (PlayerAttackComplete)
                {
                    gameroundstate = GameRoundState.PlayerRoundCompleteFromAttacksSetUp;
                    PVP_LocksJustBroken = false;
                }

            }

            if (gameroundstate == GameRoundState.PlayerRoundCompleteFromAttacksSetUp && PVP_Active )
            {
                if (pvp_trphyChestManager.CheckForShowingChest(gameroundstate))
                {
                    gameroundstate = GameRoundState.PVP_ChestViewSetUp;
                    PVP_LocksJustBroken = true;
                }
            }
            #endregion
            #region Waiting for monsters to be deleted

            if (gameroundstate == GameRoundState.PlayerRoundCompleteFromAttacksSetUp || gameroundstate == GameRoundState.PlayerRoundOverUpdateUntilReady)
            {

                if (gameroundstate == GameRoundState.PlayerRoundCompleteFromAttacksSetUp)
                {
                    CurrentNumberOfMonstersAlive = 0;
                    PlayerKilledAnEnemy_WaitForEnemyToBeDeleted = false;
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].battledata.Health <= 0 && !monsters[i].Dead)
                        {
                            if (!monsters[i].battledata.Dying && monsters[i] is Monster)
                            {
                                MonstersSeenThisRound_Temp[((monsters[i] as Monster).TemplateCharacterArrayIndexID)]++;
                            }

                            monsters[i].SetKillFade();

                            PlayerKilledAnEnemy_WaitForEnemyToBeDeleted = true;

                            PlaySpecificSoundEffect(SoundEffectType.InGame_MonsterDead);

                            CreateCoins(i);


                            if (PlayerTakingTurn)
                            {
                                EnemiesKilledThisRound++;

                                bool capture = CaptureEnemy(i);
                                if (capture)
                                {
                                    GameOverlayController.gameloopOverLayMode = GameLoopOverLayMode.CaptureMonsterGameSetUp;
                                    riskydicecontroller.Reset();
                                }
                                else
                                {
                                    PixelDice.RiskyDice.RiskyDiceController.SpawnWithVelocityToMonster = true;
                                    riskydicecontroller.SpawnCoins(this);




                                    #region explosion from enemy dying effect
                                    PoisonDeathEffect DeathBlast = new PoisonDeathEffect();
                                    DeathBlast.SpawnPosionDeathEffect(monsters[i].vLocation - new Vector2(0, 45),
                                        new Vector3(.8f, .8f, .8f), 1f, .8f, 30);
                                    #endregion

                                    PixelDice.RiskyDice.RiskyDiceController.SpawnWithVelocityToMonster = false;

                                    gameroundstate = GameRoundState.PlayerRoundOverUpdateUntilReady;
                                }
                            }



                            if (GameOverlayController.gameloopOverLayMode != GameLoopOverLayMode.CaptureMonsterGameSetUp)
                            {
                                GiveOverkillBonus(monsters[i].vLocation, monsters[i].battledata.Health);
                            }


                        }
                        else
                            if (monsters[i].battledata.Health > 0)
                            {
                                CurrentNumberOfMonstersAlive++;

                            }
                    }

                    if (gameroundstate != GameRoundState.MonsterCapturedSetUp && !PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ScreenACtive)
                    {
                        gameroundstate = GameRoundState.PlayerRoundOverUpdateUntilReady;
                    }
                }
                 

                if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None)
                {
                    if (PlayerKilledAnEnemy_WaitForEnemyToBeDeleted)
                    {
                        for (int i = 0; i < monsters.Length; i++)
                        {

                            if (PlayerKilledAnEnemy_WaitForEnemyToBeDeleted && monsters[i].battledata.Health <= 0 && monsters[i].fAlpha == 0 && !monsters[i].Dead)
                            {
                                monsters[i].Dead = true;

                                QuestTracker.questtracker.MonsterKilled(monsters[i].TemplateCharacterArrayIndexID, monsters[i].battledata.SpecialMonsterLevel, BossActiveNow);


                                if(PVP_Active && PVP_LocksJustBroken && PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PVP_Criticals.PVP_Critical_Manager.CriticalTarget)
                                {
                                    PVP_LocksJustBroken = false;
                                    CameraControllerForGame.SetCameraPositionForEntireScreen(localplayer.heroes[this.SelectedLocalPlayerID], monsters, coins);
                                }

                                PlayerKilledAnEnemy_WaitForEnemyToBeDeleted = false;
                            }
                        }
                    }
                    else
                    {
                        bool FinishedHealing = true;

                        if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.characterhealthbar.HealthBonusValue > 0)
                        {
                            FinishedHealing = false;
                        }

                        if (FinishedHealing)
                        {
                            bool AllDead = true;
                                for (int i = 0; i < monsters.Length; i++)
                                {
                                    if(!monsters[i].Dead)
                                    {
                                        AllDead = false;
                                    }
                                }
                                if(!AllDead)
                                {
                                    SetTurnTakenAfterTurActive(localplayer.heroes[this.SelectedLocalPlayerID]);
                                    //must be checked after the call above, which already moves the turn on to the next character
                                    if (!HasThisHeroAndAllTheirMonstersAttacked(localplayer.heroes[this.SelectedLocalPlayerID]))
                                    {
                                        gameroundstate = GameRoundState.WaitForRsikyDiceSetUp;
                                        RiskyDiceCollectionModeIsQuick_CycletoPlayerTurnSetUp = true;
                                    }
                                    else
                                    {
                                        gameroundstate = GameRoundState.WaitForRsikyDiceSetUp;
                                        RiskyDiceCollectionModeIsQuick_CycletoPlayerTurnSetUp = false;
                                    }
                                }
                                else
                                {
                                    WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                                }

                        }

                    }
                }
            }


            #endregion
            #region MonsterCapturedSetUp
            if (gameroundstate == GameRoundState.MonsterCapturedSetUp || gameroundstate == GameRoundState.MonsterCaptured)
            {
                if (gameroundstate == GameRoundState.MonsterCapturedSetUp)
                {
                    SlotFullMessageDisplayed = false;
                    TimerForCaptured = 0;
                    gameroundstate = GameRoundState.MonsterCaptured;

                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].HasBeenCaught)
                        {
                            if(CaptureDiceManager.PlayerLostCaptureGameGame)
                            {
                                monsters[i].SetTargetWorldPositionX(monsters[i].vLocation.X + 10000);
                                monsters[i].AllowCharacterMovement = true;
                            }
                            else
                            {
                                monsters[i].SetAlpha(true, 0, .2f, 1);
                            }
                        }
                    }
                    turnbanner.SetTurnBannerTransition(true, true);
                }

                TimerForCaptured += DeltaTime;

                if(CaptureDiceManager.PlayerLostCaptureGameGame)
                {
                    if(TimerForCaptured > 0.5f)
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {
                            WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                        }
                    }
                }
                else
                {
                    bool MonsterCaptureToInfirmary;
                    bool MonsterCaptureWaitingForGiftSlot = capturedenemysequence.UpdateCapturedEnemySequence(DeltaTime, this, out MonsterCaptureToInfirmary, GameFont, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, ref TimerForCaptured, MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp);

                    if (!MonsterCaptureToInfirmary)
                    {
                        SlotFullMessageDisplayed = true;
                    }
                    if (MonsterCaptureWaitingForGiftSlot)
                    {
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            if (monsters[i].HasBeenCaught)
                            {
                                monsters[i].SetAlpha(true, .3f, 1, 0);
                                SpawnGameCoinsWithValues(Rnd.Next(50, 100), monsters[i].vLocation, null);
                                SlotFullMessageDisplayed = true;
                            }
                        }
                    }
                    if (TimerForCaptured > 0.5f)
                    {
                        if (SlotFullMessageDisplayed)
                        {
                            for (int i = 0; i < MultiTouchTapArray.Length; i++)
                            {
                                if (MultiTouchTapArray[i].X >= 0)
                                {
                                    bool CoinsActive = false;
                                    foreach (Coins CurCoin in coins)
                                    {
                                        if (CurCoin.bActive)
                                        {
                                            CoinsActive = true;
                                        }
                                    }

                                    if(poisoneffect.EffectActive)
                                    {
                                        CoinsActive = true;
                                    }

                                    if (!CoinsActive)
                                    { 
                                        WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            #region AIAttackingSetUp
            if (gameroundstate == GameRoundState.AIAttackingSetUp || gameroundstate == GameRoundState.AIAttacking)
            {
                if (tutorialmode != ActiveTutorialMode.EnemyRollAsManyDice)
                {
                    bool AttackComplete;

                    if (gameroundstate == GameRoundState.AIAttackingSetUp)
                    {
                        AttackPowerCalculator.AddBasePoints(CurrentAttackValue, localplayer.heroes[this.SelectedLocalPlayerID]);

                        AttackPowerCalculator.SetItemPoints(CurrentAttackValue);

                        AttackPowerCalculator.AttackPressed_DamageDone(CurrentAttackValue, CurrentPoisonAttackValue,
                            CurrentHealthBonusValue, localplayer.heroes[this.SelectedLocalPlayerID]);

                        if (RiskyTowerActive && RiskyTowerItems.BlockActive)
                        {
                            CurrentAttackValue = (int)(CurrentAttackValue * RiskyTowerItems.BlockMultiplier);
                        }

                        SetUpAttackInfo(false);

                        AttackPowerCalculator.Reset();

                        bool FoundAttacker = false;
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            if (!FoundAttacker)
                            {
                                if (monsters[i].Attacking)
                                {
                                    FoundAttacker = true;



                                    if (MultiTargetDiceForHealth && CurrentHealthBonusValue > 0)
                                    {
                                        for (int monindex = 0; monindex < monsters.Length; monindex++)
                                        {
                                            if (monsters[monindex].battledata.Health > 0)
                                            {

                                                SpawnExplodingThings(monsters[monindex].vLocation, 0, CurrentHealthBonusValue);
                                                healthupeffect.SpawnHealthEffect(monsters[monindex], CurrentHealthBonusValue);
                                                monsters[monindex].IncreaseHealth(CurrentHealthBonusValue);
                                            }
                                        }

                                        CurrentHealthBonusValue = 0;
                                    }

                                    SpawnExplodingThings(monsters[i].vLocation, 0, CurrentHealthBonusValue);

                                    healthupeffect.SpawnHealthEffect(monsters[i], CurrentHealthBonusValue);
                                    monsters[i].IncreaseHealth(CurrentHealthBonusValue);
                                }
                            }
                        }

                        gameroundstate = GameRoundState.AIAttacking;

                        Dice.BeginLerp(true);
                    }

                    UpdatePlayerAttack(out AttackComplete);

                    if (AttackComplete)
                    {
                        CheckForDeadPlayerAndMonsters_AndSetToDying();


                        bool CheckedForDeathThenNoOneIsLeft = CheckToSeeIfEveryoneHasFinishedDying();

                        if (CheckedForDeathThenNoOneIsLeft)
                        {
                            for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; PetIndex++)
                            {

                                if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.Dying
                                        && !localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.ReviveRejected_NowPermanentlyDead)
                                {
                                    PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = false;
                                    gameroundstate = GameRoundState.PheonixUpSetUp;
                                    PheonixUpPopUpButton.HeroNotMonster = false;
                                    PheonixUpPopUpButton.MonsterOrHeroID = PetIndex;
                                }
                            }

                            if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health < 1)
                            {
                                PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = false;
                                gameroundstate = GameRoundState.PheonixUpSetUp;
                                PheonixUpPopUpButton.HeroNotMonster = true;
                                PheonixUpPopUpButton.MonsterOrHeroID = this.SelectedLocalPlayerID;
                            }
                            else
                            {
                                if (gameroundstate != GameRoundState.PheonixUpSetUp)
                                {
                                    if (Dice.ReRollOffset == Dice.RollOffsetOffscreenTarget)
                                    {
                                        gameroundstate = GameRoundState.AIDiceRollingSetUp;
                                    }
                                }
                            }

                           
                        }

                    }
                }
            }
            #endregion
            #region Waiting for Risky Dice

            if (gameroundstate == GameRoundState.WaitForRsikyDiceSetUp || gameroundstate == GameRoundState.WaitForRsikyDice)
            {

                bool GivenRoundXPRewardBonus = false;
                if (gameroundstate == GameRoundState.WaitForRsikyDiceSetUp)
                {

                    GivenRoundXPRewardBonus = true;
                    gameroundstate = GameRoundState.WaitForRsikyDice;
                }

                if (PixelDice.RiskyDice.RiskyDiceController.NumberOFRiskyDice > 0 && GivenRoundXPRewardBonus)
                {
                    CameraControllerForGame.SetCameraPositionForEntireScreen(localplayer.heroes[this.SelectedLocalPlayerID], monsters, coins);
                }
                else
                {
                    if (GivenRoundXPRewardBonus && RiskyDiceCollectionModeIsQuick_CycletoPlayerTurnSetUp)
                    {
                        gameroundstate = GameRoundState.PlayerTurnSetUp;
                    }
                }
              
                bool AllRiskyDiceSpawned = false;

                if ((new Vector2(TargetWorldOriginandScale.X, TargetWorldOriginandScale.Y) -  new Vector2(WorldOriginandScale.X, WorldOriginandScale.Y)).Length() < 10)
                {
                    if (PixelDice.RiskyDice.RiskyDiceController.NumberOFRiskyDice > 0)
                    {
                        riskydicecontroller.SpawnCoins(this);
                    }

                    AllRiskyDiceSpawned = true;

                    if (!RiskyDiceCollectionModeIsQuick_CycletoPlayerTurnSetUp)
                    {
                        foreach (Coins CurCoin in coins)
                        {
                            if (CurCoin.bActive)
                            {
                                AllRiskyDiceSpawned = false;
                            }
                        }
                    }
                }


                if (AllRiskyDiceSpawned)
                {
                    if (RiskyDiceCollectionModeIsQuick_CycletoPlayerTurnSetUp)
                    {
                        gameroundstate = GameRoundState.PlayerTurnSetUp;
                    }
                    else
                    {
                        gameroundstate = GameRoundState.AITurnSetUp;
                    }
                }
            }

            #endregion
            #region ActivateShuffle_Purchase
            if (gameroundstate == GameRoundState.ActivateShuffle_PurchaseSetUp || gameroundstate == GameRoundState.ActivateShuffle_Purchase)
            {
                if (gameroundstate == GameRoundState.ActivateShuffle_PurchaseSetUp)
                {
                    ShufflePopUp = new PVP_Criticals.SHufflePurchasePopUpButton();
                    ShufflePopUp.SetUpShufflePopUp(localplayer);
                    gameroundstate = GameRoundState.ActivateShuffle_Purchase;
                    PixelDice.Metrics.iap_Transactions.SetLocation(2);
                }

                ShufflePopUp.UpdateShufflePopUp(MultiTouchTapArray, DeltaTime, localplayer, GameFont);
                EmptyInput_EachFrame();

            }
            #endregion
            #region PheonixUp
            if (gameroundstate == GameRoundState.PheonixUpSetUp || gameroundstate == GameRoundState.PhoenixUp)
            {

                bool StayInPhoenixUp = false;

                if (PVP_Active)
                {
                    StayInPhoenixUp = true;
                    PermamnentlyKillRevivalCharacter();
                }
                else
                {

                    if (gameroundstate == GameRoundState.PheonixUpSetUp)
                    {
                        PixelDice.Metrics.iap_Transactions.SetLocation(1);
                        pheonixUpPopUp = new PheonixUpPopUpButton(localplayer, GameFont);

                        SetUpPheonixUpRound();

                    }



                    bool OldPlayerDeadFromHP = pheonixUpPopUp.BeginRevive;


                    bool AskMultiRevivesIn1000FeetFunction = false;
                    StayInPhoenixUp = pheonixUpPopUp.UpdatePeonixUpPopUp(MultiTouchTapArray, DeltaTime, localplayer.heroes[this.SelectedLocalPlayerID], out AskMultiRevivesIn1000FeetFunction, localplayer, this, GameFont, this.SelectedLocalPlayerID);
                    if (!OldPlayerDeadFromHP && pheonixUpPopUp.BeginRevive)
                    {
                        RevivePlayerOrMonster();
                    }
                    else if (AskMultiRevivesIn1000FeetFunction)
                    {
                        PermamnentlyKillRevivalCharacter();
                    }
                }

                if (StayInPhoenixUp)
                {
                    Hero.DrawHudBarForHero = true;
                    Monster.DrawHealthBarsForMonsters = true;
                    if (PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning)
                    {
                        TargetWorldOriginandScale.X = PhoenixUpReturnPointX_worldOrigin;


                        if (PheonixUpPopUpButton.HeroNotMonster)
                        {
                            localplayer.heroes[this.SelectedLocalPlayerID].CharacterIsWaitingForRevivalFromPoisonMessage = false;
                        }
                        else
                        {
                            // monsterid has proven to be linked to only turn takers  / living monsters now
                            localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.CharacterIsWaitingForRevivalFromPoisonMessage = false;
                        }

                    }

                    if (PVP_Active)
                    {
                        for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; PetIndex++)
                        {
                            if(localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex] > -1)
                            {
                                if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.Health <= 0)
                                {
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.Dead = true;
                                    localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.Dead = true;
                                }
                            }

                        }
                    }


                    if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health < 1)
                    {
                        gameroundstate = GameRoundState.PlayerDeadFromHPSetUp;

                    }
                    else if (PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning)
                    {
                        gameroundstate = GameRoundState.PlayerDiceRolling;
                    }
                    else
                    {


                        gameroundstate = GameRoundState.AIDiceRollingSetUp;
                    }

                    if (PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning)
                    {
                        if (localplayer.heroes[this.SelectedLocalPlayerID].battledata.Health < 1)
                        {
                            gameroundstate = GameRoundState.PlayerDeadFromPoisonSetUp;
                            PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning = false;
                        }
                        else
                        {

                            for (int PetIndex = 0; PetIndex < localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; PetIndex++)
                            {
                                if(localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex] > -1)
                                {
                                    if (localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.CharacterIsWaitingForRevivalFromPoisonMessage && !localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex]].petmonster.battledata.ReviveRejected_NowPermanentlyDead && !PVP_Active)
                                    {
                                        PheonixUpPopUpButton.MonsterOrHeroID = localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[PetIndex];
                                        gameroundstate = GameRoundState.PheonixUpSetUp;
                                    }
                                }
                            }
                        }

                    }

                    if (PVP_Active)
                    {
                        CameraControllerForGame.SetCameraPositionForEntireScreen(localplayer.heroes[this.SelectedLocalPlayerID], monsters, coins);
                    }



                    if (PVP_Active)
                    {
                        if (gameroundstate == GameRoundState.PlayerDeadFromHPSetUp || gameroundstate == GameRoundState.PlayerDeadFromPoisonSetUp)
                        {
                            PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.statetorevertto = gameroundstate;
                            gameroundstate = GameRoundState.PVP_EarnedTrophiesSetUp;
                        }
                    }
                }
            }
            #endregion
            #region AITurnSetUp
            if (gameroundstate == GameRoundState.AITurnSetUp)
            {
                GameSpeedModifier.Feature_SpeedUpButtonEnabled = true;
                if (Player.CompletedLevelsPerArea[0] < 2)
                {
                    GameSpeedModifier.Feature_SpeedUpButtonEnabled = false;
                }

                CheckTutorial(0);

                PlayerTakingTurn = false;


                for (int i = 0; i < monsters.Length; i++)
                {
                    bool GoToPoisonStateDueToMonsterDeath = monsters[i].DoPoisonDamageAtStartOfTurn(this, poisoneffect);
                    if (GoToPoisonStateDueToMonsterDeath)
                    {
                        CurrentNumberOfMonstersAlive--;

                        bool NoMonstersLeft = true;

                        GiveHealthBonusAfterPoisonDeath(monsters[i]);

                        for (int MonsterIndex = 0; MonsterIndex < monsters.Length; MonsterIndex++)
                        {

                            if (monsters[MonsterIndex].battledata.Health > 0)
                            {
                                NoMonstersLeft = false;
                            }
                        }

                        if (NoMonstersLeft)
                        {
                            gameroundstate = GameRoundState.WaitingForRoundToEndAFterPoisonMonsterDeath;
                        }
                    }
                }

              
                AttackPowerCalculator.Reset();
                if (AllowEnemiesToAttack)
                {
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].Dead || monsters[i].battledata.Dying)
                        {
                            monsters[i].ReadyToAttack = false;
                            monsters[i].Attacking = false;
                        }
                        else
                        {
                            monsters[i].ReadyToAttack = true;
                            monsters[i].Attacking = false;
                        }
                    }

                    if (gameroundstate != GameRoundState.WaitingForRoundToEndAFterPoisonMonsterDeath)
                    {
                        gameroundstate = GameRoundState.AIDiceRollingSetUp;
                    }
                    ResetAttack_Health_Poison_Values();

                    turnbanner.SetTurnBannerTransition(false, false);
                }
            }
            #endregion
            #region AIDiceRollingSetUp
            if (gameroundstate == GameRoundState.AIDiceRollingSetUp || gameroundstate == GameRoundState.AIDiceRolling)
            {
                if (gameroundstate == GameRoundState.AIDiceRollingSetUp)
                {

                    if (RiskyTowerActive && RiskyTowerItems.MonsterMissATurnActive)
                    {
                        int ChanceToMissTurn = Rnd.Next(0, 100);

                        if (ChanceToMissTurn < RiskyTowerItems.MonsterMissAturnChancePercent*100)
                        {
                            gameroundstate = GameRoundState.AISkippingTurnSetUp;
                        }
                    }

                    if (Dice.ReRollOffset.Y != 0 && DiceHudTargetOffset.Y == 0)
                    {
                        Dice.BeginLerp(false);
                    }
                    else if (DiceHudTargetOffset != Dice.RollOffsetOffscreenTarget)
                    {
                        Dice.BeginLerp(false);
                    }



                    bool AnyMonsterLeft = true;
                    bool AMonsterIsAttacking = false;
                    for (int i = 0; i < monsters.Length; i++)
                    {

                        if (!AMonsterIsAttacking)
                        {
                            if (monsters[i].ReadyToAttack && monsters[i].battledata.Health > 0)
                            {
                                ItemEffectsCalculator.SetAttackerElement(monsters[i]);
                                ItemEffectsCalculator.SetAttackerItemIDArray(monsters[i]);

                                monsters[i].ReadyToAttack = false;
                                monsters[i].Attacking = true;
                                CurrentAttackingMonsterName = monsters[i].CharacterName;
                                TurnBanners.NameJustChanged = true;

                                monsters[i].monsterAIcontroller.SetUpAIControllerForNewRound(Rnd, monsters[i] is Hero);

                                AnyMonsterLeft = false;
                                AMonsterIsAttacking = true;

                                ResetAttack_Health_Poison_Values();
                                SetUpMonsterDice(monsters[i]);
                                SetWorldOriginAndScale(WorldOriginandScale, new Vector3(monsters[i].vLocation.X, TargetWorldOriginandScale.Y,
                                    Dungeon.DefaultDungeonZoom), 2);
                            }
                            else
                            {
                                monsters[i].Attacking = false;
                            }
                        }
                    }

                    if (tutorialmode == ActiveTutorialMode.None)
                    {
                        CheckTutorial(4);
                    }

                    if (tutorialmode != ActiveTutorialMode.None)
                    {
                        CheckMonstersForTutorial(AnyMonsterLeft);
                    }

                    if (AnyMonsterLeft)
                    {
                        gameroundstate = GameRoundState.BetweenRoundsPostAISetUp;
                        turnbanner.SetTurnBannerTransition(false, true);

                        Dice.BeginLerp(true);
                    }
                    else if (gameroundstate != GameRoundState.AISkippingTurnSetUp)
                    {
                        DiceRollingHUD.SetDiceRollingHUDClr(false, false);
                        DiceHUDLerpTimer = 0;
                        DiceHudTargetOffset = new Vector2(0);

                        gameroundstate = GameRoundState.AIDiceRolling;
                    }

                }
                if (gameroundstate == GameRoundState.AIDiceRolling)
                {

                    UpdateAI();
                }
            }
            #endregion
            #region GameLoop_TurnSkip
            if (gameroundstate == GameRoundState.AISkippingTurnSetUp || gameroundstate == GameRoundState.AISkippingTurn)
            {
                if(gameroundstate == GameRoundState.AISkippingTurnSetUp)
                {
                    gameroundstate = GameRoundState.AISkippingTurn;
                    turnskip = new GameLoop_TurnSkip();
                }

                bool InitiateNewTurn = turnskip.UpdateTurnSkip(DeltaTime, MultiTouchTapArray);

                if(InitiateNewTurn)
                {
                    gameroundstate = GameRoundState.AIDiceRollingSetUp;
                }

            }
            #endregion
            #region BetweenRoundsPostAISetUp
            if (gameroundstate == GameRoundState.BetweenRoundsPostAISetUp || gameroundstate == GameRoundState.BetweenRoundsPostAI)
            {
                if(tutorialmode != ActiveTutorialMode.EnemyRollsAOneHold)
                {
                    if (gameroundstate == GameRoundState.BetweenRoundsPostAISetUp)
                    {
                        turnbanner.SetTurnBannerTransition(false, true);

                        DiceHudTargetOffset = OffScreenOffset;

                        DiceHUDLerpTimer = 0;

                        WaitTimer = 0;


                        gameroundstate = GameRoundState.BetweenRoundsPostAI;
                    }

                    if ((DiceHudOffset - DiceHudTargetOffset).Length() < 15)
                    {
                        DiceRollingHUD.SetDiceRollingHUDClr(true, false);


                        DiceHudTargetOffset = OffScreenOffset;
                         DiceHUDLerpTimer = 0;

                        gameroundstate = GameRoundState.PlayerTurnSetUp;

                        if(tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
                        {
                            DeactivateTutorial();
                        }
                    }
                }

            }
            #endregion
            #region SpecialsSetup
            if (gameroundstate == GameRoundState.SpecialsSetup || gameroundstate == GameRoundState.Specials)
            {
                if (gameroundstate == GameRoundState.SpecialsSetup)
                {
                    gameroundstate = GameRoundState.Specials;
                    specials_ontroller = new PixelDice.Specials.SpecialController(this);
                }

                specials_ontroller.UpdateSpecialsController(DeltaTime, MultiTouchTapArray, this);
            }
            #endregion
            #region FreedomRoomSetUp
            if (gameroundstate == GameRoundState.FreedomRoomSetUp || gameroundstate == GameRoundState.FreedomRoom)
            {
                if (gameroundstate == GameRoundState.FreedomRoomSetUp)
                {
                    freedomeroommanager = new FreedomRoomController();
                    freedomeroommanager.SetUpFreedomRoom();
                    gameroundstate = GameRoundState.FreedomRoom;


                }
                freedomeroommanager.UpdateFreedomRoomManagr(DeltaTime, this, MultiTouchTapArray, screenfade, localplayer, ref MusicMngr);
            }
            #endregion 
            #region WaitingForRoundToEndAFterPoisonMonsterDeath
            if (gameroundstate == GameRoundState.WaitingForRoundToEndAFterPoisonMonsterDeath)
            {
                bool CoinsActive = false;

                foreach (Coins CurCoin in coins)
                {
                    if (CurCoin.bActive)
                    {
                        CoinsActive = true;
                    }
                }

                if(healthupeffect.CheckActive())
                {
                    CoinsActive = true;
                }

                if (gameloopcoincounter.MicroTimerForLevelEnd > 0)
                {
                    CoinsActive = true;
                }

                if (poisoneffect.EffectActive)
                {
                    CoinsActive = true;
                }


                if (!CoinsActive)
                {
                    if (!WaitForFadeBeforeGoingToDungeonIntroSetUp)
                    {
                        if (PVP_Active && !PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.ShownEnding)
                        {
                            PVP_Criticals.PVP_EarnTrophyDiceRewardDisplay.statetorevertto = gameroundstate;
                            gameroundstate = GameRoundState.PVP_EarnedTrophiesSetUp;
                        }
                        else
                        {
                            screenfade.BeginFade(true);
                            WaitForFadeBeforeGoingToDungeonIntroSetUp = true;
                        }
                    }
                }
            }
            #endregion 
            #region PlayerDeadFromPoisonSetUp
            if (gameroundstate == GameRoundState.PlayerDeadFromPoisonSetUp || gameroundstate == GameRoundState.PlayerDeadFromPoison)
            {
                if (gameroundstate == GameRoundState.PlayerDeadFromPoisonSetUp)
                {
                    gameoverevent = new GameOverEvent();
                    CharacterDamagePercentOverlay.LerpOffScreen();
                    gameoverevent.SetUpGameOver(true, ref MusicMngr);
                    poisoneffect.SpawnPosionDeathEffect(localplayer.heroes[this.SelectedLocalPlayerID].vLocation - new Vector2(0, 35), new Vector3(.8f, 0, 1));
                    poisoneffect.SpawnPosionDeathEffect(localplayer.heroes[this.SelectedLocalPlayerID].vLocation - new Vector2(0, 45), new Vector3(.8f, 0, 1));

                    turnbanner.SetTurnBannerTransition(true, true);
                }

                gameroundstate = GameRoundState.GamePlayOverFromDeath;
            }
            #endregion 
            #region PlayerDeadFromHPSetUp
            if (gameroundstate == GameRoundState.PlayerDeadFromHPSetUp)
            {
                gameoverevent = new GameOverEvent();
                CharacterDamagePercentOverlay.LerpOffScreen();
                gameoverevent.SetUpGameOver(false, ref MusicMngr);
                turnbanner.SetTurnBannerTransition(true, true);
                gameroundstate = GameRoundState.GamePlayOverFromDeath;
            }
            #endregion 
            #region GamePlayOverFromDeath
            if (gameroundstate == GameRoundState.GamePlayOverFromDeath)
            {
                if (gameoverevent.UpdateGameOver(DeltaTime, MultiTouchTapArray))
                {
                    screenfade.BeginFade(true);
                    nextgamestate = GameState.ResultsSetUp;
                }
                if (screenfade.FadeToBlackComplete)
                {
                    Monster.DrawHealthBarsForMonsters = true;
                    Hero.DrawHudBarForHero = true;
                }
            }
            #endregion 



            UpdateHUD(Game1.GameFont);
            UpdateWorldOrigin();

            foreach (Coins CurCoin in coins)
            {
                gameloopcoincounter.AddCoins(CurCoin.UpdateCoins(DeltaTime, true, MultTouchTouchLocations, localplayer));
            }

            healthupeffect.UpdateHealthEffect(DeltaTime);

            UpdateDicePoints();

            if (Gamedice != null && !InGamePremiumPurchase.PremiumPopUpActive)
            {
                UpdateDice();
            }

            
            UpdateMonsters();

            localplayer.heroes[this.SelectedLocalPlayerID].UpdateHero(DeltaTime);

            if(tutorialmode != ActiveTutorialMode.EnemyRollsAOneHold)
                deathskull.UpdateSkull(DeltaTime);

            CharacterDamagePercentOverlay.UpdateCharacterDamagePercentOverlay(DeltaTime);



            if (PVP_Active && (gameroundstate != GameRoundState.PVP_DiceStakesSetUp && gameroundstate != GameRoundState.PVP_DiceStakes))
            {
                pvp_criticalManager.UpdateCriticals(DeltaTime, MultiTouchTapArray);
            }

            tutorialhand.UpdateTtorialHand(Game1.MultTouchTouchLocations, this.coins, DeltaTime);
        }
    }
}
