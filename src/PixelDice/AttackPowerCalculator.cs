/*
 * Accumulates dice-roll totals and battle statistics in static fields that the whole program
 * shares, so only one set of figures exists at a time. DiceRolled is called once per rolled dice:
 * it counts turns from changes in Game1.PlayerTakingTurn, adds the roll into the attack, vampire,
 * poison and risky totals, and feeds the risky dice controller on the player's turn.
 * AttackPressed_DamageDone then adds an attack's results to hero-side or enemy-side totals.
 * SetItemPoints stores the final value that GetAttackPower_ZeroToOne grades into a 0 to 1 step.
 * Reset clears per-attack totals between attacks, and ResetAtDungeonSetUp clears the battle-long
 * counters.
 */
using System;

namespace PixelDice
{
    class AttackPowerCalculator
    {
        /// <summary>
        /// Holds the value last passed to AddBasePoints; each call overwrites it.
        /// </summary>
        internal static int Points;
        internal static float AttackPower;//0 to 1
        
        /// <summary>
        /// Running sum of non-multiplier attack dice rolls since the last Reset.
        /// </summary>
        static float RawAttackOrRollValues;//1234578910.....
        /// <summary>
        /// Running sum of non-multiplier vampire dice rolls since the last Reset.
        /// </summary>
        static float RawVampireRollValues;//1234578910.....

        /// <summary>
        /// Counts non-multiplier attack and vampire rolls together, so a dice type that passes both
        /// tests adds two for one roll.
        /// </summary>
        static int NumberOfRolls;
        
        /// <summary>
        /// Zeroed when a multiplier attack dice is rolled and by Reset.
        /// </summary>
        static float RawMultiplierAttackValues;
        static float RawMultiplierVampireValues;

        /// <summary>
        /// Sum of poison rolls. There is no multiplier test for poison, so every poison dice adds
        /// its value.
        /// </summary>
        static int RawPoisonDiceRollsValues;
        static int NumberOfPoisonAttackRolls;

        //10,20,30,10DVampire, 12DAttack, 5DPoison
        static int NumberOfMultiplierAttackRolls;
        static int NumberOfMultiplierVampireRolls;


        /// <summary>
        /// Overwritten on every DiceRolled call, so these describe only the character who rolled
        /// last.
        /// </summary>
        static bool IsOpponent;
        static int CharacterLevel_OrRarity;


        /// <summary>
        /// Dice that can roll a one, counted for both sides since the last Reset.
        /// </summary>
        internal static int RiskyDiceRolled = 0;

        /// <summary>
        /// Sum of those risky rolls' values, for both sides.
        /// </summary>
        internal static int RiskyDiceRolledRawValue = 0;
        /// <summary>
        /// Written by SetItemPoints, zeroed by Reset, and graded by GetAttackPower_ZeroToOne.
        /// </summary>
        static int FinalAttackValue;

        /// <summary>
        /// Reset zeroes these along with the raw totals.
        /// </summary>
        internal static int ActivePoisonPoints = 0;
        internal static int ActiveAttackPoints = 0;
        internal static int ActiveVampirePoints;
        /// <summary>
        /// The metrics fields below last a whole battle. ResetAtDungeonSetUp zeroes them and Reset
        /// leaves them alone.
        /// </summary>
        internal static int metrics_player_onesrolled;
        internal static int metrics_playerriskydicerolled;
        internal static int metrics_attackertotaldicerolled;
        internal static int metrics_totalattackpoints;
        internal static int metrics_totalpoisonpoints;
        internal static int metrics_totalhealthdicepoints;
        internal static int metrics_totalitemeffect;

        internal static int metrics_enemy_onesrolled;
        internal static int metrics_enemy_totalattackpoints;
        internal static int metrics_enemy_totalpoisonpoints;
        internal static int metrics_enemy_totalitemeffect;
        internal static int metrics_enemy_totalhealthdice_enemy;
        internal static int metrics_shufflesused;


        internal static int metrics_defender_totaldicerolled;
        internal static int metrics_defender_totalriskydicerolled;

