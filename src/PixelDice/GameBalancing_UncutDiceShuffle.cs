/*
 * Turns a smash of uncut dice into an array of shard types. GetDiceShardsFromSmash_V2 rolls a
 * fresh result for the given dice count, but unless told otherwise it returns the result stored
 * earlier for that count and caches the new one. Each smash therefore hands out a result rolled
 * one smash in advance, kept in a static predictor of 10 entries. SetFreshPredcitions fills that
 * predictor by calling V2 in override mode. GetDiceShardsVersion1_2013 is a separate path that
 * counts ultra rare and rare shards first and then shuffles them.
 */
using System;

namespace PixelDice
{
    class DiceShardAndCount
    {
       public DiceShardType diceshardtype;
       public int Number;
    }

    /// <summary>
    /// Holds the pre-rolled shard array for one dice count in the predictor.
    /// </summary>
    class DicePrectionHolder
    {
        public DiceShardType[] shardsforsmash;
    }

    class GameBalancing_UncutDiceShatter
    {


        /// <summary>
        /// Entry k holds the next result for k+1 dice smashed. Without the override, V2 needs a
        /// count from 1 to 10 to index it.
        /// </summary>
        internal static DicePrectionHolder[] DiceSMashPredictor;
        internal static DiceShardType[] GetDiceShardsFromSmash_V2(int NumberOfDiceSmashed, bool OverrideGetFromPredictor)
        {
            // The predictor is built on first use. SetFreshPredcitions assigns the array before
            // calling back into V2, so this check does not recurse.
            if (DiceSMashPredictor == null)
            {
                SetFreshPredcitions(false);
            }

            DiceShardType[] shardsPerSMash;


            int Chance;
            int UberChance;
            float RareChance;
            int NumberRareShards;
            int NumberUberShards;
            int NumberShards;


            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out Chance, out UberChance, out RareChance, NumberOfDiceSmashed, out NumberRareShards, out NumberUberShards, out NumberShards );


            // The Chance value from the percentage lookup sets how many shards this smash yields.
            shardsPerSMash = new DiceShardType[Chance];



            int normalShard = 0;
            int UberShard = 0;
            int RareShard = 0;

            // Rolls run over 0..100·NumberShards. With UberChance 2, RareChance 10 and
            // NumberShards 3, rolls 0–5 give ultra rare, 6–35 give rare, and 36–300 give normal.
            int UberShardChange = 1 + 100 * NumberShards;


            for (int i = 0; i < shardsPerSMash.Length; i++)
            {
                shardsPerSMash[i] = DiceShardType.normal;


                int roll = Game1.Rnd.Next(0, UberShardChange);

                if(roll < UberChance * NumberShards)
                {
                    UberShard++;
                    shardsPerSMash[i] = DiceShardType.Ultra_Rare;
                }
                else if(roll < (UberChance+RareChance) * NumberShards)
                {
                    RareShard++;
                    shardsPerSMash[i] = GetRareShardType();
                }
                else
                {
                    normalShard++;
                    shardsPerSMash[i] = DiceShardType.normal;
                }
            }


            // If random rolls fell short of the guaranteed rare count, random normal shards are
            // converted until it is met. Each pass counts down to the k-th normal shard, converts
            // that one, and converts no other.
            if (RareShard < NumberRareShards)
            {
                while (RareShard < NumberRareShards)
                {
                    int RareNumbersCounter = Game1.Rnd.Next(0, normalShard);

                    for(int i =0; i < shardsPerSMash.Length; i++)
                    {
                        if(shardsPerSMash[i] == DiceShardType.normal)
                        {
                            if(RareNumbersCounter == 0)
                            {
                                shardsPerSMash[i] = GetRareShardType();
                                RareShard++;
                                normalShard--;
                            }

                            RareNumbersCounter--;
                        }
                    }

                    // Once every shard is rare or ultra rare no normal shard is left, so the
                    // target is cleared to end the loop.
                    if (RareShard + UberShard >= shardsPerSMash.Length)
                    {
                        NumberRareShards = 0;
                    }
                }
            }



            // The same top-up is applied for the guaranteed ultra rare count, converting only
            // shards that are still normal.
            if (UberShard < NumberUberShards)
            {
                while (UberShard < NumberUberShards)
                {
                    int RareNumbersCounter = Game1.Rnd.Next(0, normalShard);

                    for (int i = 0; i < shardsPerSMash.Length; i++)
                    {
                        if (shardsPerSMash[i] == DiceShardType.normal)
                        {
                            if (RareNumbersCounter == 0)
                            {

                                shardsPerSMash[i] = DiceShardType.Ultra_Rare;
                                UberShard++;
                                normalShard--;
                            }

                            RareNumbersCounter--;
                        }
                    }

                    if (RareShard + UberShard >= shardsPerSMash.Length)
                    {
                        NumberUberShards = 0;
                    }

                }

                
            }

