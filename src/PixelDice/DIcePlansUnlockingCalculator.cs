/*
 * Counts, for one hero or one pet monster, how many backup dice slots have unbought plans whose
 * unlock level the character has reached. It also reports whether any of those slots has never
 * been seen, and how many of them the local player's coins would cover. Both counters walk the
 * character's battledata slot by slot. They read each slot's status from sDiceStatus and its dice
 * type from AvalableBackUpDiceTypesList at the same index, so the two arrays must line up. The
 * cost check goes through CanAffordThesePlans, which compares the player's Coins with the recipe
 * price for that slot and type.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace PixelDice
{
    class DIcePlansUnlockingCalculator
    {
        /// <summary>
        /// Returns the number of unbought slots at or below the hero's current XP level. The out
        /// values give the count of slots already bought or built, whether any unbought slot is
        /// still Locked, and how many unbought slots the player can pay for. The newness and
        /// affordability outputs are taken for every unbought slot, whatever its unlock level.
        /// </summary>
        internal static int GetNumberOfPlansReadyForPurchaseForThisHero( SmartObject hero, HeroType herotype,  out bool HasSOmePlansThatAreNew,
            out int PlandPurchased, out int DicePlansAvailableToBuyThatPlayerCanAFford,  Player localplayer)
        {

            PlandPurchased = 0;

            DicePlansAvailableToBuyThatPlayerCanAFford = 0;

            int PlansAvaliableToBuy = 0;

            HasSOmePlansThatAreNew = false;
          

            for (int index = 0; index < hero.battledata.sDiceStatus.Length; index++)
            {

              // A result of 0 is treated as no custom level for this hero type and slot, so the
              // default per-slot level is used instead. Example: a default level of 5 with the
              // hero at level 5 gives 5 <= 5, so the slot counts.
              int UnlockLevel =  DiceUnlockingCalculator.DoesThisHeroHaveCustomLevels( herotype, index);

                if (UnlockLevel == 0)
                {
                    UnlockLevel = DiceUnlockingCalculator.GetDefaultBackUpDIceSlotsUlockLevelsForHero(index);
                }
                

               

                // Locked marks plans never seen; PlansAvailableTobuy marks plans already offered. Both
                // count as not yet bought.
                if ( hero.battledata.sDiceStatus[index].dicestatus == DiceStatus.Locked
                    || hero.battledata.sDiceStatus[index].dicestatus == DiceStatus.PlansAvailableTobuy)
                {

                    if (UnlockLevel <= hero.battledata.CurrentXPLevel)
                    {
                        PlansAvaliableToBuy++;
                    }
                    

                    if(hero.battledata.sDiceStatus[index].dicestatus == DiceStatus.Locked)
                    {
                        HasSOmePlansThatAreNew = true;
                    }
                    

                    if (CanAffordThesePlans(index, localplayer, hero.battledata.AvalableBackUpDiceTypesList[index]))
                    {
                        DicePlansAvailableToBuyThatPlayerCanAFford++;
                    }

                }
                else if(hero.battledata.sDiceStatus[index].dicestatus == DiceStatus.Unlocked_PlansPurchased 
                    || hero.battledata.sDiceStatus[index].dicestatus == DiceStatus.Unlocked_And_Built)
                {


                    // Purchased and built slots both count as bought. Any other status is left out
                    // of every counter.
                    PlandPurchased++;

                }

               


            }
           

          
            return PlansAvaliableToBuy;

        }

       


        /// <summary>
        /// Monster form of the hero counter. The unlock level comes from the monster's controller,
        /// each slot's level is derived from it, and no purchased count is returned. Slots typed
        /// InactiveDice_LockedForever are skipped entirely, so they never count as available, new
        /// or affordable.
        /// </summary>
        internal static int getNumberOfPlansReadyToBuyForThisMonster(Hero_PetMonsterController petmonstercontroller, out bool HasSomeThatAreNew, out int DicePlansAvailableToBuyThatPlayerCanAFford, Player localplayer)
        {

            HasSomeThatAreNew = false;

            DicePlansAvailableToBuyThatPlayerCanAFford = 0;

            int  UnlockLevel = DiceUnlockingCalculator.GetUnlockLevelForMonster(petmonstercontroller);

            int PlansAvaliableToBuy = 0;

            for (int index = 0; index < petmonstercontroller.petmonster.battledata.AvalableBackUpDiceTypesList.Length; index++)
            {

                if (petmonstercontroller.petmonster.battledata.AvalableBackUpDiceTypesList[index] == DiceType.InactiveDice_LockedForever)
                {

                }
                else
                {

                    int SlotUnlockLevel = DiceUnlockingCalculator.GetDefaultBackUpDIceSlotsUlockLevelsForMonster(UnlockLevel,index);

                    if (petmonstercontroller.petmonster.battledata.sDiceStatus[index].dicestatus == DiceStatus.Locked
                        || petmonstercontroller.petmonster.battledata.sDiceStatus[index].dicestatus == DiceStatus.PlansAvailableTobuy)
                    {

                        if (SlotUnlockLevel <= petmonstercontroller.petmonster.battledata.CurrentXPLevel)
                        {
                            PlansAvaliableToBuy++;
                        }
                        
                        if (petmonstercontroller.petmonster.battledata.sDiceStatus[index].dicestatus == DiceStatus.Locked)
                        {
                            HasSomeThatAreNew = true;
                        }
                        

                        if (CanAffordThesePlans( index, localplayer,  petmonstercontroller.petmonster.battledata.AvalableBackUpDiceTypesList[index]))
                        {
                            DicePlansAvailableToBuyThatPlayerCanAFford++;
                        }

                    }

                }

            }


           

            return PlansAvaliableToBuy;


        }



        static bool CanAffordThesePlans(int SlotIndex, Player localplayer, DiceType dicetype)
        {

            bool CanAfford = false;

            // The price depends on both the slot index and the dice type. Coins exactly equal to
            // the cost count as affordable.
            int CostInGold = ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(SlotIndex,dicetype );

            if (localplayer.Coins >= CostInGold)
            {
                CanAfford = true;

            }

            return CanAfford;
        }


    }
}
