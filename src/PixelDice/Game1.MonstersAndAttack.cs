using System;
using System.Linq;
using System.IO.IsolatedStorage;

 
using Spring.Comms;
 
 

using Microsoft.Xna.Framework;


 

#if Win81
 
#elif DROID
using Android.Util;

#elif AMAZON_U2
 
using Android.Util;
using Android.OS;
using Android.Content;
#elif IPHONE
using UIKit;
#elif Win
using System.Windows;
#endif

using SEngine.Localization;
 


#if HAS_SUPERFAST
using iCade.SuperFastCommon2012;
#endif

#if UserIAP
using SpringIAP;
#endif

 

 

#if LeaderboardKiip
using Kiip.Unity_3D;
#endif
 

 

 

 

 
using PixelDice;
using PixelDice.attack;
 
namespace PixelDice 
{ 
    public partial class Game1 : Microsoft.Xna.Framework.Game
    { 
        #region Drawing Section

        /// <summary>
        /// Draws the dice and the rolled values beside them
        /// </summary>
        public void DrawDice(  )
        { 
            Vector2 drawOffset = Vector2.Zero;
            float fDrawOffset = 60f;
            for (int i = 0; i < Gamedice.Length; i++)
            {
                drawOffset = Gamedice[i].DrawDice( 
                    AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,
                    GameFont, DiceHudOffset + EnemyTurnOffSet, 1.0f, false, false, this, fDrawOffset, true  );
            }

            if (Dice.ReRollOffset == Dice.TargetReRollOffset)
            { 
                float fxLoc = 460f;//X+pixels for positive item buffs 
                TextFunctions.DrawJustifiedText(Localization.GetText(1498), 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset) + EnemyTurnOffSet , Color.White, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                
                bool PlayerHasPosion = false,PlayerHasHeath = false ;
                PlayerHasPosion = false;
                PlayerHasHeath = false;
                if (PlayerTakingTurn)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.HasPosionDice == true)
                    {
                        PlayerHasPosion = true;
                    }

                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.HasHealthDice == true)
                    {
                        PlayerHasHeath = true;
                    }
                }
                else
                {
                    if (monsters != null)
                    { 
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            if (monsters[i].Attacking)
                            {
                                if (monsters[i].battledata.HasPosionDice == true)
                                {
                                    PlayerHasPosion = true;
                                }

                                if (monsters[i].battledata.HasHealthDice == true)
                                {
                                    PlayerHasHeath = true;
                                }
                            } 
                        }
                    }
                }

                TextFunctions.DrawJustifiedText("" + CurrentRollingAttackDiceValue_JustDice, 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset + 30) + EnemyTurnOffSet, Color.White, 1, GameFont, AssetContainer.pointspritebatch, true, true );

                if (PlayerHasPosion == true)
                {
                    TextFunctions.DrawJustifiedText("" + CurrentRollingPoisonDiceValue_JustDice, 2f, new Vector2(fxLoc, drawOffset.Y - 0) + EnemyTurnOffSet, Color.MediumPurple, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                }

                if (PlayerHasHeath == true)
                {
                    if (PlayerHasPosion == false)
                    {
                        TextFunctions.DrawJustifiedText("" + CurrentRollingHealthBonusValue_JustDice, 2f, new Vector2(fxLoc, drawOffset.Y + 0) + EnemyTurnOffSet, Color.Green, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText("" + CurrentRollingHealthBonusValue_JustDice, 2f, new Vector2(fxLoc, drawOffset.Y + 30) + EnemyTurnOffSet, Color.Green, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                    }
                }


                if (DrawItemsForPlayer == true)
                { 
                    fxLoc = 540f; 


                    TextFunctions.DrawJustifiedText(Localization.GetText(1499), 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset) + EnemyTurnOffSet, Color.White, 1, GameFont, AssetContainer.pointspritebatch, true, true );

                    fxLoc = 630f;//X+pixels for positive item buffs



                    TextFunctions.DrawJustifiedText(Localization.GetText(1498), 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset) + EnemyTurnOffSet, Color.White, 1,GameFont, AssetContainer.pointspritebatch, true, true );

                    if (CharacterDamagePercentOverlay.DisplayingPercentage == true ||
                        CurrentNumberOfMonstersAlive == 1)
                    {//Not when attacking all at once
                        TextFunctions.DrawJustifiedText("" + ItemEffectsCalculator.ConvertAttackPointsToValueWithItems( CurrentAttackValue), 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset + 30  ) + EnemyTurnOffSet, Color.White, 1, GameFont, AssetContainer.pointspritebatch, true, true);
                    }
                    if (PlayerHasPosion == true)
                    {
                         TextFunctions.DrawJustifiedText("" + (CurrentRollingPoisonValue_WithItems + CurrentRollingPoisonDiceValue_JustDice), 2f, new Vector2(fxLoc, drawOffset.Y - 0 ) + EnemyTurnOffSet, Color.MediumPurple, 1,GameFont, AssetContainer.pointspritebatch, true, true );
                    }
                    if (PlayerHasHeath == true)
                    {
                        if (PlayerHasPosion == false)
                        {
                            TextFunctions.DrawJustifiedText("" + (CurrentRollingHealthValue_WithItems + CurrentRollingHealthBonusValue_JustDice), 2f, new Vector2(fxLoc, drawOffset.Y + 0) + EnemyTurnOffSet, Color.Green, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                        }
                        else
                        {
                            TextFunctions.DrawJustifiedText("" + CurrentRollingHealthValue_WithItems, 2f, new Vector2(fxLoc, drawOffset.Y + 30) + EnemyTurnOffSet, Color.Green, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                        }
                    }
                }

                if (DrawSplitForPlayer == true)
                {
                    fxLoc = 693f;//X+pixels for positive item buffs  
                     

                    TextFunctions.DrawJustifiedText(Localization.GetText(1500), 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset) + EnemyTurnOffSet, Color.White, 1, GameFont, AssetContainer.pointspritebatch, true, true );

                    fxLoc = 693f - 19;//-19 to be in the middle
                    TextFunctions.DrawJustifiedText("" + 1, 2f, new Vector2(fxLoc, drawOffset.Y - fDrawOffset + 30) + EnemyTurnOffSet, Color.White, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                    TextFunctions.DrawJustifiedText("" + 1, 2f, new Vector2(fxLoc, drawOffset.Y - 0) + EnemyTurnOffSet, Color.MediumPurple, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                    TextFunctions.DrawJustifiedText("" + 1, 2f, new Vector2(fxLoc, drawOffset.Y + 30) + EnemyTurnOffSet, Color.Green, 1, GameFont, AssetContainer.pointspritebatch, true, true );
                }
            }
        }
        #endregion

        #region Monsters
        /// <summary>
        /// Sets up the tutorial, PvP, boss or random monsters depending on the progress.
        /// </summary>
        public void SetUpMonsters( )
        {

            if (CurrentRoom == 1 && ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0 ||
                (CurrentRoom == 1 && ActiveevelNow == 2 && Player.CompletedLevelsPerArea[0] == 1) ||
                (CurrentRoom == 2 && ActiveevelNow == 2 && Player.CompletedLevelsPerArea[0] == 1)

                )
            {
                setUpMonstersForTutorial();
                
            }
            else if (PVP_Active == true)
            {
                PVP_GameManager.SetUpOpponentSmartObjectsForPVP( ref monsters ); 
            }
            else if (FreedomRoomActive == false)
            {
                if (CurrentRoom == MaximumRoomsOnThisLevel || 
                    RiskyTowerActive == true
                    )
                {//SET UP BOSS
                    SetUpBossMonster();

                    if (Feature_HypperMonstersDisabled == false)
                    {
                        LevelMatched_MonsterAdjuster.ModifyBoss(monsters, localplayer.heroes[SelectedLocalPlayerID], localplayer);
                    }
                }
                else
                {
                    
                    if (Dungeon.SkipResetOfDungeon == false)
                    {
                        if (MaxMOnstersPerRoom < MinMonstersPerRoom)
                        {
                            MaxMOnstersPerRoom = MinMonstersPerRoom + 1;
                            System.Console.WriteLine("Min was maore than Mx - daily dungeon string bug");
                        }

                        if (GameFlags.InNetherRealmLegendOfEvil == true)
                        {
                            NumberOfMonsters = EventDungeonData.GetNumberOfEnemies(localplayer);
                        }
                        else
                        {
                            NumberOfMonsters = Rnd.Next(MinMonstersPerRoom, MaxMOnstersPerRoom);
                        }

                        if (Feature_HypperMonstersDisabled == false && GameFlags.InNetherRealmLegendOfEvil == false)
                        {
                            NumberOfMonsters = LevelMatched_MonsterAdjuster.GetEnemyCountModifier(localplayer.heroes[SelectedLocalPlayerID], MinMonstersPerRoom, MaxMOnstersPerRoom);
                        }
                        int tempSpecificSpawnID = -1;
                        if (tempSpecificSpawnID > -1)
                        {
                            monsters = new SmartObject[tempSpecificSpawnID];
                        }
                        else
                        {
                            monsters = new SmartObject[NumberOfMonsters];
                        }
                        CurrentNumberOfMonstersAlive = NumberOfMonsters;

                        for (int i = 0; i < monsters.Length; i++)
                        {
                            monsters[i] = new Monster(Rnd,  0,i, false, localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel);
                            if (Feature_HypperMonstersDisabled == false)
                            {
                                LevelMatched_MonsterAdjuster.SetAIHyperMonsterForLevel(monsters[i], localplayer.heroes[SelectedLocalPlayerID], localplayer);
                            }
                        }
                        NewEnemiesEncounteredThisRound += monsters.Length;
                    }

                }
            }

            GameLoop_SetUpNewMonsters = false;



            if (TreasureRoomActiveNow == false && BossActiveNow == false)
            {
                for (int i = 0; i < monsters.Length; i++)
                { 
                    if (monsters[i] is Monster)
                    {
                        bool TestSetMonsterSeenOrCapturedBool = localplayer.MonstersSeenOrCaptured[(monsters[i] as Monster).TemplateCharacterArrayIndexID] >= -1;
                    }
                }

            }
             


        }

        public void SetUpBossMonster( )
        {
            if (Dungeon.SkipResetOfDungeon == false)
            {
                monsters = new Monster[1];
                monsters[0] = new Monster(Rnd, -1, ActiveevelNow, false, 0);
                Dungeon.DefaultDungeonZoom = (monsters[0] as Monster).SetBossData(ActiveevelNow, Rnd, this);
                NewEnemiesEncounteredThisRound += monsters.Length;

                CurrentNumberOfMonstersAlive = 1;
            }
        }

        #endregion
        #region update monsters
        public void UpdateMonsters()
        { 

            if (TreasureRoomActiveNow == false)
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    bool LerpsPlayerOffscreen;
                    bool bTopNow = monsters[i].UpdateOpponents(DeltaTime, MultiTouchTapArray, monsters, MonsterSelected, gameroundstate, Rnd, out LerpsPlayerOffscreen);

                    if (bTopNow == true)
                    {
                        ItemEffectsCalculator.SetDefenderEnemyElement(monsters[i]);
                        ItemEffectsCalculator.GetTotalPercentModifier();
                        if (LerpsPlayerOffscreen == true)
                        {//If the target monster is invalidated ie. the pet - then we need to close the player%
                            CharacterDamagePercentOverlay.LerpOffScreen();
                        }
                        else if (Game1.gameroundstate == GameRoundState.PlayerDiceRolling)
                        {//Ie, if this is a valid monster - then point the accuracy overlay towards him/her
                            CharacterDamagePercentOverlay.newEnemyTapped();
                        }
                    }
                }

            }
 
        }
        #endregion
        #region attack code
        /// <summary>
        /// In the case of monster attack phase the monsters have already decided on a target
        /// 
        /// In the case of player attack a target for the player has to be established
        /// 
        /// </summary>
        public void SetUpAttackInfo(bool PlayerAttacking)
        {
            Vector2 vTargetVector = Vector2.Zero;
            Vector2 vAttackerVector = new Vector2(localplayer.heroes[SelectedLocalPlayerID].vLocation.X,
                                                  localplayer.heroes[SelectedLocalPlayerID].vLocation.Y - (3.0f) * Game1.PixelScale);
            SmartObject Attacker = localplayer.heroes[SelectedLocalPlayerID];
            SmartObject Target = null;

            if (PlayerAttacking == false)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
                {
                    vTargetVector = vAttackerVector;
                    Target = Attacker;
                }
                else
                {
                    //Test for pets - if a pet was targetted by the enemy instead then the target is that pet
                    for (int ip = 0; ip < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ip++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip] > -1)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters
                                [localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
                            {
                                vTargetVector = new Vector2(
                                    localplayer.heroes[SelectedLocalPlayerID].
                                    PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.vLocation.X,
                                      localplayer.heroes[SelectedLocalPlayerID].
                                    PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.vLocation.Y -
                                                      (3.0f) * Game1.PixelScale
                                    );
                                Target = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].
                                                                          PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster;
                            }
                        }
                    }
                }
            }
            else // PlayerAttacking == true 
            {
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow == false)
                {
                    //Confirm if a pet is taking the turn
                    for (int ip = 0; ip < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ip++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip] > -1)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].
                                PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.battledata.IsTakingTurnNow == true)
                            {
                                vAttackerVector = localplayer.
                                    heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].
                                    petmonster.vLocation;
                                vAttackerVector.X += (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.CharacterWidth *
                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.scale) * 0.5f;
                                vAttackerVector.Y -= (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.HeadHeight *
                                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.scale) * 0.5f;
                                Attacker = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster;

                            }
                        }
                    }
                }
            }


            for (int i = 0; i < monsters.Length; i++)
            {
                if (PlayerAttacking == true)
                {
                    if (monsters[i].MonsterSelected == true)
                    {
                        monsters[i].HiddenSelectedForAttack = true;
                        vTargetVector = monsters[i].vLocation;
                        vTargetVector.Y -= (monsters[i].HeadHeight - 2) * Game1.PixelScale;
                        Target = monsters[i];
                    }
                    else
                    {
                        monsters[i].HiddenSelectedForAttack = false;
                    }
                }
                else if (monsters[i].Attacking == true)
                {
                    vAttackerVector = monsters[i].vLocation;
                    vAttackerVector.Y -= (monsters[i].HeadHeight - 2) * Game1.PixelScale;
                    Attacker = monsters[i];
                }


            }

            if (Target == null)
            {//Boss test
                bool Done = false;
                if (BossActiveNow == true)
                {//doesnt test for pets
                    if (PlayerAttacking == true)
                    {
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            if (Done == false)
                            {
                                if (monsters[i].battledata.Dead == false)
                                {
                                    Done = true;
                                    monsters[i].HiddenSelectedForAttack = true;
                                    vTargetVector = monsters[i].vLocation;
                                    vTargetVector.Y -= (monsters[i].HeadHeight - 2) * Game1.PixelScale;
                                    Target = monsters[i];
                                }
                            }
                        }
                    }
                }
            }
             
            if (  
                (PlayerAttacking == true && 
                ((MultiTargetDicePoison == true && CurrentPoisonAttackValue > 0) || (MultiTargetDiceAttack == true && CurrentAttackValue > 0) )
                )
                )
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    if (monsters[i].battledata.Dead == false &&  monsters[i].battledata.Health > 0)
                    {
                        vTargetVector = monsters[i].vLocation;
                        vTargetVector.Y -= (monsters[i].HeadHeight - 2) * Game1.PixelScale;

                        int tempAttackValue = CurrentAttackValue;
                        int tempPoisonValue = CurrentPoisonAttackValue;

                        if (CurrentPoisonAttackValue > 0)
                        {
                            if (Target != monsters[i])
                            {
                                if (MultiTargetDicePoison == false || CurrentPoisonAttackValue <= 0)
                                {  
                                    tempPoisonValue = 0;
                                }
                                if (MultiTargetDiceAttack == false || CurrentAttackValue <= 0)
                                {
                                    tempAttackValue = 0;
                                }
                            }
                        } 

                        PixelDice.attack.AttackController.StartAttack(
                            GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID, Attacker is Hero, Attacker.Flying, Attacker.battledata.ElementType),
                            Attacker, monsters[i], tempAttackValue, tempPoisonValue);

                    }
                }
            }
            else
            {
                if (PlayerAttacking == false &&
                    ((MultiTargetDicePoison == true && CurrentPoisonAttackValue > 0) || (MultiTargetDiceAttack == true && CurrentAttackValue > 0) )
                    )
                {
                    PixelDice.attack.AttackController.StartAttack(
                        GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID, Attacker is Hero, Attacker.Flying, Attacker.battledata.ElementType),
                       Attacker, localplayer.heroes[SelectedLocalPlayerID], CurrentAttackValue, CurrentPoisonAttackValue);

                    //In the case of monster attack dice and having MultiTargetPlayer active - include the pet monsters as
                    //targets
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster != null)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                                {
                                    PixelDice.attack.AttackController.StartAttack(
                                        GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID, Attacker is Hero, Attacker.Flying, Attacker.battledata.ElementType),
                                        Attacker, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, CurrentAttackValue, CurrentPoisonAttackValue);
                                }
                            }
                        }
                    }
                }
                else
                {
                    PixelDice.attack.AttackController.StartAttack(
                        GetAttackSequence.GetFromIndex(Attacker.TemplateCharacterArrayIndexID, Attacker is Hero, Attacker.Flying, Attacker.battledata.ElementType),
                        Attacker, Target, CurrentAttackValue, CurrentPoisonAttackValue);
                }
            }

            if (PlayerAttacking == true)
            {

                SetUpMonsterCapture(CurrentAttackValue, false);

            }

            DeselectMonsters();
             
        }


        internal Vector2[] GetTargetedEnemyLocationsFromHeroAndMonsters( Hero thishero ) 
        { 
            //Count the hero or the pets that are targetted 
            int NumberUsing = 0;

            if (thishero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
            {
                NumberUsing++;
            }
            else
            {
                for (int ip = 0; ip < thishero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; ip++)
                { 
                    if (thishero.PetMonstersAssignToParty_IndexFromPetMonsters[ip] > -1)
                    {
                        if (    thishero.PetMonsters != null   &&  
                                thishero.PetMonsters
                            [thishero.PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
                        {
                            NumberUsing++;
                        }
                    }
                } 
            }
            Vector2[] vt = new Vector2[NumberUsing];
            NumberUsing = 0;

            if (thishero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
            {
                vt[NumberUsing] = thishero.vLocation;
                NumberUsing++;
            }
            else
            {
                for (int ip = 0; ip < thishero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; ip++) 
                {
                    if (thishero.PetMonstersAssignToParty_IndexFromPetMonsters[ip] > -1)
                    {
                        if (thishero.PetMonsters != null &&
                        thishero.PetMonsters[thishero.PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player == true)
                        {
                            vt[NumberUsing] = thishero.PetMonsters[thishero.PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.vLocation;
                            NumberUsing++;
                        }
                    }
                } 
            }
            return vt;
        }

        #endregion
        #region Coins
        /// <summary>
        /// Determines how many coins to create and where
        /// </summary>
        /// <param name="MonsterIndex"></param>
        public void CreateCoins(int MonsterIndex)
        {
            int CoinsFound = -monsters[MonsterIndex].battledata.Health;
            if (CoinsFound > 0)
            {
                //Randomly generated in the GenerateLootDrop
                bool DisableCoinDroppingFromMonsterBecauseOnlyOneOrZeroCoinsShouldBeDroppedWithLootingItem =
                    GameBalancing_LootDrop.GenerateLootDrop(monsters[MonsterIndex], localplayer, SelectedLocalPlayerID,ref LootObjForLootDrop, this);

                CoinsFound = System.Math.Min(CoinsFound, GameBalanceStats.MaxCoinDropOnKill);

               
                CoinsFound = PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckCoinDropFromMonster(CoinsFound, this, localplayer);
                Vector2 SpawnLocation = monsters[MonsterIndex].vLocation - new Vector2(0, (monsters[MonsterIndex].HeadHeight - 4) * monsters[MonsterIndex].scale);
                if (BossActiveNow == true)
                {
                    if (RiskyTowerActive == true)
                    {
                        MusicManager.playsong(SongTitle.RandomBattleMusic, ref MusicMngr, true);
                    }
                    else
                    {
                        MusicManager.playsong(SongTitle.VictoryTune, ref MusicMngr, true);
                    }
                }

                if (Player.CompletedLevelsPerArea[0] == 4 && ActiveevelNow == 5 && CurrentRoom == 1  &&
                    tutorialmode != ActiveTutorialMode.None)
                {
                    CoinsFound = 0;
                    DisableCoinDroppingFromMonsterBecauseOnlyOneOrZeroCoinsShouldBeDroppedWithLootingItem = false;
                }

                if (monsters[MonsterIndex].HasBeenCaught == true)
                {
                    CoinsFound = 0;
                    DisableCoinDroppingFromMonsterBecauseOnlyOneOrZeroCoinsShouldBeDroppedWithLootingItem = false;
                }


                if (DisableCoinDroppingFromMonsterBecauseOnlyOneOrZeroCoinsShouldBeDroppedWithLootingItem == false)
                {
                    SpawnGameCoinsWithValues(CoinsFound, SpawnLocation, null);
                }
                else
                {
                    if (CoinsFound > 5)
                    {
                        CoinsFound = Rnd.Next(0, 5);
                        SpawnGameCoinsWithValues(CoinsFound, SpawnLocation, null);
                    }

                    for (int i = 0; i < LootObjForLootDrop.NumberOfDuplicates; i++)
                    {
                        SpawnGameCoinsWithValues(1, SpawnLocation, LootObjForLootDrop);
                    }

                }
            }
        }




        /// <summary>
        /// Spawns a piece of loot
        /// </summary>
        /// <param name="CoinsFound">Coins to spawn - if an item has overrided the baseline value this could be less
        /// in addition to the item</param>
        /// <param name="Location">Spawn location</param>
        /// <param name="lootObject">If null nothing else is spawned, else loot is spawned</param>
        public bool SpawnGameCoinsWithValues(int CoinsFound, Vector2 Location, LootObject lootObject = null )
        {
            bool SpawnedSuccess = false;
            foreach (Coins g in coins)
            {
                if (CoinsFound > 0)
                {
                    int cointype = GetCoinType(CoinsFound);
                    bool spawned = g.SpawnCoins( Location, Rnd, cointype, TreasureRoomActiveNow, lootObject);
                    if (spawned == true)
                    {
                        SpawnedSuccess = true;
                        if (cointype == 0)
                        {
                            CoinsFound--;
                            CascadeCoinsWaitingToBeSpawned--;
                        }
                        else if (cointype == 1)
                        {
                            CoinsFound -= 10;
                            CascadeCoinsWaitingToBeSpawned -= 10;
                        }
                        else if (cointype == 2)
                        {
                            CoinsFound -= 25;
                            CascadeCoinsWaitingToBeSpawned -= 25;
                        }
                    }
                }
            }

            return SpawnedSuccess;
        }


        #endregion
        #region Capture
        public bool CaptureEnemy(int X)
        {
            if ((monsters[X] is Monster) == false)
            {
                return false;
            }
            bool MonsterCaptured = false;
            bool OverrollChallengeSuccess = false;
            if (Player.ShopItems_MonsterCatcherActive == true && monsters[X].battledata.Health <= 0 &&
                monsters[X].battledata.Health >= -Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture())
            {
                OverrollChallengeSuccess = true;

            }
            if ((monsters[X].battledata.Health == 0 &&
                  monsters[X].HasBeenCaught == true)
                 ||
                 (OverrollChallengeSuccess == true &&
                  monsters[X].HasBeenCaught == true)
                )
            {
                monsters[X].battledata.characterhealthbar.SetAlpha(true, 0.4f, 0f, 0.3f);
                monsters[X].SetAlpha(true, 0.5f, 1f, 0);
                MonsterID_ForMonsterinCapture = X;
                SpecialLevelOfMonsterJustCaptured = monsters[X].battledata.SpecialMonsterLevel;
                turnbanner.SetTurnBannerTransition(true, true);
                MonsterCaptured = true;
                HUDFrame.SetOffSCreen();
            }
            return MonsterCaptured;
        }


        public void SubdueSuccess(int SubduedEnemyIndex, int SpecialLevelOfMonsterJustCaptured)
        {
            MonsterCatcherRoundHasBeenActivated = true;
            QuestTracker.questtracker.MonsterCaptured(SubduedEnemyIndex, SpecialLevelOfMonsterJustCaptured, localplayer.heroes[SelectedLocalPlayerID]);

            int MonsterIndex = SubduedEnemyIndex;
            EnemiesCapturedThisRound++;


            bool MonsterSeenOrCaptured = localplayer.MonstersSeenOrCaptured[(monsters[MonsterIndex] as Monster).TemplateCharacterArrayIndexID] >= -1;

            bool CanBeAddedToBackUpSlot = false;
            CanBeAddedToBackUpSlot = localplayer.heroes[SelectedLocalPlayerID].CheckIfBackUpMonsterSlotsAreFull(MonstersCapturedThisRound_Temp);
            
            if (CanBeAddedToBackUpSlot == true && CaptureDiceManager.PlayerLostCaptureGameGame == false)
            {
                MonstersCapturedThisRound_Temp[(monsters[MonsterIndex] as Monster).TemplateCharacterArrayIndexID]++;
                if (monsters[MonsterIndex] is Monster)
                {
                    MonstersCapturedSecondaryColours_Temp.Add(monsters[MonsterIndex].battledata.SecondaryColour);
                    IDForMonstersCaptured_SecondaryColour.Add(monsters[MonsterIndex].TemplateCharacterArrayIndexID);
                }
                
            }
            else if (CaptureDiceManager.PlayerLostCaptureGameGame == false)
            {  
                MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[(monsters[MonsterIndex] as Monster).TemplateCharacterArrayIndexID]++;
            }
            

            gameroundstate = GameRoundState.MonsterCapturedSetUp;
            float tempScale = 250.0f * ScreenRationReductionMultiplier.Y / (((monsters[MonsterIndex] as Monster).HeadHeight +
                                           (monsters[MonsterIndex] as Monster).FlightHeight) *
                                            (monsters[MonsterIndex] as Monster).scale);

               
            capturedenemysequence = new CapturedEnemySequence();
            capturedenemysequence.SetUpNewCaptureSequence((monsters[MonsterIndex] as Monster), tempScale, CanBeAddedToBackUpSlot,
                localplayer, SelectedLocalPlayerID);
            if (CaptureDiceManager.PlayerLostCaptureGameGame == false)
            {
                SetWorldOriginAndScale(WorldOriginandScale, new Vector3(monsters[MonsterIndex].vLocation.X, TargetWorldOriginandScale.Y - (0), tempScale),0.6f/*multi speed*/);
                if (MusicManager.CustomSoundtrack == false)
                {
                    PlaySpecificSoundEffect(SoundEffectType.InGameMonsterCaptured);
                }
            }


            MusicManager.BeginFadeOut(0.4f, SongTitle.None);

            MusicManager.PlayingCaptureGameMusic = true;
        }


        public void SubdueFailure()
        {
        }


        public void UpdatePlayerAttack(out bool CompletedAttack)
        {
            PixelDice.attack.AttackController.Update(DeltaTime);
            CompletedAttack = !PixelDice.attack.AttackController.IsAttackOngoing();
        }
        public void DrawPlayerAttack()
        {
            PixelDice.attack.AttackController.Draw();

            if (PlayerTakingTurn == false)
            {
                if (RiskyTowerActive == true)
                {
                    if (RiskyTowerItems.BlockActive == true)
                    {
                        TextFunctions.DrawJustifiedText(Localization.GetText(1501), 6f, new Vector2(512f, 170f), Color.GreenYellow, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, AssetContainer.pointspritebatchtoplayer, true, true);
                        TextFunctions.DrawJustifiedText(Localization.GetText(1502) + RiskyTowerItems.GetBlockPercent() + " %", 6f, new Vector2(512f, 220f), Color.GreenYellow, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, AssetContainer.pointspritebatchtoplayer, true, true);
                    }
                }
            }
        }


        #endregion

        #region Dungeon

        public void SetUpNewDungeon()
        {
            localplayer.heroes[SelectedLocalPlayerID].SetTransitionOnToScreen();
        }


        private void SetUpHeroDice(SmartObject thishero, int CurrentAttackValueJustDice)
        {
            int DieValue;
            int Die2Value;
            if (thishero is Hero)
            {
                thishero.GetDiceValues(out DieValue, out Die2Value, Rnd, CurrentAttackValueJustDice, this, false);
            }
            else
            {
                thishero.GetDiceValues(out DieValue, out Die2Value, Rnd, CurrentAttackValueJustDice, this, (thishero.TemplateCharacterArrayIndexID >= GameFlags.FirstEvolvedMonster));
            }
            SetUpNewDice(DieValue, Die2Value, thishero.battledata.ActiveDiceList, thishero.battledata.ElementType);
        }

        #endregion 
        #region full revive


        public void PermamnentlyKillRevivalCharacter()
        {
          
            if (PheonixUpPopUpButton.HeroNotMonster == true)
            {
 
                bool isAlive = false;
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.Health > 0)
                    isAlive = true;

                if (isAlive == false)
                {
                    localplayer.heroes[SelectedLocalPlayerID].battledata.ReviveRejected_NowPermanentlyDead = true;
                    localplayer.heroes[SelectedLocalPlayerID].SetKillFade();
                } 
            }
            else
            { 

                bool isAlive = false;
                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.battledata.Health > 0)
                    isAlive = true;
                if (isAlive == false)
                {
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.battledata.ReviveRejected_NowPermanentlyDead = true;

                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.SetKillFade();
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.CharacterIsWaitingForRevivalFromPoisonMessage = false;
                    poisoneffect.SpawnPosionDeathEffect(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.vLocation +
                        new Vector2(0, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.DrawRect.Height *
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.scale));

                }
            }
        }

        #endregion

    }
}
