/*
 * Decides, for an AI fighter, how many dice to roll, when to lock each one, when to commit to an
 * attack and which member of the opposing hero's party to hit. SetUpAIControllerForNewRound picks
 * the roll count and clears the target. UpdateAIController is then called every frame with out
 * flags; it waits 0.7 seconds per roll and asks CheckAIIntelect after every roll whether to attack
 * now. CheckAIIntelect derives a behaviour and a targeting style from MonsterArrayID and the
 * hero's kill count, and it may store a target in TargettedEnemy. SelectTargetEnemy later turns
 * that target into the targeted flag on the hero or on one pet, picking at random when no target
 * was stored.
 */
using System;

namespace PixelDice
{
    [Serializable]
    public class MonsterAIController
    {
        public Boolean UseTargetValue;
        public int TargetValue;

        public int MinNumberOfDiceRolls;
        public int MaxNumberOfDiceRolls;
        public int NumberOfDiceRollsToMake;

        /// <summary>
        /// Health of the hero at index 0, followed by each living party pet in party-slot order;
        /// SelectTargetEnemy rebuilds it.
        /// </summary>
        private int[] HealthOfopponents;
        /// <summary>
        /// -1 means no target was chosen this round, 0 is the hero, and n is the pet in party slot
        /// n - 1; CheckAIIntelect sets it and SelectTargetEnemy reads it.
        /// </summary>
        private int TargettedEnemy;
        /// <summary>
        /// 0 compares attacks against the weakest party member, 1 targets the strongest, and 2
        /// never commits in CheckAIIntelect.
        /// </summary>
        private int Target_Weakest_Strongest_Random;

        private float RollTimer;
        private void SetRollTimer(Random Rnd)
        {
            // Next(7, 7) returns 7 because the bounds are equal, so each roll waits 0.7 seconds.
            RollTimer = Rnd.Next(7, 7);
            RollTimer *= 0.1f;
        }



        public MonsterAIController()
        {
            UseTargetValue = false;
        }


        public void SetUpAIControllerForNewRound(Random Rnd,Boolean IsHero)
        {
            if (IsHero)
            {
                // The bounds are re-rolled only when IsHero is set: Min from 0 to 5 and Max from
                // Min to 9, since Next excludes its upper bound; otherwise the public fields keep
                // their current values.
                MinNumberOfDiceRolls = Rnd.Next(0,6);
                MaxNumberOfDiceRolls = Rnd.Next(MinNumberOfDiceRolls, 10);
            }

            // Example: Min 2 and Max 5 give 2, 3 or 4 rolls; when Min equals Max, Next returns
            // Min.
            NumberOfDiceRollsToMake = Rnd.Next(MinNumberOfDiceRolls, MaxNumberOfDiceRolls);

          SetRollTimer(Rnd);

          // Clearing the target makes SelectTargetEnemy pick at random unless CheckAIIntelect sets
          // one during this round.
          TargettedEnemy = -1;
        }



        



        public void UpdateAIController(float DeltaTime,Random Rnd,out Boolean LockDice,out Boolean CommitToAttack,Hero hero,
            int CurrentAttackValue, int CurrentPoisonAttackValue, int CurrentHealthBonusValue, int CurrentPersonalHealth, int PersonalMaxHealth,int MonsterArrayID)
        {
            // Both outputs default to false every frame, so the caller sees true only on the frame
            // the timer expires.
            LockDice = false;
            CommitToAttack = false;

            if (NumberOfDiceRollsToMake >= 0)
            {
                RollTimer -= DeltaTime;

                if (RollTimer < 0)
                {

                    Boolean ForceWalkUpMode = false;
                    // && binds tighter than ||, so this matches a player who has completed no
                    // level of area 0 with one unlocked, or one level with two unlocked.
                    if (Player.CompletedLevelsPerArea[0] == 0 &&
                        Player.UnlockedLevelsPerArea[0] == 1 ||
                        Player.CompletedLevelsPerArea[0] == 1 &&
                        Player.UnlockedLevelsPerArea[0] == 2)
                    {
                        if (Game1.tutorialmode == ActiveTutorialMode.None)
                        {
                            // When the current attack value exceeds the hero's health, the AI is
                            // given 10 more rolls and rolls on this frame.
                            if (hero.battledata.Health < CurrentAttackValue)
                            {
                                ForceWalkUpMode = true;
                                NumberOfDiceRollsToMake = 10;
                            }
                        }
                    }


                    // Each roll resets the timer, asks the caller to lock a dice and lets
                    // CheckAIIntelect decide whether to attack now, so the AI can commit before
                    // its rolls run out.
                    if (NumberOfDiceRollsToMake > 0 | ForceWalkUpMode)
                    {
                        SetRollTimer(Rnd);
                        LockDice = true;
                        NumberOfDiceRollsToMake -= 1;
                        CommitToAttack=CheckAIIntelect(hero, CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue,
                            CurrentPersonalHealth, PersonalMaxHealth, MonsterArrayID,Rnd); 
                    }
                    else
                    {
                        // Out of rolls: a hero below level 11 outside PVP commits. Otherwise the
                        // AI commits only when the risky raw value from AttackPowerCalculator is
                        // above 20, and if not it sets one more roll. The timer is not reset here,
                        // so that extra roll happens on the next update.
                        if (hero.battledata.CurrentXPLevel < 11&!Game1.PVP_Active)
                        {
                            CommitToAttack = true;
                        }
                        else if (AttackPowerCalculator.RiskyDiceRolledRawValue>20)
                        {
                            CommitToAttack = true;
                            NumberOfDiceRollsToMake = 0;
                        }
                        else
                        {
                            NumberOfDiceRollsToMake = 1;
                        }


                    }
                   



                }
            }
        }






