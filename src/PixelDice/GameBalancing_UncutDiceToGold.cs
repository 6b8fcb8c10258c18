/*
 * Holds the balancing numbers for trading uncut dice for gold, for the uncut dice each purchase
 * pack grants, and for two monster bargains, all as static fields. The lookup methods map a
 * TableEntryType to one of these numbers through an if-else chain and return 0 or false for any
 * entry outside their own set. The cost lookup and the affordability check read the same
 * dice-count fields, and the gold lookup reads the gold field of the same level, so one entry
 * yields a matched price, check and payout. The fields are not readonly, so a change made to one
 * at run time is seen by every lookup that follows.
 */
namespace PixelDice
{
    class GameBalancing_UncutDiceToGold
    {


        /// <summary>
        /// Gold paid per exchange level. Each level uses the dice count of the same level below,
        /// for example 5 uncut dice give 1500 gold.
        /// </summary>
        internal static int UncutTransaltesToThisMuchGold_Lvl1 = 250;
        internal static int UncutTransaltesToThisMuchGold_Lvl2 = 1500;
        /// <summary>
        /// From level 1 to level 5 the gold paid per die rises through 250, 300, 400, 500 and 600.
        /// For example, level 3 pays 8000 gold for 20 dice, and level 5 pays 150000 for 250.
        /// </summary>
        internal static int UncutTransaltesToThisMuchGold_Lvl3 = 8000;
        internal static int UncutTransaltesToThisMuchGold_Lvl4 = 25000;
        internal static int UncutTransaltesToThisMuchGold_Lvl5 = 150000;

        /// <summary>
        /// Uncut dice needed per exchange level. GetUncutDiceCostForThisButton and
        /// CheckEnoughStuffForPurchase both read these values, so they stay in agreement.
        /// </summary>
        internal static int UnctDiceToCoins_DiceCountLvl1 = 1;
        internal static int UnctDiceToCoins_DiceCountLvl2 = 5;
        internal static int UnctDiceToCoins_DiceCountLvl3 = 20;
        internal static int UnctDiceToCoins_DiceCountLvl4 = 50;
        internal static int UnctDiceToCoins_DiceCountLvl5 = 250;

       


        /// <summary>
        /// Uncut dice granted by each purchase pack, levels 1 to 6.
        /// </summary>
        internal static int UnctDiceIAPLvl1 = 5;
        /// <summary>
        /// Packs run to six levels, one more than the exchange has, and are read only through
        /// GetUncutDiceCountForThisIAP.
        /// </summary>
        internal static int UnctDiceIAPLvl2 = 15;
        internal static int UnctDiceIAPLvl3 = 35;
        internal static int UnctDiceIAPLvl4 = 75;
        internal static int UnctDiceIAPLvl5 = 200;
        internal static int UnctDiceIAPLvl6 = 500;


        #region Monster bargains

        /// <summary>
        /// Each bargain's values share the 01 or 02 prefix. Bargain 02 has 30 uncut dice and 1000
        /// coins, against bargain 01's 20 and 5000, and it is the only one that also lists building
        /// materials.
        /// </summary>
        internal static int MonsterBargain01_UncutDice = 20;
        internal static int MonsterBargain01_PhoenixUps = 10;
        internal static int MonsterBargain01_coins = 5000;
        internal static int MonsterBargain01_Ultra = 2;

        internal static int MonsterBargain02_UncutDice = 30;
        internal static int MonsterBargain02_PhoenixUps = 10;
        internal static int MonsterBargain02_coins = 1000;
        internal static int MonsterBargain02_buildingMeterials = 10;
        internal static int MonsterBargain02_Ultra = 2;

        #endregion End Bargains