            // The fresh result replaces the cached one, and the cached one is returned. The first
            // 3-dice smash returns the array rolled during SetFreshPredcitions, and the array
            // rolled now becomes the result of the next 3-dice smash.
            if (!OverrideGetFromPredictor)
            {
                DiceShardType[] Copy = DiceSMashPredictor[NumberOfDiceSmashed - 1].shardsforsmash;
                DiceSMashPredictor[NumberOfDiceSmashed - 1].shardsforsmash = shardsPerSMash;

                shardsPerSMash = Copy;
            }


            return shardsPerSMash;


        }




        internal static void SetFreshPredcitions(bool CreateEmptyForLoad) //0  is 1
        {
            DiceSMashPredictor = new DicePrectionHolder[10];

            for (int i = 0; i < DiceSMashPredictor.Length; i++)
            {

                DiceSMashPredictor[i] = new DicePrectionHolder();

                if (CreateEmptyForLoad)
                {
                    DiceSMashPredictor[i].shardsforsmash = new DiceShardType[i + 1];
                }

                // Each entry is rolled with the override set, so it is stored directly and not
                // swapped with a predictor that is still being built.
                DiceSMashPredictor[i].shardsforsmash = GetDiceShardsFromSmash_V2(i + 1, true);
            }
        }


    /// <summary>
    /// Values 0–3 each give one specific shard type with chance 1/8. Values 4–7 give plain rare
    /// with chance 1/2.
    /// </summary>
    internal static DiceShardType GetRareShardType()
    {
       

        int rareType = Game1.Rnd.Next(0, 8);

        DiceShardType type;


        switch (rareType)
        {
            case 0: type = DiceShardType.Health; break;
            case 1: type = DiceShardType.fire; break;
            case 2: type = DiceShardType.Forest; break;
            case 3: type = DiceShardType.water; break;
            default: type = DiceShardType.rare; break;
        }

        return type;
    }


       
        /// <summary>
        /// Version 1 path. It rolls bonus ultra rare and rare counts, and adds rare trial successes
        /// to the ultra rare count. It caps the total at the shard count, splits part of the rares
        /// into subtypes, builds an ordered array and then shuffles it.
        /// </summary>
        public static DiceShardType[] GetDiceShardsVersion1_2013(int NumberOfDiceSmashed, bool UseNumberOfShards, int NumberOfSHards)
        {

            // Roll 0 gives 3 bonus ultra rares, 1–2 gives 2, 3–10 gives 1, and the rest give 0.
            int UberRateRoll = Game1.Rnd.Next(0, 1000);

            if (UberRateRoll == 0)
            {
                UberRateRoll = 3;
            }
            else if (UberRateRoll < 3)
            {
                UberRateRoll = 2;
            }
            else if (UberRateRoll < 11)
            {
                UberRateRoll = 1;
            }
            else
            {
                UberRateRoll = 0;
            }


            // Roll 0 gives 6 bonus rares, 1–14 gives 4, 15–49 gives 3, 50–99 gives 2, 100–199
            // gives 1, and the rest give 0.
            int RareRateRoll = Game1.Rnd.Next(0, 1000);

            if (RareRateRoll == 0)
            {
                RareRateRoll = 6;
            }
            else if (RareRateRoll < 15)
            {
                RareRateRoll = 4;
            }
            else if (RareRateRoll < 50)
            {
                RareRateRoll = 3;
            }
            else if (RareRateRoll < 100)
            {
                RareRateRoll = 2;
            }
            else if (RareRateRoll < 200)
            {
                RareRateRoll = 1;
            }
            else
            {
                RareRateRoll = 0;
            }



          
             int RateOfGettingRare;
           int TimesToRollRare;
            int RateOfGettingUber;

           int MinShards;
            int MaxShards;
            int TimesToRollUber;



            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentage(out RateOfGettingRare, out TimesToRollRare, out MinShards, out MaxShards, NumberOfDiceSmashed, out TimesToRollUber);


            // The shard count is rolled from MinShards to MaxShards−1 unless the caller supplies
            // it.
            if (!UseNumberOfShards)
            {
                NumberOfSHards = Game1.Rnd.Next(MinShards, MaxShards);
            }

            int rollcounter = 0;
            // Each of TimesToRollRare trials succeeds when a 0–99 roll is under RateOfGettingRare.
            // Successes are later added to the ultra rare count.
            for (int i = 0; i < TimesToRollRare; i++)
            {
                if (Game1.Rnd.Next(0, 100) < RateOfGettingRare)
                {
                    rollcounter++;
                }
            }

            int LIttleExtraPush = 0;


            // Any shortfall of successes below TimesToRollUber is added to the rare count.
            if (rollcounter < TimesToRollUber)
            {
                LIttleExtraPush = TimesToRollUber - rollcounter;
            }


            // These cases keep the totals within NumberOfSHards. With 5 shards, 3 rares, 1 ultra
            // rare, 2 successes and no shortfall, the first case fails (6 > 5). The second gives 3
            // ultra rare, and rare fills the remaining 2.
            if(LIttleExtraPush+ RareRateRoll +UberRateRoll + rollcounter <= NumberOfSHards)
            {
                RareRateRoll = RareRateRoll + LIttleExtraPush;
                UberRateRoll = UberRateRoll + rollcounter;
            }
            else if(UberRateRoll + rollcounter <= NumberOfSHards)
            {
                UberRateRoll += rollcounter;
                RareRateRoll = NumberOfSHards - UberRateRoll;
            }
            else
            {
                UberRateRoll = NumberOfSHards;
                RareRateRoll = 0;
            }





            DiceShardType[] shardsPerSMash = new DiceShardType[NumberOfSHards];


            int DefenseSHardNumber = 0;
            int AttackShardNumber = 0;
            int healthShardNumber = 0;

            int firelShardNumber = 0;


            int RareRollsToSplit = RareRateRoll;

            for (int i = 0; i < RareRollsToSplit; i++)
            {
                // Values 0–3 move one rare into a specific subtype counter. Value 4 leaves it in
                // RareRateRoll as a plain rare.
                int rareType = Game1.Rnd.Next(0, 5);

                if (rareType == 0)
                {
                    DefenseSHardNumber++;
                    RareRateRoll--;
                }
                else if (rareType == 1)
                {
                    AttackShardNumber++;
                    RareRateRoll--;
                }
                else if (rareType == 2)
                {
                    healthShardNumber++;
                    RareRateRoll--;
                }
                else if (rareType == 3)
                {
                    firelShardNumber++;
                    RareRateRoll--;
                }

            }




            DiceShardType[] shards = new DiceShardType[shardsPerSMash.Length];

            for (int i = 0; i < shardsPerSMash.Length; i++)
            {

                bool SUccess = false;


                // The ordered array is filled in this order: ultra rare, then water, fire, Forest
                // and Health from the four subtype counters, then plain rare, then normal.
                if (UberRateRoll > 0)
                {
                    shards[i] = DiceShardType.Ultra_Rare;
                    UberRateRoll--;
                    SUccess = true;
                }
                else if (DefenseSHardNumber > 0)
                {
                    shards[i] = DiceShardType.water;
                    DefenseSHardNumber--;
                    SUccess = true;
                }
                else if (AttackShardNumber > 0)
                {
                    shards[i] = DiceShardType.fire;
                    AttackShardNumber--;
                    SUccess = true;
                }
                else if (healthShardNumber > 0)
                {
                    shards[i] = DiceShardType.Forest;
                    healthShardNumber--;
                    SUccess = true;
                }
                else if (firelShardNumber > 0)
                {
                    shards[i] = DiceShardType.Health;
                    firelShardNumber--;
                    SUccess = true;
                }

                else if (RareRateRoll > 0)
                {
                    shards[i] = DiceShardType.rare;
                    RareRateRoll--;
                    SUccess = true;
                }
                else
                {
                    shards[i] = DiceShardType.normal;
                }


            }





            int n = shardsPerSMash.Length;



            // Count marks an empty slot in the output. Because the ordered array never contains
            // Count, it also marks a source shard already taken.
            for (int i = 0; i < shardsPerSMash.Length; i++)
            {
                shardsPerSMash[i] = DiceShardType.Count;
            }


            // Random source slots are drawn until an untaken one is found, and its shard is moved
            // here. This shuffles the ordered shards into a random order.
            for (int i = 0; i < shardsPerSMash.Length; i++)
            {

                bool Success = false;


                while (!Success)
                {
                    int roll = Game1.Rnd.Next(0, shards.Length);


                    if (shards[roll] != DiceShardType.Count)
                    {
                        shardsPerSMash[i] = shards[roll];
                        shards[roll] = DiceShardType.Count;
                        Success = true;


                    }


                }
            }

            return shardsPerSMash;
        }


    }
}
