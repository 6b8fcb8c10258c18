/*
 * Holds one combatant's battle state and the rules that change it: health, experience level,
 * fifteen dice slots, poison, capture and per-round tallies. The constructor builds the slots as
 * locked and unassigned. ResetLevelUpStatsAtGameStart clears the round tallies and recounts dice
 * from those slots. SetActiveDiceList_FourTypes_FromDiceStatus copies the types of assigned slots
 * into ActiveDiceList. IncreaseHealth and LevelUp push their results into characterhealthbar, so
 * it must be set before either runs. SaveStreamForServer and LoadServer move a subset of the stats
 * through a binary stream, and GetDiceValues picks the lowest and highest face for a roll.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    [Serializable()]
    public class BattleData
    {
        public XPBar xpbar = new XPBar();
        public float HPBonusForLevelUp;
        public int SpecialMonsterLevel = 0;
        /// <summary>
        /// Built with fifteen entries by the constructor. Entry f pairs with
        /// AvalableBackUpDiceTypesList[f], and its SlotAssignedTo is the ActiveDiceList index it
        /// fills, or -1 when unassigned.
        /// </summary>
        public DiceStatusObject[] sDiceStatus;
        public CharacterHealthBar characterhealthbar;
        public DiceType[] AvalableBackUpDiceTypesList;
        public Vector3 SecondaryColour;
        public int NewXPEarnedThisRound = 0;
        public bool ReviveRejected_NowPermanentlyDead = false;
        public CharacterPoisonStatus poisonstatus;
        public bool RolledAOneWithFirstDice = false;
        public int OnesRolledForThisRoundWithoutOverride = 0;
        public int NonOnesRolled = 0;
        public int CaptureDice = 0;
        public CaptureMessage capturemessage;
        public int CurrentXPLevel;
        public int LevelUpBy;
        public int CurrentXPProgressInToThisLevel;
        /// <summary>
        /// Backing field of Health. LoadServer writes it directly rather than through the property.
        /// </summary>
        int _Health;
        public int NumberOfDice;
        public int MaxHealth;
        public int TargetAttackPoints;
        public int TurnRate;
        public int CurrentTurnPosition;
        private bool TakenTurn;
        public int OverrideRandomTurn;
        public int PercentChanceOfDouble;
        public int PercentChanceOfQuadruple;
        public int PercentChanceOfTriple;
        public int TotalDiceSpawnedThisTurn;
        /// <summary>
        /// One dice type per slot. SetActiveDiceList_FourTypes_FromDiceStatus leaves positions
        /// below NumberOfDiceLockedToCharacter untouched.
        /// </summary>
        public DiceType[] ActiveDiceList;
        public bool Dying;
        public bool Dead;
        public int CurrentPoisonValue;
        public int  TurnsUntilPoisonResets;
        public int[] AssignedItemIndexes;
        public bool HasHealthDice;
        public bool HasPosionDice;
        public bool HasTakenTurn;
        public bool IsTakingTurnNow;
        public bool HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player;
        /// <summary>
        /// Added on top of the assigned-slot count when ResetLevelUpStatsAtGameStart recomputes
        /// NumberOfDice.
        /// </summary>
        public int NumberOfDiceLockedToCharacter;
        public Element_Or_AttackType ElementType;
        public Vector2 WeakPoint;
        public Vector2 AttackOrigin;
        public ItemsHeldByCharacter itemsheld;
        /// <summary>
        /// How many leading sDiceStatus entries VerifyDice visits. It must not exceed the fifteen
        /// slots.
        /// </summary>
        public int NumberOfUnlockedDice;
        public bool JustLevelledUp = false;
        public int NewLevelHealthBonus_forAllLevelsJustObtained = 0;
        public int NewHPEarnedThisRound = 0;
        public float MonsterGrowthScale = 1;

        public int TempPowerStat_DamageDiceRolledThatCanRollAOneForThisCharactersTurn = 0;

        public int TempPowerStat_RawAttackPoints = 0;


        /// <summary>
        /// Every instance starts with two capture dice, poison set up with zero, and room for four
        /// assigned item indexes.
        /// </summary>
        public BattleData()
        {
            SpecialMonsterLevel = 0;
            poisonstatus = new CharacterPoisonStatus();
            poisonstatus.SetUpCharacterPoisonStatus(0);
            MonsterGrowthScale = 1;
            this.CaptureDice = 2;
            capturemessage = new CaptureMessage(null);
            SecondaryColour = new Vector3(-1, -1, -1);
            sDiceStatus = new DiceStatusObject[15];

            // Each slot gets its own DiceStatusObject, so editing one slot never affects another.
            for (int f = 0; f < sDiceStatus.Length; f++)
            {
                    sDiceStatus[f] = new DiceStatusObject();
                    sDiceStatus[f].dicestatus = DiceStatus.Locked;
                    sDiceStatus[f].SlotAssignedTo = -1;
            }


            AssignedItemIndexes = new int[4];
        }

        public int Health
        {
            get
            {
                return _Health;
            }
            set
            {
                 _Health = value;
            }
           
        }

        /// <summary>
        /// Run before a new game's rounds so that level-up, poison and one-roll tallies start at
        /// zero.
        /// </summary>
        public void ResetLevelUpStatsAtGameStart()
        {
            ReviveRejected_NowPermanentlyDead = false;
            JustLevelledUp = false;
            NewXPEarnedThisRound = 0;
            NewLevelHealthBonus_forAllLevelsJustObtained = 0;
            NewHPEarnedThisRound = 0;
            RolledAOneWithFirstDice = false;
            OnesRolledForThisRoundWithoutOverride = 0;
            NonOnesRolled = 0;
            poisonstatus.SetUpCharacterPoisonStatus(0);
            // NumberOfDice is rebuilt rather than kept. For example, two slots with SlotAssignedTo
            // of 0 and 3, plus one dice locked to the character, give 2 + 1 = 3.
            NumberOfDice = 0;
            for (int f = 0; f < sDiceStatus.Length; f++)
            {
                if (sDiceStatus[f].SlotAssignedTo >= 0)
                {
                    NumberOfDice++;
                }
            }

            NumberOfDice += NumberOfDiceLockedToCharacter;
        }

        /// <summary>
        /// Raises MaxHealth but not current Health. The same bonus is added to both round totals,
        /// so several level-ups in one round accumulate in
        /// NewLevelHealthBonus_forAllLevelsJustObtained.
        /// </summary>
        public void LevelUp()
        {
            Game1.PlaySpecificSoundEffect(SoundEffectType.LevelUp);
            JustLevelledUp = true;
            ResultsScreenController.SomethingLevelledUp = true;
            // The bonus is taken for the current CurrentXPLevel, so that level should already be
            // updated before this call.
            int NewHealth = XPIncrease.LevelUpHealthBonus(CurrentXPLevel, HPBonusForLevelUp, itemsheld);
            NewHPEarnedThisRound += NewHealth;
            MaxHealth += NewHealth;
            characterhealthbar.FullHealthValue = MaxHealth;
            NewLevelHealthBonus_forAllLevelsJustObtained += NewHealth;
        }

        /// <summary>
        /// Rebuilds the maximum HP a character should have from scratch: the starting health of its
        /// hero type or monster, plus one level-up bonus for each level from 1 to CurrentXPLevel.
        /// At level 2 the result is start + bonus(1) + bonus(2). At level 0 it is the starting
        /// health alone.
        /// </summary>
        public int VerifyHP_T_XP(HeroType herotype, bool IsHero, int MonsterIndex)
        {
            int HPBasedOnLevel = 0;

            for (int CheckLvl = 0; CheckLvl < CurrentXPLevel; CheckLvl++)
            {
                int Add = XPIncrease.LevelUpHealthBonus(CheckLvl+1, HPBonusForLevelUp,itemsheld);
                HPBasedOnLevel += Add;
               
            }

            int StartingHP = 0;
            if (IsHero)
            {
                // A hero type with no matching entry leaves StartingHP at 0. If several entries
                // match, the last one wins.
                for (int f = 0; f < HeroData.herodataarray.Length; f++)
                {
                    if (herotype == HeroData.herodataarray[f].Herotype)
                    {
                        StartingHP = HeroData.herodataarray[f].startinghealth;
                    }
                }
            }
            else
            {
                // For monsters, MonsterIndex must be a valid index into monstersdataobjects.
                StartingHP = MonsterData.monstersdataobjects[MonsterIndex].StartingHealth;
            }

            HPBasedOnLevel += StartingHP;
            return HPBasedOnLevel;
        }

        /// <summary>
        /// Uses the same sum as VerifyHP_T_XP, but with the monster's own per-level bonus and no
        /// held items (null). It needs only an ID and a level, so it works without a BattleData
        /// instance.
        /// </summary>
        internal static int GetMonsterHPFromMonsterIDAndLevel(int MonsterID, int MonsterLevel)
        {
            float HPPerLevel = MonsterData.monstersdataobjects[MonsterID].HPBonusForLevelUp;
            int HPThroughNextLevels = 0;
            for (int f = 0; f < MonsterLevel; f++)
            {
                int Add = XPIncrease.LevelUpHealthBonus(f + 1, HPPerLevel, null);
                HPThroughNextLevels += Add;

            }
            HPThroughNextLevels += MonsterData.monstersdataobjects[MonsterID].StartingHealth;
            return HPThroughNextLevels;
        }

        /// <summary>
        /// Writes the fields in a fixed order that LoadServer reads back in the same order.
        /// Changing either method alone misaligns every later value. ActiveDiceList must be
        /// non-null.
        /// </summary>
        public void SaveStreamForServer(BinaryWriter writer)
        {
            BasicFunctions.Write(writer, SecondaryColour);
            writer.Write(CurrentXPLevel);
            writer.Write(CurrentXPProgressInToThisLevel);
            writer.Write(Health);
            writer.Write(MaxHealth);
            writer.Write(TargetAttackPoints);
            writer.Write(TurnRate);
            writer.Write(NumberOfUnlockedDice);
            writer.Write((int)ElementType);
            // The dice count goes first so the reader knows how many dice entries follow.
            writer.Write(ActiveDiceList.Length);
            for (int f = 0; f < ActiveDiceList.Length; f++)
            {
                writer.Write((int)ActiveDiceList[f]);
            }
        }

        /// <summary>
        /// Mirrors SaveStreamForServer field for field. Enums come back from raw Int32 values with
        /// no range check.
        /// </summary>
        public void LoadServer(BinaryReader reader)
        {
            BasicFunctions.Read(reader, ref SecondaryColour);
            BasicFunctions.Read(reader, ref CurrentXPLevel);
            BasicFunctions.Read(reader, ref CurrentXPProgressInToThisLevel);
            BasicFunctions.Read(reader, ref _Health);
            BasicFunctions.Read(reader, ref MaxHealth);
            BasicFunctions.Read(reader, ref TargetAttackPoints);
            BasicFunctions.Read(reader, ref TurnRate);
            BasicFunctions.Read(reader, ref NumberOfUnlockedDice);
            ElementType = (Element_Or_AttackType)reader.ReadInt32();
            // Replaces any existing list with a new array sized from the stream.
            ActiveDiceList = new DiceType[reader.ReadInt32()];
            for (int f = 0; f < ActiveDiceList.Length; f++)
            {
                ActiveDiceList[f] = (DiceType)reader.ReadInt32();
            }
        }

        /// <summary>
        /// Rebuilds ActiveDiceList from the slot assignments. First it blanks every unlocked slot
        /// at or past NumberOfDiceLockedToCharacter to EmptySlot, keeping Locked slots. Then it
        /// writes each assigned entry's backup type into its slot. If two entries name the same
        /// slot, the later index wins.
        /// </summary>
        public void SetActiveDiceList_FourTypes_FromDiceStatus()
        {
            for (int f = 0; f < ActiveDiceList.Length; f++)
            {
                if (f >= NumberOfDiceLockedToCharacter)
                {
                    if (ActiveDiceList[f] != DiceType.Locked)
                    {
                        ActiveDiceList[f] = DiceType.EmptySlot;
                    }
                }
            }
            for (int f = 0; f < sDiceStatus.Length; f++)
            {
                if (sDiceStatus[f].SlotAssignedTo > -1)
                {
                    // Each SlotAssignedTo value must be below ActiveDiceList.Length.
                    ActiveDiceList[sDiceStatus[f].SlotAssignedTo] = AvalableBackUpDiceTypesList[f];
                }
            }
        }

        
        public void SetStartingHealth(int H)
        {
            Health = H;
            MaxHealth = H;
        }

        public void AddPoisonDamage(int ValueOfPoison)
        {
            CurrentPoisonValue += ValueOfPoison;
        }

        /// <summary>
        /// Copies the elements into a new array, so later changes to the caller's array do not
        /// reach ActiveDiceList.
        /// </summary>
        public void SetDiceList(DiceType[] dicelist)
        {
            ActiveDiceList = new DiceType[dicelist.Length];
            for (var f = 0; f<dicelist.Length; f++)
            {
                ActiveDiceList[f] = dicelist[f]; 
            }
        }

        /// <summary>
        /// Marks the first NumberOfUnlockedDice slots as built, except Frozen or Smashed ones,
        /// which keep their status.
        /// </summary>
        public void VerifyDice()
        {
            for (int f = 0; f < NumberOfUnlockedDice; f++)
            {
                if (sDiceStatus[f].dicestatus != DiceStatus.Frozen && 
                    sDiceStatus[f].dicestatus != DiceStatus.Smashed)
                {
                    sDiceStatus[f].dicestatus = DiceStatus.Unlocked_And_Built;
                }
            }
        }

        /// <summary>
        /// Heals and caps at MaxHealth. For example, Health 18 with MaxHealth 20 and +5 gives 23,
        /// which is capped to 20. Bar colours are only refreshed when the cap applies. The bar then
        /// receives the final total, not the increment.
        /// </summary>
        public void IncreaseHealth(int ExtraHealth)
        {
            Health += ExtraHealth;
            if (Health > MaxHealth)
            {
                Health = MaxHealth;
                characterhealthbar.SetBarColours(Health, false);
            }
            // An active capture message is told the new total after capping.
            if (capturemessage.bActive)
            {
                capturemessage.GotHealthBonus(this.Health);
            }
            characterhealthbar.AddHealth(this.Health);
        }

        /// <summary>
        /// Both flags are cleared first, so they reflect only the current list.
        /// </summary>
        public void SetBooleansUpForDiceList()
        {
            HasHealthDice = false;
            HasPosionDice = false;
            for (int f = 0; f < ActiveDiceList.Length; f++)
            {
                if (Dice.IsThisAPoisonDice(this.ActiveDiceList[f]))
                {
                    HasPosionDice = true;
                }
                else if (Dice.IsThisAHealthDice(this.ActiveDiceList[f]))
                {
                    HasHealthDice = true;
                }
            }
        }

        /// <summary>
        /// Starts from faces 1 to 6. For player characters, it may raise Low to 2, which removes
        /// the chance of a one. For evolved characters, High becomes 7. Non-player characters keep
        /// Low at 1.
        /// </summary>
        public void GetDiceValues(out int Low, out int High, Random Rnd, bool playerCharacter, bool PlayerTakingTurn, int CurrentAttackvalue_JustDic, Game1 Game1Instance, bool IsEvolved)
        {
            CurrentAttackvalue_JustDic = AttackPowerCalculator.ActivePoisonPoints + AttackPowerCalculator.ActiveAttackPoints;
            Low = 1;
            High = 6;

            if (playerCharacter)
            {
                // On the first dice of a turn, a draw of 0 to 7 from 0 to 9 (80%) raises Low, and
                // level 0 always raises it.
                if (Game1.ActiveevelNow == 0 || Game1.CurrentRoom == 0)
                {
                    if (TotalDiceSpawnedThisTurn == 0)
                    {
                        int chance = Rnd.Next(0, 10);
                        if (chance < 8)
                        {
                            Low = 2;
                        }
                        if (Game1.ActiveevelNow == 0)
                        {
                            Low = 2;
                        }
                    }
                }
                else {
                    // Elsewhere the first-dice chance drops to 4 in 10.
                    if (TotalDiceSpawnedThisTurn == 0)
                    {
                        int chance = Rnd.Next(0, 10);
                        if (chance < 4)
                        {
                            Low = 2;
                        }
                    }
                }





           
                // FailChanceNextTurn of 0 means the roll cannot show a one. Each later assignment
                // replaces the earlier one, so the final value comes from the last branch that
                // runs.
                if (PlayerTakingTurn || Game1.PVP_Active)
                {
                    int FailChanceNextTurn = 1;

                    if (Player.CompletedLevelsPerArea[0] < 3)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 4);
                    }
                    else if (Game1.ActiveevelNow < 4)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 6);
                        
                    }

                    if (Game1.ActiveevelNow < 5)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 8);
                        
                    }

                    // The bands below use Game1's running value rather than the sum taken at the
                    // top of the method. At 25 or more, the earlier draw stands.
                    CurrentAttackvalue_JustDic = Game1.CurrentDiceThatCanRollAOneValue;


                    // Example: value 3 draws 0 to 3, and 0, 1 and 2 all become 0, so 3 in 4 rolls
                    // cannot show a one. Value 12 draws 0 to 2, giving 1 in 3.
                    if (CurrentAttackvalue_JustDic < 5)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 4); 
                        if (FailChanceNextTurn < 3)
                        {
                            FailChanceNextTurn = 0;
                        }
                    }
                    else if (CurrentAttackvalue_JustDic < 10)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 2);
                    }
                    else if (CurrentAttackvalue_JustDic < 15)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 3);
                    }
                    else if (CurrentAttackvalue_JustDic < 20)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 5);
                    }
                    else if (CurrentAttackvalue_JustDic < 25)
                    {
                        FailChanceNextTurn = Rnd.Next(0, 10);
                    }

                    // In PVP a zero is drawn again from 0 to 1, so half of those cases allow a one
                    // after all. With value 12, the chance becomes 1 in 6.
                    if (Game1.PVP_Active && FailChanceNextTurn == 0)
                    {
                        FailChanceNextTurn = Game1.Rnd.Next(0, 2);
                    }

                    // A one already rolled with the first dice also blocks ones. The flag is
                    // cleared, so it applies only once.
                    if (this.RolledAOneWithFirstDice || FailChanceNextTurn == 0)
                    {
                        if (Low == 1)
                        {
                            Low = 2;
                        }   
                        this.RolledAOneWithFirstDice = false;
                    }
                    else
                    {
                        System.Console.WriteLine("Saved fail Value was: "+FailChanceNextTurn);
                    }

                    // An upgrade check can remove ones independently of the draws above.
                    if (PixelDice.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.ExtraReRollAOneCheck(Game1Instance))
                    {
                        if (Low == 1)
                        {
                            Low = 2;
                        }
                    }
                        

                }
            }
            // High is still 6 at this point, so every evolved character ends with 7.
            if (IsEvolved)
            {
                if (High == 6)
                {
                    High = High + 1;
                }
            }
        }
    }
    
   
}
