/*
 * Prepares, animates and draws the results-screen XP bars for the hero and for each pet monster
 * assigned to the party. Set_XP_Bars must run first. It applies XP bonuses, builds each bar from
 * the stored progress plus this round's gain, clears the round's gains and records which party
 * slots are filled. UpdateXPBars then advances all the bars once the screen offset is zero, and it
 * sets BarsAreComplete when no bar has XP left to add. DrawXPBars puts the hero in frame 0 and the
 * compacted pets in the frames after it, each with two text lines and any shop-item icons.
 */
using System.Text;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace PixelDice
{
    internal class ResultsScreen_XPBars
    {
        /// <summary>
        /// Compacted PetMonsters indexes of the filled party slots, kept in slot order; entry i
        /// belongs to frame i + 1.
        /// </summary>
        int[] MonsterIDArrayForSlots;

        public bool BarsAreComplete = false;

        /// <summary>
        /// Seconds since Set_XP_Bars ran; the bars wait more than one second before they start
        /// advancing.
        /// </summary>
        float ScreenTimer = 0;

        public void Set_XP_Bars(Hero CurrentHero, GameObject[] FramePositions, Game1 Game1Instance)
        {
            ScreenTimer = 0;
            Vector2 XPoffset = new Vector2(0, -20);
            // The bonus check is told this is the hero (true); the pets below pass false.
            CurrentHero.battledata.NewXPEarnedThisRound = PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckXPBonus(CurrentHero.battledata.NewXPEarnedThisRound, true, Game1Instance, CurrentHero.battledata.ElementType);

            // On active level 6, while area index 1 has no unlocked levels and the hero is below
            // level 4, this round's XP is raised so the hero ends 10 past the level-3 target.
            // Example: target 100, progress 30 and earned 40 give 70, which is short of 100, so
            // earned becomes 100 - 30 + 10 = 80.
            if (Game1.ActiveevelNow == 6)
            {
                if(Player.UnlockedLevelsPerArea[1] == 0)
                {
                    if(CurrentHero.battledata.CurrentXPLevel < 4)
                    {
                        int XPTarget = XPBar.GetXPTargetForNextLevel(3);
                        if(CurrentHero.battledata.NewXPEarnedThisRound + CurrentHero.battledata.CurrentXPProgressInToThisLevel < XPTarget)
                        {
                            CurrentHero.battledata.NewXPEarnedThisRound = XPTarget - CurrentHero.battledata.CurrentXPProgressInToThisLevel + 10;
                        }
                    }

                }
            }



            int ProgressInToLevel = CurrentHero.battledata.CurrentXPProgressInToThisLevel;
            int NewXPEarnedThisRound = CurrentHero.battledata.NewXPEarnedThisRound;

            // At the level cap the bar is built with no progress and no gain, while the stored
            // progress itself is left as it is.
            if (CurrentHero.battledata.CurrentXPLevel == GameBalancing_LevelCap.playerLevelCap)
            {
               
                ProgressInToLevel = 0;
                NewXPEarnedThisRound = 0;
            }
            CurrentHero.battledata.xpbar.CreateNewXPBar(ProgressInToLevel, NewXPEarnedThisRound, XPoffset, CurrentHero.battledata.CurrentXPLevel, 1.5f);
            // The round's XP and HP gains are cleared once they have been handed to the bar.
            CurrentHero.battledata.NewXPEarnedThisRound = 0;
            CurrentHero.battledata.NewHPEarnedThisRound = 0;

            // Frame 0 belongs to the hero, so pet frames start at 1. Pets past the last frame get
            // no new bar and keep their round gains.
            int x = 1;
            for (int i = 0; i < CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (x < FramePositions.Length)
                    {
                        CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckXPBonus(CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound, false, Game1Instance, CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.ElementType);
                        
                        
                        
                        int ProgressInToLevl = CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPProgressInToThisLevel;
                        int NewXPEarnedThisRound_2 = CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound;


                        int Rank = CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.Rank_WorstZero_S5;
                        // A pet's cap depends on its rank, while the hero has a single cap.
                        if (CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel ==
                            GameBalancing_LevelCap.GetLevelCap(Rank))
                        {
                            ProgressInToLevl = 0;
                            NewXPEarnedThisRound_2 = 0;
                        }


                        CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.xpbar.CreateNewXPBar(ProgressInToLevl,
                                                                                                                          NewXPEarnedThisRound_2,
                                                                                                                          XPoffset,
                                                                                                                          CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel,
                                                                                                                          1.5f);
                        x++;
                        CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = 0;
                        CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewHPEarnedThisRound = 0;
                    }
                }
            }

            BarsAreComplete = false;

            // Two passes compact the party list. Assignments { 3, -1, 5 } count 2 filled slots,
            // then fill MonsterIDArrayForSlots with { 3, 5 }; any negative value marks an empty
            // slot.
            int c = 0;
            for(int i = 0; i < CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if(CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    c++;
                }
            }

            MonsterIDArrayForSlots = new int[c];

            c = 0;
            for (int i = 0; i < CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    MonsterIDArrayForSlots[c] = CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                    c++;
                }
            }
        }

        /// <summary>
        /// The bars stay frozen until Offset is exactly Vector3.Zero and more than a second has
        /// passed.
        /// </summary>
        public void UpdateXPBars(Hero CurrentHero, float DeltaTime, Vector3 Offset)
        {
            ScreenTimer += DeltaTime;
            if(BarsAreComplete == false)
            {
                if (Offset == Vector3.Zero && ScreenTimer > 1f)
                {
                    // Completion is assumed first, then withdrawn if the hero's bar or any pet's
                    // bar still has XP to add this frame. The hero's bar is passed -1 where the
                    // pets pass their rank.
                    BarsAreComplete = true;
                    CurrentHero.battledata.xpbar.UpdateXPBar(DeltaTime, CurrentHero.battledata, -1);
                    if (CurrentHero.battledata.xpbar.ValueForXpToGoUpBy > 0)
                    {
                        BarsAreComplete = false;
                    }

                    for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
                    {
                        CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime, CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata, 
                            CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.Rank_WorstZero_S5);

                        if (CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.ValueForXpToGoUpBy > 0)
                        {
                            BarsAreComplete = false;
                        }
                    }
                }
            }
            else
            {
                // Once complete, the bars keep updating every frame and completion is never
                // checked again.
                CurrentHero.battledata.xpbar.UpdateXPBar(DeltaTime, CurrentHero.battledata, -1);
                for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
                {
                    CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime, CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata, 
                        CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.Rank_WorstZero_S5);
                }
            }

        }
        public void DrawXPBars(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Hero CurrentHero, GameObject[] Frames, Vector2 Offset)
        {
            
            
            // The vertical text and item offsets scale with ScreenRatioUpwardsMultiplier.Y; the
            // horizontal ones are fixed.
            Vector2 TopTextOffset = new Vector2(-80, -280 * Game1.ScreenRatioUpwardsMultiplier.Y);
            Vector2 BotTextOffset = new Vector2(-80, -260 * Game1.ScreenRatioUpwardsMultiplier.Y);
            Vector2 ShopItemsDrawOffset = new Vector2(25, -170 * Game1.ScreenRatioUpwardsMultiplier.Y);
            CurrentHero.battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, Frames[0].vLocation + Offset + ResultsScreenPortraitArray.AffinityOffset, Frames[0].fAlpha);
            // A null string from the text controller is drawn as empty text.
            TextFunctions.DrawTextWithDropShadow( Portait_TextStringController.GetString(CurrentHero.battledata) ?? "", 3 * Portait_TextStringController.PrimaryStringScaleMult, Frames[0].vLocation + TopTextOffset + Offset, Microsoft.Xna.Framework.Color.White, Portait_TextStringController.TextAlphaObject.fAlpha * Frames[0].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes);
            TextFunctions.DrawTextWithDropShadow(Portait_TextStringController.GetSecondStringString(CurrentHero.battledata) ?? "", 3, Frames[0].vLocation + BotTextOffset + Offset, Microsoft.Xna.Framework.Color.White, Portait_TextStringController.TextAlphaObject.fAlpha * Frames[0].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes);

            // Shop icons appear only when a shop inventory status exists.
            if(ShopController.shopinventorystatus  != null)
            {
               
                bool HasShield = false;
                // ShieldIndexes holds slot numbers: 0 for the hero and i + 1 for pet entry i,
                // matching the frame numbers.
                if(Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes != null)
                {
                    for(int z = 0; z < Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes.Count; z++)
                    {
                        if (Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes[z] == 0)
                            HasShield = true;
                    }
                    
                }

                bool HasFocusItem = false;
                // The focus item is marked on the slot whose number equals MonsterIndexForFocus.
                if (Player.ShopItems_XPFocusActive == true && Shop_PurchasedItemsWaitingForTransfer.MonsterIndexForFocus == 0)
                {
                    HasFocusItem = true;
                }

                ShopController.shopinventorystatus.DrawItemsOnXPUp(Frames[0].vLocation + ShopItemsDrawOffset + Offset, pointspritebatch, SpriteSheet, Frames[0].fAlpha, HasFocusItem, HasShield);
            }

            // Every filled pet slot uses Frames[i + 1], so Frames must hold at least one more
            // entry than MonsterIDArrayForSlots.
            for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
            {
                
                CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, Frames[i + 1].vLocation + Offset  + ResultsScreenPortraitArray.AffinityOffset, Frames[i + 1].fAlpha);
                TextFunctions.DrawTextWithDropShadow(Portait_TextStringController.GetString(CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata) ?? "", 3 * Portait_TextStringController.PrimaryStringScaleMult, Frames[i + 1].vLocation + TopTextOffset + Offset, Microsoft.Xna.Framework.Color.White, Portait_TextStringController.TextAlphaObject.fAlpha * Frames[i + 1].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes);
                TextFunctions.DrawTextWithDropShadow(Portait_TextStringController.GetSecondStringString(CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata) ?? "", 3, Frames[i + 1].vLocation + BotTextOffset + Offset, Microsoft.Xna.Framework.Color.White, Portait_TextStringController.TextAlphaObject.fAlpha * Frames[i + 1].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes);

              
                if (ShopController.shopinventorystatus != null)
                {
                    bool HasShield = false;
                    // In PVP the pet frames never show a shield, while the hero's frame is checked
                    // regardless of PVP.
                    if (Game1.PVP_Active == false)
                    {
                        if(Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes != null)
                        {
                            for (int z = 0; z < Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes.Count; z++)
                            {
                                if (Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes[z] == i + 1)
                                    HasShield = true;
                            }
                        }
                    }

                    bool HasFocusItem = false;
                    if (Player.ShopItems_XPFocusActive == true && Shop_PurchasedItemsWaitingForTransfer.MonsterIndexForFocus == (i+ 1))
                    {
                        HasFocusItem = true;
                    }

                    ShopController.shopinventorystatus.DrawItemsOnXPUp(Frames[i + 1].vLocation + ShopItemsDrawOffset + Offset, pointspritebatch, SpriteSheet, Frames[i + 1].fAlpha, HasFocusItem, HasShield);
                }
            }
        }
    }
}
