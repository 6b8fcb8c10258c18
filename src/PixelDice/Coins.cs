/*
 * Runs one pooled piece of dropped loot: a coin, a purple or green gem, or a wrapped item, shard,
 * uncut dice, trophy dice, PhoenixUp or building material that is thrown out, bounces, fades and
 * can be collected. SpawnCoins only takes an inactive instance, resets its state, builds the
 * wrapped loot object and records it in the LootDropList missed lists. Each frame UpdateCoins
 * first runs UpdateCoinCollection for touch magnet pickup, then applies gravity, bounce and the
 * lifetime fade, then advances the animation. AddCollectedItemsToPlayer is the single point where
 * loot moves from the missed to the collected lists or coin value reaches the player. DrawCoins
 * either draws the wrapped loot object or the coin and gem sprite frame chosen by
 * GetAnimFrameDrawRect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using PixelDice.RiskyDice;

namespace PixelDice
{
    class Coins : GameObject
    {



        /// <summary>
        /// Downward acceleration in world units per second squared; Y grows downward, so positive
        /// velocity falls.
        /// </summary>
        static float Gravity = 1600;

        /// <summary>
        /// Seconds per animation frame; see SetAnimationSpeed for the random range.
        /// </summary>
        public float AnimationSpeed;
        float AnimationTimer;
        bool JewelNotCoin;
        bool GreenGem_NotPurple;
        int Frame;

        /// <summary>
        /// Total seconds since spawn; unlike LifeTimer it keeps counting while the coin is held by
        /// the finger magnet, so it forces a fade even then.
        /// </summary>
        float FullLifeForForceFade = 0;
        /// <summary>
        /// Remaining seconds before the fade starts; counts down only while the coin is under its
        /// own physics.
        /// </summary>
        public float LifeTimer;
        /// <summary>
        /// World Y of the ground line the coin lands on; SpawnCoins recomputes it, so the
        /// constructor value only lasts for coins that are never spawned.
        /// </summary>
        public int TargetHeight;
        int value;
        bool AttachedToFingerMagnet = false;
        /// <summary>
        /// Lifetime at spawn, used by UpdateCoinCollection to wait half a second before a coin can
        /// be picked up.
        /// </summary>
        float LifeTimerOriginalValue;

        public Vector2 Velocity;
        LootType loottype;
        /// <summary>
        /// Static field that this class never assigns, so it stays null and makes the short
        /// SpawnCoins overload take the coin or gem path.
        /// </summary>
        static LootObject NulllootObj_CSharp3;
        bool BlockCollection = false;
        
        TrophyDice DropTrophyDice = null;
        UncutDice Drop_uncutdice = null;
        BuildingMaterial Drop_buildingmaterial = null;
        DiceShard Drop_diceshard = null;
        Item Drop_item = null;
        PhoenixUp_LootItem phoenixup = null;

        /// <summary>
        /// Read at spawn time only; when set, coins fly right with the fixed speeds in SpawnCoins
        /// instead of a random spread.
        /// </summary>
        internal static bool RiskyDiceSpawn = false;
        static bool UseNewOneTouchCollectableSystem = true;

        /// <summary>
        /// Static coins skip physics, lifetime and fading but still animate and can be collected.
        /// </summary>
        public bool StaticCoin;
        Vector2 TargetPositionForCollection = Vector2.Zero;
        bool IsBeingAutoCollected = false;
        /// <summary>
        /// Linear lerp factor from 0 to 1 used to pull an auto-collected coin toward its target.
        /// </summary>
        float SinTimerForLerp = 0;

        public Coins(int targetheight)
        {
            DrawtoRectangle = true;
            TargetHeight = targetheight;
            StaticCoin = false;
            loottype = LootType.Coin;
        }

        public bool SpawnCoins(Vector2 SourceLocation, Random Rnd, int Coin_Purple_Green, bool SpawnWideSpread)
        {
           // Forwards with NulllootObj_CSharp3, which is null, so Coin_Purple_Green alone picks
           // the coin or gem type.
           bool success =  SpawnCoins(SourceLocation, Rnd, Coin_Purple_Green, SpawnWideSpread, NulllootObj_CSharp3);
            return success;
        }

        public bool SpawnCoins(Vector2 SourceLocation, Random Rnd, int Coin_Purple_Green, bool SpawnWideSpread, LootObject lootobject)
        {
            bool success = false;

            // Only an inactive instance accepts a spawn; an active one returns false and is left
            // untouched, which lets callers walk a pool until one succeeds.
            if (bActive == false)
            {
                FullLifeForForceFade = 0;
                IsBeingAutoCollected = false;
                SinTimerForLerp = 0;
                Game1.PlaySpecificSoundEffect(SoundEffectType.CoinBounce);
                BlockCollection = false;
                // Next excludes its upper bound, so the lifetime is 2.5 to 4.4 seconds before any
                // multiplier.
                LifeTimer = Rnd.Next(25, 45);
                LifeTimer *= 0.1f;
                TargetHeight = 0;
                scale = Game1.PixelScale * 0.5f;
                loottype = LootType.Coin;

                if (lootobject != null)
                {
                    loottype = lootobject.loottype;
                    if (loottype == LootType.Item)
                    {
                        Drop_item = new Item(lootobject.ItemID, false);
                        Drop_item.scale = scale;
                        Drop_item.SetDrawOriginToCentre();
                        TargetHeight = 0;
                        // The first assignment is overwritten here; the ground line is offset by
                        // half the item's scaled height.
                        TargetHeight = (int)(Drop_item.DrawRect.Height * 0.5f * scale);
                        LifeTimer *= GameBalanceStats.ItemLifeTimeLultiplier;

                        // Loot is counted as missed at spawn and is moved to the collected list
                        // only in AddCollectedItemsToPlayer, so anything that fades uncollected
                        // stays missed; the quest tracker is told on drop, not on pickup.
                        LootDropList.MissedItems.Add(Drop_item);
                        Game1.QuestTracker.questtracker.ItemFound(lootobject.ItemID);
                    }
                    else if (loottype == LootType.DiceShard)
                    {
                        Game1.QuestTracker.questtracker.ShardFound(lootobject.diceShardType);
                        Drop_diceshard = new DiceShard();
                        Drop_diceshard.SetDiceShardType(lootobject.diceShardType);
                        Drop_diceshard.scale = scale;
                        // Negative offset, unlike the other loot types, so the shard rests half
                        // its height above the zero line.
                        TargetHeight = -(int)(Drop_diceshard.DrawRect.Height * 0.5f * scale);
                        LifeTimer *= GameBalanceStats.ItemLifeTimeLultiplier;
                        LootDropList.MissedDiceShards.Add(Drop_diceshard);
                    }
                    else if (loottype == LootType.UncutDice)
                    {
                        Drop_uncutdice = new UncutDice();
                        Drop_uncutdice.SetUpUncutDice();
                        // Halves the scale for uncut dice; in gameplay UpdateCoins later replaces
                        // scale each frame for this type.
                        scale *= 0.5f;
                        Drop_uncutdice.scale = scale;
                        TargetHeight = (int)(Drop_uncutdice.DrawRect.Height * 0.5f * scale);
                        LifeTimer *= GameBalanceStats.ItemLifeTimeLultiplier;

                        LootDropList.MissedUncutDice.Add(Drop_uncutdice);
                    }
                    else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                    {
                        DropTrophyDice = new TrophyDice(false, Vector2.Zero, 2.0f);
                        DropTrophyDice.DrawOrigin.Y += 3;
                        LootDropList.MissedTrophyDice.Add(DropTrophyDice);
                        TargetHeight = 0;

                        if(loottype == LootType.BonusTrophyDice)
                        {
                            DropTrophyDice.SetToBonusTrophy();
                        }
                    }
                    else if (loottype == LootType.PhoenixUp)
                    {
                        phoenixup = new PhoenixUp_LootItem();
                        LootDropList.MissedPhoenixUps.Add(phoenixup);
                        TargetHeight = 0;
                    }
                    else if (loottype == LootType.BuildingMaterials)
                    {
                        Drop_buildingmaterial = new BuildingMaterial();
                        LootDropList.MissedBuildingMaterials.Add(Drop_buildingmaterial);
                        TargetHeight = 0;
                    }
                }
                else if (Coin_Purple_Green == 0)
                {
                    loottype = LootType.Coin;
                }
                else if (Coin_Purple_Green == 1)
                {
                    loottype = LootType.Purple_Tanzanyte_Gem;
                }
                else if (Coin_Purple_Green == 2)
                {
                    loottype = LootType.Green_Diamond_Gem;
                }

                if (Game1.FeatureEnabled_CoinAutoCollect)
                {
                    // With auto-collect the lifetime shrinks, e.g. 4.0 becomes 1.8; the 3 second
                    // cap only bites when an item multiplier has raised it.
                    LifeTimer *= 0.45f;
                    LifeTimer = Math.Min(3.0f, LifeTimer);
                }

              
                // Stored after every multiplier so the pickup delay is measured from the final
                // lifetime.
                LifeTimerOriginalValue = LifeTimer;

                SetAlpha(false, 0, 1, 1);
                SetAnimationSpeed();
                vLocation = SourceLocation;
                bActive = true;
                success = true;
                // Random starting frame 0 to 5 so coins spawned together do not animate in step.
                Frame = Rnd.Next(0, 6);
               
                {
                    // Horizontal speed in [-100, 100) or [-300, 300) for a wide spread; vertical
                    // speed between -1000 and -600, which is upward.
                    float velx = Rnd.Next(-100, 100);
                    if(SpawnWideSpread)
                    {
                        velx = Rnd.Next(-300, 300); 
                    }
                    float vely = -Rnd.Next(600, 1000);

                    if(RiskyDiceSpawn)
                    {
                        // Risky dice spawns ignore the random spread: 600 to 699 rightward,
                        // divided by the world zoom Z (Z = 0.5 doubles it) or cut to a tenth, e.g.
                        // 650 becomes 65.
                        velx = Rnd.Next(600, 700);
                        if (RiskyDiceController.SpawnWithVelocityToMonster)
                        {
                            velx *= 1.0f / Game1.WorldOriginandScale.Z;
                        }
                        else
                        {
                            velx *= 0.1f;
                        }
                    }

                    Velocity = new Vector2(velx, vely);
                }


                // Gems are thrown slower than coins: purple at 0.6 and green at 0.9 of the rolled
                // velocity.
                if (Coin_Purple_Green == 1)
                {
                    JewelNotCoin = true;
                    GreenGem_NotPurple = false;
                    Velocity *= 0.6f;
                }
                else if (Coin_Purple_Green == 2)
                {
                    JewelNotCoin = true;
                    GreenGem_NotPurple = true;
                    Velocity *= 0.9f;
                }
                else
                {
                    GreenGem_NotPurple = false;
                    JewelNotCoin = false;
                }

                // Amount added to the player on pickup: coin 1, purple 10, green 25; other loot
                // types add no coins.
                value = 1;
                if (Coin_Purple_Green == 1)
                {
                    value = 10;
                }
                else if (Coin_Purple_Green == 2)
                {
                    value = 25;
                }

                // Must run after the loot object is built, since for shards, uncut dice and items
                // DrawRect is copied from it.
                GetAnimFrameDrawRect();

                AttachedToFingerMagnet = false;

                if(loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                {
                    // Trophy dice spread 3.2 times wider horizontally than other loot.
                    Velocity.X *= 3.2f;
                }
            }

            return success;
        }

        /// <summary>
        /// Activates the coin without SpawnCoins, so position, velocity, lifetime and loot type
        /// keep whatever values they already hold.
        /// </summary>
        public void SetUpStaticCoin()
        {

            bActive = true;
            AnimationSpeed = 0.1f;
        }
        

        void SetAnimationSpeed()
        {
            // Next excludes 30, so the frame time is 0.10 to 0.29 seconds.
            AnimationSpeed = Game1.Rnd.Next(10, 30);
            AnimationSpeed *= 0.01f;
        }


        /// <summary>
        /// Returns the coin value credited to the player this frame, 0 when nothing was collected
        /// or the loot was not coins or gems.
        /// </summary>
        public int UpdateCoins(float DeltaTime, bool TapToCollect, Vector2[] MultTouchTouchLocations, Player localplayer)
        {
            int coinsadded = 0;

            if (bActive == true)
            {
                FullLifeForForceFade += DeltaTime;

                float DiceSpawnTimeDivision = 1.0f;

                if (Game1.ActiveevelNow == 403 || Game1.ActiveevelNow == 404)
                {
                    // On levels 403 and 404 movement and gravity run at 0.3 speed, slowing the
                    // whole flight; the lifetime countdown is not slowed.
                    DiceSpawnTimeDivision = 0.3f;
                }


                if (Game1.gamestate == GameState.Game)
                {
                    if (loottype == LootType.Coin || loottype == LootType.Purple_Tanzanyte_Gem || loottype == LootType.Green_Diamond_Gem || loottype == LootType.Item ||
                        loottype == LootType.TrophyDice || loottype == LootType.UncutDice || loottype == LootType.BonusTrophyDice || loottype == LootType.BuildingMaterials)
                    {
                        // In gameplay the scale is reset every frame for these types; below zoom
                        // 0.3 it grows to stay visible, e.g. Z = 0.2 gives 4 + 70 * 0.1 = 11,
                        // capped at 20 once Z falls to about 0.071.
                        scale = 4;
                        if (Game1.WorldOriginandScale.Z < 0.3f)
                        {
                            scale = 4 + 70 * (0.3f - Game1.WorldOriginandScale.Z);
                            scale = Math.Min(20, scale);
                        }
                    }
                }

                // Collection runs before physics so a coin grabbed by the magnet this frame skips
                // gravity and bounce.
                coinsadded = UpdateCoinCollection(TapToCollect, localplayer, MultTouchTouchLocations, DeltaTime, Game1.Rnd);

                if (loottype == LootType.Item && Drop_item != null)
                {
                    Drop_item.UpdateColours(DeltaTime);
                }
                else if (loottype == LootType.DiceShard && Drop_diceshard != null)
                {
                    Drop_diceshard.UpdateDiceShard(DeltaTime);
                }
                else if (loottype == LootType.UncutDice && Drop_uncutdice != null)
                {
                    Drop_uncutdice.UpdateUncutDice(DeltaTime);
                }
                else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                {
                    DropTrophyDice.UpdateTrophyDice();
                }

                UpdateColours(DeltaTime);

                if (StaticCoin == false)
                {

                    // While held by the finger magnet, gravity, motion and the lifetime countdown
                    // are paused.
                    if(AttachedToFingerMagnet == false)
                    { 
                        LifeTimer -= DeltaTime;
                        vLocation += Velocity * DeltaTime * DiceSpawnTimeDivision;
                        Velocity.Y += Gravity * DeltaTime * DiceSpawnTimeDivision;
                        Velocity.X *= 0.9999f;
                        // Crossing the ground line clamps the coin onto it and cuts horizontal
                        // speed to a tenth, so it slides only a little after each landing.
                        if (vLocation.Y > TargetHeight)
                        {
                            Velocity.X *= 0.1f;
                            vLocation.Y = TargetHeight;

                            // Each bounce keeps 40 percent of the vertical speed, e.g. landing at
                            // 800 rebounds at -320; a rebound under 50 is zeroed so the coin
                            // settles and the bounce sound stops.
                            Velocity.Y = -Velocity.Y * 0.4f;

                            if (Math.Abs(Velocity.Y) < 50)
                            {
                                Velocity.Y = 0;
                            }
                            else
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.CoinBounce);
                            }
                        }
                    }


                    float force_fade_time = 5.0f;

                    if(Game1.FeatureEnabled_CoinAutoCollect)
                    {
                        force_fade_time = 4.0f;
                    }

                    // The fade starts when the lifetime runs out or the total age passes 5 seconds
                    // (4 with auto-collect), and only while the target alpha is not yet zero.
                    if ((LifeTimer < 0 && fTargetAlpha != 0) || (FullLifeForForceFade > force_fade_time && fTargetAlpha != 0))
                    {
                        SetAlpha(true, 0.5f, 0, 0);
                    }

                    if (fAlpha == 0)
                    {
                        // With auto-collect, loot that fades out is credited to the player instead
                        // of being lost.
                        bActive = false;

                        if(Game1.FeatureEnabled_CoinAutoCollect)
                        coinsadded = AddCollectedItemsToPlayer(localplayer);
                    }
                }

                // Runs for static coins too, so they still animate.
                UpdateCoinAnimation(DeltaTime);
            }
            return coinsadded;
        }

        /// <summary>
        /// Advances at most one frame per call.
        /// </summary>
        public void UpdateCoinAnimation(float DeltaTime)
        {
            AnimationTimer += DeltaTime;
            if (AnimationTimer > AnimationSpeed)
            {
                Frame++;
                GetAnimFrameDrawRect();

                AnimationTimer -= AnimationSpeed;
                // If the timer is still more than one period behind, for example after a long
                // stall, it is dropped to zero instead of catching up over later frames.
                if (AnimationTimer > AnimationSpeed)
                {
                    AnimationTimer = 0;
                }
            }
        }

        /// <summary>
        /// Loot types not handled in the first branches, such as trophy dice, PhoenixUp and
        /// building materials, fall through to the coin or gem rectangle chosen by
        /// Coin_Purple_Green.
        /// </summary>
        void GetAnimFrameDrawRect()
        {
            // Relies on SpawnCoins having created the shard for this loot type.
            if (loottype == LootType.DiceShard)
            {
                DrawRect = Drop_diceshard.DrawRect;
                SetDrawOriginToCentre();
                return;
            }
            if (loottype == LootType.UncutDice)
            {
                DrawRect = Drop_uncutdice.DrawRect;
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height;
                return;
            }
            else if (loottype == LootType.Item && Drop_item != null)
            {
                DrawRect = Drop_item.DrawRect;
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height;
                return;
            }
            if (JewelNotCoin == true)
            {
                // Gem frames above 3 keep showing frame 3, so the cycle 0 to 6 shows three
                // changing frames and then holds the last for four ticks.
                int TheFrame = Frame;
                if (TheFrame > 3)
                {
                    TheFrame = 3;
                }

                if (Frame > 6)
                {
                    Frame = 0;
                }
                if (GreenGem_NotPurple == true)
                {
                    DrawRect = new Rectangle(322 + 14 * TheFrame, 39, 13, 13);
                    SetDrawOriginToCentre();
                    DrawOrigin.Y = 13;
                }
                else
                {
                    DrawRect = new Rectangle(191 + 12 * TheFrame, 70, 11, 16);
                    SetDrawOriginToCentre();
                    DrawOrigin.Y = 16;
                }
            }
            else
            {
                if (Frame > 5)
                {
                    Frame = 0;
                }



                // Coin frames 0 to 5 step 10 pixels across the sheet; the origin is set to the
                // bottom centre so the sprite rests on the ground line.
                DrawRect = new Rectangle(192 + 10 * Frame, 88, 8, 8);
                SetDrawOriginToCentre();
                DrawOrigin.Y = 8;
            }
        }


        /// <summary>
        /// Deactivates first, so the object returns to the pool however it is called; the money
        /// sound plays for every loot type.
        /// </summary>
        public int AddCollectedItemsToPlayer(Player localplayer)
        {
            int added = 0;
            bActive = false;

            if (loottype == LootType.Item)
            {
                LootDropList.CollectedItems.Add(Drop_item);
                LootDropList.MissedItems.Remove(Drop_item);
            }
            else if (loottype == LootType.DiceShard)
            {
                LootDropList.CollectedDiceShards.Add(Drop_diceshard);
                LootDropList.MissedDiceShards.Remove(Drop_diceshard);
            }
            else if (loottype == LootType.UncutDice)
            {
                LootDropList.CollectedUncutDice.Add(Drop_uncutdice);
                LootDropList.MissedUncutDice.Remove(Drop_uncutdice);
            }
            else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
            {
                LootDropList.CollectedTrophyDice.Add(DropTrophyDice);
                LootDropList.MissedTrophyDice.Remove(DropTrophyDice);
            }
            else if (loottype == LootType.PhoenixUp)
            {
                LootDropList.CollectedPhoenixUps.Add(phoenixup);
                LootDropList.MissedPhoenixUps.Remove(phoenixup);
            }
            else if (loottype == LootType.BuildingMaterials)
            {
                LootDropList.CollectedBuildingMaterials.Add(Drop_buildingmaterial);
                LootDropList.MissedBuildingMaterials.Remove(Drop_buildingmaterial);
            }
            else
            {
                // Only coins and gems change the player's balance and produce a non-zero return
                // value.
                localplayer.AddOrRemoveCoins(value);
                added = value;

            }

            Game1.PlaySpecificSoundEffect(SoundEffectType.MoneySound);

            return added;
        }

        /// <summary>
        /// Does nothing when auto-collect is on or TapToCollect is false; touch slots with a
        /// negative X are treated as empty.
        /// </summary>
        public int UpdateCoinCollection(bool TapToCollect, Player localplayer, Vector2[] MultTouchTouchLocations, float DeltaTime, Random Rnd)
        {
            int addedamount = 0;

            if (Game1.FeatureEnabled_CoinAutoCollect == false)
            {
                if (TapToCollect)
                {
                    bool OldMouseMethod = false;
                    if (OldMouseMethod)
                    {
                        for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                        {
                            if (MultTouchTouchLocations[i].X >= 0)
                            {
                                Vector2 ptcheck = Game1.TranslateLocationToWorldOffsetandScale(vLocation - new Vector2(0, DrawOrigin.Y * scale * 0.5f));
                                float one = Game1.WorldOriginandScale.Z;
                                bool hit = MathStuff.CheckPointCollision(true, ptcheck, scale * Game1.WorldOriginandScale.Z, DrawRect.Width, DrawRect.Height * 2, MultTouchTouchLocations[i]);

                                if (hit)
                                {
                                    bActive = false;
                                    localplayer.AddOrRemoveCoins(value);

                                    addedamount = value;
                                }
                            }
                        }
                    }
                    else
                    {
                        bool CoinMagnetting = true;
                        float MagnetRange = 200;

                        if (UseNewOneTouchCollectableSystem)
                        {
                            MagnetRange = 350;
                        }

                        // Pickup waits until at least half a second of lifetime has been used, so
                        // fresh coins fly out before they can be grabbed.
                        if (LifeTimer < (LifeTimerOriginalValue - 0.5f) && BlockCollection == false)
                        {
                            // Test point half the draw height above the coin's base, translated
                            // into the same space as the touch locations.
                            Vector2 ptcheck = Game1.TranslateLocationToWorldOffsetandScale(vLocation - new Vector2(0, DrawOrigin.Y * scale * 0.5f));


                            // A coin already attached or being pulled in is not scanned again; any
                            // active touch within MagnetRange (350 with the one-touch system)
                            // attaches it.
                            if (AttachedToFingerMagnet == false && IsBeingAutoCollected == false)
                            {
                                for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                                {
                                    if (MultTouchTouchLocations[i].X >= 0)
                                    {
                                        float distance = (ptcheck - MultTouchTouchLocations[i]).Length();
                                        if (distance < MagnetRange)
                                        {
                                            AttachedToFingerMagnet = true;
                                        }
                                    }
                                }
                            }

                            if (AttachedToFingerMagnet == true)
                            {
                                bool VelocityIsFarAway = false;
                                for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                                {
                                    if (VelocityIsFarAway == false)
                                    {
                                        if (MultTouchTouchLocations[i].X >= 0)
                                        {
                                            if (UseNewOneTouchCollectableSystem)
                                            {
                                                // Each valid touch overwrites the target, so the
                                                // last active touch wins; the target is converted
                                                // back into world space for the lerp below.
                                                TargetPositionForCollection = MultTouchTouchLocations[i];
                                                IsBeingAutoCollected = true;
                                                Velocity = (MultTouchTouchLocations[i] - ptcheck);
                                                TargetPositionForCollection = Game1.TranslateInputToWorldOffsetandScale(TargetPositionForCollection);
                                            }
                                            else
                                            {
                                                // The other path follows only the first active touch
                                                // and moves the coin by a share of the remaining
                                                // distance.
                                                VelocityIsFarAway = true;

                                                if (VelocityIsFarAway == true)
                                                {
                                                    Velocity = (MultTouchTouchLocations[i] - ptcheck);
                                                    float len = Velocity.Length();

                                                    // Far away, the step is scaled by frame time; close
                                                    // in, the step shrinks with distance, e.g. a gap of
                                                    // 45 moves 22.5 screen units, divided by zoom to get
                                                    // world units.
                                                    if (len > 50)
                                                    {

                                                        Velocity *= DeltaTime * 10.0f;
                                                    }
                                                    else if (len > 40)
                                                    {
                                                        Velocity *= 0.5f;
                                                    }
                                                    else if (len > 30)
                                                    {
                                                        Velocity *= 0.75f;
                                                    }
                                                    else if (len > 20)
                                                    {
                                                        Velocity *= 0.8f;
                                                    }
                                                    else if (len > 10)
                                                    {
                                                        Velocity *= 0.9f;
                                                    }

                                                    vLocation += Velocity / Game1.WorldOriginandScale.Z;

                                                    if ((MultTouchTouchLocations[i] - ptcheck).Length() < (5 * Game1.WorldOriginandScale.Z))
                                                    {
                                                        addedamount = AddCollectedItemsToPlayer(localplayer);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Once pulling starts it continues toward the stored target even
                                // after the finger lifts, since IsBeingAutoCollected is never
                                // cleared here.
                                if(IsBeingAutoCollected)
                                {
                                    vLocation += (TargetPositionForCollection - vLocation) * SinTimerForLerp;
                                    // Grows by 7 per second, so at 60 frames per second it reaches
                                    // 1 after about nine frames and the coin lands on the target;
                                    // on the first frame it is 0 and the coin does not move.
                                    SinTimerForLerp += DeltaTime * 7f;
                                    if(SinTimerForLerp > 1.0f)
                                    {
                                        SinTimerForLerp = 1.0f;
                                    }

                                    float distance = (vLocation - TargetPositionForCollection).Length();

                                    // Collected within 5 world units of the target.
                                    if (distance < 5)
                                    {
                                        addedamount = AddCollectedItemsToPlayer(localplayer);
                                    }

                                }
                                else if (VelocityIsFarAway == false)
                                {
                                    // With no active touch left, the coin detaches and is flung
                                    // with its last velocity scaled up.
                                    AttachedToFingerMagnet = false;

                                    // Random factor between 48 and about 72; vertical gets half of
                                    // it, then both components are clamped to plus or minus 500.
                                    float RanModifier = Rnd.Next(800, 1200) * 0.06f;


                                    Velocity.X *= RanModifier;
                                    Velocity.Y *= RanModifier * 0.5f;

                                    Velocity.X = MathHelper.Clamp(Velocity.X, -500, 500);

                                    // When a clamp hits the limit the horizontal speed gets up to
                                    // 90 units of random jitter, applied to X for both clamps.
                                    if (Math.Abs(Velocity.X) == 500)
                                    {
                                        Velocity.X -= Rnd.Next(-90, 90);
                                    }


                                    Velocity.Y = MathHelper.Clamp(Velocity.Y, -500, 500);

                                    if (Math.Abs(Velocity.Y) == 500)
                                    {
                                        Velocity.X -= Rnd.Next(-90, 90);
                                    }
                                }                               
                            }
                        }
                    }
                }
            }


            return addedamount;
        }

        public void DrawCoins(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool MenuCoins)
        {
            DrawCoins(pointspritebatch, SpriteSheet, MenuCoins, Vector2.Zero);
        }

        /// <summary>
        /// Nothing is drawn when inactive; Offset is used only on the menu path.
        /// </summary>
        public void DrawCoins(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool MenuCoins, Vector2 Offset)
        {
            if (bActive)
            {
                if (MenuCoins)
                {
                    // Menu coins draw the current frame at vLocation plus Offset with the object's
                    // own colour.
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha, GetColour());
                }
                else
                {
                    if (loottype == LootType.DiceShard)
                    {
                        Drop_diceshard.WorldDrawAsLootDrop(vLocation, pointspritebatch, SpriteSheet, scale, fAlpha);
                        return;
                    }
                    if (loottype == LootType.UncutDice)
                    {
                        // DrawOrigin scaled is subtracted to turn the bottom-centre position into
                        // the position these loot draw methods receive.
                        Drop_uncutdice.WorldDrawAsLootDrop(vLocation -DrawOrigin*scale, pointspritebatch, SpriteSheet, scale, fAlpha, false);
                        return;
                    }
                    else if (loottype == LootType.Item)
                    {
                        Drop_item.WorldDrawAsLootDrop(vLocation - DrawOrigin * scale, pointspritebatch, SpriteSheet, scale, fAlpha);
                        return;
                    }
                    else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                    {
                        DropTrophyDice.WorldDrawAsLoot(vLocation - DrawOrigin * scale, pointspritebatch, SpriteSheet, scale, fAlpha);
                        return;
                    }
                    else if (loottype == LootType.PhoenixUp)
                    {
                        // PhoenixUp and building materials draw at a fixed scale of 4 with their
                        // own DrawRect and white tint.
                        phoenixup.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation - DrawOrigin * scale, 4, 0, true, phoenixup.DrawRect, fAlpha, Color.White);
                        return;
                    }
                    else if (loottype == LootType.BuildingMaterials)
                    {
                        Drop_buildingmaterial.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation - DrawOrigin * scale, 4, 0, true, Drop_buildingmaterial.DrawRect, fAlpha, Color.White);
                        return;
                    }
                    // Coins and gems reach this point and draw through the base world-offset draw
                    // with the frame from GetAnimFrameDrawRect.
                    WorldOffsetDraw(pointspritebatch, SpriteSheet);
                }
            }
        }
    }
}
