/*
 * Applies upgrade-tree bonuses from two static progress ranks on Player and from the hero type of
 * the selected local hero. Ladder1 feeds shop discounts, drop caps, monster coins and treasure
 * coins, and Ladder0 feeds re-roll chances, XP and HP gains. Most methods gather a percentage from
 * rank thresholds and apply it as value plus or minus (int)(value * 0.01 * percent). The change is
 * therefore truncated toward zero, and small values can gain nothing. The methods keep no state of
 * their own and read shared static game state.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.PVP_UpgradeTree
{
    class PVP_UpgradeTree_EventChecker
    {
        /// <summary>
        /// Discount only ever rises, since each rule requires Discount to be below its value. The
        /// hero branches are exclusive, and then two rules apply to every hero. Example: a Hunter
        /// at rank 9 buying XPFocus gets 15, so the general 5 is skipped, and Cost 200 becomes 200
        /// - 30 = 170.
        /// </summary>
        internal static int GetShopItemCost(ShopButtonType shopitemtype, Player localplayer, Game1 Game1Instance,int Cost)
        {
            int Discount = 0;
            // Adventurer gets 10% on MonsterCatcher from rank 10 and 20% on XPShield from rank 13.
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Adventurer)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >=10 && shopitemtype==ShopButtonType.MonsterCatcher && Discount < 10)
                {
                    Discount = 10;
                }
                if (Player.Progress_PVP_Tree_Ladder1 >= 13 && shopitemtype == ShopButtonType.XPShield && Discount < 20)
                {
                    Discount = 20;
                }
            }
            else
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 16 && shopitemtype == ShopButtonType.MonsterCatcher && Discount < 4)
                {
                    Discount = 4;
                }
            }
            else
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 5 && shopitemtype == ShopButtonType.XPShield && Discount < 5)
                {
                    Discount = 5;
                }
                if (Player.Progress_PVP_Tree_Ladder1 >= 9 && shopitemtype == ShopButtonType.XPFocus && Discount < 15)
                {
                    Discount = 15;
                }
                if (Player.Progress_PVP_Tree_Ladder1 >= 14 && shopitemtype == ShopButtonType.MonsterCatcher && Discount < 15)
                {
                    Discount = 15;
                }
            }
            else
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                // Ninja gets 2% on XP boosts of any size from rank 6.
                if (Player.Progress_PVP_Tree_Ladder1 >= 6 && (shopitemtype == ShopButtonType.XPBoostSmall || shopitemtype == ShopButtonType.XPBoostMedium || shopitemtype == ShopButtonType.XPBoostLarge))
                {
                    if (Discount < 2)
                    {
                        Discount = 2;
                    }
                }

            }

            // XPFocus gets at least 5% from rank 2 for any hero, so a Hunter's 15 is kept.
            if (Player.Progress_PVP_Tree_Ladder1 >= 2 && shopitemtype == ShopButtonType.XPFocus && Discount < 5)
            {
                Discount = 5;
            }

            // XP boosts of all three sizes get at least 4% from rank 18, which replaces a Ninja's
            // 2.
            if (Player.Progress_PVP_Tree_Ladder1 >= 18 && (shopitemtype == ShopButtonType.XPBoostSmall || shopitemtype == ShopButtonType.XPBoostMedium || shopitemtype == ShopButtonType.XPBoostLarge))
            {
                if (Discount < 4)
                {
                    Discount = 4;
                }
            }
            // Truncation rounds the discount down; Cost 9 at 10% stays 9 because 0.9 truncates to
            // 0.
            Cost = Cost - (int)(Cost * 0.01f * Discount);
            return Cost;
        }

        /// <summary>
        /// Raises both caps in place through ref. Later thresholds overwrite earlier ones, and the
        /// boosts depend on Ladder1 alone. Shards get 2, 4, 8 and 10% at ranks 1, 12, 15 and 19;
        /// uncut dice get 10% from rank 12 and 20% from rank 20. Example: rank 15 with a shard cap
        /// of 50 gives 50 + 4 = 54.
        /// </summary>
        internal static void CheckDrop(Player localplayer, Game1 Game1Instance, ref int maxValueForUncutDice, ref int MaxValueForDiceShards)
        {
            HeroType herotype =localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            HeroType Herotype = localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            HeroType Herotype2 = localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            HeroType Herotype3 = localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            int DiceShardBoost = 0;
            int UncutDiceBoost = 0;
            if (Player.Progress_PVP_Tree_Ladder1 >= 1)
            {
                DiceShardBoost = 2;
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 12)
            {
                DiceShardBoost = 4;
            }

            if ( Player.Progress_PVP_Tree_Ladder1 >= 12)
            {
                UncutDiceBoost = 10;
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 15)
            {
                DiceShardBoost = 8;
            }

            if (Player.Progress_PVP_Tree_Ladder1 >= 19)
            {
                DiceShardBoost = 10;
            }
            if (Player.Progress_PVP_Tree_Ladder1 >= 20)
            {
                UncutDiceBoost = 20;
            }
            
            MaxValueForDiceShards = MaxValueForDiceShards + (int)(MaxValueForDiceShards * 0.01f * DiceShardBoost);
            maxValueForUncutDice = maxValueForUncutDice + (int)(maxValueForUncutDice * 0.01f * UncutDiceBoost);
        }

        /// <summary>
        /// Hero types are exclusive, so at most one bonus applies: Adventurer 10% from rank 3,
        /// Wizard 10% from rank 8, Ninja 15% from rank 8, and a Hunter gets none. A drop of 100 for
        /// a rank-8 Ninja returns 115, while a drop of 6 returns 6 because 0.9 truncates to 0.
        /// </summary>
        internal static int CheckCoinDropFromMonster(int CurrentDrop, Game1 Game1Instance, Player localplayer)
        {

            int Bonus = 0;
            HeroType herotype =  localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype ==HeroType.Adventurer)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 3)
                {
                    Bonus = 10;
                }

                
            }

            
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 8)
                {
                    Bonus = 10;
                }
            }

            HeroType Hero = localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            if (localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 8)
                {
                    Bonus = 15;
                }
            }


            CurrentDrop = CurrentDrop + (int)(CurrentDrop * 0.01f * Bonus);
            return CurrentDrop;
        }

        /// <summary>
        /// Reads the hero through Game1Instance.localplayer rather than from a passed player.
        /// Wizards gain 10% from rank 4 of Ladder1 and Ninjas 10% from rank 17.
        /// </summary>
        internal static int GetTreasureContents( Game1 Game1Instance, int Coins)
        {
            int Bonus=0;
            HeroType canBeBoosted = Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 4)
                {
                    Bonus = 10;
                }
            }

            HeroType Hero = Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype;
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Player.Progress_PVP_Tree_Ladder1 >= 17)
                {
                    Bonus = 10;
                }
            }

            Coins = Coins + (int)(Coins * 0.01f * Bonus);
            return Coins;
            
        }


        /// <summary>
        /// Returns true when either of two independent rolls succeeds, and only while
        /// Game1.PlayerTakingTurn is set. Rnd.Next(0, 100) yields 0 to 99, so a chance of N
        /// succeeds with probability N/100. Both chances keep the largest value offered, through
        /// Math.Max.
        /// </summary>
        internal static bool ExtraReRollAOneCheck(Game1 Game1Instance)
        {
            bool ReRoll = false;

            int ChanceOnNonHero = 0;
            int ChanceOnHeroOnly = 0;
            if (Game1.PlayerTakingTurn)
            {
              
                // With the selected hero acting, rank 1 of Ladder0 offers 20 to the first chance;
                // while it is not acting, ranks 6 and 15 offer 40 and 70.
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow && Game1.PlayerTakingTurn)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 1)
                    {
                        ChanceOnNonHero = Math.Max(ChanceOnNonHero, 20);
                    }
                }

                if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow && Game1.PlayerTakingTurn)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 6)
                    {
                        ChanceOnNonHero = Math.Max(ChanceOnNonHero, 40);

                    }
                    if (Player.Progress_PVP_Tree_Ladder0 >= 15)
                    {
                        ChanceOnNonHero = Math.Max(ChanceOnNonHero, 70);

                    }
                }
                //HERO SPECIFIC BIT
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Adventurer)
                {
                    // Hero-specific offers: Adventurer rank 7 and Ninja rank 19 give 2 to the
                    // second chance while acting. Wizard rank 17 gives 40 and Ninja rank 10 gives
                    // 50 to the first chance while acting. Hunter rank 4 gives 20 to the first
                    // chance while not acting.
                    if (Player.Progress_PVP_Tree_Ladder0 >= 7)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ChanceOnHeroOnly = Math.Max(ChanceOnHeroOnly, 2);

                        }
                    }
                }

                //HERO SPECIFIC BIT
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 17)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ChanceOnNonHero = Math.Max(ChanceOnNonHero, 40);
                        }
                    }
                }

                //HERO SPECIFIC BIT
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 4)
                    {
                        if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ChanceOnNonHero = Math.Max(ChanceOnNonHero, 20);

                        }
                    }
                }


                //HERO SPECIFIC BIT
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 10)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ChanceOnNonHero = Math.Max(ChanceOnNonHero, 50);

                        }
                    }
                    if (Player.Progress_PVP_Tree_Ladder0 >= 19)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                        {
                            ChanceOnHeroOnly = Math.Max(ChanceOnHeroOnly, 2);

                        }
                    }
                }

                // The first chance counts only when RiskyDiceRolled is 0; short-circuiting also
                // means no random number is drawn otherwise, which changes how far Rnd advances.
                // Example: a rank-19 Ninja who is acting has 50 here and 2 below.
                if (AttackPowerCalculator.RiskyDiceRolled == 0 && ChanceOnNonHero > Game1.Rnd.Next(0, 100))
                {
                    ReRoll = true;
                    System.Console.WriteLine("PVP UPGRADE SAVED PLAYER");
                    
                }

                // The zero check skips the draw entirely when no second chance was offered.
                if (ChanceOnHeroOnly != 0 && ChanceOnHeroOnly > Game1.Rnd.Next(0, 100))
                {
                    ReRoll = true;
                    System.Console.WriteLine("PVP UPGRADE ALL DICE SAVED PLAYER");
                }
            }
            return ReRoll;
        }

        /// <summary>
        /// Hero XP rules need IsHero; non-hero XP gets only the Hunter rule, 3% from rank 8 for
        /// elements other than Neutral. The rank-20 rule assigns 3 outright whenever the selected
        /// hero is not acting, replacing any value set above, including a Hunter's or Ninja's 4.
        /// </summary>
        internal static int CheckXPBonus(int XPEarned,bool IsHero, Game1 Game1Instance,Element_Or_AttackType element)
        {
            int IncreasedXPPercent = 0;
            if (IsHero)
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Adventurer)
                {
                    // Adventurer: 2% from rank 2 while not acting, overwritten by 3% from rank 16
                    // during PVP.
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow && Player.Progress_PVP_Tree_Ladder0 >= 2)
                    {
                        IncreasedXPPercent = 2;
                    }

                    if (Player.Progress_PVP_Tree_Ladder0 >=16 && Game1.PVP_Active)
                    {
                        IncreasedXPPercent = 3;
                    }
                }


                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
                {
                     if (Player.Progress_PVP_Tree_Ladder0 >= 12 && !IsHero)
                    {
                        IncreasedXPPercent = 2;
                    }
                }

                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
                {
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow && Player.Progress_PVP_Tree_Ladder0 >= 13 && Game1.PVP_Active)
                    {
                        // Hunter keeps the larger of 4 and any earlier value, from rank 13 during
                        // PVP while not acting.
                        IncreasedXPPercent = Math.Max(4,IncreasedXPPercent);
                    }
                }

                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 5 && Game1.PVP_Active)
                    {
                        // Ninja: 4% from rank 5 during PVP, set outright.
                        IncreasedXPPercent = 4;
                    }

                    
                }

                if (Player.Progress_PVP_Tree_Ladder0 >= 20)
                {
                    if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                    {
                        IncreasedXPPercent = 3;
                    }
                }
            }
            else
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
                {

                    if (Player.Progress_PVP_Tree_Ladder0 >= 8 && element!=Element_Or_AttackType.Neutral)
                    {
                        
                        IncreasedXPPercent = 3;
                    }

                    
                }
            }

            // A zero percentage leaves XPEarned untouched; for example, 100 XP at 4% returns 104.
            if (IncreasedXPPercent != 0)
            {
                XPEarned = XPEarned + (int)(XPEarned * 0.01f * IncreasedXPPercent);
            }
            return XPEarned;
        }

        /// <summary>
        /// Percentages are kept at the largest through Math.Max and added with truncation, so 100
        /// HP at 5% returns 105. Hero types are tested one after another, but only one can match.
        /// </summary>
        internal static int HealthFromOverroll(int HPEarned, Game1 Game1Instance)
        {
            int increaseHpBonus = 0;

            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Adventurer)
            {
                if (!Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow && Player.Progress_PVP_Tree_Ladder0 >= 11)
                {
                    // The Adventurer bonus needs rank 11, the hero not acting, and at least one
                    // pet that is acting with an element other than Neutral; an empty PetMonsters
                    // array gives nothing.
                    for (int i = 0; i < Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters.Length; i++)
                    {
                        if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.IsTakingTurnNow && Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ElementType != Element_Or_AttackType.Neutral)
                        {
                          increaseHpBonus = Math.Max(5, increaseHpBonus);

                        }
                    }
                }
            }

            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Wizard)
            {
               
                // Wizard: 3% from rank 9 while acting; otherwise 5% from rank 3 under the same pet
                // condition as the Adventurer.
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 9)
                    {
                        increaseHpBonus = Math.Max(3, increaseHpBonus);
                    }
                }
                else
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 3)
                    {
                        for (int i = 0; i < Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.IsTakingTurnNow && Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ElementType != Element_Or_AttackType.Neutral)
                            {
                                increaseHpBonus = Math.Max(5, increaseHpBonus);

                            }
                        }
                    }
                }

            }

            // Hunter gets 3% from rank 18 and Ninja 5% from rank 14, both only while the hero is
            // acting.
            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Hunter)
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 18)
                    {
                        increaseHpBonus = Math.Max(3, increaseHpBonus);
                    }
                    
                }
            }

            if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].herotype == HeroType.Ninja)
            {
                if (Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (Player.Progress_PVP_Tree_Ladder0 >= 14)
                    {
                        increaseHpBonus = Math.Max(5, increaseHpBonus);
                    }

                }
            }

            // An HP gain of 19 at 5% adds nothing, since 0.95 truncates to 0.
            HPEarned = HPEarned + (int)(HPEarned*0.01f*increaseHpBonus);

            return HPEarned;
        }


    }
}
