/*
 * Decides whether rung _EntryLevel, 0 to 19, of the monster slot ladder is met by comparing
 * PremiumMonsterSlotsPurchased on named heroes with a threshold for that rung, and can also grant
 * the rung. When the requirement already holds, the method returns true and moves
 * Player.Progress_PVP_Tree_Ladder2 from exactly the rung number to the next number. When it does
 * not hold and UnlockEntry is set, each named hero's count is raised to the threshold, never
 * lowered, and progress is lifted to the next number when lower, but that call still returns
 * false. Any other level returns false with nothing changed.
 */
namespace PixelDice.PVP_UpgradeTree
{
    class UpgradeTreeVallidator_MonsterSlots
    {

        /// <summary>
        /// localplayer.heroes is read at indices 0 to 3, so rungs that name hero 3 (2, 5, 8, 12,
        /// 13, 14, 16, 19) need at least four heroes, while rung 0 touches only hero 0.
        /// </summary>
        internal static bool CheckMonsterSlot_OrApply(int _EntryLevel, Player localplayer, bool UnlockEntry)
        {
            // Answer starts Locked and becomes Unlockd only in a branch whose requirement already
            // holds, so a granting call returns false and the next check with the raised counts
            // returns true.
            UpgradeTree_EntryState Answer = UpgradeTree_EntryState.Locked;
            bool WeJustUnlockedIt = false;

            // Rung 0 checks hero 0 alone against 1 slot; hero 0 at 0 slots with UnlockEntry false
            // changes nothing and returns false.
            if (_EntryLevel == 0)//need 1 PremiumMonsterSlot
            {
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 1)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    // Progress moves only from exactly 0, so a met check never pulls back a ladder
                    // that is already further along, and repeated calls cannot push it past 1.
                    if (Player.Progress_PVP_Tree_Ladder2 == 0)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 1;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        // This runs only when the count is below 1, so it always sets 1; every
                        // rung repeats this raise-only guard.
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 1)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 1;
                        }
                        WeJustUnlockedIt = true;