        /// <summary>
        /// Damage per attacker. monster0 to monster2 match positions 1 to 3 from
        /// GetActiveCharacter_0Hero_123Mnsters, meaning the order among assigned party slots, not
        /// the PetMonsters index.
        /// </summary>
        internal static int metrics_DamageDealt_hero;
        internal static int metrics_DamageDealt_monster0;
        internal static int metrics_DamageDealt_monster1;
        internal static int metrics_DamageDealt_monster2;

		internal static int metrics_PhoenixUpUsed;

        internal static int metrics_softcurrencyearned;
        /// <summary>
        /// ResetAtDungeonSetUp never clears this, so it carries from one battle to the next.
        /// </summary>
        internal static int metrics_hardecurrency;

        internal static int metrics_TurnsTaken;
        internal static int metrics_HeroTurnsTaken;

        /// <summary>
        /// Last seen value of Game1.PlayerTakingTurn, compared on each roll to detect a new turn.
        /// </summary>
        static bool PlayerTurn;
        /// <summary>
        /// A turn is counted each time the player-turn flag flips, so the first roll of each side's
        /// turn adds one.
        /// </summary>
        internal static void DiceRolled(DiceType dicetype, int RollValue, SmartObject CharacterRollingDice)
        {
            // Example: after ResetAtDungeonSetUp, the hero rolls three dice and then the enemy
            // rolls two. The hero's first roll flips false to true, so TurnsTaken is 1 and
            // HeroTurnsTaken is 1. The enemy's first roll flips back, making TurnsTaken 2. The
            // other four rolls change neither.
            if(PlayerTurn != Game1.PlayerTakingTurn)
            {
                PlayerTurn = Game1.PlayerTakingTurn;
                metrics_TurnsTaken++;

                if (PlayerTurn)
                {
                    metrics_HeroTurnsTaken++;
                }
            }

            // Each roll is credited to whichever side holds the turn, not to the roller's own
            // IsOpponnet flag.
            if(Game1.PlayerTakingTurn)
            {
                metrics_attackertotaldicerolled++;
            }else{
                metrics_defender_totaldicerolled++;
            }


            // Opponents are graded by monster rarity and heroes by XP level, both stored in the
            // same field.
            if (CharacterRollingDice.IsOpponnet)
            {
                IsOpponent = true;
                CharacterLevel_OrRarity = MonsterData.monstersdataobjects[CharacterRollingDice.TemplateCharacterArrayIndexID].Rarity;
            }
            else
            {
                IsOpponent = false;
                CharacterLevel_OrRarity =  CharacterRollingDice.battledata.CurrentXPLevel;
            }

            // The attack, vampire, poison and risky tests are separate ifs, so one roll can add to
            // several totals.
            if(Dice.IsThisAnAttackDice(dicetype))
            {
                if(Dice.IsThisAMultiplierDice(dicetype))
                {
                    // A multiplier dice clears the multiplier totals instead of adding its roll.
                    RawMultiplierAttackValues = 0;
                    NumberOfMultiplierAttackRolls = 0;
                }else
                {
                    RawAttackOrRollValues += RollValue;
                    NumberOfRolls++;
                }
            }

            if (Dice.IsThisAVampireDice(dicetype))
            {
                if (Dice.IsThisAMultiplierDice(dicetype))
                {
                    RawMultiplierVampireValues = 0;
                    NumberOfMultiplierVampireRolls = 0;
                }
                else
                {
                    RawVampireRollValues += RollValue;
                    // Vampire rolls share NumberOfRolls with attack rolls.
                    NumberOfRolls++;
                }
            }

            // Poison rolls keep their own count, separate from NumberOfRolls.
            if (Dice.IsThisAPoisonDice(dicetype))
            {
                RawPoisonDiceRollsValues += RollValue;
                NumberOfPoisonAttackRolls++;
            }
            // Dice that can roll a one are counted as risky; only the player's turn adds a dice to
            // the risky dice controller.
            if(Dice.DoesThisDiceTypeRollAOne(dicetype))
            {
                RiskyDiceRolled++;
                if(Game1.PlayerTakingTurn)
                {
                    metrics_playerriskydicerolled++;
                }
                else{
                    metrics_defender_totalriskydicerolled++;
                }
                // Adds on both sides' turns, even though only the player's turn reaches
                // AddNewDice.
                RiskyDiceRolledRawValue += RollValue;
                if(Game1.PlayerTakingTurn)
                {
                    Game1.riskydicecontroller.AddNewDice();
                }
            }
        }
        /// <summary>
        /// Only stores the figure. The hero argument does not affect the result.
        /// </summary>
        internal static void AddBasePoints(int pointsbeforeitems, Hero hero)
        {
            Points = pointsbeforeitems;
        }
        /// <summary>
        /// Call this before GetAttackPower_ZeroToOne; otherwise the grade uses the previous
        /// attack's value, or 0 after Reset.
        /// </summary>
        internal static void SetItemPoints(int pointsafteritems)
        {
            FinalAttackValue = pointsafteritems;
        }
        /// <summary>
        /// Clears per-attack totals only; turn and battle metrics are left for ResetAtDungeonSetUp.
        /// </summary>
        internal static void Reset()
        {
            RawPoisonDiceRollsValues = 0;
            NumberOfPoisonAttackRolls = 0;
            ActivePoisonPoints = 0;

            RawAttackOrRollValues = 0;
            RawMultiplierAttackValues = 0;
            NumberOfMultiplierAttackRolls = 0;
            ActiveAttackPoints = 0;

            RawVampireRollValues = 0;
            RawMultiplierVampireValues = 0;
            ActiveVampirePoints = 0;
            NumberOfMultiplierVampireRolls = 0;

            NumberOfRolls = 0;

            RiskyDiceRolled = 0;
            // With this at 0, GetAttackPower_ZeroToOne returns 0 until SetItemPoints runs again.
            FinalAttackValue = 0;
            RiskyDiceRolledRawValue = 0;
        }
        
