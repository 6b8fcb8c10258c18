/*
 * Runs one treasure chest in a treasure room: it rolls the chest's contents, takes the tap that
 * opens it, plays the opening or explosion animation, pays the reward once and draws the rising
 * reward label. It also decides how many chests a room gets and whether this room or the next one
 * is a treasure room. A caller sets each chest up with SetUpTreasuerChests, then calls
 * UpdateTreasureChest every frame, passing whether any chest has already been picked, and draws
 * with DrawTreasureChest and DrawSunRays. After a tap, the chest waits for the chosen hero to
 * reach it. From then on, the animation frame drives the payout, the sun rays and the growing
 * text, in that order.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    internal class TreasureChest : GameObject
    {
        /// <summary>
        /// Checked in UpdateTreasureChest before any tap is tested. An already-open chest sets it
        /// to false in SetUpTreasuerChests.
        /// </summary>
        public bool CanBeTapped;

        /// <summary>
        /// Sprite holder for the reward icon. Its DrawRect comes from the picked item, or from the
        /// fixed coin icon in the first-level case, and DrawSunRays draws it below the reward text.
        /// </summary>
        GameObject LootItem;
        /// <summary>
        /// Set in GetTreasureContents only for the first-level reward of 100 coins. DrawSunRays
        /// then shows that reward's icon and hides the item, shard, uncut dice and cube drawing.
        /// </summary>
        private bool specialObjectUnlocked_NotItem;


        /// <summary>
        /// FrameTimer, FrameRate and Frame run the opening animation in UpdateAnimation. Frame goes
        /// from 0 to 5 and picks the sprite in SetDrawRectangleForAnmation.
        /// </summary>
        float FrameTimer;
        float FrameRate;
        int Frame;

        /// <summary>
        /// Explosion state set by DestroyChest. ExplosionFrame goes from 0 to 7 at one step per 0.1
        /// s of ExplosionFrameTimer.
        /// </summary>
        public bool Exploding;
        int ExplosionFrame;
        float ExplosionFrameTimer;


        /// <summary>
        /// Set when this chest is tapped. From then on, UpdateTreasureChest advances the opening
        /// animation and DrawSunRays shows the reward.
        /// </summary>
        public bool Opening;
        /// <summary>
        /// Slot number among the chests in the room. SetUpTreasuerChests uses it to space the
        /// chests across the screen.
        /// </summary>
        int Index;

        TreasureChestSunRays sunrays = new TreasureChestSunRays();

        /// <summary>
        /// rewardstringscale grows from 0 to 3 after the chest opens. DrawSunRays uses it both as
        /// the text size and, divided by 3, as the fade-in alpha of the reward icon.
        /// </summary>
        string rewardstring;
        float rewardstringscale;
        float rewardstringslpha;

        /// <summary>
        /// Static, so every chest shares one tap marker. Each constructor call replaces it, and
        /// each tapped chest moves it to its own position.
        /// </summary>
        static GameObject TapToucher;
        /// <summary>
        /// Alpha for the second marker pass in DrawTreasureChest. It is set to 0.5 on tap and falls
        /// by one per second once the hero has arrived.
        /// </summary>
        float TapAlpha2;

        public bool OpenComplete;

        public static int[] ObjectsAssigned;

        /// <summary>
        /// Holds the coin amount when the loot is coins, and the index into ItemArray.itemsArray
        /// when the loot is an item.
        /// </summary>
        public int CoinValue_OR_ItemID;
        public bool containsCoins;
        /// <summary>
        /// Set for every non-coin, non-item loot type (shards, uncut dice and the evolution cube).
        /// Together with containsCoins, it tells GetTreasureContents whether item handling applies.
        /// </summary>
        public bool ContainsShard;
        /// <summary>
        /// True for exactly one update, the one in which GiveTreasure runs, so that callers can
        /// react once.
        /// </summary>
        public bool GiveRewardToPlayerThisFrame;
        private bool GivenReward;
        /// <summary>
        /// Tier of the contents: 0 for the fewest coins, up to 6 for ultra-rare items, very rare
        /// shards and high uncut dice. DestroyLamestCrate compares chests by it.
        /// </summary>
        private int Rarity;
        private LootType loottype;
        /// <summary>
        /// Display copies of the loot, created in GetTreasureContents and animated once opening
        /// completes. GiveTreasure builds its own objects to hand over.
        /// </summary>
        private UncutDice LootUncutDiceForTreasure;
        private DiceShard LootDiceShard;

       /// <summary>
       /// Static and shared by all chests. DrawSunRays sets its scale and alpha just before each
       /// draw.
       /// </summary>
       static GenericUI.EvolutionCube evolutioncube = new GenericUI.EvolutionCube();
        public TreasureChest(int ChestIndex)
        {
            CanBeTapped = true;
            LootItem = new GameObject();
            ExplosionFrame = 0;
            LootItem.DrawtoRectangle = true;
            OpenComplete = false;

            rewardstring = "YOU GOT SOME STUFF!!!!";

            Index = ChestIndex;

            DrawtoRectangle = true;
            DrawRect = new Rectangle(189, 56, 11, 10);

            Frame = 0;
            scale = Game1.PixelScale;
            SetDrawOriginToCentre();
            // Moves the origin to the bottom centre, so vLocation marks the point the chest stands
            // on. The hit box in UpdateTreasureChest and the explosion frames rely on this.
            DrawOrigin.Y = DrawRect.Height;


            vLocation = new Vector2(0, 0);

            // Rebuilt each time a chest is constructed, so the shared marker ends up as the one
            // built by the last chest.
            TapToucher = new GameObject();
            TapToucher.DrawRect = new Rectangle(264, 48, 32, 18);
            TapToucher.DrawtoRectangle = true;
            TapToucher.scale = 10;
            TapToucher.SetDrawOriginToCentre();
            TapToucher.DrawOrigin.Y = TapToucher.DrawRect.Height;

            Exploding = false;
        }


        /// <summary>
        /// Explodes one chest of the lowest Rarity among chests not yet exploding. The first loop
        /// finds that rarity, and h ends as the number of chests tied at it minus one. The second
        /// loop counts h down on each tied chest and destroys the chest where h drops below zero.
        /// With rarities [1,0,2,0], for example, h ends at 1, and the chest at index 3 (the last
        /// tied one) explodes.
        /// </summary>
        public static void DestroyLamestCrate(TreasureChest[] treasurechests)
        {
            // Starts above every Rarity value GetTreasureContents assigns (at most 6), so the
            // first non-exploding chest always sets it.
            int lowest_rarity = 100;

            int h = 0;

            for (int i = 0; i < treasurechests.Length; i++)
            {
                if (treasurechests[i].Exploding == false)
                {
                    if (treasurechests[i].Rarity < lowest_rarity)
                    {
                        lowest_rarity = treasurechests[i].Rarity;
                        // A new, lower rarity restarts the tie count.
                        h = 0;
                    }
                    else if (treasurechests[i].Rarity == lowest_rarity)
                    {
                        h += 1;
                    }
                }
            }

            int rand_chest_num = Game1.Rnd.Next(0, h);

            bool destroyed_a_chest = false;
            // destroyed_a_chest stops the loop from acting once a chest has been destroyed, so
            // only one chest explodes per call.
            for (int i = 0; i < treasurechests.Length; i++)
            {

                if (destroyed_a_chest == false)
                {
                    if (treasurechests[i].Exploding == false)
                    {
                        if (treasurechests[i].Rarity == lowest_rarity)
                        {
                            h -= 1;
                            if (h < 0)
                            {
                                destroyed_a_chest = true;
                                treasurechests[i].DestroyChest();
                            }
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Resets all per-room state, places the chest, starts its sun rays and rolls its contents.
        /// It must run before the first UpdateTreasureChest of a room.
        /// </summary>
        public void SetUpTreasuerChests(int TotalNumberOfChests, TreasureContents Tcontents, Game1 Game1Instance)
        {
            CanBeTapped = true;
            GiveRewardToPlayerThisFrame = false;
            GivenReward = false;
            containsCoins = false;
            rewardstringslpha = 1;
            rewardstringscale = 0;
            Opening = false;
            // Spaces the chests evenly. The X position is width / (count + 1) * (Index + 1). With
            // a reference width of 1920 and 3 chests, this gives 480, 960 and 1440.
            vLocation.X = Game1.ReferenceScreenRes.X / (TotalNumberOfChests + 1);

            vLocation.X += vLocation.X * Index;
            FrameTimer = 0;
            FrameRate = 0.05f;
            Frame = 0;

            // The rays are anchored 5 scaled pixels above the chest's base point. They are only
            // updated and drawn once the chest reaches frame 2.
            sunrays.BeginRays(vLocation - new Vector2(0,5 * scale), true);
            SetDrawRectangleForAnmation();
            rewardstring = "NULL REWARD";

            GetTreasureContents(Tcontents, Game1.Rnd, Game1Instance);


            ExplosionFrame = 0;
            Exploding = false;

            // An already-open chest shows the sprite at x 249, which is 189 + 12 * 5, the last
            // frame of the opening animation. It cannot be tapped.
            if (Tcontents == TreasureContents.AlreadyOpen)
            {
                DrawRect = new Rectangle(249, 56, 11, 10);
                CanBeTapped = false;
            }
        }

        /// <summary>
        /// Starts the explosion animation, which UpdateTreasureChest advances. Resetting the frame
        /// and timer lets the sequence start from the first sprite. Because Exploding is set, this
        /// chest no longer reacts to taps.
        /// </summary>
        public void DestroyChest()
        {
            Exploding = true;
            ExplosionFrame = 0;
            ExplosionFrameTimer = 0;
            CanBeTapped = true;
            CameraShake.BeginCameraShake(Game1.Rnd, 1.3f, 1.5f, true, true, 1.4f);

        }

        /// <summary>
        /// Sets rarity, loot type, amount or item index, reward text and display object from the
        /// contents type. Random ranges use Random.Next, whose upper bound is exclusive.
        /// </summary>
        void GetTreasureContents(TreasureContents contentstype, Random Rnd, Game1 Game1Instance)
        {
            ContainsShard = false;
            
            // On level 1, before any level of area 0 is complete, every chest gives a fixed 100
            // coins with a special icon, whatever contentstype says.
            if(Game1.ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                rewardstring = Localization.GetText(1319);// "Ancient Dice Coins";
                containsCoins = true;
                specialObjectUnlocked_NotItem = true;
                LootItem.DrawRect = new Rectangle(807, 353, 12, 12);
                CoinValue_OR_ItemID = 100;
            }
            else { 
            if (contentstype == TreasureContents.Money_Minimum || contentstype == TreasureContents.Money_Low || contentstype == TreasureContents.Money_Mid || contentstype == TreasureContents.Money_High || contentstype == TreasureContents.MoneyUltraHigh)
            {
                loottype = LootType.Coin;
                containsCoins = true;

                if (contentstype == TreasureContents.Money_Minimum)
                {
                    Rarity = 0;
                    containsCoins = true;
                    // Coin tiers: the minimum gives 1 to 3 coins, low 20 to 59, mid 250 to 499,
                    // high 700 to 999, and the highest gives LevelsPlayed + 1000 up to
                    // LevelsPlayed + 1799.
                    CoinValue_OR_ItemID = Rnd.Next(1, 4);

                    rewardstring = Localization.GetText(1309) + Localization.GetText(1310); //"COINS (minimum)"; 
                }
                else
                    if (contentstype == TreasureContents.Money_Low)
                {
                    Rarity = 1;
                    containsCoins = true;

                    CoinValue_OR_ItemID = Rnd.Next(20, 60);

                    rewardstring = Localization.GetText(1309) + Localization.GetText(1311);//"COINS (low)";
                }
                else
                        if (contentstype == TreasureContents.Money_Mid)
                {
                    Rarity = 2;
                    containsCoins = true;
                    CoinValue_OR_ItemID = Rnd.Next(250, 500);
                    rewardstring = Localization.GetText(1309) + Localization.GetText(1312);// "COINS (mid)";
                }
                else
                        if (contentstype == TreasureContents.Money_High)
                {
                    Rarity = 3;
                    containsCoins = true;
                    CoinValue_OR_ItemID = Rnd.Next(700, 1000);
                    rewardstring = Localization.GetText(1309) + Localization.GetText(1313);// "COINS (high)";
                }
                else
                            if (contentstype == TreasureContents.MoneyUltraHigh)
                {
                    Rarity = 4;
                    CoinValue_OR_ItemID = Rnd.Next(Player.LevelsPlayed + 1000, Player.LevelsPlayed + 1800);
                    rewardstring = Localization.GetText(1309) + Localization.GetText(1314);// "COINS (highest)";
                }

                    // The rolled coin amount of every money tier goes through the PVP upgrade tree
                    // event check, which returns the value stored and shown.
                    CoinValue_OR_ItemID = PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.GetTreasureContents(Game1Instance, CoinValue_OR_ItemID);
            }
            else
            {
                containsCoins = false;

                loottype = LootType.Item;
                // Item tiers differ only in Rarity and in the flag passed to
                // ItemArray.GetItemFromArray. Common and standard items pass false, rare and
                // ultra-rare pass true.
                if (contentstype == TreasureContents.Item_Common)
                {
                    CoinValue_OR_ItemID = ItemArray.GetItemFromArray(Rnd, false);
                    Rarity = 2;
                }

                if (contentstype == TreasureContents.Item)
                {
                    CoinValue_OR_ItemID = ItemArray.GetItemFromArray(Rnd, false);
                    Rarity = 3;
                }
                else
                    if (contentstype == TreasureContents.Item_Rare)
                {
                    CoinValue_OR_ItemID = ItemArray.GetItemFromArray(Rnd, true);
                    Rarity = 4;// Rare,
                }
                else
                        if (contentstype == TreasureContents.Item_UltraRare)
                {
                    CoinValue_OR_ItemID = ItemArray.GetItemFromArray(Rnd, true);
                    Rarity = 6;// UltraRare
                }
                else
                            if (contentstype == TreasureContents.DiceSHard)
                {
                    // Shard, uncut dice and evolution cube types set ContainsShard, so the
                    // item-name and item-icon code further down is skipped for them.
                    loottype = LootType.DiceShard;
                    ContainsShard = true;
                    Rarity = 4;// Rare
                    rewardstring = Localization.GetText(1320);//"Dice Shard";
                }
                else
                                if (contentstype == TreasureContents.DiceSHardRare_Or_Element)
                {
                    loottype = LootType.DiceShard;
                    ContainsShard = true;
                    Rarity = 5;// Rare
                    rewardstring = Localization.GetText(1321); //"Rare Dice shard";
                }
                else
                                    if (contentstype == TreasureContents.DiceShard_VeryRare)
                {
                    loottype = LootType.DiceShard;
                    ContainsShard = true;
                    Rarity = 6;// Rare
                    rewardstring = Localization.GetText(1322);//"Very Rare Dice shard";
                }

                else
                                    if (contentstype == TreasureContents.Dice_Uncut)
                {
                    loottype = LootType.UncutDice;
                    ContainsShard = true;
                    Rarity = 5;// Rare
                    rewardstring = Localization.GetText(1323);// "Uncut Dice";
                }
                else
                                        if (contentstype == TreasureContents.Dice_Uncut_High)
                {
                    loottype = LootType.UncutDice;
                    ContainsShard = true;
                    Rarity = 6;// Rare
                    rewardstring = Localization.GetText(1323);// "Uncut Dice";
                }

                else
                        if (contentstype == TreasureContents.EvolutionCube)
                {
                    loottype = LootType.EvolutionCube;
                    ContainsShard = true;
                    Rarity = 5;// Rare
                    rewardstring = "Evolution Cube";
                }

                



            }

            // Only item loot reaches here. Coins and the other loot types have set one of the two
            // flags.
            if (containsCoins == false && ContainsShard == false)
            {

                    // While the items tutorial runs, the rolled item is replaced by the tutorial's
                    // fixed item index.
                    if (Game1.TutoialForItemsActive == true)
                    {
                        CoinValue_OR_ItemID = Game1.ItemIndexForItemsTutorial;
                    }


                rewardstring = Localization.GetText(1309);

                // The label suffix comes from the picked item's own Rarity, not from the chest
                // tier. Item rarity 1 or less gives one suffix, and 2 gives another.
                if (ItemArray.itemsArray[CoinValue_OR_ItemID].Rarity <= 1)
                    rewardstring += Localization.GetText(1315);// " (common)";
                else if (ItemArray.itemsArray[CoinValue_OR_ItemID].Rarity == 2)
                    rewardstring += Localization.GetText(1316);// " (uncommon)";
                else if (ItemArray.itemsArray[CoinValue_OR_ItemID].Rarity == 3)
                    rewardstring += Localization.GetText(1317);// " (rare)";
                else
                    rewardstring += Localization.GetText(1317);// " (ultra rare)";

                LootItem.DrawRect = ItemArray.itemsArray[CoinValue_OR_ItemID].DrawRect;
            }
            else
            {
                // Builds a display-only object for the label area. The shard type rolled here is
                // the one GiveTreasure later copies into the collected shard.
                if (loottype == LootType.UncutDice)
                {
                    LootUncutDiceForTreasure = new UncutDice();
                    LootUncutDiceForTreasure.SetUpUncutDice();
                    LootUncutDiceForTreasure.scale = 2;
                }
                else
                {
                    if(loottype == LootType.DiceShard)
                    {
                        DiceShardType dicetype = GameBalancing_DiceShardDrop.GetRandomDiceShard(false, 0);
                        LootDiceShard = new DiceShard();
                        LootDiceShard.SetDiceShardType( dicetype);
                        LootDiceShard.scale = 3;
                    }
                }
            }
            }



            // Recentres the icon origin after its DrawRect has been chosen above.
            LootItem.SetDrawOriginToCentre();


        }

        /// <summary>
        /// Per-frame update. It returns true only in the call where this chest is tapped, so the
        /// caller can stop testing other chests. After that, it advances the opening, payout, text
        /// growth and explosion animation.
        /// </summary>
        public bool UpdateTreasureChest(Vector2[] MultiTouchTapArray, bool ChestHasBeenSelected, float DeltaTime, Player localplayer, int SelectedLocalPlayerID) {
            
            UpdateColours(DeltaTime);
          

            bool NewSelected = false;

            // Taps are tested only while no chest has been picked, this chest is not exploding and
            // it is tappable.
            if (ChestHasBeenSelected == false)
            {
                if (Exploding == false)
                {
                    if (CanBeTapped == true)
                    {

                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {

                            if (NewSelected == false)
                            {
                                // Slots with a negative X count as empty touch slots and are
                                // skipped.
                                if (MultiTouchTapArray[i].X >= 0)
                                {
                                    // The hit box is centred half a sprite above the bottom-centre
                                    // origin and enlarged to 1.2 times the width and 1.5 times the
                                    // height. This makes the small chest easier to hit.
                                    NewSelected = MathStuff.CheckPointCollision(true, vLocation - scale * new Vector2(0, DrawRect.Height * 0.5f),
                                    scale, DrawRect.Width * 1.2f, DrawRect.Height * 1.5f, Game1.TranslateInputToWorldOffsetandScale(MultiTouchTapArray[i]));
                                    if (NewSelected == true)
                                    {
                                        Opening = true; //Opening
                                        TapToucher.SetAlpha(false, 1, 1, 0);
                                        TapToucher.vLocation = vLocation;
                                        TapAlpha2 = 0.5f;

                                        // Walks the chosen hero to stand just left of the chest.
                                        // The target X is the chest X minus half the hero's scaled
                                        // width minus half the chest's scaled width.
                                        localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPositionX(vLocation.X - (localplayer.heroes[SelectedLocalPlayerID].DrawRect.Width * localplayer.heroes[SelectedLocalPlayerID].scale) / 2 - ((DrawRect.Width * scale) / 2));
                                    }                                   }
                            }
                        }



                    }
                }
            }

            if (Opening == true)
            {
                // The reward stages follow the animation frame. Sun rays run from frame 2, the
                // payout happens on frame 3 and the text grows from frame 5.
                if (Frame > 1)
                {
                    // GivenReward makes the payout happen once. The next update takes the else
                    // branch and clears GiveRewardToPlayerThisFrame, so the flag stays true for a
                    // single update.
                    if (Frame > 2 && GivenReward == false)
                    {
                        GiveRewardToPlayerThisFrame = true;
                        GiveTreasure(localplayer, SelectedLocalPlayerID);
                        GivenReward = true;
                        
                    }
                    else
                    {
                        GiveRewardToPlayerThisFrame = false;
                    }

                    sunrays.UpdateRays(DeltaTime);

                    if (Frame > 4)
                    {
                        OpenComplete = true;

                        // The text scale grows at 9 per second and stops at 3, so the label
                        // reaches full size about a third of a second after frame 5.
                        rewardstringscale += DeltaTime * 9;
                        rewardstringscale = Math.Min(rewardstringscale, 3);

                    }


                }

               
            }


            if (OpenComplete == true)
            {
                if (LootUncutDiceForTreasure != null)
                {
                    LootUncutDiceForTreasure.UpdateUncutDice(DeltaTime);
                }

                if (LootDiceShard != null)
                {
                    LootDiceShard.UpdateDiceShard(DeltaTime);
                }
            }


            if(Opening == true)
            {
                TapToucher.UpdateColours(DeltaTime);

                // The animation only moves on once the hero stands exactly on its target position.
                // Until then, the chest stays closed and no reward is paid.
                if (localplayer.heroes[SelectedLocalPlayerID].GetTargetWorldPosition() == localplayer.heroes[SelectedLocalPlayerID].vLocation)
                {
                    TapAlpha2 -= DeltaTime;
                    UpdateAnimation(DeltaTime);
                }
            }



            if (Exploding == true)
            {
                // Advances one explosion sprite every 0.1 s. When frame 7 is reached, SetAlpha
                // starts once, because the outer check fails from the next update on.
                if (ExplosionFrame < 7)
                {
                    ExplosionFrameTimer += DeltaTime;
                    if (ExplosionFrameTimer > 0.1f)
                    {
                        ExplosionFrameTimer = 0;
                        ExplosionFrame += 1;
                        SetExplosionDrawRect();
                    }
                    if (ExplosionFrame == 7)
                    {
                        SetAlpha(true, 0.3f, 1, 0);
                    }
                }
            }

            

            return NewSelected;
        }

        /// <summary>
        /// Hands the loot to the collection lists and quest tracker. It also reports counts per
        /// loot type to Metrics, where exactly one count is nonzero, or none for a skipped reward.
        /// </summary>
        public void GiveTreasure(Player localplayer, int SelectedLocalPlayerID)
        {
            int Coins = 0;
            int uncutDice = 0;
            int diceShard = 0;
            int items = 0;

            if (loottype == LootType.Item)
            {
                    if(Game1.ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0)
                { // Then we're in the FIRST StORM TUTORIALS - we don't give the player the Ancient Dice! Since this is just the reward for completing the puzzle.
                }
                else
                {
                    Item item = new Item(CoinValue_OR_ItemID,false); 
                    LootDropList.CollectedItems.Add(item);
                    items += 1;
                    Game1.QuestTracker.questtracker.ItemFound(CoinValue_OR_ItemID);
                }
                
            }
            else if(loottype == LootType.UncutDice)
            {
                // The collected die is a fresh UncutDice, set up on its own rather than taken from
                // the display object.
                UncutDice uncut = new UncutDice();
                uncut.SetUpUncutDice();
                LootDropList.CollectedUncutDice.Add(uncut);
                uncutDice += 1;
            }
            else if (loottype == LootType.DiceShard)
            {
                DiceShard shard = new DiceShard();
                // The collected shard copies the type of the displayed shard, so the player gets
                // what the label showed.
                shard.SetDiceShardType(LootDiceShard.ShardType);
                LootDropList.CollectedDiceShards.Add(shard);
                diceShard += 1;

                Game1.QuestTracker.questtracker.ShardFound(LootDiceShard.ShardType);
            }
            else if (loottype == LootType.Coin)
            {
                // In this method, the coin amount only goes into the Metrics call below.
                Coins = CoinValue_OR_ItemID;
            }
            else if (loottype == LootType.EvolutionCube)
            {
                // The evolution cube is recorded in the player's stats only inside the Nether
                // Realm mode.
                if(GameFlags.InNetherRealmLegendOfEvil == true)
                {
                    localplayer.stats.FoudnEvoCube();
                }
                
            }


      
             Metrics.treasure_chest.Set_Treasure_Chest(Coins,uncutDice,diceShard,items,false,localplayer);
            
        }

        /// <summary>
        /// Picks the 20 by 19 explosion sprite for ExplosionFrame 0 to 7. Values outside that range
        /// keep the current DrawRect.
        /// </summary>
        public void SetExplosionDrawRect()
        {
            if(ExplosionFrame == 0)
            {
                DrawRect = new Rectangle(670, 13, 20, 19);
            }
            if (ExplosionFrame == 1)
            {
                DrawRect = new Rectangle(691, 13, 20, 19);
            }
            if (ExplosionFrame == 2)
            {
                DrawRect = new Rectangle(712, 13, 20, 19);
            }
            if (ExplosionFrame == 3)
            {
                DrawRect = new Rectangle(733, 13, 20, 19);
            }
            if (ExplosionFrame == 4)
            {
                DrawRect = new Rectangle(754, 13, 20, 19);
            }
            if (ExplosionFrame == 5)
            {
                DrawRect = new Rectangle(775, 13, 20, 19);
            }
            if (ExplosionFrame == 6)
            {
                DrawRect = new Rectangle(796, 13, 20, 19);
            }
            if (ExplosionFrame == 7)
            {
                DrawRect = new Rectangle(816, 13, 20, 19);
            }
            // The origin is reset to the bottom centre because the explosion sprite is larger than
            // the 11 by 10 chest. This keeps it standing on the same point.
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
        }

        /// <summary>
        /// Steps the opening frame at most once per call, every FrameRate seconds (0.05 s, so 20
        /// frames per second), until frame 5.
        /// </summary>
        void UpdateAnimation(float DeltaTime)
        {
            if (Opening == true)
            {
                FrameTimer += DeltaTime;

                if (FrameTimer > FrameRate)
                {
                    // The open sound plays on the tick that moves from frame 1 to frame 2. Frame
                    // only rises, so it plays once per opening.
                    if (Frame == 1)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.TreasureRoom_ChestOpen);
                    }
                    // Subtracting instead of zeroing keeps the leftover time, so the frame pace
                    // does not drift with uneven DeltaTime.
                    FrameTimer -= FrameRate;

                    if (Frame < 5)
                    {
                        Frame += 1;
                        SetDrawRectangleForAnmation();
                    }

                  
                }
            }

        }

        public void SetDrawRectangleForAnmation()
        {
                // Opening frames sit 12 px apart from x 189: an 11 px sprite plus a 1 px gap.
                // Frame 5 gives x 249, the open-chest sprite used for already-open chests.
                DrawRect = new Rectangle(189 + 12*Frame, 56, 11, 10);
        }




        public void DrawTreasureChest(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
           
            if (bActive == true)
            {
                // While opening, the shared tap marker is drawn twice: first with its own
                // settings, then again with the TapAlpha2 fade. The chest is drawn after both.
                if(Opening == true)
                {
                    TapToucher.WorldOffsetDraw(pointspritebatch, SpriteSheet);
                    TapToucher.WorldOffsetDraw(pointspritebatch, SpriteSheet, TapToucher.vLocation, 100, 0, true, TapToucher.DrawRect, TapAlpha2, TapToucher.GetColour());
                }
                WorldOffsetDraw(pointspritebatch, SpriteSheet);
              
            }
        }


    

        /// <summary>
        /// Draws the sun rays and the reward label. From frame 2 the rays show, and the text
        /// appears as rewardstringscale grows after frame 5.
        /// </summary>
        public void DrawSunRays(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (bActive == true)
            {
                if (Opening == true && Frame > 1)
                {
                    float Yoffset = 90;

                    sunrays.DrawRays(pointspritebatch,SpriteSheet, Vector2.Zero);



                    // X follows the chest in world space. Y is fixed to the reference screen, so
                    // every chest's label sits at the same height.
                    Vector2 Actualworldpos = Game1.TranslateLocationToWorldOffsetandScale(vLocation);

                    // Title Y is 0.58 of the reference height minus 90 per unit of scale, so the
                    // title rises 270 px as the scale grows to 3. With a height of 1080, it goes
                    // from 626.4 to 356.4.
                    TextFunctions.DrawJustifiedText(rewardstring,
                    rewardstringscale,
                new Vector2(Actualworldpos.X, Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset),
                AwesomeRay.Ray.GetColour(), 1,
                    GameFont, pointspritebatch, true, true);

                    if (containsCoins == true)
                    {
                        // Second line is the localized count prefix plus the coin amount. It sits
                        // 40 px per full scale below the title.
                        TextFunctions.DrawJustifiedText(Localization.GetText(1978)  + CoinValue_OR_ItemID, // "(x" 
                        rewardstringscale * 1.5f,
                    new Vector2(Actualworldpos.X, 40 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)),
                    AwesomeRay.Ray.GetColour(), 1,
                        GameFont, pointspritebatch, true, true);

                        if(specialObjectUnlocked_NotItem == true)
                        {
                            // Icon for the first-level coin reward, 120 px per full scale below
                            // the title. The alpha is scale / 3, so it fades in from 0 to 1.
                            LootItem.Draw(pointspritebatch,  SpriteSheet,
                                new Vector2(Actualworldpos.X,
                            120 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)),
                            4,
                            0,
                            true,
                            LootItem.DrawRect,
                            rewardstringscale * .33333f,
                            Color.White);
                        }
                    }
                    else
                    {
                        if(specialObjectUnlocked_NotItem == false)
                        {
                            // Item loot shows the item name here. It also falls through to the
                            // LootItem icon in the final else below, so items get both a name and
                            // an icon.
                            if (loottype == LootType.Item)
                            {
                                TextFunctions.DrawJustifiedText(ItemArray.itemsArray[CoinValue_OR_ItemID].Name,
                                rewardstringscale * 1.5f,
                            new Vector2(Actualworldpos.X, 40 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)),
                            AwesomeRay.Ray.GetColour(), rewardstringscale * .33333f,
                                GameFont, pointspritebatch, true, true);
                            }
                        }
                        if (loottype == LootType.DiceShard && specialObjectUnlocked_NotItem == false)
                        {
                                TextFunctions.DrawJustifiedText(DiceShard.GetSahrdTypeString(LootDiceShard.ShardType) + Localization.GetText(975), //"Shard" 
                                rewardstringscale * 1.5f,
                            new Vector2(Actualworldpos.X, 40 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)),
                            AwesomeRay.Ray.GetColour(), rewardstringscale * .33333f,
                                GameFont, pointspritebatch, true, true);

                                LootDiceShard.vLocation = new Vector2(Actualworldpos.X, 120 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset));
                                LootDiceShard.scale = rewardstringscale * 1.5f;
                                LootDiceShard.DrawDiceShard(pointspritebatch, SpriteSheet, false, Vector2.Zero);
                        }
                        else
                        {
                            if(loottype == LootType.UncutDice && specialObjectUnlocked_NotItem == false)
                            {
                                    TextFunctions.DrawJustifiedText(Localization.GetText(964), //"Uncut Dice" 
                                rewardstringscale * 1.5f,
                            new Vector2(Actualworldpos.X, 40 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)),
                            AwesomeRay.Ray.GetColour(), rewardstringscale * .33333f,
                                GameFont, pointspritebatch, true, true);




                                    LootUncutDiceForTreasure.vLocation = new Vector2(Actualworldpos.X, 120 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset));
                                    // The uncut die's size follows the text scale, times the
                                    // engine's screen-ratio Y multiplier.
                                    LootUncutDiceForTreasure.scale = rewardstringscale * 1 * SEngine.Sengine.ScreenRationReductionMultiplier.Y;
                                    LootUncutDiceForTreasure.DrawUncutDice(pointspritebatch, Vector2.Zero,SpriteSheet, false);
                            }
                            else if (loottype == LootType.EvolutionCube && specialObjectUnlocked_NotItem == false)
                            {
                                    evolutioncube.scale = 3;
                                    evolutioncube.fAlpha = rewardstringscale * .33333f;
                                    evolutioncube.DrawEvolutionCube(new Vector2(Actualworldpos.X, 120 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)));
                            }
                            else
                            {
                                LootItem.Draw(pointspritebatch, SpriteSheet,
                                new Vector2(Actualworldpos.X,
                            120 * rewardstringscale * .33333f + (Game1.ReferenceScreenRes.Y * 0.58f - (rewardstringscale) * Yoffset)),
                            4,
                            0,
                            true,
                            LootItem.DrawRect,
                            rewardstringscale * .33333f,
                            Color.White);
                            }
                        }
                    }
                }
               

            }

        }



        /// <summary>
        /// Returns how many chests this room gets and sets the two treasure-room flags. The
        /// first-time rule comes first. The scripted room list is used only when that rule gives 0
        /// chests and no flags. PVP then clears everything, while the Nether Realm forces 4 chests
        /// and keeps the flags.
        /// </summary>
        public static int GetIfRoomIsTreasureRoom_AndChestCount(Player localplayer, out bool ThisRoomIsATreasureRoom, out bool TheRoomAfterThisIsATreasureRoom)
        {
            ThisRoomIsATreasureRoom = false;
            TheRoomAfterThisIsATreasureRoom = false;


           int count = CheckFirstTimeComplete(localplayer, out ThisRoomIsATreasureRoom, out TheRoomAfterThisIsATreasureRoom);
            if (count == 0 && ThisRoomIsATreasureRoom == false && TheRoomAfterThisIsATreasureRoom == false)
            {
                count = CheckScriptedTreasureRooms(out ThisRoomIsATreasureRoom, out TheRoomAfterThisIsATreasureRoom);
            }

            if(Game1.PVP_Active == true)
            {
                count = 0;
                ThisRoomIsATreasureRoom = false;
                TheRoomAfterThisIsATreasureRoom = false;
            }
            else if (GameFlags.InNetherRealmLegendOfEvil == true)
            {
                count = 4;
            }
            return count;
        }
        /// <summary>
        /// Scans the scripted treasure-room list. The current room gets 3 chests, or 2 on level 1.
        /// An entry equal to the next room only sets the second flag. A null list gives 0 and no
        /// flags.
        /// </summary>
        static int CheckScriptedTreasureRooms(out bool ThisRoomIsATreasureRoom, out bool TheRoomAfterThisIsATreasureRoom)
        {
            ThisRoomIsATreasureRoom = false;
            TheRoomAfterThisIsATreasureRoom = false;

           

            int count = 0;

            if (Game1.TreasureRoomIndexes != null)
            {
                for (int i = 0; i < Game1.TreasureRoomIndexes.Length; i++)
                {
                    if (Game1.TreasureRoomIndexes[i] == Game1.CurrentRoom)
                    {
                        ThisRoomIsATreasureRoom = true;
                        count = 3;
                        if (Game1.ActiveevelNow == 1)
                        {
                            count = 2;
                        }
                    }
                    else
                        if (Game1.TreasureRoomIndexes[i] == Game1.CurrentRoom + 1)
                    {
                        TheRoomAfterThisIsATreasureRoom = true;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Applies when the active world-map area maps to a zone, that is, when GetWorldZoneToInt
        /// does not return -1. The treasure room is the room numbered MaximumRoomsOnThisLevel. The
        /// count is nonzero here even in ordinary rooms, so the caller then never checks the
        /// scripted rooms.
        /// </summary>
        static int CheckFirstTimeComplete(Player localplayer, out bool ThisRoomIsATreasureRoom, out bool TheRoomAfterThisIsATreasureRoom)
        {
            int count = 0;
            ThisRoomIsATreasureRoom = false;
            TheRoomAfterThisIsATreasureRoom = false;

            if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) != -1)
            {
                count = 10;

                if (Game1.MaximumRoomsOnThisLevel == Game1.CurrentRoom)
                {
                    ThisRoomIsATreasureRoom = true;
                }

                if (Game1.MaximumRoomsOnThisLevel == Game1.CurrentRoom + 1)
                {
                    TheRoomAfterThisIsATreasureRoom = true;
                }



               // Once area 1 is unlocked, the chest count depends on remaining stamina. With
               // StaminaLives 5, for example, 4 or more lives give 10 chests, 2 or 3 give 9, and 1
               // gives 8. With 0 lives, the count stays at the 8 set just above.
               if (Player.UnlockedLevelsPerArea[1] > 0)
                {
                    count = 8;

                        if(Player.StaminaLifeCount_SinglePlayer >= GameBalanceStats.StaminaLives - 1)
                    {
                        count = 10;
                    }
                    else if (Player.StaminaLifeCount_SinglePlayer >= GameBalanceStats.StaminaLives - 3)
                    {
                        count = 9;
                    }
                    else if (Player.StaminaLifeCount_SinglePlayer > 0)
                    {
                        count = 8;
                    }
                }
                else
                {
                    // Before area 1 is unlocked, the count grows with completed area-0 levels: 0
                    // to 3 give 2 chests, 4 or 5 give 3, and more give 5.
                    if (Player.CompletedLevelsPerArea[0] > 5)
                    {
                        count = 5;
                    }
                    else
                        if (Player.CompletedLevelsPerArea[0] > 3)
                    {
                        count = 3;
                    }
                    else
                    {
                        count = 2;
                    }
                }
            }
            return count;
        }
    }
}
