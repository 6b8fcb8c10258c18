/*
 * Serializable count of each of the seven shard kinds, usable as an inventory or a recipe.
 * GetNumberOfShardsInInventory sums all seven, and AddByDiceShardType adds to one kind.
 * SubtractRecipe takes away or adds back another whole count, charging any shortfall in the other
 * kinds to the ultra-rare count.
 */
using System;

namespace PixelDice
{
    [Serializable] 
    public class DiceRecipe_InventoryCount
    {
        public int NormalShardCount;

        public int RareShardCount;
       
       /// <summary>
       /// Filled by DiceShardType.Ultra_Rare; it also absorbs the other kinds' deficits in
       /// SubtractRecipe.
       /// </summary>
       public int VeryRareShardCount;

        public int HealthShardCount;

        public int FireShardCount;
        public int ForestShardCount;
        public int WaterShardCount;

        /// <summary>
        /// Plain sum of all seven fields, ultra-rare included.
        /// </summary>
        public int GetNumberOfShardsInInventory()
        {
            int NumberOfShardsInInventory = 0;
            NumberOfShardsInInventory += this.NormalShardCount;
            NumberOfShardsInInventory += this.RareShardCount;
            NumberOfShardsInInventory += VeryRareShardCount;
            NumberOfShardsInInventory += this.HealthShardCount;
            NumberOfShardsInInventory += this.FireShardCount;
            NumberOfShardsInInventory += this.ForestShardCount;
            NumberOfShardsInInventory += this.WaterShardCount;

            return NumberOfShardsInInventory;

        }
        

        /// <summary>
        /// Number may be negative; a type with no case here leaves every count unchanged.
        /// </summary>
        public void AddByDiceShardType(DiceShardType shardtype, int Number)
        {
            switch (shardtype)
            {
                case DiceShardType.normal:
                    NormalShardCount += Number;
                    break;

                case DiceShardType.rare:
                    RareShardCount += Number;
                    break;


                case DiceShardType.Health:
                    HealthShardCount += Number;
                    break;


                case DiceShardType.Forest:
                    ForestShardCount += Number;
                    break;

                case DiceShardType.fire:
                    FireShardCount += Number;
                    break;
                case DiceShardType.water:
                    WaterShardCount += Number;
                    break;

                case DiceShardType.Ultra_Rare:
                    VeryRareShardCount += Number;
                    break;
                

            }
        }






        public void SubtractRecipe(DiceRecipe_InventoryCount ShardsWon, bool AddInsteadOfSubtract)
        {

            // Sign applied to every field: -1 subtracts ShardsWon and 1 adds it.
            int subtract = -1;

            if (AddInsteadOfSubtract == true)
            {
                subtract = 1;
            }

            

            NormalShardCount += ShardsWon.NormalShardCount * subtract;

            RareShardCount += ShardsWon.RareShardCount * subtract;

            HealthShardCount += ShardsWon.HealthShardCount * subtract;

            ForestShardCount += ShardsWon.ForestShardCount * subtract;

            FireShardCount += ShardsWon.FireShardCount * subtract;

            WaterShardCount += ShardsWon.WaterShardCount * subtract;

            VeryRareShardCount += ShardsWon.VeryRareShardCount * subtract;

               

                // Each kind that went below zero is reset to zero, and its shortfall is taken from
                // the ultra-rare count, which was already reduced above. For example, Normal 2 and
                // ultra-rare 3 minus Normal 4 leave Normal 0 and ultra-rare 1.
                if (NormalShardCount < 0)
                {
                    VeryRareShardCount += NormalShardCount;
                    NormalShardCount = 0;

                }

                if (RareShardCount < 0)
                {
                    VeryRareShardCount += RareShardCount;
                    RareShardCount = 0;

                }


                if (HealthShardCount < 0)
                {
                    VeryRareShardCount += HealthShardCount;
                    HealthShardCount = 0;

                }



                if (ForestShardCount < 0)
                {
                    VeryRareShardCount += ForestShardCount;
                    ForestShardCount = 0;

                }

                if (FireShardCount < 0)
                {
                    VeryRareShardCount += FireShardCount;
                    FireShardCount = 0;

                }


                if (WaterShardCount < 0)
                {
                    VeryRareShardCount += WaterShardCount;
                    WaterShardCount = 0;

                }

                // Only a console message is written; the negative count stays as it is.
                if (VeryRareShardCount < 0)
                {
                    System.Console.WriteLine("THERE HAS BEEN AN ERROR-LESS THAN ZERO RARE DICE SHARDS");
                }


            }






    }
}