        // on battle begin
        internal static void ResetAtDungeonSetUp()
        {
            // Starting as false means the hero's first roll counts as a new turn.
            PlayerTurn = false;

            metrics_TurnsTaken = 0;
            metrics_TurnsTaken = 0;
            metrics_HeroTurnsTaken = 0;
            metrics_softcurrencyearned = 0;

            metrics_defender_totaldicerolled = 0;
            metrics_attackertotaldicerolled = 0;
            metrics_enemy_totalhealthdice_enemy = 0;
            metrics_totalhealthdicepoints = 0;
            metrics_shufflesused = 0;
            metrics_enemy_onesrolled = 0;
            metrics_player_onesrolled = 0;

            metrics_playerriskydicerolled = 0;
            metrics_defender_totalriskydicerolled = 0;
            
            metrics_totalattackpoints = 0;
            metrics_totalpoisonpoints = 0;
            metrics_totalitemeffect = 0;

            metrics_enemy_totalattackpoints = 0;
            metrics_enemy_totalpoisonpoints = 0;
            metrics_enemy_totalitemeffect = 0;


            metrics_DamageDealt_hero = 0;
            metrics_DamageDealt_monster0 = 0;
            metrics_DamageDealt_monster1 = 0;
            metrics_DamageDealt_monster2 = 0;
            
            metrics_PhoenixUpUsed = 0;
        }

