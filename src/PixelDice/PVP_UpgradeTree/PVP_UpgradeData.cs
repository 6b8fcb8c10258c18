/*
 * Turns a tree class and an entry index into the upgrade kind that the event checks reward, and
 * keeps four static arrays of tree entry data. GetUpgradeType is static and keeps no state: it
 * tests the class against Attack, Investment and MonsterSlot in turn, switches on the entry inside
 * whichever branch matches, and otherwise leaves the starting value of None. SetUpUpGadeTreeData
 * is an instance method, but it writes the static arrays, so the arrays it builds are shared by
 * every instance and by static code.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace PixelDice.PVP_UpgradeTree
{
    class PVP_UpgradeData
    {

       /// <summary>
       /// These fields are static, so one set of arrays serves the whole program. Each call to
       /// SetUpUpGadeTreeData replaces the arrays it assigns, and any entries stored in the old
       /// arrays are dropped.
       /// </summary>
       internal static PVP_UpgradeTreeDataObject[] AttackTree;
       internal static PVP_UpgradeTreeDataObject[] DefenseTree;
       internal static PVP_UpgradeTreeDataObject[] CustomizationTree;
       internal static PVP_UpgradeTreeDataObject[] InvestmentTree;

       /// <summary>
       /// Each assigned array gets 200 slots. PVP_UpgradeTreeDataObject is a class, so every slot
       /// starts as null until something stores an entry in it. Code that reads a slot must be
       /// ready for null.
       /// </summary>
       internal void SetUpUpGadeTreeData()
        {
            AttackTree = new PVP_UpgradeTreeDataObject[200];
            DefenseTree = new PVP_UpgradeTreeDataObject[200];
            CustomizationTree = new PVP_UpgradeTreeDataObject[200];
            DefenseTree = new PVP_UpgradeTreeDataObject[200];
            for (int i=0;i<AttackTree.Length;i++)
            {
            }
        }

       /// <summary>
       /// Maps a tree class and an entry index from 0 to 19 to its upgrade kind. Any other class or
       /// index returns None.
       /// </summary>
       internal static PVP_UpgradeType GetUpgradeType(PVP_UpgradeTree_Class upgradeclass, int Entry)
       {
           // Defense and Customization have no branch here, so they always return None.
           PVP_UpgradeType ReturnType = PVP_UpgradeType.None;
           // The three class tests are separate ifs, not else-ifs. This still works because a
           // single class value can match only one of them. None of the switches has a default
           // case, so an entry below 0 or above 19 keeps None.
           if (upgradeclass == PVP_UpgradeTree_Class.Attack)
           {
               // Attack entries line up with Progress_PVP_Tree_Ladder0 thresholds of entry plus
               // one. For example, entry 5 (pet monsters' 40 percent chance) is checked as Ladder0
               // >= 6.
               switch (Entry)
               {
                   // Entry 0 is checked in ExtraReRollAOneCheck as Ladder0 >= 1, which grants a 20
                   // percent reroll chance while the hero itself is taking its turn.
                   case 0: 
                       ReturnType = PVP_UpgradeType.Attack_20PercentLessRollAOneOnFirstDiceForAllHeroes;
                       break;

                   case 1: 
                       ReturnType = PVP_UpgradeType.Attack_Adventurer_PermanentlyIncreaseXPBonusOfPetMonsters2Percent;
                       break;
                   // Entry 2 is checked in HealthFromOverroll as Ladder0 >= 3. For a Wizard, it
                   // gives 5 percent more overroll health while a non-neutral pet monster is
                   // acting.
                   case 2:
                       ReturnType = PVP_UpgradeType.Attack_Wizard_ElementalMonstersHPBonus_5percentFromoverroll;
                       break;
                   case 3:
                       ReturnType = PVP_UpgradeType.Attack_Hunter_20PercentLesschanceOfRollingAOneOnFirstDiceForPetMonsters;
                       break;
                   case 4:
                       ReturnType = PVP_UpgradeType.Attack_Ninja_NinjaGains_4PercentExtraXPInPVP;
                       break;
                   case 5:
                       ReturnType = PVP_UpgradeType.Attack_AllPetMonsters_40percentChanceOfNotRollingAOneOnFirstDice;
                       break;
                   case 6:
                       ReturnType = PVP_UpgradeType.Attack_Adventurer_2percentLessChanceOfRollingAOne;
                       break;
                   case 7:
                       ReturnType = PVP_UpgradeType.Attack_Hunter_ElementalMonsters_increasedXP_3percent;
                       break;
                   // Entry 8 is checked as Ladder0 >= 9, which gives a Wizard 3 percent extra
                   // overroll health during the hero's own turn.
                   case 8:
                       ReturnType = PVP_UpgradeType.Attack_Wizard_HPBonusFromOverroll_IncreasedBy3percent;
                       break;
                   // Entry 9 is checked as Ladder0 >= 10. It raises a Ninja's reroll chance to 50
                   // percent while the Ninja is taking its turn.
                   case 9:
                       ReturnType = PVP_UpgradeType.Attack_Ninja_50percentlesschanceofrollingaonewithfirstdiceforNinja;
                       break;
                   case 10:
                       ReturnType = PVP_UpgradeType.Attack_Adventurer_ElementalMonsters5percentLMoreHealthFromOverroll;
                       break;
                   case 11:
                       ReturnType = PVP_UpgradeType.Attack_Wizard_PermanentlyIncreaseXPBonusOfPetMonsters3Percent;
                       break;
                   case 12:
                       ReturnType = PVP_UpgradeType.Attack_HunterGains_4PercentExtraXPInPVP;
                       break;
                   // Entry 13 is checked as Ladder0 >= 14, which gives a Ninja 5 percent more
                   // overroll health on its own turn. For example, 40 HP becomes 42.
                   case 13:
                       ReturnType = PVP_UpgradeType.Attack_Ninja_gain5percentmorehalthfromoverroll;
                       break;
                   case 14:
                       ReturnType = PVP_UpgradeType.Attack_AllPetMonsters_70percentChanceOfNotRollingAOneOnFirstDice;
                       break;
                   case 15:
                       ReturnType = PVP_UpgradeType.Attack_Adventurer_3PercentExtraXPInPVP;
                       break;
                   // Entry 16 is checked as Ladder0 >= 17. It raises a Wizard's reroll chance to
                   // 40 percent on the Wizard's own turn.
                   case 16:
                       ReturnType = PVP_UpgradeType.Attack_Wizard_40percentlesschanceofrollingaonewithfirstdice;
                       break;
                   case 17:
                       ReturnType = PVP_UpgradeType.Attack_Hunter_HPBonusFromOverroll_IncreasedBy3percent;
                       break;
                   case 18:
                       ReturnType = PVP_UpgradeType.Attack_Ninja_2percentLessChanceOfRollingAOne;
                       break;
                   // Entry 19 is the last Attack entry, so it needs the full ladder value of 20.
                   // At that value, CheckXPBonus sets a 3 percent XP bonus whenever the hero is
                   // not taking its turn.
                   case 19:
                       ReturnType = PVP_UpgradeType.Attack_AllPetMonsters_Gains_3PercentExtraXP;
                       break;
               }
           }

           if (upgradeclass == PVP_UpgradeTree_Class.Investment)
           {
               // Investment entries line up with Progress_PVP_Tree_Ladder1 thresholds of entry
               // plus one. For example, entry 9 (Adventurer monster catcher discount) is checked
               // as Ladder1 >= 10.
               switch (Entry)
               {
                   // Entry 0 is checked in CheckDrop as Ladder1 >= 1, which sets a shard boost of
                   // 2 percent. Later shard entries replace this boost instead of adding to it.
                   case 0:
                       ReturnType = PVP_UpgradeType.Investment_2percentgreaterchanceofdicesharddrop;
                       break;

                   // Entry 1 is checked in GetShopItemCost as Ladder1 >= 2, which gives a 5
                   // percent XPFocus discount for every hero. For example, 100 coins becomes 95.
                   case 1:
                       ReturnType = PVP_UpgradeType.Investment_XPFocus5percentCostReduction;
                       break;
                   case 2:
                       ReturnType = PVP_UpgradeType.Investment_Adventurer10PercentMoreCoinsOnKillingMonsters;
                       break;
                   case 3:
                       ReturnType = PVP_UpgradeType.Investment_Wizard10PercentMoreCoinsFromTreasureChests;
                       break;
                   case 4:
                       ReturnType = PVP_UpgradeType.Investment_Hunter_XPShield_5percentcostreduction;
                       break;
                   case 5:
                       ReturnType = PVP_UpgradeType.Investment_Ninja_2percentreductioninxpmultipliers;
                       break;
                   case 6:
                       ReturnType = PVP_UpgradeType.Investment_4percentgreaterchanceofdicesharddrop;
                       break;
                   case 7:
                       ReturnType = PVP_UpgradeType.Investment_Wizard_10percentmorecoins_onkillingmonster;
                       break;
                   case 8:
                       ReturnType = PVP_UpgradeType.Investment_Hunter_15percentcostreductionforXPFocus;
                       break;
                   case 9:
                       ReturnType = PVP_UpgradeType.Investment_Adventurer_10percentcostreductionformonstercatcherrental;
                       break;
                   case 10:
                       ReturnType = PVP_UpgradeType.Investment_ninja_15percentmorecoinsonkillingamonster;
                       break;
                   // Entry 11 is checked as Ladder1 >= 12. It sets the uncut dice boost to 10
                   // percent, and in the same step raises the shard boost to 4 percent, as entry 6
                   // does.
                   case 11:
                       ReturnType = PVP_UpgradeType.Investment_10percentgreaterchanceofuncutdicedrop;
                       break;
                   // Entry 12 is checked as Ladder1 >= 13 and gives an Adventurer 20 percent off
                   // the XPShield. For example, 250 becomes 200.
                   case 12:
                       ReturnType = PVP_UpgradeType.Investment_adventurer_20percentreductionincostofXPshield;
                       break;
                   case 13:
                       ReturnType = PVP_UpgradeType.Investment_hunter_15percentreductionincostofmonstercatcher;
                       break;
                   // Entry 14 is checked as Ladder1 >= 15, which raises the shard boost to 8
                   // percent. A shard ceiling of 100 then becomes 108.
                   case 14:
                       ReturnType = PVP_UpgradeType.Investment_8percentgreaterchanceofdicesharddrop;
                       break;
                   case 15:
                       ReturnType = PVP_UpgradeType.Investment_Wizard_10percentreductionincostofmonstercatcher;
                       break;
                   case 16:
                       ReturnType = PVP_UpgradeType.Investment_Ninja_10PercentMoreCoinsFromTreasureChests;
                       break;
                   case 17:
                       ReturnType = PVP_UpgradeType.Investment_4percentreductioninxpmultipliers;
                       break;
                   case 18:
                       ReturnType = PVP_UpgradeType.Investment_10percentgreaterchanceofdicesharddrop;
                       break;
                   // Entry 19 is checked as Ladder1 >= 20, which raises the uncut dice boost to 20
                   // percent. For example, an uncut ceiling of 50 becomes 60.
                   case 19:
                       ReturnType = PVP_UpgradeType.Investment_20percentgreaterchanceofuncutdicedrop;
                       break;
               }
           }

           if (upgradeclass == PVP_UpgradeTree_Class.MonsterSlot)
           {
               // Some entries unlock slots for several heroes at once, as their combined names
               // show.
               switch (Entry)
               {
                   // Slot entries use the same index range, 0 to 19, as the other two classes.
                   // Each index names the slot or slots that one tree step unlocks.
                   case 0:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot1;
                       break;

                   case 1:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot2;
                       break;
                   case 2:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot1_Wizard_Slot1;
                       break;
                   case 3:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot3;
                       break;
                   case 4:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Wizard_Slot2;
                       break;
                   case 5:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot2;
                       break;
                   case 6:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Ninja_Slot1_Ninja_Slot2;
                       break;
                   case 7:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Wizard_Slot3;
                       break;
                   case 8:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot3;
                       break;
                   case 9:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Adventurer_Slot4;
                       break;
                   case 10:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Ninja_Slot3;
                       break;
                   case 11:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Ninja_Slot4;
                       break;
                   case 12:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot4_Wizard_Slot4;
                       break;
                   // Entries 13 and 19 each name the same slot number for all four heroes. Buying
                   // either one opens that slot across the whole roster in a single step.
                   case 13:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot5_Wizard_Slot5_Ninja_Slot5_Adventurer_Slot5;
                       break;
                   case 14:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Adventuer_Slot6_Hunter_Slot6;
                       break;
                   case 15:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Wizard_Slot6;
                       break;
                   case 16:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot7_Ninja_Slot6;
                       break;
                   case 17:
                       ReturnType = PVP_UpgradeType.MonsterSlot_AdventurerSlot7;
                       break;
                   case 18:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Wizard_Slot7_Ninja_Slot7;
                       break;
                   case 19:
                       ReturnType = PVP_UpgradeType.MonsterSlot_Hunter_Slot8_Wizard_Slot8_Ninja_Slot8_AdventurerSlot8;
                       break;
               }
           }

           // ReturnType is returned exactly as the matched case set it. If no branch or case
           // matched, for example Customization with entry 0 or Attack with entry 20, it is still
           // None.
           return ReturnType;
       
       }


    }
}