                        // Unlike later rungs, which lift progress from any lower value, this grant
                        // moves progress only from exactly 0.
                        if (Player.Progress_PVP_Tree_Ladder2 == 0)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 1;
                        }
                    }
                }
            }
            else if (_EntryLevel == 1)//need 2 PremiumMonsterSlot
            {
                // Rung 1 raises hero 0's bar to 2 slots; a hero at 1 slot met rung 0 but fails
                // here.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 2)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    // Moves progress from 1 to 2 only; if progress is still 0 because rung 0 was
                    // never checked, it stays 0, so checking rungs in order walks it up one step
                    // each.
                    if (Player.Progress_PVP_Tree_Ladder2 == 1)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 2;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 2)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 2;
                        }
                        WeJustUnlockedIt = true;

                        // A grant lifts progress to 2 from any lower value, including 0, so
                        // granting can skip the steps of earlier rungs.
                        if (Player.Progress_PVP_Tree_Ladder2 < 2)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 2;
                        }
                    }
                }
            }
            else if (_EntryLevel == 2)//need 1 PremiumMonsterSlot for 1 and 3
            {
                // Rung 2 needs one slot on both hero 1 and hero 3; hero 1 at 3 with hero 3 at 0
                // fails, and hero 0 is not read.
                if (localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 1 && localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 1)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 2)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 3;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        // Each hero is raised on its own, so in that example only hero 3 changes,
                        // from 0 to 1, while hero 1 keeps 3.
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 1)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 1;
                        }

                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 1)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 1;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 3)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 3;
                        }
                    }
                }
            }
            else if (_EntryLevel == 3)//need 3 PremiumMonsterSlot on hero 0
            {
                // Rung 3 returns to hero 0, now with a threshold of 3 slots.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 3)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 3)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 4;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 3)
                        {
                            // Hero 0 at 2 becomes 3; the slot count is written directly, and
                            // nothing here takes a cost for it.
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 3;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 4)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 4;
                        }
                    }
                }
            }
            else if (_EntryLevel == 4)//need 2 PremiumMonsterSlot on hero 1
            {
                // Rung 4 needs hero 1 at 2 or more slots.
                if (localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 2)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 4)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 5;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 2)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 2;
                        }
                        WeJustUnlockedIt = true;

                        // With progress at 2, for instance, this grant jumps it straight to 5.
                        if (Player.Progress_PVP_Tree_Ladder2 < 5)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 5;
                        }
                    }
                }
            }
            else if (_EntryLevel == 5)//need 2 PremiumMonsterSlot on hero 3
            {
                // Rung 5 needs hero 3 at 2 or more; a hero 3 left at 1 by granting rung 2 is
                // raised to 2 on a grant here.
                if (localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 2)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 5)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 6;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 2)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 2;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 6)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 6;
                        }
                    }
                }
            }
            else if (_EntryLevel == 6)//need 2 PremiumMonsterSlot on hero 2
            {
                // Rung 6 is the first rung that reads hero 2, at 2 slots; a grant can lift hero 2
                // from 0 to 2 in one step.
                if (localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 2)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 6)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 7;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 2)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 2;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 7)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 7;
                        }
                    }
                }
            }
            else if (_EntryLevel == 7)//need 3 PremiumMonsterSlot on hero 1
            {
                // Rung 7 needs hero 1 at 3 or more slots, one above rung 4.
                if (localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 3)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 7)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 8;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 3)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 3;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 8)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 8;
                        }
                    }
                }
            }
            else if (_EntryLevel == 8)//need 3 PremiumMonsterSlot on hero 3
            {
                // Rung 8 needs hero 3 at 3 or more slots, one above rung 5.
                if (localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 3)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 8)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 9;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 3)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 3;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 9)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 9;
                        }
                    }
                }
            }
            else if (_EntryLevel == 9)//need 4 PremiumMonsterSlot on hero 0
            {
                // Rung 9 needs hero 0 at 4 or more slots, one above rung 3.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 4)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 9)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 10;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 4)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 4;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 10)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 10;
                        }
                    }
                }
            }
            else if (_EntryLevel == 10)//need 3 PremiumMonsterSlot on hero 2
            {
                // Rung 10 needs hero 2 at 3 or more slots, one above rung 6.
                if (localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 3)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 10)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 11;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 3)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 3;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 11)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 11;
                        }
                    }
                }
            }
            else if (_EntryLevel == 11)//need 4 PremiumMonsterSlot on hero 2
            {
                // Rung 11 needs hero 2 at 4 or more; hero 2 at 3 met rung 10 but fails here.
                if (localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 4)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 11)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 12;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 4)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 4;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 12)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 12;
                        }
                    }
                }
            }
            else if (_EntryLevel == 12)//need 4 PremiumMonsterSlot of hero 1 and 3
            {
                // Rung 12 needs hero 1 and hero 3 both at 4; counts of 4 and 3 fail, and a grant
                // raises only the hero that is short.
                if (localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 4 && localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 4)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 12)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 13;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 4)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 4;
                        }
                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 4)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 4;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 13)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 13;
                        }
                    }
                }
            }
            else if (_EntryLevel == 13)//need 5 PremiumMonsterSlot of all heroes, this one is hard
            {
                // Rung 13 needs all four heroes at 5 or more, checked in the order 0, 1, 3, 2, and
                // every check must hold.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 5 && localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 5 && localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 5 && localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 5)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 13)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 14;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        // A grant lifts each hero below 5 to 5 and leaves higher counts alone:
                        // heroes 0 to 3 at 6, 4, 2, 5 become 6, 5, 5, 5.
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 5)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 5;
                        }
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 5)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 5;
                        }

                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 5)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 5;
                        }
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 5)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 5;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 14)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 14;
                        }
                    }
                }
            }
            else if (_EntryLevel == 14)//need 6 PremiumMonsterSlot for heroes 0 and 3
            {
                // Rung 14 needs hero 0 and hero 3 both at 6 or more; heroes 1 and 2 are not read.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 6 && localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 6)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 14)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 15;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 6)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 6;
                        }
                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 6)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 6;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 15)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 15;
                        }
                    }
                }
            }
            else if (_EntryLevel == 15)//need 6 PremiumMonsterSlot of hero 1
            {
                // Rung 15 needs hero 1 at 6 or more, which brings hero 1 level with rung 14's
                // pair.
                if (localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 6)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 15)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 16;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 6)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 6;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 16)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 16;
                        }
                    }
                }
            }
            else if (_EntryLevel == 16)//need 7 PremiumMonsterSlot on hero 3 and 6 on 2
            {
                // Rung 16 uses different thresholds per hero: hero 3 at 7 and hero 2 at 6; hero 3
                // at 7 with hero 2 at 5 fails.
                if (localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 7 && localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 6)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 16)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 17;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 7)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 7;
                        }
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 6)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 6;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 17)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 17;
                        }
                    }
                }
            }
            else if (_EntryLevel == 17)//need 7 PremiumMonsterSlot on hero 0
            {
                // Rung 17 needs hero 0 at 7 or more slots.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 7)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 17)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 18;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 7)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 7;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 18)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 18;
                        }
                    }
                }
            }
            else if (_EntryLevel == 18)//need 6 PremiumMonsterSlot on hero 1 and 7 on 2
            {
                // Rung 18 needs hero 1 at 6, the same bar as rung 15, and hero 2 at 7, so once
                // rung 15 holds only hero 2 decides it.
                if (localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 6 && localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 7)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 18)
                    {
                        Player.Progress_PVP_Tree_Ladder2 = 19;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 6)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 6;
                        }
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 7)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 7;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 19)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 19;
                        }
                    }
                }
            }
            else if (_EntryLevel == 19)//need 8 PremiumMonsterSlot of all heroes, this one is harder
            {
                // Rung 19 is the top rung and needs all four heroes at 8 or more, in the same 0,
                // 1, 3, 2 order as rung 13.
                if (localplayer.heroes[0].PremiumMonsterSlotsPurchased >= 8 && localplayer.heroes[1].PremiumMonsterSlotsPurchased >= 8 && localplayer.heroes[3].PremiumMonsterSlotsPurchased >= 8 && localplayer.heroes[2].PremiumMonsterSlotsPurchased >= 8)
                {
                    Answer = UpgradeTree_EntryState.Unlockd;

                    if (Player.Progress_PVP_Tree_Ladder2 == 19)
                    {
                        // Reaching 20 from 19 ends the ladder; no branch moves progress past 20.
                        Player.Progress_PVP_Tree_Ladder2 = 20;
                    }
                }
                else
                {
                    if (UnlockEntry)
                    {
                        // A grant here can lift a hero by several slots at once, for example hero
                        // 2 from 5 straight to 8.
                        if (localplayer.heroes[0].PremiumMonsterSlotsPurchased < 8)
                        {
                            localplayer.heroes[0].PremiumMonsterSlotsPurchased = 8;
                        }
                        if (localplayer.heroes[1].PremiumMonsterSlotsPurchased < 8)
                        {
                            localplayer.heroes[1].PremiumMonsterSlotsPurchased = 8;
                        }
                        if (localplayer.heroes[3].PremiumMonsterSlotsPurchased < 8)
                        {
                            localplayer.heroes[3].PremiumMonsterSlotsPurchased = 8;
                        }
                        if (localplayer.heroes[2].PremiumMonsterSlotsPurchased < 8)
                        {
                            localplayer.heroes[2].PremiumMonsterSlotsPurchased = 8;
                        }
                        WeJustUnlockedIt = true;

                        if (Player.Progress_PVP_Tree_Ladder2 < 20)
                        {
                            Player.Progress_PVP_Tree_Ladder2 = 20;
                        }
                    }
                }
            }

            // Only the branches whose requirement already holds set Unlockd; levels such as -1 or
            // 20 match no branch and return false without touching progress or slot counts.
            return Answer == UpgradeTree_EntryState.Unlockd;
        }
    }
}