        private Boolean CheckAIIntelect(Hero hero,int CurrentAttackValue,
            int CurrentPoisonAttackValue, int CurrentHealthBonusValue, int CurrentPersonalHealth, int PersonalMaxHealth,int MonsterArrayID,Random Rnd)
        {
            Target_Weakest_Strongest_Random = MonsterArrayID % 3;
            int Behaviour=MonsterArrayID%4;

            int Healing = MonsterArrayID % 9;
            Healing %= 2;

            // Example for ID 7: style 7 % 3 = 1, behaviour 7 % 4 = 3, Healing 7 % 9 % 2 = 1. With
            // over 200 kills behaviour 3 becomes 0; with fewer it is capped to 2 below, and only
            // behaviour 0 can commit.
            if (hero.Stat_EnemiesKilled > 400)
            {
                if (Target_Weakest_Strongest_Random == 2)
                {
                    Behaviour = 0;
                }
            }
            if (hero.Stat_EnemiesKilled > 200)
            {
                if (Behaviour > 2)
                {
                    Behaviour = 0;
                }
            }

            if (Behaviour > 2)
            {
                Behaviour = 2;
            }

            if (hero.Stat_EnemiesKilled > 600)
            {
                if (Behaviour == 1)
                {
                    if (MonsterArrayID % 5 > 2)
                    {
                        Behaviour = 0;
                    }
                }
            }

            // Risky Tower caps behaviour at 1, so behaviour 2 becomes the random 1-or-0 case
            // below.
            if (Game1.RiskyTowerActive)
            {
                if (Behaviour > 1)
                {
                    Behaviour = 1;
                }
            }

            // Switch to style 2: Next(0, ID % 5) returns 0 when ID % 5 is 0 or 1, so only IDs with
            // ID % 5 of 3 or 4 can reach 2; style 1 likewise needs ID % 6 of at least 4.
            if (Target_Weakest_Strongest_Random == 0)
            {
                int RandomValue = Rnd.Next(0,MonsterArrayID%5);
                if (RandomValue >= 2)
                {
                    Target_Weakest_Strongest_Random = 2;
                }
            }
            else if (Target_Weakest_Strongest_Random == 1)
            {
                int RandomValue= Rnd.Next(MonsterArrayID % 6);
                if (RandomValue > 2)
                {
                    Target_Weakest_Strongest_Random = 2;
                }
            }

            if (Behaviour == 1)
            {
                // Behaviour 1 becomes 0 with a one-in-three chance (Next gives 0, 1 or 2);
                // otherwise it stays 1 and does not commit.
                Behaviour=Rnd.Next(0,3);
                if (Behaviour > 0)
                {
                    Behaviour = 1;
                }
            }


            Boolean CommitTargetOrNot = false;
            
            if (Behaviour == 0)
            {
                // Scans the living party pets and keeps the lowest and highest health, each with
                // its slot + 1, starting from the hero's own health as target 0.
                int HighestHealth = hero.battledata.Health;
                int LowestHealth = hero.battledata.Health;
                Boolean IsPlayer=true;

                TargettedEnemy = 0;
               int temphighhealthtarget=0;
               int partysize = 1;
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                        { partysize++;
                        // TargettedEnemy changes only when a pet is weaker than the hero, so it
                        // stays 0 (the hero) when the hero is weakest.
                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health < LowestHealth)
                        {
                            LowestHealth = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health;
                            IsPlayer=false;
                            TargettedEnemy = i + 1;
                        }

                        if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > HighestHealth)
                        {
                            HighestHealth = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health;
                            temphighhealthtarget = i + 1;
                        }
                    }
                        }
                }
                
                    if (Target_Weakest_Strongest_Random==0)
                    {
                        // Style 0 commits when the current attack, or the poison attack plus twice
                        // the hero's current poison, exceeds the weakest health; TargettedEnemy
                        // keeps the weakest member.
                        if (CurrentAttackValue > LowestHealth 
                            ||  CurrentPoisonAttackValue + (hero.battledata.CurrentPoisonValue * 2) > LowestHealth)
                        {
                            CommitTargetOrNot = true;
                        }
                    }
                    
                
                
                if (Target_Weakest_Strongest_Random==1)
                {

                    // Style 1 commits whenever health differs across the party and switches to the
                    // strongest member. Example: hero 30 and pet 12 give lowest 12 (target 1) and
                    // highest 30 (target 0), so the hero is targeted.
                    if (HighestHealth > LowestHealth ||
                                                 (CurrentPoisonAttackValue + (hero.battledata.CurrentPoisonValue * 2) > HighestHealth))
                                                {
                        CommitTargetOrNot = true;
                        TargettedEnemy = temphighhealthtarget;
                        
                    }
                }

               


                
                    // Holds back an attack on a pet when own health is below half its maximum, the
                    // healing flag is 0 and the attack is under 25; with a maximum of 40 that
                    // means health under 20.
                    if (CommitTargetOrNot && TargettedEnemy!=0 &&CurrentPersonalHealth < PersonalMaxHealth*0.5f && Healing == 0 &&
                        CurrentAttackValue<25)
                    {
                                        
                               CommitTargetOrNot = false;
                     }
                    
                
                
                   



                }
            

            return CommitTargetOrNot;
        }

        


        public void SelectTargetEnemy(Random Rnd,Hero thisHero)
        {
            // Counts the hero plus each living pet with a template ID above -1, clearing every
            // assigned pet's flag along the way.
            int RangeCounter = 1;
            thisHero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;

            for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                  
                    if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.TemplateCharacterArrayIndexID > -1
                        && thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                    {
                        RangeCounter++;
                        thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
                    }
                    else
                    {
                        thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
                    }
                }
            }

            HealthOfopponents = new int[RangeCounter];
            HealthOfopponents[0] = thisHero.battledata.Health;

            int Counter=0;
            for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.TemplateCharacterArrayIndexID > -1
                        && thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                    {
                        HealthOfopponents[Counter + 1] = thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health;
                        Counter++;
                    }
                }

            }

            int LowestXPLevelTarget  = -1;
            // A target chosen by CheckAIIntelect is used directly, with the pet matched by its
            // party slot TargettedEnemy - 1.
            if (TargettedEnemy != -1)
            {
                if (TargettedEnemy == 0)
                {
                    thisHero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
                }
                else
                {
                   
                    Boolean TargettedFound = false;

                    for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        {
                            if (TargettedEnemy - 1 == i)
                            {
                                thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
                                    TargettedFound = true;
                            }
                        }
                    }

                    if (!TargettedFound)
                    {
                      thisHero.PetMonsters[1000000].MaxHealth=100;
                    }

                    
                } 
            }
            else if (RangeCounter==1)
            {
                thisHero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
            }
            else 
            {
                // Random pick among the hero and the living pets: 0 is the hero, and n selects the
                // nth living pet in party-slot order, whose XP level is recorded.
                int RandomChoice = Rnd.Next(0, RangeCounter);
                if (RandomChoice == 0)
                {
                    thisHero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
                }
                else
                {
                    RandomChoice -= 1;
                    int counter = 0;
                    thisHero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
                    for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        {
                            if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                            {
                                if (counter == RandomChoice)
                                {
                                    thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
                                    LowestXPLevelTarget = thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
                                }
                                counter++;
                            }
                        }
                    }
                }
            }

            // Only a randomly picked pet sets LowestXPLevelTarget, so this check applies only
            // then: below level 3, Next(0, 10) returns 1 to 9 in nine of ten cases, which clears
            // all pet flags and targets the hero instead.
            if (LowestXPLevelTarget < 3)
            {
                if (LowestXPLevelTarget != -1)
                {
                    int rand=Game1.Rnd.Next(0,10);

                    if (rand != 0)
                    {
                        for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                        {
                            if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                            {
                                thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
                            }
                        }
                        
                        
                            thisHero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
                        
                    }
                }
            }
        }






    }
}
