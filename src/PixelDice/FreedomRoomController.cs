/*
 * Runs the scene in which a captured monster is released. Two fixed characters stand by while the
 * monster, held in CharacterSelect_MonsterSellSystem.MonsterBeingSetFree, fades in, walks to a
 * random point dropping loot, pauses, then runs off before the game returns to the menu.
 * SetUpFreedomRoom must be called first, because it builds the characters, lerper and emoticon
 * that the update and draw methods use without checks. UpdateFreedomRoomManagr advances a
 * FreedomState machine once per frame, and DrawFreedomRoomManager renders the result. Loot tallies
 * are sent as one metrics event on leaving.
 */
namespace PixelDice
{
    class FreedomRoomController
    {
        /// <summary>
        /// These are the remaining loot counts for the drop loop. Each is decremented as one item
        /// is spawned, and the branch taken depends on which are still above zero.
        /// </summary>
        int DiceShardsToBeReturned;
        int COinsToSPawn;
        int PhoenixUpsToSpawn;
        int UncutDiceToSpawn;

        GameObject[] Freedomecharacter;

        /// <summary>
        /// The phase only moves forward: CharactersWalkinOn, then
        /// MonsterSpawnedMovingToEmotionPoint, then MonsterPoignantPause, then MonsterExit.
        /// </summary>
        FreedomState state;
        EmoticonForFreeMonster emoticon;
        
        bool MonsterACtive;
        /// <summary>
        /// Counts seconds in the current phase. It is reset on entering the pause and the exit, but
        /// not on entering the walk, so the first two phases share one clock.
        /// </summary>
        float ScreenTimer;
        /// <summary>
        /// Latches true once the exit has fired, so the menu switch, music, fade and metrics call
        /// happen only once even though updates keep running.
        /// </summary>
        bool GameCOmplete;
        float SpawnTimer;

        //for metrics:

        int Loot_Coins_ForMetrics;
        int Loot_PheonixUps_ForMetrics;
        int Loot_UncutDice_ForMetrics;
        int Loot_DIceShard_ForMetrics;
        string FreeMonsterName_ForMetrics;
        int MonsterLevel_ForMetrics;

        LerpHandler_Float lerper;
        public void SetUpFreedomRoom()
        {
            Loot_Coins_ForMetrics = 0;
            Loot_PheonixUps_ForMetrics = 0;
            Loot_UncutDice_ForMetrics = 0;
            Loot_DIceShard_ForMetrics = 0;
            FreeMonsterName_ForMetrics = "";
            MonsterLevel_ForMetrics = -1;

            // Drives a horizontal offset that DrawFreedomRoomManager adds to both characters' X.
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -200, 1);

            GameCOmplete = false;
            emoticon = new EmoticonForFreeMonster();

            SpawnTimer = 0;
            // This is a shared static flag, so monster health bars stay hidden after this scene
            // until other code sets it again.
            Monster.DrawHealthBarsForMonsters = false;
            MonsterACtive = false;

            ScreenTimer = 0;
            // Index 0 uses the fixed ActivistJ rectangle and index 1 uses the rectangle from
            // GetActivistMRect. Each origin's Y is moved to the rectangle's bottom edge, so y = 0
            // puts their lower edge on the ground line.
            Freedomecharacter = new GameObject[2];
            for (int i = 0; i < Freedomecharacter.Length; i++)
            {
                Freedomecharacter[i] = new GameObject();
                if (i == 0)
                {
                    Freedomecharacter[i].DrawRect = CharacterRectangles.ActivistJ;
                }
                else
                {
                    Freedomecharacter[i].DrawRect = CharacterRectangles.GetActivistMRect();
                }

                Freedomecharacter[i].scale = Game1.PixelScale;

                Freedomecharacter[i].SetDrawOriginToCentre();

                Freedomecharacter[i].DrawOrigin.Y = Freedomecharacter[i].DrawRect.Height;
            }
            state = FreedomState.CharactersWalkinOn;
            Freedomecharacter[0].vLocation = new Microsoft.Xna.Framework.Vector2(-90, 0);
            Freedomecharacter[1].vLocation = new Microsoft.Xna.Framework.Vector2(50, 0);