        /// <summary>
        /// True only if the player has at least the required dice. Table entries that are not an
        /// exchange level return false.
        /// </summary>
        internal static bool CheckEnoughStuffForPurchase(TableEntryType tableentry, int UncutDiceCount)
        {
            bool Res = false;

            if(tableentry == TableEntryType.Gold_FromUncutDice_Lvl1)
            {
                // The test is >=, so an exact count is enough: with 5 dice, level 2 passes and
                // level 3, which needs 20, fails. The check only compares, and no dice are
                // deducted here.
                if(UncutDiceCount >= UnctDiceToCoins_DiceCountLvl1)
                {
                    Res = true;
                }
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl2)
            {
                if (UncutDiceCount >= UnctDiceToCoins_DiceCountLvl2)
                {
                    Res = true;
                }
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl3)
            {
                if (UncutDiceCount >= UnctDiceToCoins_DiceCountLvl3)
                {
                    Res = true;
                }
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl4)
            {
                if (UncutDiceCount >= UnctDiceToCoins_DiceCountLvl4)
                {
                    Res = true;
                }
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl5)
            {
                if (UncutDiceCount >= UnctDiceToCoins_DiceCountLvl5)
                {
                    Res = true;
                }
            }
            return Res;
        }


             /// <summary>
             /// Returns 0 for entries that are not an exchange level.
             /// </summary>
             internal static int GetUncutDiceCostForThisButton(TableEntryType tableentry)
        {
            // Because 0 also marks an unknown entry, a level whose dice count was set to 0 could
            // not be told apart from a non-exchange entry by this result.
            int Res = 0;

            if(tableentry == TableEntryType.Gold_FromUncutDice_Lvl1)
            {
               
                    Res = UnctDiceToCoins_DiceCountLvl1;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl2)
            {
               
                    Res = UnctDiceToCoins_DiceCountLvl2;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl3)
            {
               
                    Res = UnctDiceToCoins_DiceCountLvl3;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl4)
            {
                
                    Res = UnctDiceToCoins_DiceCountLvl4;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl5)
            {
               
                    Res = UnctDiceToCoins_DiceCountLvl5;
                
            }
            return Res;
        }


        /// <summary>
        /// Returns 0 for entries that are not an exchange level.
        /// </summary>
        internal static int GetGoldReturnForThisButton(TableEntryType tableentry)
        {
            // Called on the same entry as GetUncutDiceCostForThisButton, this gives the other half
            // of the trade. For example, Lvl4 returns 25000 gold for a cost of 50 dice.
            int Res = 0;

             if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl1)
            {
                
                 Res = UncutTransaltesToThisMuchGold_Lvl1;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl2)
            {
              
                 Res = UncutTransaltesToThisMuchGold_Lvl2;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl3)
            {
                
                 Res = UncutTransaltesToThisMuchGold_Lvl3;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl4)
            {
                
                 Res = UncutTransaltesToThisMuchGold_Lvl4;
                
            }
            else if (tableentry == TableEntryType.Gold_FromUncutDice_Lvl5)
            {
              
                 Res = UncutTransaltesToThisMuchGold_Lvl5;
                
            }

            return Res;

        }


        /// <summary>
        /// Each level is matched as UncutDice_Pack_LvlN. Any
        /// other entry gives 0.
        /// </summary>
        internal static int GetUncutDiceCountForThisIAP(TableEntryType tableentry)
        {
            int Res = 0;
            // Pack entries are separate TableEntryType values from the exchange levels, so passing
            // a Gold_FromUncutDice entry here falls through every branch and gives 0.
            if(tableentry == TableEntryType.UncutDice_Pack_Lvl1)
            {
                Res = UnctDiceIAPLvl1;
            }
            else if (tableentry == TableEntryType.UncutDice_Pack_Lvl2)
            {

                Res = UnctDiceIAPLvl2;
            }
            else if (tableentry == TableEntryType.UncutDice_Pack_Lvl3)
            {

                Res = UnctDiceIAPLvl3;
            }
            else if (tableentry == TableEntryType.UncutDice_Pack_Lvl4)
            {

                Res = UnctDiceIAPLvl4;
            }
            else if (tableentry == TableEntryType.UncutDice_Pack_Lvl5)
            {

                Res = UnctDiceIAPLvl5;
            }
            else if (tableentry == TableEntryType.UncutDice_Pack_Lvl6)
            {

                Res = UnctDiceIAPLvl6;
            }


            return Res;
        }





        /// <summary>
        /// Always returns the placeholder "...". Neither argument is read.
        /// </summary>
        internal static string GetCostForThisIAP(string IAP_Identifier, Game1.InAppRetrieveObserver retrieveObserver)
        {
            // The returned text does not depend on which pack is asked about, so every pack shows
            // the same cost string.
            string Res = "...";

            return Res;
            
        }

    }
}