        /// <summary>
        /// Returns 0 for the hero, 1 to 3 for the position among assigned party slots, skipping
        /// empty slots marked -1, or -1 if nobody is acting.
        /// </summary>
        static int GetActiveCharacter_0Hero_123Mnsters(Hero hero, out int ArrayIndex)
        {
            // Stays -1, with ArrayIndex 0, when neither the hero nor any assigned pet is marked as
            // acting.
            int character = -1;
            ArrayIndex = 0;
            if(hero.battledata.IsTakingTurnNow)
            {
                character = 0;
            }else
            {
                // Positions advance only on assigned slots. With slots {-1, 4, 2} and pet 2
                // acting, the result is 2 with ArrayIndex 2, and pet 4 would give 1 with
                // ArrayIndex 4.
                int CurrentIndex = 1;
                // If more than one pet is marked as acting, the last one found wins.
                for(int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i ++)
                {
                    if(hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        // The stored value is used directly as a PetMonsters index, so each entry
                        // above -1 must be in range.
                        if(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
                        {
                            character = CurrentIndex;
                            ArrayIndex = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                        }
                        CurrentIndex++;
                    }
                }
            }
            return character;
        }
        // in battle scene, total points
        internal static void AttackPressed_DamageDone(int CurrentAttackValueWithItems, int CurrentPoisonAttackValue , int CurrentHealthBonusValue, Hero hero)
        {
            // Chooses the side from the global turn flag, not from the hero argument.
            if (Game1.PlayerTakingTurn == true)//hero is taking turn now.
            {

                // Hero-side totals include pet attacks as well as the hero's own. Only the
                // per-character damage below tells them apart.
                metrics_totalhealthdicepoints += CurrentHealthBonusValue;

                metrics_totalattackpoints += CurrentAttackValueWithItems;

                metrics_totalpoisonpoints += CurrentPoisonAttackValue;

                int ArrayIndex = -1;
                // Damage goes into the per-character total for 0 to 3; -1 adds to none of them.
                int Char = GetActiveCharacter_0Hero_123Mnsters(hero, out ArrayIndex);


                if(Char == 0)
                {
                    metrics_DamageDealt_hero += CurrentAttackValueWithItems;
                }else if(Char == 1)
                {
                    metrics_DamageDealt_monster0 += CurrentAttackValueWithItems;
                }else if(Char == 2)
                {
                    metrics_DamageDealt_monster1 += CurrentAttackValueWithItems;
                }else if(Char == 3)
                {
                    metrics_DamageDealt_monster2 += CurrentAttackValueWithItems;
                }
            }
            else
            {
                //AI is taking turn now
                metrics_enemy_totalattackpoints += CurrentAttackValueWithItems;
                // Enemy-side totals have no per-monster split.
                metrics_enemy_totalpoisonpoints += CurrentPoisonAttackValue;
                metrics_enemy_totalhealthdice_enemy += CurrentHealthBonusValue;
            }

        }
        /// <summary>
        /// Grades the final attack value, e.g. 450 gives 0.4 and 1500 gives 1.
        /// </summary>
        internal static float GetAttackPower_ZeroToOne()
        {
            // Values of 2000 or more skip every branch and keep this default of 1, the maximum
            // grade.
            float power = 1f;
            // Each bound is exclusive. For example, 29 grades 0 and 30 grades 0.05, and negative
            // values also grade 0. Steps are 0.05 wide up to 0.2 and mostly 0.1 wide after that.
            if (FinalAttackValue < 30)
            {
                power = 0.0f;
            }
            else
            {
                if (FinalAttackValue < 60)
                {
                    power = 0.05f;
                }
                else
                {
                    if (FinalAttackValue < 100)
                    {
                        power = 0.1f;
                    }
                    else
                    {
                        if (FinalAttackValue < 200)
                        {
                            power = 0.15f;
                        }
                        else
                        {
                            if (FinalAttackValue < 300)
                            {
                                power = 0.2f;
                            }
                            else
                            {
                                if (FinalAttackValue < 400)
                                {
                                    power = 0.3f;
                                }
                                else
                                {
                                    if (FinalAttackValue < 500)
                                    {
                                        power = 0.4f;
                                    }
                                    else
                                    {
                                        if (FinalAttackValue < 650)
                                        {
                                            power = 0.5f;
                                        }
                                        else
                                        {
                                            if (FinalAttackValue < 800)
                                            {
                                                power = 0.6f;
                                            }
                                            else
                                            {
                                                if (FinalAttackValue < 900)
                                                {
                                                    power = 0.7f;
                                                }
                                                else
                                                {
                                                    if (FinalAttackValue < 1000)
                                                    {
                                                        power = 0.8f;
                                                    }
                                                    else
                                                    {
                                                        // 1249 grades 0.9. At 1250 the inner branch sets 1,
                                                        // the same as the default, so every value from 1250
                                                        // upward returns 1.
                                                        if(FinalAttackValue < 1250)
                                                        {
                                                            power = 0.9f;
                                                        }else{
                                                            if(FinalAttackValue < 2000)
                                                            {
                                                                power = 1f;
                                                            }
                                                        }
                                                        
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return power;
        }
    }
}