            // Makes a first shard estimate: capture dice minus 2, then a random value from half of
            // that up to one below it, since Next's upper bound is exclusive. For example, 12
            // capture dice give 10, then 5 to 9. GetDropCounts overwrites this when the walk
            // begins.
            DiceShardsToBeReturned = CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.battledata.CaptureDice - 2;
            if (DiceShardsToBeReturned > 0)
            {
                DiceShardsToBeReturned = Game1.Rnd.Next(DiceShardsToBeReturned / 2, DiceShardsToBeReturned);
            }

            // Both the start and the target are x = 100, so the monster stays put until the walk
            // phase sets a new target.
            CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.vLocation = new Microsoft.Xna.Framework.Vector2(100, 0);
            CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.SetTargetWorldPosition(new Microsoft.Xna.Framework.Vector2(100, 0));
            CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.AllowCharacterMovement = true;
            CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.WalkSpeed = 300;
            CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.IsOpponnet = false;

            //Matrics
            FreeMonsterName_ForMetrics = CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.CharacterName;
            MonsterLevel_ForMetrics = CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.battledata.CurrentXPLevel;

        }

        public void UpdateFreedomRoomManagr(float DeltaTime, Game1 Game1Instance, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, ScreenFade screenfade, Player localplayer, ref Microsoft.Xna.Framework.Content.ContentManager MusicMngr)
        {
            // ScreenTimer and the lerper advance every frame, whatever the phase.
            ScreenTimer += DeltaTime;
            lerper.UpdateLerpHandler(DeltaTime);

            // The monster is only updated after activation, so before 0.5 s it neither moves nor
            // animates.
            if (MonsterACtive)
            {
                CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.GenericSmartObjectUpdate(DeltaTime);
                CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.UpdateFlightSin(DeltaTime);
            }
            Game1.TargetWorldOriginandScale.Z = 0.7f;


            if (state == FreedomState.CharactersWalkinOn)
            {

                // At 0.5 s the monster is activated and faded in. At 0.95 s, on the same clock,
                // the walk begins.
                if (ScreenTimer > 0.5f)
                {
                    if (!MonsterACtive)
                    {
                        MonsterACtive = true;
                        CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.SetAlpha(false, 0.3f, 0, 1);
                        
                    }

                    if (ScreenTimer > 0.95f)
                    {
                        

                        state = FreedomState.MonsterSpawnedMovingToEmotionPoint;
                        // Next(300, 700) gives a target x of 300 to 699, which is always past the
                        // x = 150 drop threshold.
                        CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.SetTargetWorldPosition(new Microsoft.Xna.Framework.Vector2(Game1.Rnd.Next(300, 700),0));

                        // The final drop counts are fixed here, replacing the shard estimate made
                        // in setup.
                        GameBalancing_FreeEnemy_ItemDrop.GetDropCounts(CharacterSelect_MonsterSellSystem.MonsterBeingSetFree, out DiceShardsToBeReturned, out UncutDiceToSpawn, out COinsToSPawn, out PhoenixUpsToSpawn);

                    }
                }

            }
            else if (state == FreedomState.MonsterSpawnedMovingToEmotionPoint)
            {

                // Drops appear only while the monster is past x = 150, 100 units above it. Each
                // frame yields at most one item or the single coin batch, so the drops trail the
                // monster as it walks.
                if (CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.vLocation.X > 150)
                {
                    
                    Microsoft.Xna.Framework.Vector2 Loc = CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.vLocation;
                    Loc += new Microsoft.Xna.Framework.Vector2(0, -100);

                    LootObject loot = new LootObject();

                    // Coins wait until shards, uncut dice and phoenix-ups are all used up.
                    if (DiceShardsToBeReturned > 0 ||
                        UncutDiceToSpawn > 0 ||
                        PhoenixUpsToSpawn > 0)
                    {
                        // With all three kinds left, each frame picks one of them with equal
                        // chance from Next(0, 3).
                        if (DiceShardsToBeReturned > 0 &&
                        UncutDiceToSpawn > 0 &&
                        PhoenixUpsToSpawn > 0)
                        {

                        int Rand = Game1.Rnd.Next(0, 3);
                        if (Rand == 0)
                        {
                            UncutDiceToSpawn--;
                                loot.loottype = LootType.UncutDice;
                                loot.NumberOfDuplicates = 1;
                                // The tally rises only when the spawn call returns true, but the
                                // remaining count has already dropped. A failed spawn is therefore
                                // lost from both.
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_UncutDice_ForMetrics++;
                                }
                            }
                        else if (Rand == 1)
                            {
                                   PhoenixUpsToSpawn--;
                                loot.loottype = LootType.PhoenixUp;
                                loot.NumberOfDuplicates = 1;
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_PheonixUps_ForMetrics++;
                                }
                            }
                        else
                           {
                                DiceShardsToBeReturned--;
                                loot.loottype = LootType.DiceShard;
                                loot.NumberOfDuplicates = 1;
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_DIceShard_ForMetrics++;
                                }
                            }
                        }
                        else if (DiceShardsToBeReturned > 0 &&
                        PhoenixUpsToSpawn > 0)
                        {

                            int Rnd = Game1.Rnd.Next(0, 2);
                            if (Rnd == 0)
                            {
                                DiceShardsToBeReturned--;
                                loot.loottype = LootType.DiceShard;
                                loot.NumberOfDuplicates = 1;
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_DIceShard_ForMetrics++;
                                }
                            }
                            else
                            {
                                PhoenixUpsToSpawn--;
                                loot.loottype = LootType.PhoenixUp;
                                loot.NumberOfDuplicates = 1;
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_PheonixUps_ForMetrics++;
                                }
                            }



                        }
                        else if (UncutDiceToSpawn > 0 &&
                        PhoenixUpsToSpawn > 0)
                        {
                            int Rnd = Game1.Rnd.Next(0, 2);
                            if (Rnd == 0)
                            {
                                UncutDiceToSpawn--;
                                loot.loottype = LootType.UncutDice;
                                loot.NumberOfDuplicates = 1;
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_UncutDice_ForMetrics++;
                                }
                            }
                            else if (Rnd == 1)
                            {
                                PhoenixUpsToSpawn--;
                                loot.loottype = LootType.PhoenixUp;
                                loot.NumberOfDuplicates = 1;
                                if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                                {
                                    Loot_PheonixUps_ForMetrics++;
                                }
                            }

                        }
                        else if (DiceShardsToBeReturned > 0)
                        {
                            // When only shards and uncut dice remain, this branch comes before the
                            // uncut-dice branch, so every shard is spawned before any uncut die.
                            DiceShardsToBeReturned--;
                            loot.loottype = LootType.DiceShard;
                            loot.NumberOfDuplicates = 1;
                            if (Game1Instance.SpawnGameCoinsWithValues(1,Loc, loot))
                            {
                                Loot_DIceShard_ForMetrics++;
                            }

                        }
                        else if (UncutDiceToSpawn > 0)
                        {
                            UncutDiceToSpawn--;
                            loot.loottype = LootType.UncutDice;
                            loot.NumberOfDuplicates = 1;
                            if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                            {
                                Loot_UncutDice_ForMetrics++;
                            }

                        }
                        else if (PhoenixUpsToSpawn > 0)
                        {
                            PhoenixUpsToSpawn--;
                            loot.loottype = LootType.PhoenixUp;
                            loot.NumberOfDuplicates = 1;
                            if (Game1Instance.SpawnGameCoinsWithValues(1, Loc, loot))
                            {
                                Loot_PheonixUps_ForMetrics++;
                            }

                        }


                    }
                    else if(COinsToSPawn>0)
                    {
                        // The whole coin count goes out in one call with no loot object. The coin
                        // tally adds it without checking the call's result.
                        Game1Instance.SpawnGameCoinsWithValues(COinsToSPawn, Loc, null);
                        Loot_Coins_ForMetrics += COinsToSPawn;
                        COinsToSPawn = 0;
                    }
                }


                // The positions are compared exactly, so this phase can only end once the
                // monster's location equals its target.
                if (CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.vLocation == CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.GetTargetWorldPosition())
                {
                    if (!emoticon.bActive)
                    {
                        emoticon.ACivateEmoticon();
                    }

                    // Despite its name, this flag is set when any entry in Game1Instance.coins is
                    // still active. The pause begins only once none is.
                    bool AllCoinsHaveFInishedTheirWalk = false;
                    foreach (Coins cn in Game1Instance.coins)
                    {
                        if (cn.bActive)
                        {
                            AllCoinsHaveFInishedTheirWalk = true;
                        }
                    }

                    if (!AllCoinsHaveFInishedTheirWalk)
                    {

                        state = FreedomState.MonsterPoignantPause;
                        // Resetting here makes the pause timed from its own start.
                        ScreenTimer = 0;
                    }
                }


            }
            // This is a plain if, so a tap (a non-negative X in the first tap slot) on the frame
            // the pause begins ends it at once. The 1 s limit cannot, because ScreenTimer was just
            // reset.
            if (state == FreedomState.MonsterPoignantPause)
            {
                if (ScreenTimer > 1 || MultiTouchTapArray[0].X >= 0)
                {
                    state = FreedomState.MonsterExit;
                    // Moves the target 3000 units right of the old target and raises the speed to
                    // 2900. ScreenTimer restarts for the exit's 3 s limit.
                    CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.SetTargetWorldPositionX(CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.GetTargetWorldPosition().X + 3000);
                    CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.WalkSpeed = 2900;
                    ScreenTimer = 0;

                    emoticon.Deactivate();

                }
            }

            if (state == FreedomState.MonsterExit && !GameCOmplete)
            {
                // Leaves after 3 s or on a tap. GameCOmplete keeps this block from running again
                // on later frames.
                if (ScreenTimer > 3 || (MultiTouchTapArray[0].X >= 0 && !GameCOmplete))
                {
                    Game1.nextgamestate = GameState.Menu;
                    GameCOmplete = true;
                    MusicManager.playsong(SongTitle.IntroTrack, ref MusicMngr, true);
                    screenfade.BeginFade(true);

                     // Reports the name and level captured at setup, together with the tallies
                     // gathered during the drop phase.
                     Metrics.release_captured_monster.Set_release_captured_monster(localplayer, FreeMonsterName_ForMetrics, Loot_Coins_ForMetrics, Loot_UncutDice_ForMetrics, Loot_DIceShard_ForMetrics, Loot_PheonixUps_ForMetrics, MonsterLevel_ForMetrics);
                

            }
            }


            // The emoticon updates in every phase. It is activated on reaching the target and
            // deactivated when the exit begins.
            emoticon.UpdateEmoticon(DeltaTime);

        }

        public void DrawFreedomRoomManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet,
            Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet)
        {
            for (int i = 0; i < Freedomecharacter.Length; i++)
            {
                // Each character is drawn shifted by the lerper's value on X only; vLocation
                // itself is not changed.
                Freedomecharacter[i].WorldOffsetDraw(pointspritebatch,SpriteSheet, Freedomecharacter[i].vLocation + new Microsoft.Xna.Framework.Vector2(lerper.Value,0), Freedomecharacter[i].scale, 0,true);
            }
            if (MonsterACtive)
            {
                // The monster is drawn only after activation, matching the guard on its update.
                CharacterSelect_MonsterSellSystem.MonsterBeingSetFree.DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatch, GameFont, 2, HUDSheet);
            }
            // The emoticon draw call runs every frame, with the freed monster passed in.
            emoticon.DrawEmoticon(CharacterSelect_MonsterSellSystem.MonsterBeingSetFree, pointspritebatch, SpriteSheet);

        }

        }
}
