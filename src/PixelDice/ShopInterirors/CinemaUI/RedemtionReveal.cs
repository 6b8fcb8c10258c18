/*
 * Builds and shows the reward for redeeming the selected stamp slot. The constructor does all the
 * awarding at once: it looks up the slot's loot type and amount, deducts the stamps, adds the
 * reward to the player, saves, and lays out the reward sprites. UpdateRedemtionReveal then starts
 * one drop-in lerper every 0.3 seconds and enables the exit button once all are running.
 * DrawRedemtionReveal draws the sprites, heading and button using those lerpers. Pending random
 * rolls are kept in static fields shared by every instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.ShopInterirors.CinemaUI.StampSheet;

namespace PixelDice.ShopInterirors.CinemaUI
{
    class RedemtionReveal
    {
        /// <summary>
        /// Pending item rolls per tier, shared by all instances; -1 means none has been rolled yet.
        /// Each award uses the pending value and rolls a fresh one, so the next reward of that tier
        /// is already fixed before it is redeemed.
        /// </summary>
        internal static int PredictionItem1 = -1;
        internal static int PredictionItem2 = -1;
        internal static int PredictionItem3 = -1;
        /// <summary>
        /// Pending DNA rolls for the first, second and third reward of a DNA redemption, where -1
        /// likewise means not yet rolled.
        /// </summary>
        internal static int PredictionDNA1 = -1;
        internal static int PredictionDNA2 = -1;
        internal static int PredictionDNA3 = -1;



        BackOKButton GoBackAfterRevealButton;
        TutorialBox tutbox;
        ShopTextBox RedemtionDescriotioninfobox;
        Vector2 RewardLeft;
        static float RewardHeight = 350;
        int NumberToBeAwarded;
        LootType loottype;
        /// <summary>
        /// One drop-in offset per reward sprite, with at least one kept so the heading and stamp
        /// entry always have a lerper to read.
        /// </summary>
        LerpHandler_Float[] lerpersforrewards;
        GameObject[] RewardItem;
        int[] ItemOrMonsterID;

        /// <summary>
        /// Seconds since the last lerper was started; once all have started it keeps counting and
        /// gates the exit button at 0.6.
        /// </summary>
        float TimerForNewLerps;
        int LerpersActive;

        public RedemtionReveal(Player localplayer)
        {
            GoBackAfterRevealButton = new BackOKButton(localplayer);
            GoBackAfterRevealButton.BackOKButtonForInteriors(localplayer);
            GoBackAfterRevealButton.Back_OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), " ");


            TimerForNewLerps = 0;
            LerpersActive = 0;

            ItemOrMonsterID = new int[0];

            DiceShardType c;
            loottype = StampSheet.StampEntry.GetLootTypeForThisIndex( StampSheetManager.SeletedID, out NumberToBeAwarded, out c);

            RewardItem = new GameObject[0];
            lerpersforrewards = new LerpHandler_Float[0];
 

            // Deducts the slot's cost immediately: slot N costs N+1 stamps, so SeletedID 4 removes
            // 5.
            Game1.CinemaStampsCollected -= (StampSheetManager.SeletedID + 1);

            if (loottype == LootType.Item)
            {
                ItemOrMonsterID = new int[1];
                RewardItem = new GameObject[1];

                

                // Item tier by slot: slots 0–7 and 8–14 roll with different final arguments, and
                // slots from 15 up roll RareOrBetter.
                if (StampSheetManager.SeletedID < 8)
                {
                    if (PredictionItem1 == -1)
                    {
                        PredictionItem1 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 0);
                    }
                    ItemOrMonsterID[0] = PredictionItem1;
                    PredictionItem1 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 0);

                }
                else
                    if (StampSheetManager.SeletedID < 15)
                    {
                        if (PredictionItem2 == -1)
                        {
                            PredictionItem2 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 2);
                        }

                        ItemOrMonsterID[0] = PredictionItem2;
                        PredictionItem2 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_NotModifiedByStamina, 0, false, true, 2);


                    }
                    else
                    {
                        if (PredictionItem3 == -1)
                        {
                            PredictionItem3 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.RareOrBetter, 0, false, false, -1);
                        }

                        ItemOrMonsterID[0] = PredictionItem3;
                        PredictionItem3 = GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.RareOrBetter, 0, false, false, -1);

                    }

                RewardItem[0] = new GameObject();
                RewardItem[0].DrawRect = ItemArray.itemsArray[ItemOrMonsterID[0]].DrawRect;

                // A count below 1, including a negative one, becomes 1; otherwise the count goes
                // up by one.
                if (localplayer.ItemsCollected_Unassigned[ItemOrMonsterID[0]] < 1)
                {
                    localplayer.ItemsCollected_Unassigned[ItemOrMonsterID[0]] = 1;
                }
                else
                {
                    localplayer.ItemsCollected_Unassigned[ItemOrMonsterID[0]]++;
                }


                lerpersforrewards = new LerpHandler_Float[RewardItem.Length];

            }
            else
                if (loottype == LootType.DNA)
                {
                    RewardItem = new GameObject[NumberToBeAwarded];
                    ItemOrMonsterID = new int[NumberToBeAwarded];
                    for (int i = 0; i < NumberToBeAwarded; i++)
                    {
                        // Rewards 0, 1 and 2 use PredictionDNA1, 2 and 3 in turn. Any index from 3
                        // up keeps the default PredictionDNA1, which by then already holds the
                        // value rolled after reward 0, and rolls nothing new.
                        if (i == 0 && PredictionDNA1 == -1)
                        {
                            PredictionDNA1 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                        }

                        int dnaused = PredictionDNA1;

                        if (i == 1)
                        {
                            if (PredictionDNA2 == -1)
                            {
                                PredictionDNA2 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                            }

                            dnaused = PredictionDNA2;
                        }

                        if (i == 2)
                        {
                            if (PredictionDNA3 == -1)
                            {
                                PredictionDNA3 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                            }

                            dnaused = PredictionDNA3;
                        }

                        

                        // Replaces the pending roll just used, so the next redemption of this
                        // position starts from a fresh prediction.
                        if (i == 0)
                        {
                            PredictionDNA1 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                        }
                        else
                            if (i == 1)
                            {
                                PredictionDNA2 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                            }
                            else
                                if (i == 2)
                                {
                                    PredictionDNA3 = GameBalancing_DNADrop.GetRandomDNA(localplayer, false);
                                }

                        ItemOrMonsterID[i] = dnaused;
                        RewardItem[i] = new GameObject();
                        RewardItem[i].DrawRect = MonsterData.monstersdataobjects[dnaused].DrawRectangle;

                        // Same rule as for items: a count below 1 becomes 1, otherwise it goes up
                        // by one.
                        if (localplayer.MonstersSeenOrCaptured[ItemOrMonsterID[i]] < 1)
                        {
                            localplayer.MonstersSeenOrCaptured[ItemOrMonsterID[i]] = 1;
                        }
                        else
                        {
                            localplayer.MonstersSeenOrCaptured[ItemOrMonsterID[i]]++;
                        }

                    }

                    lerpersforrewards = new LerpHandler_Float[RewardItem.Length];
                }
            else
                        if (loottype == LootType.PhoenixUp)
                        {

                            Player.ShopItems_PhoenixUpItemsStored += NumberToBeAwarded;
                        }
                        else
                            if (loottype == LootType.DiceShard)
                            {
                                localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.normal, NumberToBeAwarded);

                            }
                            else
                                if (loottype == LootType.Coin)
                                {
                                    localplayer.AddOrRemoveCoins(NumberToBeAwarded);
                                }
                                else
                                    if (loottype == LootType.UncutDice)
                                    {
                                        UncutDice.AddUncutDice(NumberToBeAwarded, localplayer);
                                    }
                                    else
                                        if (loottype == LootType.BuildingMaterials)
                                        {
                                            Player.NumberOfBuildingPiecesStored += NumberToBeAwarded;
                                        }


            // Saves after both the deduction and the award, so the two are stored together.
            SaveLoad.SaveThisPlayer(localplayer, 0);

            // Draw reads lerpersforrewards[0] and the last entry even with no reward sprites, so
            // one lerper is always kept.
            if (lerpersforrewards.Length == 0)
            {
                lerpersforrewards = new LerpHandler_Float[1];
            }


            for (int i = 0; i < lerpersforrewards.Length; i++)
            {
                lerpersforrewards[i] = new LerpHandler_Float();

                lerpersforrewards[i].SetLerp(true, 0, -768, 3);
            }

            // Worked layout: with 3 rewards the step is 600/4 = 150 and the size cap is 130; with
            // 1 reward the step is 300 and the cap of 280 is clamped to 200.
            float rewardarea_w = 600;
            float rewaradstepvector = (rewardarea_w / (RewardItem.Length + 1));
            float maxrewardsize = rewaradstepvector - 20;
            if (maxrewardsize < 10)
            {
                maxrewardsize = 10;
            }
            maxrewardsize = Math.Min(maxrewardsize, 200);

            for (int i = 0; i < RewardItem.Length; i++)
            {
                // The +1 is added to the product, not to i, so 3 rewards get x = 1, 151 and 301.
                RewardItem[i].vLocation = new Vector2(rewaradstepvector * i + 1, RewardHeight);

                // Scales so the larger of width and height fits the cap, keeping the aspect ratio.
                RewardItem[i].scale = Math.Min(maxrewardsize / RewardItem[i].DrawRect.Width, maxrewardsize / RewardItem[i].DrawRect.Height);

                RewardItem[i].SetDrawOriginToCentre();
            }

            RewardLeft = Vector2.Zero;

            // Shifts the row to centre on 512. Two rewards at 1 and 201 get RewardLeft 412 and
            // draw at 413 and 613; three at 1, 151 and 301 get 362 and draw at 363, 513 and 663.
            // Counts above 3 keep RewardLeft at zero.
            if (RewardItem.Length == 1 || RewardItem.Length == 0)
            {
                RewardLeft.X = 512;
               
            }
            else    if (RewardItem.Length == 2)
            {
                
                RewardLeft.X = 512 - (RewardItem[1].vLocation.X - RewardItem[0].vLocation.X) * 0.5f;
         
            }
            else        if (RewardItem.Length == 3)
            {
                RewardLeft.X = 512 - (RewardItem[1].vLocation.X - RewardItem[0].vLocation.X);
              

            }
        }

        public void UpdateRedemtionReveal(float DeltaTime, Vector2[] MultiTouchTapArray, out bool PressedExit, Player localplayer)
        {
            PressedExit = false;

            TimerForNewLerps += DeltaTime;

            // One more lerper starts every 0.3 seconds, resetting the timer; once all have
            // started, input is read after the timer passes 0.6. With 2 rewards, the lerpers start
            // at about 0.3 and 0.6 seconds, and the button works about 0.6 seconds later.
            if (TimerForNewLerps > 0.3f && LerpersActive < lerpersforrewards.Length)
            {
                TimerForNewLerps = 0;
                LerpersActive++;
            }
            else
                if (TimerForNewLerps > 0.6f)
                {

                    PressedExit = GoBackAfterRevealButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        PressedExit = true;
                    }

                    // Cleared so the same back press is not read again.
                    localplayer.playerinput.BackbuttonPressed = false;
                }



            // Lerpers not yet started keep their initial value, so their sprites hold at their
            // starting offset.
            for (int i = 0; i < LerpersActive; i++)
            {
                if (i < lerpersforrewards.Length)
                {
                    lerpersforrewards[i].UpdateLerpHandler(DeltaTime);
                }
            }
        }


        public void DrawRedemtionReveal(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, string HeadingString, SpriteFont GameFont, StampSheet.StampEntry stampentry, Texture2D HUDSheet, float VerticalExitLerperValue)
        {
            for (int i = 0; i < RewardItem.Length; i++)
            {
                RewardItem[i].Draw(pointspritebatchtoplayer, SpriteSheet, RewardItem[i].vLocation + RewardLeft + new Vector2(0, lerpersforrewards[i].Value + VerticalExitLerperValue), RewardItem[i].scale);
            }

            // Loot without sprites shows the slot's stamp entry instead, moving with the first
            // lerper.
            if (RewardItem.Length == 0)
            {
                stampentry.DrawStampEntry(new Vector2(512, RewardHeight + lerpersforrewards[0].Value + VerticalExitLerperValue), pointspritebatchtoplayer, SpriteSheet, HUDSheet);
            }

            // The heading and name follow the last lerper, so the text arrives with the last
            // reward.
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2653), 7, new Vector2(512, 130 + lerpersforrewards[lerpersforrewards.Length - 1].Value + VerticalExitLerperValue), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
            if (loottype == LootType.Item)
            {
                TextFunctions.DrawJustifiedText(ItemArray.itemsArray[ItemOrMonsterID[0]].Name, 7, new Vector2(512, 200 + lerpersforrewards[lerpersforrewards.Length - 1].Value + VerticalExitLerperValue), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
            }
            else
            {
                TextFunctions.DrawJustifiedText(HeadingString, 7, new Vector2(512, 200 + lerpersforrewards[lerpersforrewards.Length - 1].Value + VerticalExitLerperValue), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
            }
            // Uses the same 0.6-second threshold as the input check in UpdateRedemtionReveal.
            if (TimerForNewLerps > 0.6f)
            {
                GoBackAfterRevealButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0, VerticalExitLerperValue));
            }

        }

    }
}
