/*
 * Returns the index of a random item from ItemArray by rejection sampling. Indices from 1 upward
 * are rolled until one passes a minimum rarity and then either a rarity test per category or, when
 * GetItemRarityOrLower is set, a rarity ceiling. There is no retry limit, so at least one item at
 * index 1 or above must meet the conditions for the call to return.
 */
namespace PixelDice
{
    class GameBalancing_RandomItems
    {

        public static int GetRandomItem(RarityOfItemToFind itemrarity, int CharacterStaminaMod, bool UseCharacterStamina, bool GetItemRarityOrLower =false, int UseThisRarityValue =-1)
        {

           

                int Found = 0;


                // The category sets the minimum rarity: either Any option gives 0, RareOrBetter
                // gives 1, VeryRareOrBetter gives 2, and UltraRareOrBetter gives 4.
                int rarityVal = 0;


                if(itemrarity == RarityOfItemToFind.Any_StaminaModified || itemrarity == RarityOfItemToFind.Any_NotModifiedByStamina)
                {
                    rarityVal = 0;
                }
                else if(itemrarity == RarityOfItemToFind.RareOrBetter)
                {
                    rarityVal = 1;
                }
                else if (itemrarity == RarityOfItemToFind.VeryRareOrBetter)
                {
                    rarityVal = 2;
                }
                else if (itemrarity == RarityOfItemToFind.UltraRareOrBetter)
                {
                    rarityVal = 4;
                }


                bool FoundFlag = false;

                while (!FoundFlag)
                {
                    // Random.Next excludes the upper bound, so the roll covers indices 1 to
                    // Length−1.
                    int Roll = Game1.Rnd.Next(1, ItemArray.itemsArray.Length); //GetRandomItem does not believe we can get blank (id = 0) items

                    if (ItemArray.itemsArray[Roll].Rarity >= rarityVal)
                    {
                        int Chance = 0;

                        if(rarityVal == 0)
                        {
                            // In the Any case the item is accepted when Next(0, Rarity) returns 0,
                            // which happens with chance 1/Rarity. Rarity 1 is always accepted,
                            // rarity 4 one time in four, and rarity 0 always, because Next(0,0)
                            // returns 0.
                            Chance = Game1.Rnd.Next(0, ItemArray.itemsArray[Roll].Rarity);
                        }

                        else if (rarityVal == 1)
                        {
                            // With a minimum of 1, only items above rarity 1 give Chance 0. A
                            // rarity 1 item passes the minimum check but is rejected here.
                            Chance = 1;

                            if (ItemArray.itemsArray[Roll].Rarity > 1)
                            {
                                Chance = 0;
                            }
                        }
                        else if(rarityVal == 2)
                        {
                            Chance = 1;

                            if (ItemArray.itemsArray[Roll].Rarity > 2)
                            {
                                Chance = 0;
                            }
                        }
                        else
                        {
                            // The last branch serves the minimum of 4 and accepts only items above
                            // rarity 4.
                            Chance = 1;

                            if (ItemArray.itemsArray[Roll].Rarity > 4)
                            {
                                Chance = 0;
                            }
                        }


                        // This mode ignores Chance and accepts the first rolled item whose rarity
                        // lies between the minimum and UseThisRarityValue, with a negative value
                        // treated as 0. With minimum 0 and a ceiling of 2, any item of rarity 0–2
                        // is taken.
                        if (GetItemRarityOrLower)
                        {
                            if(UseThisRarityValue < 0)
                            {
                                UseThisRarityValue = 0;
                            }

                            if(ItemArray.itemsArray[Roll].Rarity <= UseThisRarityValue)
                            {
                                Found = Roll;
                                FoundFlag = true;
                            }
                           

                        }
                        else if (Chance ==0)
                        {
                            Found = Roll;

                            FoundFlag = true;

                        }
                    }
                }



            return Found;

        }


    }
}
