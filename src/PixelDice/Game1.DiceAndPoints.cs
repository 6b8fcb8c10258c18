using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Spring.Comms; //use system library first

using PixelDice.PVP_Criticals;

#if !__IOS__
#endif
#if (__IOS__ && PLATFORM_DOMARKET)
using Spring.MessageBargainsLib;
using Spring.Messages;
#endif

#if PLATFORM_ANDROID && !PLATFORM_OUYA
using Android.OS;
using Android.Content;
#endif

using AnalyticsWrapper;
#if PLATFORM_DOMARKET
using PixelDice.AdManagement;
#endif
using PixelDice.Quests;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void UpdateWorldOrigin()
        {
            if (Game1.WorldOriginandScale != Game1.TargetWorldOriginandScale)
            {
                Vector3 StartWorldOrigin_and_Zoom = new Vector3(Game1.WorldOrigin.X, Game1.WorldOrigin.Y, Game1.WorldScale);
                MathStuff.LerpVector3(this.DeltaTime * this.PanSpeedMultiplier, Game1.WorldOriginEaseOutSpeed, Game1.WorldOriginEaseInSpeed,
                    ref Game1.WorldOriginLerpTimer, Game1.TargetWorldOriginandScale, ref Game1.WorldOriginandScale);
                Game1.WorldOrigin = new Vector2(StartWorldOrigin_and_Zoom.X, StartWorldOrigin_and_Zoom.Y);
                Game1.WorldScale = StartWorldOrigin_and_Zoom.Z;
            }
        }

        public void RoundFailed(Vector2 location)
        {
            deathskull.spawnDeathSkull(location);
        }

        public void DeselectMonsters()
        {
            for (int i = 0; i < this.monsters.Length; i++)
            {
                this.monsters[i].MonsterSelected = false;
            }
        }

        public void UpdateDice()
        {

            if (ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                this.CheckTutorial(0);
            }


            #region processing dice
          
                Dice.UpdateReRollLerp(this.DeltaTime);

                if (Dice.ReRollLerpOffSceenComplete && Game1.gameroundstate != GameRoundState.AIAttacking)
                {
                    Dice.BeginLerp(false);

                    if (Game1.PlayerTakingTurn)
                    {
                        if (this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            this.SetUpHeroDice(this.localplayer.heroes[this.SelectedLocalPlayerID], this.CurrentAttackValue);
                        }
                        else
                        {
                            for (int j = 0; j < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                            {
                                if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1)
                                {
                                    if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow)
                                    {
                                        this.SetUpHeroDice(this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster, this.CurrentAttackValue);
                                    }
                                }
                            }
                        
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.monsters.Length; i++)
                        {
                            if (this.monsters[i].Attacking)
                            {
                                this.SetUpMonsterDice(this.monsters[i]);
                            }
                        }
                    }
                }

                UpdateGamePadSelectionInput();
                AddDicePoints();
            #endregion

        }

        public SmartObject GetCurrentSmartObject()
        {
            SmartObject CurrentObject = this.localplayer.heroes[this.SelectedLocalPlayerID];
            if (!this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
            {
                for (int j = 0; j < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                {
                    if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[j] > -1)
                    {
                        if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster.battledata.IsTakingTurnNow)
                        {
                            CurrentObject = this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[j]].petmonster;
                        }
                    }
                }
            }
            return CurrentObject;
        }

        private int GetValidGameDice()
        {
            int ValidDice = 0;
            for (int i = 0; i < this.Gamedice.Length; i++)
            {
                if (this.Gamedice[i].dicetype != DiceType.EmptySlot)
                {
                    ValidDice++;
                }
            }
            return ValidDice;
        }

        private int GetDiceRolling()
        {
            int DiceRolling = 0;
            for (int i = 0; i < this.Gamedice.Length; i++)
            {
                if (this.Gamedice[i].rolling && this.Gamedice[i].dicetype != DiceType.EmptySlot)
                {
                    DiceRolling++;
                }
            }
            return DiceRolling;
        }

        public void UpdateGamePadSelectionInput()
        {
            if (Game1.Platform_KeyboardInputSupportsed)
            {

                if ((this.DiceHudOffset - this.DiceHudTargetOffset).Length() < 20f && this.DiceHudTargetOffset.Y == 0f && gameroundstate== GameRoundState.PlayerDiceRolling)
                {
                    if (this.GamePadTrackerDIceRollingCounter != this.DiceRolledThisRound)
                    {
                        int ValidGameDice = this.GetValidGameDice();
                        SmartObject CurrentObject = GetCurrentSmartObject();

                        //update gamepad selection logic
                        #region generate dice slection index
                        if (CurrentObject.DiceSelectionOrderForInput == null)
                        {
                            CurrentObject.DiceSelectionOrderForInput = new int[4];
                            CurrentObject.TempDiceSelectionOrderForInput = new int[4];

                            for (int i = 0; i < 4; i++)
                            {
                                CurrentObject.DiceSelectionOrderForInput[i] = -1;
                                CurrentObject.TempDiceSelectionOrderForInput[i] = -1;
                            }

                            int SlotCounter = 0;
                            for (int i = 0; i < this.Gamedice.Length; i++)
                            {
                                if (this.Gamedice[i].dicetype != DiceType.EmptySlot)
                                {
                                    CurrentObject.DiceSelectionOrderForInput[SlotCounter] = i;
                                    SlotCounter++;

                                }
                            }

                        }
                        #endregion

                        for (int i = 0; i < this.Gamedice.Length; i++)
                        {
                            this.Gamedice[i].HotSelectedForGamePadMode = false;
                        }

                        int DiceRolling = GetDiceRolling();

                        if (DiceRolling != 0 || this.GamePadTrackerDIceRollingCounter!=-2)
                        {
                            if (DiceRolling == 0)
                            {
                                for (int i = 0; i < this.Gamedice.Length; i++)
                                {
                                    this.Gamedice[i].HotSelectedForGamePadMode = false;
                                }
                            }
                            else
                            {
                                if (CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] == -1)
                                {
                                    int HighestFeatchedIndex = -1;
                                    for (int i = 0; i < CurrentObject.DiceSelectionOrderForInput.Length; i++)
                                    {
                                        if (CurrentObject.DiceSelectionOrderForInput[i] > HighestFeatchedIndex)
                                        {
                                            HighestFeatchedIndex = CurrentObject.DiceSelectionOrderForInput[i];

                                        }
                                    }
                                    CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] = (HighestFeatchedIndex + 1);
                                }
                                if (this.Gamedice[CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)]].dicetype == DiceType.EmptySlot)
                                {
                                    int k = (ValidGameDice - DiceRolling + 1);
                                    int j = (ValidGameDice - DiceRolling);
                                    if (CurrentObject.DiceSelectionOrderForInput[k] != -1 && k < 4)
                                    {
                                        if (this.Gamedice[CurrentObject.DiceSelectionOrderForInput[k]].dicetype != DiceType.EmptySlot)
                                        {
                                            CurrentObject.DiceSelectionOrderForInput[j] = CurrentObject.DiceSelectionOrderForInput[k];
                                            j++;
                                            k++;
                                        }
                                        else
                                        {
                                            k++;
                                        }
                                    }
                                    while (j < 4)
                                    {
                                        CurrentObject.DiceSelectionOrderForInput[j] = -1;
                                        j++;
                                    }
                                }
                                if (CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] == -1)
                                {
                                    bool MissingDiceSlotHasBeenFound = false;
                                    for (int i = 0; i < this.Gamedice.Length; i++)
                                    {
                                        if (this.Gamedice[i].dicetype != DiceType.EmptySlot && !MissingDiceSlotHasBeenFound)
                                        {
                                            bool Exists = false;
                                            for (int j = 0; j < CurrentObject.DiceSelectionOrderForInput.Length; j++)
                                            {
                                                if (CurrentObject.DiceSelectionOrderForInput[j] == i)
                                                {
                                                    Exists = true;
                                                }
                                            }
                                            if (!Exists)
                                            {

                                                CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] = i;
                                                MissingDiceSlotHasBeenFound = true;
                                            }
                                        }
                                    }
                                }

                                this.Gamedice[CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)]].HotSelectedForGamePadMode = true;


                            }

                            this.GamePadTrackerDIceRollingCounter = this.DiceRolledThisRound;

                        }
                    }
                  
                  
                    if (this.localplayer.playerinput.LeftNavTapped || this.localplayer.playerinput.RightNavTapped)
                    {
                        
                        int ValidGameDice = this.GetValidGameDice();
                       
                        int DiceRolling = this.GetDiceRolling();
                        SmartObject CurrentObject = GetCurrentSmartObject();
                        int DiceThatWasHotInArray = -1;
                        bool HotTargetLeftSideOfList = false;
                        bool HotTargetRightSideOfList = false;
                        for (int i = 0; i < this.Gamedice.Length; i++)
                        {
                            if (this.Gamedice[i].HotSelectedForGamePadMode)
                            {
                                DiceThatWasHotInArray = i;
                            }
                            else if (this.Gamedice[i].rolling && this.Gamedice[i].dicetype != DiceType.EmptySlot)
                            {
                                if (DiceThatWasHotInArray == -1)
                                {
                                    HotTargetLeftSideOfList = true;
                                }
                                else
                                {
                                    HotTargetRightSideOfList = true;
                                }
                            }
                        }

                        bool NewDiceHotTargetSet = false;
                        int DiceThatWasHotInSelectionArray = -1;
                        if (this.localplayer.playerinput.LeftNavTapped)
                        {
                            if (HotTargetLeftSideOfList)
                            {
                                for (int i = DiceThatWasHotInArray - 1; i > -1; i--)
                                {
                                    if (this.Gamedice[i].dicetype != DiceType.EmptySlot)
                                    {
                                        if (!NewDiceHotTargetSet && this.Gamedice[i].rolling)
                                        {
                                            NewDiceHotTargetSet = true;
                                            DiceThatWasHotInSelectionArray = CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)];
                                            CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] = i;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = this.Gamedice.Length - 1; i > 0; i--)
                                {
                                    if (this.Gamedice[i].dicetype != DiceType.EmptySlot)
                                    {
                                        if (!NewDiceHotTargetSet && this.Gamedice[i].rolling)
                                        {
                                            NewDiceHotTargetSet = true;
                                            DiceThatWasHotInSelectionArray = CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)];
                                            CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] = i;
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.localplayer.playerinput.RightNavTapped)
                        {
                            if (HotTargetRightSideOfList)
                            {
                                for (int i = DiceThatWasHotInArray + 1; i < this.Gamedice.Length; i++)
                                {
                                    if (this.Gamedice[i].dicetype != DiceType.EmptySlot)
                                    {
                                        if (!NewDiceHotTargetSet && this.Gamedice[i].rolling)
                                        {
                                            NewDiceHotTargetSet = true;
                                            DiceThatWasHotInSelectionArray = CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)];
                                            CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] = i;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < this.Gamedice.Length; i++)
                                {
                                    if (this.Gamedice[i].dicetype != DiceType.EmptySlot)
                                    {
                                        if (!NewDiceHotTargetSet && this.Gamedice[i].rolling)
                                        {
                                            NewDiceHotTargetSet = true;
                                            DiceThatWasHotInSelectionArray = CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)];
                                            CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)] = i;
                                        }
                                    }
                                }
                            }
                        }
                        if (NewDiceHotTargetSet)
                        {
                            for (int i = 0; i < this.Gamedice.Length; i++)
                            {
                                this.Gamedice[i].HotSelectedForGamePadMode = false;
                            }
                            this.Gamedice[CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)]].HotSelectedForGamePadMode = true;
                            for (int i = (ValidGameDice - DiceRolling); i < CurrentObject.DiceSelectionOrderForInput.Length; i++)
                            {
                                if (i > (ValidGameDice - DiceRolling) && CurrentObject.DiceSelectionOrderForInput[i] == CurrentObject.DiceSelectionOrderForInput[(ValidGameDice - DiceRolling)])
                                {
                                    CurrentObject.DiceSelectionOrderForInput[i] = DiceThatWasHotInSelectionArray;
                                }
                            }
                        }
                    }
                }
            }
        }

        public bool UpdateKeyboardAndGamePadForStoppingDice(int X)
        {
            
            bool ManualDiceStop_GamePadLock = false;
            if (Game1.Platform_KeyboardInputSupportsed)
            {
                if (this.DiceHudOffset.Y == 0f && this.DiceHudTargetOffset.Y == 0.0f && gameroundstate==GameRoundState.PlayerDiceRolling && this.Gamedice[X].rolling && PlayerTakingTurn && AllowDiceTaps)
                {
                    if (this.Gamedice[X].HotSelectedForGamePadMode && this.localplayer.playerinput.LockSelectedDice)
                    {
                        ManualDiceStop_GamePadLock = true;
                    }
                    else if (this.localplayer.playerinput.StopAllDiceButtonTaped)
                    {
                        ManualDiceStop_GamePadLock = true;
                    }
                    else if (X==0 && this.localplayer.playerinput.StopDice1Tapped)
                    {
                        ManualDiceStop_GamePadLock = true;
                    }
                    else if (X==1 && this.localplayer.playerinput.StopDice2Tapped)
                    {
                        ManualDiceStop_GamePadLock = true;
                    }
                    else if (X==2 && this.localplayer.playerinput.StopDice3Tapped)
                    {
                        ManualDiceStop_GamePadLock = true;
                    }
                    else if (X==3 && this.localplayer.playerinput.StopDice4Tapped)
                    {
                        ManualDiceStop_GamePadLock = true;
                    }
                }
            }
            return ManualDiceStop_GamePadLock;
        }

        public void AddDicePoints()
        {
            {
          
                DicePointsType dicebonustype = DicePointsType.SingleMultiplier;

                for (int i = 0; i < this.Gamedice.Length; i++)
                {
                    if (this.Gamedice[i] != null)
                    {
                        bool DiceEndedRolling = this.Gamedice[i].UpdateDice(this.MultiTouchTapArray, Rnd, this.DeltaTime, this.DiceHudTargetOffset, this.DiceHudOffset, Game1.gameroundstate, Game1.PlayerTakingTurn, this.Gamedice, i);

                        bool mkeyboardOrGamePadStopDice = UpdateKeyboardAndGamePadForStoppingDice(i);

                        if (mkeyboardOrGamePadStopDice)
                        {
                            if (!DiceEndedRolling)
                            {
                                this.Gamedice[i].PlayDicveStopSoundSFX(false);
                                this.Gamedice[i].rolling = false;
                                this.Gamedice[i].SetAlpha(false, 0, 1, 1);
                            }
                            DiceEndedRolling = true;
                        }
                        if (Game1.useRollAllButton)
                        {

                            bool Tapped = MathStuff.CheckPointCollision(true, RollAllButton.vLocation, .75f,
                                   RollAllButton.DrawRect.Width, RollAllButton.DrawRect.Height, this.MultiTouchTapArray[0]);

                            if (Tapped)
                            {
                                rollAllDice = true;
                            }

                            if (rollAllDice)
                            {
                                DiceEndedRolling = true;
                            }
                            else
                            {
                                DiceEndedRolling = false;
                            }

                            if (i == Gamedice.Length - 1)
                            {
                                rollAllDice = false;
                            }
                        }


                        if (DiceEndedRolling)
                        {


                            if (PVP_Active && PlayerTakingTurn)
                            {
                                this.pvp_criticalManager.CheckSpecificDiceRolls(Gamedice[i].RollResult);
                            }

                            if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow && PlayerTakingTurn)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_DiceRolledThisRound++;
                                this.DiceRolledThisRound++;
                                AttackPowerCalculator.DiceRolled(Gamedice[i].dicetype, Gamedice[i].RollResult, localplayer.heroes[SelectedLocalPlayerID]);

                            }
                            else
                            {

                                if (PlayerTakingTurn)
                                {
                                    this.DiceRolledThisRound++;
                                    for (int p = 0; p < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; p++)
                                    {
                                        if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.IsTakingTurnNow)
                                        {
                                            AttackPowerCalculator.DiceRolled(Gamedice[i].dicetype, Gamedice[i].RollResult, this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster);

                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < this.monsters.Length; j++)
                                    {
                                        if (this.monsters[j].Attacking)
                                        {
                                            AttackPowerCalculator.DiceRolled(Gamedice[i].dicetype, Gamedice[i].RollResult, this.monsters[j]);

                                        }
                                    }
                                }

                            }



                            int AttackValueInMain = 0;
                            int PoisonAttackValueInMain = 0;
                            int HealthPointsInMain = 0;
                            int VampireInMain = 0;
                            int ElementalValueInMain = 0;
                            bool RolledAOne = false;

                            int ItemBonusAttack = 0;
                            int ItemBonusPoison = 0;
                            int ItemBonusHealth = 0;
                            int ItemBonusElmental = 0;
                              
                            if (this.Gamedice[i].RollResult == 1)
                            {
                                if (Dice.IsThisAnAttackDice(this.Gamedice[i].dicetype))
                                {
                                    AttackValueInMain = 1;                
                                }
                                if (Dice.DoesThisDiceTypeRollAOne(this.Gamedice[i].dicetype))
                                {
                                    //add ones for this round
                                    if (CurrentAttackValue == 0 && PlayerTakingTurn)
                                    {
                                        if (this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow && PlayerTakingTurn)
                                        {
                                            this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.OnesRolledForThisRoundWithoutOverride ++;
                                            this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.RolledAOneWithFirstDice = true;         
                                        }
                                        else if (PlayerTakingTurn)
                                        {
                                            for (int p = 0; p < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; p++)
                                            {
                                                if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.IsTakingTurnNow)
                                                {
                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.RolledAOneWithFirstDice = true;
                                                    this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.OnesRolledForThisRoundWithoutOverride++;
                                                }
                                            }
                                        }
                                    }

                                    RolledAOne = true;
                                    this.RoundFailed(Gamedice[i].vLocation);

                                    this.RolledOneSetUp();
        
                                    CharacterDamagePercentOverlay.LerpOffScreen();
                                }
                                else if (this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.IsTakingTurnNow && PlayerTakingTurn)
                                {
                                    this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.RolledAOneWithFirstDice = false;
                                    this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.NonOnesRolled++;
                                }
                                else if (PlayerTakingTurn)
                                {
                                    for (int p = 0; p < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters.Length; p++)
                                    {
                                        if (this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.IsTakingTurnNow)
                                        {
                                            this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.RolledAOneWithFirstDice = false;
                                            this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[p].petmonster.battledata.NonOnesRolled++;
                                        }
                                    }
                                }
                              
                            }

                           
                           
                            if (!RolledAOne)
                            {
                                CurrentDiceThatCanRollAOneValue += Gamedice[i].RollResult;

                                if (Dice.IsThisAnElementalDice(this.Gamedice[i].dicetype))
                                {
                                    if (Dice.IsThisAnAttackDice(this.Gamedice[i].dicetype) && !Dice.IsThisAMultiplierDice(this.Gamedice[i].dicetype))
                                    {
                                        this.DiceRollComplete_CalculateResults(i, ref dicebonustype, out ElementalValueInMain, /*XATTACK*/true, /*XPOISON*/false,
                                                    /*XHEALTH*/false,/*XVAMPIRE*/false, Gamedice[i].dicetype);
                                    }
                                }
                                else
                                {

                                    #region rolling health
                                    if (Dice.IsThisAHealthDice(this.Gamedice[i].dicetype))
                                    {
                                        if (Dice.IsThisAWholePartyEffectDice(this.Gamedice[i].dicetype))
                                        {
                                            this.MultiTargetDiceForHealth = true;
                                        }

                                        if (!Dice.IsThisAMultiplierDice(this.Gamedice[i].dicetype))
                                        {
                                            this.DiceRollComplete_CalculateResults(i, ref dicebonustype, out HealthPointsInMain, /*XATTACK*/false, /*XPOISON*/false,
                                                /*XHEALTH*/true, /*XVAMPIRE*/false, Gamedice[i].dicetype);
                                        }
                                    }
                                    #endregion

                                    #region rolling poison
                                    if (Dice.IsThisAPoisonDice(this.Gamedice[i].dicetype))
                                    {
                                        if (Dice.IsThisAWholePartyEffectDice(this.Gamedice[i].dicetype))
                                        {
                                            Game1.MultiTargetDicePoison = true;
                                        }
                                        if (!Dice.IsThisAMultiplierDice(this.Gamedice[i].dicetype))
                                        {
                                            this.DiceRollComplete_CalculateResults(i, ref dicebonustype, out PoisonAttackValueInMain, /*XATTACK*/false, /*XPOISON*/true,
                                                /*XHEALTH*/false, /*XVAMPIRE*/false, Gamedice[i].dicetype);
                                        }
                                    }
                                    #endregion

                                    #region rolling Vampire
                                    if (Dice.IsThisAVampireDice(this.Gamedice[i].dicetype))
                                    {
                                        bool BoolXVampire = Dice.IsThisAWholePartyEffectDice(this.Gamedice[i].dicetype);
                                        if (!Dice.IsThisAMultiplierDice(this.Gamedice[i].dicetype))
                                        {
                                            this.DiceRollComplete_CalculateResults(i, ref dicebonustype, out VampireInMain, /*XATTACK*/false, /*XPOISON*/false,
                                                /*XHEALTH*/false, /*XVAMPIRE*/true, Gamedice[i].dicetype);
                                        }
                                    }
                                    #endregion

                                    #region rolling attack
                                    if (Dice.IsThisAnAttackDice(this.Gamedice[i].dicetype))
                                    {
                                        if (Dice.IsThisAWholePartyEffectDice(this.Gamedice[i].dicetype))
                                        {
                                            MultiTargetDiceAttack = true;
                                        }
                                        if (!Dice.IsThisAMultiplierDice(this.Gamedice[i].dicetype))
                                        {
                                            this.DiceRollComplete_CalculateResults(i, ref dicebonustype, out AttackValueInMain, /*XATTACK*/true, /*XPOISON*/false,
                                                /*XHEALTH*/false, /*XVAMPIRE*/false, Gamedice[i].dicetype);
                                        }
                                    }
                                    #endregion
                                }

                                if (Dice.IsThisAMultiplierDice(this.Gamedice[i].dicetype))
                                {
                                    this.DiceRollComplete_CalculateMultipliersToExistingRoll
                                        (i, ref AttackValueInMain, ref PoisonAttackValueInMain, ref HealthPointsInMain, ref ElementalValueInMain, ref VampireInMain);
                           
                                }
                                else
                                {
                                    CheckDiceJustRolledAgaianstExistingMultipliers(i, ref AttackValueInMain, ref PoisonAttackValueInMain, ref HealthPointsInMain, ref VampireInMain);
                                }
                                CurrentAttackValue += AttackValueInMain;
                                CurrentPoisonAttackValue += PoisonAttackValueInMain;
                                CurrentHealthBonusValue += HealthPointsInMain;
                                CurrentVampireAttackValue += VampireInMain;
                                AttackPowerCalculator.ActiveAttackPoints = CurrentAttackValue;
                                AttackPowerCalculator.ActivePoisonPoints = CurrentPoisonAttackValue;


                                CurrentRollingAttackDiceValue_JustDice += AttackValueInMain;
                                CurrentRollingPoisonDiceValue_JustDice += PoisonAttackValueInMain;
                                CurrentRollingHealthBonusValue_JustDice += HealthPointsInMain;
                                CurrentRollingVampireBonusValue_JustDice += VampireInMain;

                                ItemEffectsCalculator.GetValuesFromItems(this.localplayer, this.monsters, AttackValueInMain, PoisonAttackValueInMain, HealthPointsInMain,
                                    out ItemBonusAttack, out ItemBonusPoison, out ItemBonusHealth, this);


                               
                                CurrentRollingAttackValue_WithItems += ItemBonusAttack;
                                CurrentRollingPoisonValue_WithItems += ItemBonusPoison;
                                CurrentRollingHealthValue_WithItems += ItemBonusHealth;
                                CurrentRollingElementalValue_WithItems += ItemBonusElmental;

                                CurrentPoisonAttackValue += ItemBonusPoison;
                                CurrentHealthBonusValue += ItemBonusHealth;

                                if (PlayerTakingTurn)
                                    this.MonsterCapture_ModifyValue(this.CurrentAttackValue, false);
                            }

                            bool Unhit_this_round = false;
                            foreach (DicePoints dp in this.dicepoints)
                            {
                                if (!Unhit_this_round)
                                {
                                    Unhit_this_round = dp.SpawnDicePoints(AttackValueInMain, dicebonustype, Game1.tutorialmode, Gamedice[i].PointsType, RolledAOne, HealthPointsInMain, PoisonAttackValueInMain);
                                    this.SetBonusHUDString(dicebonustype);
                                }
                            }
                        }
                    }
                }
                this.SetUpDicePointsTimer(dicebonustype);
            }
        }

        public void MonsterCapture_ModifyValue(int PointsAdded, bool IsPoisonAttack)
        {
            for (int i = 0; i < this.monsters.Length; i++)
            {
                if (this.monsters[i].battledata.capturemessage.bActive)
                {
                    this.monsters[i].battledata.capturemessage.DiceRolled(PointsAdded, IsPoisonAttack);
                }
            }
        }

        public void GiveHealthBonusAfterPoisonDeath(SmartObject DeadThing)
        {
            if (DeadThing.IsOpponnet)
            {
                if (BossActiveNow)
                    QuestTracker.questtracker.MonsterKilledWithPoison(true, DeadThing.TemplateCharacterArrayIndexID, DeadThing.battledata.SpecialMonsterLevel,BossActiveNow);
                else
                    QuestTracker.questtracker.MonsterKilledWithPoison(false, DeadThing.TemplateCharacterArrayIndexID, DeadThing.battledata.SpecialMonsterLevel, BossActiveNow);
                       
                DeadThing.MonsterSelected = false;//it doesnt matter if they are selected anymore
                DeadThing.Dead = true;
                DeadThing.battledata.Dead = true;
                DeadThing.HiddenSelectedForAttack = false;

                int FullHealthHeal = -DeadThing.battledata.Health;

                int AmountOfAllies = 1;//this is for the owner, remember to factor it in

                for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                            AmountOfAllies++;
                    }
                }

                if (FullHealthHeal > 0)
                {
                    FullHealthHeal = (int)Math.Ceiling(FullHealthHeal / (float)AmountOfAllies);
                    this.healthupeffect.SpawnHealthEffect(this.localplayer.heroes[SelectedLocalPlayerID], FullHealthHeal);
                    this.localplayer.heroes[SelectedLocalPlayerID].battledata.IncreaseHealth(FullHealthHeal);
                    for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        {
                            if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                            {
                                this.healthupeffect.SpawnHealthEffect(this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, FullHealthHeal);

                                this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IncreaseHealth(FullHealthHeal);
                            }
                        }
                    }
                }
            }
        }

        #region Dice ReRoll Hack

        public void SetUpDicePointsTimer(DicePointsType dicebonustype )
		{
			if (!this.RollComplete)
			{
				this.ReRollTimer = 0f;
				this.Rerolled = false;
                if (dicebonustype != DicePointsType.SingleMultiplier)
				{
					this.ReRollTimer = -10f;
				}
			}
			this.RollComplete = true;
			this.NumberOfDiceRolling = 0;
			for (int i = 0; i < this.Gamedice.Length; i++)
			{
				if (this.Gamedice[i].rolling)
				{
					this.RollComplete = false;
					this.NumberOfDiceRolling++;
				}
			}
		}

		#endregion

		private void UpdateDicePoints()
		{
			foreach (DicePoints dp in this.dicepoints)
			{
                dp.UpdateDicePoints(this.DeltaTime, this.deathskull);
			}
		}

        public void CheckForDeadPlayerAndMonsters_AndSetToDying()
        {
            if (this.localplayer.heroes[SelectedLocalPlayerID].battledata.Health < 1)
            {
                if(!this.localplayer.heroes[SelectedLocalPlayerID].battledata.Dead && !this.localplayer.heroes[SelectedLocalPlayerID].battledata.Dying)
                    this.localplayer.heroes[SelectedLocalPlayerID].SetKillFade();
            }


            for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health <1 && !this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dying && !this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead
                        && this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.fTargetAlpha!=0)
                        this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.SetKillFade();
                }
            }
        }

        public bool CheckToSeeIfEveryoneHasFinishedDying()
        {
            bool EveryOneHasFinishedDying = true;

            if (this.localplayer.heroes[SelectedLocalPlayerID].battledata.Dying && !this.localplayer.heroes[SelectedLocalPlayerID].battledata.Dead)
            {
                EveryOneHasFinishedDying = false;
                if (this.localplayer.heroes[SelectedLocalPlayerID].fAlpha == 0)
                {
                    this.localplayer.heroes[SelectedLocalPlayerID].battledata.Dead = true;
                }
            }

            for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dying && !this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead)
                    {
                        EveryOneHasFinishedDying = false;
                        if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.fAlpha == 0)
                        {
                            this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead = true;
                        }
                    }
                }
            }


            return EveryOneHasFinishedDying;
        }
    }
}
