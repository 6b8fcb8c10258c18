/*
 * Generates treasure-chest contents and a few other balance rules. SetTreasureChestContents builds
 * a pool with one slot per chest. In the item tutorial every chest gets Item. Otherwise slot 0 may
 * become an ultra-rare prize, about a third of the next slots get rare draws, every empty slot
 * gets a standard prize, and the pool is dealt to chests in random order. The rare-crate chance
 * lives in the shared static PercentChanceOfRareCrate, which must be set before the pool is
 * filled. The chest methods draw from Game1.Rnd.
 */
using System;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    static class GameBalancing
    {
        /// <summary>
        /// This is a percent compared with Next(0, 100), so 5 makes slot 0 ultra-rare in 5 of 100
        /// fills.
        /// </summary>
        public static int PercentChanceOfRareCrate;
        public static TreasureContents[] SetTreasureChestContents(int NumberOfChests, int RarityOfMonsterTraded,Random Rnd)
        {
            // Needs at least two chests, because slots 0 and 1 are written without a check; fewer
            // throws IndexOutOfRangeException.
            TreasureContents[] ReturnArray = new TreasureContents[NumberOfChests];
            TreasureContents[] UnasignedContents = new TreasureContents[NumberOfChests];
            UnasignedContents[0] = TreasureContents.Money_Minimum;
            UnasignedContents[1] = TreasureContents.Item;

            SetPercentOfRareCrate(NumberOfChests);

            if (Game1.TutoialForItemsActive)
            {
                for (int i = 0; i < ReturnArray.Length; i++)
                {
                    ReturnArray[i] = TreasureContents.Item;
                }
            }
            else
            {
                // The pool is filled completely before dealing, and the dealing loop needs that to
                // end.
                SetItemsIntounasignedcontents(UnasignedContents);

                RandomizeDistributionOfUnnasignedContentsToContents(ReturnArray,UnasignedContents);

            }
            return ReturnArray;
        }

        private static void SetItemsIntounasignedcontents(TreasureContents[] unasignedcontents)
        {
            // Rare draws cover floor(length × 0.333) slots starting at slot 1. Ten chests give 3
            // (slots 1 to 3), while 9 give 2, because 9 × 0.333 = 2.997.
            int NumberOfitems = (int)(unasignedcontents.Length * 0.333f);

            // Clears the whole pool first, so anything the caller preset is replaced.
            for (int i = 0; i < unasignedcontents.Length; i++)
            {
                unasignedcontents[i] = TreasureContents.None;
            }
            int Rand = Game1.Rnd.Next(0, 100);
            if (Rand < PercentChanceOfRareCrate)
            {
                unasignedcontents[0] = GetRandomUltraRareItem();
            }

            bool RareAssigned = false;
            for (int i = 1; i < NumberOfitems + 1; i++)
            {
                if (i < unasignedcontents.Length)
                {
                    // RareAssigned carries across this loop, so only the first rare slot uses the
                    // richer draw.
                    unasignedcontents[i] = TryToGetRareItem(ref RareAssigned);
                }
            }

            // Money_Minimum and Item may each appear only once among the standard fills; the other
            // standard prizes can repeat.
            bool FoundMoney_Minimum = false;
            bool FoundItem = false;
            for (int i = 0; i < unasignedcontents.Length; i++)
            {
                if (unasignedcontents[i] == TreasureContents.None)
                {
                    bool Found = false;
                    // Retries until a draw succeeds. A 5, or a one-off prize already used, fails
                    // and is drawn again.
                    while (!Found)
                    {

                        unasignedcontents[i] = unasignedcontents[i] = GetRandomStandardItem(ref Found, ref FoundMoney_Minimum, ref FoundItem);
                    }
                }
            }
        }

        private static TreasureContents GetRandomStandardItem(ref bool found, ref bool FoundMoney_Minimum, ref bool FoundItem)
        {
            // The Next(0, 6) draw works like this: 1, 2 and 3 always succeed, 0 and 4 succeed only
            // the first time each, and 5 always fails. A single call therefore succeeds with a
            // chance between 3/6 and 5/6.
            found = true;
            TreasureContents Return = TreasureContents.None;
            int Rand = Game1.Rnd.Next(0, 6);
            if (Rand == 0)
            {
                if (!FoundMoney_Minimum)
                {
                    FoundMoney_Minimum = true;
                    Return = TreasureContents.Money_Minimum;
                }
                else
                {
                    found = false;
                }
            }
            else if (Rand == 1)
            {
                Return = TreasureContents.Money_Low;
            }
            else if (Rand == 2)
            {
                Return = TreasureContents.Money_Mid;
            }
            else if (Rand == 3)
            {
                Return = TreasureContents.Item_Common;
            }
            else if (Rand == 4)
            {
                if (!FoundItem)
                {
                    FoundItem = true;
                    Return = TreasureContents.Item;
                }
                else
                {
                    found = false;
                }
            }
            else
            {
                found = false;
            }
            return Return;
        }

        private static TreasureContents GetRandomUltraRareItem()
        {
            TreasureContents Return = TreasureContents.None;
            // Each of the three ultra-rare prizes has a one-in-three chance.
            int Rand = Game1.Rnd.Next(0, 3);
            if (Rand == 0)
            {
                Return = TreasureContents.Dice_Uncut_High;
            }
            else if (Rand == 1)
            {
                Return = TreasureContents.DiceShard_VeryRare;
            }
            else
            {
                Return = TreasureContents.Item_UltraRare;
            }
            return Return;
        }

        private static TreasureContents TryToGetRareItem(ref bool RareAssigned)
        {
            TreasureContents Return = TreasureContents.None;
            // The first call of a fill redraws from 0 to 4, so 4 of 5 outcomes give a prize (2
            // gives None). Later calls keep the 0 to 8 draw, where only 0, 1, 3 and 4 give one, 4
            // in 9. Slots left None are filled later by standard prizes.
            int Rand = Game1.Rnd.Next(0, 9);
            if(!RareAssigned)
            {
                Rand = Game1.Rnd.Next(0, 5);
                RareAssigned = true;
            }
            if (Rand == 0)
            {
                Return = TreasureContents.DiceSHard;
            }
            else if (Rand == 1)
            {
                Return = TreasureContents.DiceSHardRare_Or_Element;
            }
            else if (Rand == 3)
            {
                Return = TreasureContents.Item;
            }
            else if (Rand == 4)
            {
                Return = TreasureContents.MoneyUltraHigh;
            }
            return Return;

        }

        private static void RandomizeDistributionOfUnnasignedContentsToContents(TreasureContents[] contents, TreasureContents[] unasignedcontents)
        {
            bool Found = false;
            int ContentsCount = 0;
            // Draws source slots at random without replacement, so each content goes to exactly
            // one chest; it ends only when every chest is filled.
            while (!Found)
            {
                if (ContentsCount < contents.Length)
                {
                    int Rand = Game1.Rnd.Next(0, unasignedcontents.Length);

                    // A draw that lands on an already-taken slot is simply repeated; with one
                    // content left among 10, each draw hits it 1 time in 10. The loop can only end
                    // if at least as many slots are non-None as there are chests.
                    if (unasignedcontents[Rand] != TreasureContents.None)
                    {
                        contents[ContentsCount] = unasignedcontents[Rand];
                        unasignedcontents[Rand] = TreasureContents.None;
                        ContentsCount++;
                    }
                }
                else
                {
                    Found = true;
                }
            }
        }

        internal static bool IsDealNoDealEnabled()
        {
            bool ReturnValue = true;
            if (Player.UnlockedLevelsPerArea[2] == 0)
            {
                ReturnValue = false;
            }
            return ReturnValue;
        }

        internal static string GetTreasureChestSmashingStringandCost(int CurrentNumberOfChests,int StartingChests,out bool CoinsNotUncutDice,out int NumberOfItems)
        {
            CoinsNotUncutDice = true;
            NumberOfItems = 0;
            string ReturnString = "";
            // Maps the remaining chest count to a price: 10 gives 10, 9 gives 20, stepping by 10
            // down to 4 giving 70, then 3 gives 100. Any other count leaves NumberOfItems at 0.
            switch(CurrentNumberOfChests)
            {
                case 10:
                    NumberOfItems = 10;                   
                break;
                case 9:
                    NumberOfItems = 20;
                break;
                case 8:
                    NumberOfItems = 30;
                break;
                case 7:
                    NumberOfItems = 40;
                break;
                case 6:
                    NumberOfItems = 50;
                break;
                case 5:
                    NumberOfItems = 60;                    
                break;
                case 4:
                    NumberOfItems = 70;                
                break;
                case 3:
                    NumberOfItems = 100;                    
                break;
                default:
                    ReturnString = SEngine.Localization.Localization.GetText(1545);
                break;

            }

            // Builds the result from text 1543, the item count and text 1544; for example, 8
            // chests put 30 between them.
            ReturnString = SEngine.Localization.Localization.GetText(1543) + "" +NumberOfItems+ SEngine.Localization.Localization.GetText(1544);
            return ReturnString;
        }

        private static void SetPercentOfRareCrate(int NumberOfChests)
        {
            // Adds five points per chest. Three or fewer give 5, 4 gives 10, 9 gives 35, and 10 or
            // more give 40; for example, 7 chests give 25.
            PercentChanceOfRareCrate = 10;
            if (NumberOfChests <= 3)
            {
                PercentChanceOfRareCrate = 5;
                return;
            }
            if (NumberOfChests <= 4)
            {
                PercentChanceOfRareCrate = 10;
                return;
            }
            if (NumberOfChests <= 5)
            {
                PercentChanceOfRareCrate = 15;
                return;
            }
            if (NumberOfChests <= 6)
            {
                PercentChanceOfRareCrate = 20;
                return;
            }
            if (NumberOfChests <= 7)
            {
                PercentChanceOfRareCrate = 25;
                return;
            }
            if (NumberOfChests <= 8)
            {
                PercentChanceOfRareCrate = 30;
                return;
            }
            if (NumberOfChests <= 9)
            {
                PercentChanceOfRareCrate = 35;
                return;
            }
            
                PercentChanceOfRareCrate = 40;
        }
        #region IAP

        /// <summary>
        /// Picks a random monster index below 30 whose seen-or-captured count is at most 0. It
        /// bumps that count and returns the index both directly and through
        /// MonsterpediaSelectionOverrideValue.
        /// </summary>
        public static int IAPForMonster(Player localplayer, Random Rnd, Monster[,] Monsters, out int MonsterpediaSelectionOverrideValue)
        {

            bool FoundMonster = false;
            int Attempts = 0;
            int Index = 0;
            while (!FoundMonster)
            {
               Index = Rnd.Next(0, MonsterData.monstersdataobjects.Length);
                // Draws of 30 or more are dropped without counting as attempts, so only indices 0
                // to 29 can come back.
                if (Index < 30)
                {
                    Attempts++;
                    // After more than 100 counted draws any index is accepted, so a player who has
                    // seen all 30 still gets a result, which may repeat.
                    if (Attempts > 100 || localplayer.MonstersSeenOrCaptured[Index] <= 0)
                    {
                        localplayer.MonstersSeenOrCaptured[Index]++;

                        // A negative count can still be at most 0 after the increment, so it is
                        // forced to 1 and the index then passes the seen check above.
                        if (localplayer.MonstersSeenOrCaptured[Index] <= 0)
                        {
                            localplayer.MonstersSeenOrCaptured[Index] = 1;
                        }
                        FoundMonster = true;
                    }
                }
                
            }

            MonsterpediaSelectionOverrideValue = Index;
            return Index;
            
        }

        #endregion
        internal static int totalPossibleNumberOfShardsObtainedFromSmashing = 20;
    }
}
