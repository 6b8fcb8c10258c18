/*
 * Drives the dice smasher screens. It shows a panel that previews the shards and per-rarity odds
 * for the current number of dice to smash, a random shop message, an OK button, and the post-smash
 * animation that sends won shards into an inventory. DiceSmasherProbabilityDisplay keeps all its
 * state in static fields. SetUpScreen runs first, AddDiceToFrame and RemoveDiceFromFrame react to
 * changes in the dice count, and UpdateDiceSmasherProbability and DrawDiceSmasherProbability run
 * per tick. Its odds come from GameBalancing_DiceSmasher_PercentageChanceOfSuccess, keyed on
 * DiceMachineClass.NumberOfDiceToSmash. ShardRewardController steps through three stages and
 * returns true from its update once, when every shard has launched.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Lerp;
namespace PixelDice
{
    /// <summary>
    /// All members are static, so there is one shared panel. SetUpScreen must run before any update
    /// or draw, because it allocates every array and lerper the other methods index into.
    /// </summary>
    class DiceSmasherProbabilityDisplay
    {
        /// <summary>
        /// Panel placed at (40,40) with size 560x200. Its size sets the grid spacing and its
        /// location anchors every shard slot.
        /// </summary>
        static FF_Frame totalPotentialShardsFrame;
        /// <summary>
        /// Grid of 20 shard slots. AddDiceToFrame fades in the slots up to the current shard count.
        /// </summary>
        static DiceShard[] diceShardsInFrame;
        /// <summary>
        /// Rarity icons in the order common, rare, ultra. The same index is used for
        /// diceShardPercentageType, diceShardPercentageNumber and numberLerpers.
        /// </summary>
        static DiceShard[] diceShardPercentage;
        static string[] diceShardPercentageType;
        /// <summary>
        /// Percentage text, rebuilt by updateValues from the animated values.
        /// </summary>
        static string[] diceShardPercentageNumber;
        /// <summary>
        /// Two localized lines drawn for the no-dice case, positioned vertically by stringLerper.
        /// </summary>
        static string NoDice1 = SEngine.Localization.Localization.GetText(1546);
        static string NoDice2 = SEngine.Localization.Localization.GetText(1547);
        static int rows;
        static int maxShardsPerRow;
        static float scaleToUse;
        /// <summary>
        /// Its Value is added to the Y of the header, grid, icons and percentages in the draw, so
        /// it slides the whole panel vertically.
        /// </summary>
        static LerpHandler_Float frameLerper;
        /// <summary>
        /// Vertical offset used only by the two no-dice lines.
        /// </summary>
        static LerpHandler_Float stringLerper;
        /// <summary>
        /// Animated percentages held in tenths of a percent, so 845 displays as 84.5%.
        /// </summary>
        static NumberLerp[] numberLerpers;
        static string frameHeader;
        static float XBuffer;
        static float YBuffer;
        /// <summary>
        /// Outputs of GetPercentageChanceFromSmashV2, refreshed by every method that calls it.
        /// Ultra is a whole-number percentage, while rare can be fractional.
        /// </summary>
        static int numShardsReceived;
        static int ultraRarePercentage;
        static float rarePercentage;

        static string dicePercentageHeader = "Chance of Obtaining";
        static int rareMinimum;
        static int ultraMinimum;
        static int factorial;
        /// <summary>
        /// Five dice stacked in one spot that take turns being visible in the rare slot.
        /// </summary>
        static DiceShard[] diceCrossFade;
        public static void SetUpScreen()
        {
            // Loads the shard count and odds for the current number of dice into the static
            // fields.
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived,
                out ultraRarePercentage,
                out rarePercentage,
                DiceMachineClass.NumberOfDiceToSmash,
                out rareMinimum,
                out ultraMinimum,
                out factorial);

            totalPotentialShardsFrame = new FF_Frame(new Vector2(40, 40), new Vector2(560, 200), 1f);
            diceShardsInFrame = new DiceShard[20];
            diceShardPercentage = new DiceShard[3];
            diceCrossFade = new DiceShard[5];
            diceShardPercentageType = new string[] {
                "Common",
                "Rare",
                "Ultra"};
            diceShardPercentageNumber = new string[3];
            frameLerper = new LerpHandler_Float();
            numberLerpers = new NumberLerp[3];
            stringLerper = new LerpHandler_Float();
            frameLerper.SetLerp(false, 500, 0f, 2f);
            stringLerper.SetLerp(false, -500, 0f, 2f);
            
            // Order matters: the grid step sets scaleToUse, which the icon step copies, and the
            // cross-fade step positions its dice from the first icon's location.
            setUpDiceShardsInFrame();
            setUpDiceShardPercentageStuff();
            setUpCrossFadeDice();
        }
        public static void setUpDiceShardsInFrame()
        {
            maxShardsPerRow = 10;
            // Rounds up: 20 possible shards gives 2 rows, 21 would give 3. The loop writes rows*10
            // entries, so the 20-element array holds at most two rows.
            rows = GameBalancing.totalPossibleNumberOfShardsObtainedFromSmashing / maxShardsPerRow;
            if (GameBalancing.totalPossibleNumberOfShardsObtainedFromSmashing % maxShardsPerRow != 0)
            {
                rows++;
            }

            // With the 560x200 frame and two rows, XBuffer is 56 and YBuffer is 100.
            XBuffer = totalPotentialShardsFrame.WidthAndHeight.X / maxShardsPerRow;
            YBuffer = totalPotentialShardsFrame.WidthAndHeight.Y / rows;
            scaleToUse = 2.5f;
            for (int y = 0; y < rows; y++)
            {
                for (int x = 0; x < maxShardsPerRow; x++)
                {
                    diceShardsInFrame[x + maxShardsPerRow * y] = new DiceShard();
                    diceShardsInFrame[x + maxShardsPerRow * y].scale = scaleToUse;
                    diceShardsInFrame[x + maxShardsPerRow * y].SetAllColours(0f, 0f, 0f);
                    if (y == 0)
                    {
                        // Each slot sits in the middle of its column: x=0 gives 56-28 = 28 and x=9
                        // gives 532. The first row sits at YBuffer, which is 100 with two rows.
                        diceShardsInFrame[x + maxShardsPerRow * y].vLocation = totalPotentialShardsFrame.vLocation + new Vector2(XBuffer * (x + 1) - XBuffer / 2, YBuffer * (y + 1));
                    }
                    else
                    {
                        // Later rows use YBuffer*(y+1) minus half a step, so with two rows, row 1
                        // lands at 150, only 50 below row 0.
                        diceShardsInFrame[x + maxShardsPerRow * y].vLocation = totalPotentialShardsFrame.vLocation + new Vector2(XBuffer * (x + 1) - XBuffer / 2, YBuffer * (y + 1) - YBuffer / 2);
                    }
                    // Slots start black and fully transparent until AddDiceToFrame fades them in.
                    diceShardsInFrame[x + maxShardsPerRow * y].SetAlpha(false, 0.1f, 0f, 0f);
                }
            }
        }
      
        public static void setUpDiceShardPercentageStuff()
        {
            for (int x = 0; x < diceShardPercentage.Length; x++)
            {
                diceShardPercentage[x] = new DiceShard();
                diceShardPercentage[x].scale = scaleToUse;
                numberLerpers[x] = new NumberLerp();

            }
            // With no dice, all three figures are set to 0. Otherwise common is seeded with 100
            // and rare and ultra with 0, on the tenths scale that updateNumberLerps later targets.
            if (DiceMachineClass.NumberOfDiceToSmash == 0)
            {
                foreach (NumberLerp numlerp in numberLerpers)
                {
                    numlerp.SetBasicNumberAndTarget(0, 0f);
                }
            }
            else
            {
                numberLerpers[0].SetBasicNumberAndTarget(100, 0.2f);
                numberLerpers[1].SetBasicNumberAndTarget(0, 0.2f);
                numberLerpers[2].SetBasicNumberAndTarget(0, 0.2f);
            }
            // Icons are spaced 160 apart at x 160, 320 and 480 with y 0. The draw adds the panel
            // offset.
            diceShardPercentage[0].vLocation = new Vector2(160 , 0);
            diceShardPercentage[0].SetDiceShardType(DiceShardType.normal);
            diceShardPercentage[1].vLocation = diceShardPercentage[0].vLocation + new Vector2(160, 0);
            diceShardPercentage[1].SetDiceShardType(DiceShardType.rare);
            diceShardPercentage[2].vLocation = diceShardPercentage[1].vLocation + new Vector2(160, 0);
            diceShardPercentage[2].SetDiceShardType(DiceShardType.Ultra_Rare);
            
        }
        /// <summary>
        /// Builds five dice at one point, 160 right of the common icon, which is the rare icon's
        /// slot at x 320. Only the rare-type die starts opaque; the rest start at alpha 0. The draw
        /// skips the rare icon, so this stack shows in its place.
        /// </summary>
        public static void setUpCrossFadeDice()
        {
            for (int x = 0; x < diceCrossFade.Length; x++)
            {
                diceCrossFade[x] = new DiceShard();
                diceCrossFade[x].scale = scaleToUse;
                diceCrossFade[x].vLocation = diceShardPercentage[0].vLocation + new Vector2(160, 0);

            }
            diceCrossFade[0].SetDiceShardType(DiceShardType.rare);
            diceCrossFade[0].SetAlpha(false, 0.1f, 1f, 1f);
            diceCrossFade[1].SetDiceShardType(DiceShardType.water);
            diceCrossFade[1].SetAlpha(false, 0.1f, 0f, 0f);
            diceCrossFade[2].SetDiceShardType(DiceShardType.Forest);
            diceCrossFade[2].SetAlpha(false, 0.1f, 0f, 0f);
            diceCrossFade[3].SetDiceShardType(DiceShardType.fire);
            diceCrossFade[3].SetAlpha(false, 0.1f, 0f, 0f);
            diceCrossFade[4].SetDiceShardType(DiceShardType.Health);
            diceCrossFade[4].SetAlpha(false, 0.1f, 0f, 0f);

        }
        /// <summary>
        /// Re-reads the count first, then fades in the two slots ending at the new count from alpha
        /// 0 to 0.7 over 0.5. For example, a new count of 6 fades slots 4 and 5.
        /// </summary>
        public static void AddDiceToFrame()
        {
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived,
                out ultraRarePercentage,
                out rarePercentage,
                DiceMachineClass.NumberOfDiceToSmash,
                out rareMinimum,
                out ultraMinimum,
                out factorial);
            for (int x = numShardsReceived -2; x < numShardsReceived; x++)
            {
                diceShardsInFrame[x].SetAlpha(false, 0.5f, 0f, 0.7f);
            }
            updateNumberLerps();
        }
        /// <summary>
        /// Fades out the top two slots using the count from before the change, which is why this
        /// fade must come before the odds are re-read.
        /// </summary>
        public static void RemoveDiceFromFrame()
        {
            for (int x = numShardsReceived - 2; x < numShardsReceived; x++)
            {
                diceShardsInFrame[x].SetAlpha(false, 0.5f, 1f, 0f);
            }
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived,
                out ultraRarePercentage,
                out rarePercentage,
                DiceMachineClass.NumberOfDiceToSmash,
                out rareMinimum,
                out ultraMinimum,
                out factorial);
            updateNumberLerps();
        }
        /// <summary>
        /// Converts odds to tenths of a percent. With rare 12.5 and ultra 3, common gets
        /// (100-15.5)*10 = 845, rare 125 and ultra 30. The int casts truncate any finer fraction.
        /// </summary>
        public static void updateNumberLerps()
        {
            numberLerpers[0].SetNewValue(((int)((100f - (rarePercentage + ultraRarePercentage)) * 10f)));
            numberLerpers[1].SetNewValue(((int)(rarePercentage * 10f)));
            numberLerpers[2].SetNewValue(ultraRarePercentage *10);
            updateValues();
        }
        /// <summary>
        /// Returns false only for whole numbers. For 3, doubling gives 6 and 6 % 2 is 0. For 2.5
        /// and 0.25, doubling gives 5 and 0.5, which leave remainders 1 and 0.5.
        /// </summary>
        public static bool isDecimal(float num)
        {
            if (((num * 2) % 2) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fades every grid slot to alpha 0 over 0.5 and restarts frameLerper with -500, 500. The
        /// header, grid, icons and percentages all add frameLerper.Value to their Y, so they move
        /// as one, while the no-dice text follows stringLerper.
        /// </summary>
        public static void fadeOutEverythingExceptText()
        {
            foreach (DiceShard shard in diceShardsInFrame)
            {
                shard.SetAlpha(false, 0.5f, 0f, 0f);
            }
            frameLerper.SetLerp(false, -500, 500f, 2f);
        }
        public static void fadeInFrame()
        {
            frameLerper.SetLerp(false, 500f, 0f, 2f);
        }
        /// <summary>
        /// Cycles the stack in the order rare, water, forest, fire, health, then back to rare. A
        /// step starts only when the current die is exactly opaque and the one before it exactly
        /// transparent. The next die then fades in over blendTime while the current one fades out
        /// over half of it: with 2, in over 2 and out over 1.
        /// </summary>
        private static void crossFadeCommonDice(float DeltaTime, float blendTime)
        {
                if (diceCrossFade[0].fAlpha == 1f && diceCrossFade[4].fAlpha == 0f)
                {
                    diceCrossFade[1].SetAlpha(false, blendTime, 0f, 1f);
                    diceCrossFade[0].SetAlpha(false, blendTime*0.5f, 1f, 0f);
                }
                else if (diceCrossFade[1].fAlpha == 1f && diceCrossFade[0].fAlpha == 0f)
                {
                    diceCrossFade[2].SetAlpha(false, blendTime, 0f, 1f);
                    diceCrossFade[1].SetAlpha(false, blendTime * 0.5f, 1f, 0f);
                }
                else if (diceCrossFade[2].fAlpha == 1f && diceCrossFade[1].fAlpha == 0f)
                {
                    diceCrossFade[3].SetAlpha(false, blendTime, 0f, 1f);
                    diceCrossFade[2].SetAlpha(false, blendTime * 0.5f, 1f, 0f);
                }
                else if (diceCrossFade[3].fAlpha == 1f && diceCrossFade[2].fAlpha == 0f)
                {
                    diceCrossFade[4].SetAlpha(false, blendTime, 0f, 1f);
                    diceCrossFade[3].SetAlpha(false, blendTime * 0.5f, 1f, 0f);
                }
                else if (diceCrossFade[4].fAlpha == 1f && diceCrossFade[3].fAlpha == 0f)
                {
                    diceCrossFade[0].SetAlpha(false, blendTime, 0f, 1f);
                    diceCrossFade[4].SetAlpha(false, blendTime * 0.5f, 1f, 0f);

                }
           }
        
        /// <summary>
        /// Re-reads the odds and rebuilds the three strings from each lerp's current value, so the
        /// text animates as the lerps move; 845 becomes "84.5%". Both branches of each check format
        /// the same way. The header is rebuilt from the shard count.
        /// </summary>
        public static void updateValues()
        {
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived,
                out ultraRarePercentage,
                out rarePercentage,
                DiceMachineClass.NumberOfDiceToSmash,
                out rareMinimum,
                out ultraMinimum,
                out factorial);
            diceShardPercentageNumber[0] = Math.Round(((numberLerpers[0].CurrentTransitioningValue)) / 10f, 1) + "%";
            if (rarePercentage < 10 && isDecimal(rarePercentage) == false || rarePercentage == 0)
            {
                diceShardPercentageNumber[1] = Math.Round(((numberLerpers[1].CurrentTransitioningValue)) / 10f, 1) + "%";
            }
            else
            {
                diceShardPercentageNumber[1] = Math.Round(((numberLerpers[1].CurrentTransitioningValue)) / 10f, 1) + "%";
            }
            if (ultraRarePercentage < 10 && isDecimal(ultraRarePercentage) == false)
            {
                diceShardPercentageNumber[2] = Math.Round(((numberLerpers[2].CurrentTransitioningValue)) / 10f, 1) + "%";
            }
            else
            {
                diceShardPercentageNumber[2] = Math.Round((numberLerpers[2].CurrentTransitioningValue)/10f, 1) + "%";
            }
            frameHeader = "Smash for " + numShardsReceived + " shards";
           

            
        }
        /// <summary>
        /// Advances the three number lerps and both position lerpers by the elapsed time.
        /// </summary>
        public static void updateLerpStuff(float DeltaTime)
        {
            foreach (NumberLerp numlerp in numberLerpers)
            {
                numlerp.UpdateNumberLerp(DeltaTime);
            }
           
            frameLerper.UpdateLerpHandler(DeltaTime);
            stringLerper.UpdateLerpHandler(DeltaTime);





        }
        /// <summary>
        /// Grid slots get both a shard update and a colour update; the rarity icons get only the
        /// shard update.
        /// </summary>
        public static void updateDiceShardsAndColours(float DeltaTime)
        {
            for (int x = 0; x < diceShardsInFrame.Length; x++)
            {
                diceShardsInFrame[x].UpdateDiceShard(DeltaTime);
                diceShardsInFrame[x].UpdateColours(DeltaTime);
                

            }
            for (int x = 0; x < diceShardPercentage.Length; x++)
            {
                diceShardPercentage[x].UpdateDiceShard(DeltaTime);
                

            }
        }
        /// <summary>
        /// Order per tick: text first, then lerps and shards, then the show or hide choice for the
        /// current dice count, then the cross-fade. The show or hide branch runs on every call, not
        /// only when the count changes.
        /// </summary>
        public static void UpdateDiceSmasherProbability(float DeltaTime)
        {
            updateValues();
            updateLerpStuff(DeltaTime);
            updateDiceShardsAndColours(DeltaTime);

            // With zero dice, the grid fades, frameLerper restarts with -500, 500 and stringLerper
            // with 250, 0. Otherwise stringLerper gets -500, 500 and frameLerper gets 500, 0.
            if (DiceMachineClass.NumberOfDiceToSmash == 0)
            {
                
                fadeOutEverythingExceptText();

                stringLerper.SetLerp(false, 250, 0f, 2f);
            }
            else
            {
                stringLerper.SetLerp(false,- 500, 500f, 2f);
                fadeInFrame();
            }
            
            // The cross-fade dice are advanced here rather than in updateDiceShardsAndColours.
            crossFadeCommonDice(DeltaTime, 2f);
            foreach (DiceShard shard in diceCrossFade)
            {
                shard.UpdateColours(DeltaTime);
                shard.UpdateDiceShard(DeltaTime);
            }
        }

        /// <summary>
        /// Panel items are drawn 350 up, and the percentage row 390 up, from Offset plus
        /// frameLerper.Value, so one lerp moves them all. The no-dice lines use stringLerper
        /// instead.
        /// </summary>
        public static void DrawDiceSmasherProbability(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Offset)
        {
            totalPotentialShardsFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset - new Vector2(0, 350) + new Vector2(0f, frameLerper.Value));
            TextFunctions.DrawTextWithDropShadow(frameHeader,
                4f,
                totalPotentialShardsFrame.vLocation + Offset + new Vector2(0, frameLerper.Value) - new Vector2(0, 350) + new Vector2(114, (YBuffer/2) - 20),
                Color.White,
                1.0f,
                GameFont,
                pointspritebatch,
                Game1.ReferenceScreenRes,
                true, false);
            TextFunctions.DrawTextWithDropShadow(dicePercentageHeader,
               4f,
               totalPotentialShardsFrame.vLocation + Offset + new Vector2(0, frameLerper.Value) - new Vector2(0, 350) + new Vector2(120, -170),
               Color.White,
               1.0f,
               GameFont,
               pointspritebatch,
               Game1.ReferenceScreenRes,
               true, false);
            for (int x = 0; x < diceShardsInFrame.Length; x++)
            {
                // Slot positions already include the frame location, so only the shared offset is
                // added here.
                diceShardsInFrame[x].DrawDiceShard(pointspritebatch, SpriteSheet, false,Offset  + new Vector2(0, frameLerper.Value) - new Vector2(0, 350));

            }
            for (int x = 0; x < diceCrossFade.Length; x++)
            {
                diceCrossFade[x].DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset - new Vector2(0, 390) + new Vector2(0, frameLerper.Value));
            }

            for (int x = 0; x < diceShardPercentage.Length; x++)
            {
                // Index 1, the rare icon, is skipped because the cross-fade stack occupies its
                // slot. Labels and numbers are still drawn for all three.
                if (x == 0 || x ==2)
                {
                     diceShardPercentage[x].DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset - new Vector2(0, 390) + new Vector2(0, frameLerper.Value));
                }
               // Shifts each label left by half its length times 14, using integer division:
               // "Common" (6) moves 42, while "Rare" (4) and "Ultra" (5) both move 28.
               TextFunctions.DrawTextWithDropShadow(diceShardPercentageType[x],
                       3f,
                       diceShardPercentage[x].vLocation + Offset - new Vector2(0, 390) + new Vector2(0f, frameLerper.Value) + new Vector2((-(diceShardPercentageType[x].Length / 2 ) * 14), 34f),
                       Color.White,
                       1.0f,
                       GameFont,
                       pointspritebatch,
                       Game1.ReferenceScreenRes,
                       true, false);
               TextFunctions.DrawJustifiedText(diceShardPercentageNumber[x],
                       3f,
                       diceShardPercentage[x].vLocation + Offset - new Vector2(0, 390) + new Vector2(0f, frameLerper.Value) + new Vector2(6f, -40f),
                       Color.White,
                       1.0f,
                       GameFont,
                       pointspritebatch,
                       true,true);
            }
            // Size scales with the screen ratio multiplier; Y follows stringLerper.
            TextFunctions.DrawTextWithDropShadow(NoDice1,
               SEngine.Sengine.ScreenRationReductionMultiplier.Y * 5f,
               Offset + new Vector2(0 + 92 - 6,0+stringLerper.Value),
               Color.White,
               1.0f,
               GameFont,
               pointspritebatch,
               Game1.ReferenceScreenRes,
               true, false);
            TextFunctions.DrawTextWithDropShadow(NoDice2,
               SEngine.Sengine.ScreenRationReductionMultiplier.Y * 5f,
               Offset + new Vector2(10 + 90 ,40+stringLerper.Value),
               Color.White,
               1.0f,
               GameFont,
               pointspritebatch,
               Game1.ReferenceScreenRes,
               true, false);
        }

      
     
       
    }
    /// <summary>
    /// Picks a localized message and hands it to a ShopInfo. SetUpDiceMinerIAPInfo must run before
    /// update or draw, because it creates shopinfo.
    /// </summary>
    class DiceSmasher_IAPInfo
    {
        /// <summary>
        /// Static, so its sequence of picks is shared by every instance.
        /// </summary>
        static UniqueRandomizer uniquerandomizer = new UniqueRandomizer(0, 9);
        ShopInfo shopinfo;
        /// <summary>
        /// Static counter, so only the first setup since the type loaded uses the two opening
        /// messages.
        /// </summary>
        static int MessageCounter;
        public void SetUpDiceMinerIAPInfo(SpriteFont GameFont)
        {
            shopinfo = new ShopInfo();
            string Info1 = "Null";
            if (MessageCounter == 0)
            {
                // Next(0, 2) yields 0 or 1, choosing text 446 or 447 with even odds.
                int apple = Game1.Rnd.Next(0, 2);
                if (apple == 0)
                {
                    Info1 = SEngine.Localization.Localization.GetText(446);
                }
                else
                {
                    Info1 = SEngine.Localization.Localization.GetText(447);
                }
            }
            else
            {
                // Values 0 to 7 map to texts 448 to 455; any other value selects 456.
                int Number = uniquerandomizer.GetValue();
                if (Number == 0)
                {
                    Info1 = SEngine.Localization.Localization.GetText(448);
                }
                else if (Number == 1)
                {
                    Info1 = SEngine.Localization.Localization.GetText(449);

                }
                else if (Number == 2)
                {
                    Info1 = SEngine.Localization.Localization.GetText(450);

                }
                else if (Number == 3)
                {
                    Info1 = SEngine.Localization.Localization.GetText(451);

                }
                else if (Number == 4)
                {
                    Info1 = SEngine.Localization.Localization.GetText(452);

                }
                else if (Number == 5)
                {
                    Info1 = SEngine.Localization.Localization.GetText(453);

                }
                else if (Number == 6)
                {
                    Info1 = SEngine.Localization.Localization.GetText(454);

                }
                else if (Number == 7)
                {
                    Info1 = SEngine.Localization.Localization.GetText(455);

                }
                else
                {
                    Info1 = SEngine.Localization.Localization.GetText(456);
                }
            }
            // Incremented after the choice, so the second and later calls use the randomizer.
            MessageCounter++;
            shopinfo.SetUpShopIndfo(GameFont, Info1);
        }
        public void UpdateMinerIAPInfo(float DeltaTime)
        {
            shopinfo.UpdateInfo(DeltaTime);
        }
        public void DrawMinerIAPInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            shopinfo.DrawInfo(GameFont, pointspritebatch, HUDSheet, Offset);
        }
        
    }
    /// <summary>
    /// Wraps one FramedButton labelled OK. The shorter setup overloads forward with no location
    /// override and no side-spawn override.
    /// </summary>
    class OKButton
    {
        public FramedButton BackButton;
       
        public void SetUpBackButton(Player localplayer)
        {
            SetUpBackButton(localplayer, false, Vector2.Zero);
        }
        public void SetUpBackButton(Player localplayer, bool OverrideLocation, Vector2 NewLocation )
        {
            SetUpBackButton(localplayer, OverrideLocation, NewLocation, false);
        }
        public void SetUpBackButton(Player localplayer, bool OverrideLocation, Vector2 NewLocation, bool OverrideSpawnDirectionAndBringFromSide)
        {
            float ButtonSize = MonsterPedia.ButtonSacleForConstrictor;
            float displayscales = MonsterPedia.Buttonscale;
            // The values applied are DiceBuilder_FramedButtons.Buttonscales times 1.3 for scale
            // and 1 for size.
            displayscales = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            ButtonSize = 1f;
            Vector2 BackArrowButtonPos = new Vector2(0, 700);



            // Default spot is x 924 at 90% of the reference screen height; a reference height of
            // 768 would give 691.2.
            BackArrowButtonPos.Y = Game1.ReferenceScreenRes.Y * 0.9f;
            Vector2 Position = new Vector2(924, BackArrowButtonPos.Y);
            if (OverrideLocation)
            {
                Position = NewLocation;
            }
            BackButton = new FramedButton(ButtonResult.OK, Position, false, 0, ButtonSize, true, 0, OverrideSpawnDirectionAndBringFromSide, true, false, false, localplayer);
            BackButton.scale = displayscales;
            BackButton.DrawRect.Width = 30;
            BackButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), "");
        }
        /// <summary>
        /// Returns whatever UpdateButton reports for this tick's taps. SetUpBackButton must have
        /// run first.
        /// </summary>
        public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {

            bool returnthevalue = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            return returnthevalue;
        }
        public void LerpOffScreen()
        {
            BackButton.LerpOffScreen();
        }
        public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
           
            
            DrawBackButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
        }
        public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 offset)
        {
            BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
        }
    }
    /// <summary>
    /// Animates the shards won by a smash. They burst out on a ring, then an inventory slides in.
    /// Each shard then flies to its type's slot, and the counts are moved into the inventory one
    /// type at a time.
    /// </summary>
    class ShardRewardController
    {
        /// <summary>
        /// Stages only move forward: Explode for 1.2 s, InventorySpawn until the slide finishes,
        /// then ShardCycle.
        /// </summary>
        enum ScreenStateForRewardShards
        {
            Explode,
            InventorySpawn,
            ShardCycle
        }
        /// <summary>
        /// Lets the glow fade and the true return happen only once.
        /// </summary>
        bool RaysNotFaded;
        DiceShard[] shardsUnlocked;
        DiceShardType[] shardsbytype;
        RadialSpiralController radialcontoler;
        LerpHandler_Float lerper;
        float ScreenTimer;
        float ElementTimer;
        DiceShardInventory shardinventory;
        ScreenStateForRewardShards ScreenState;
        Lerp_OffsetManager[] lerpoffsets;
        bool[] LerpsActive;
        /// <summary>
        /// Per-type counts not yet shown in the inventory. ShardCycle empties it one type per tick.
        /// </summary>
        public DiceRecipe_InventoryCount ShardsWon;
        /// <summary>
        /// Counts the inventory display shows. It starts empty, so the inventory opens showing
        /// nothing won.
        /// </summary>
        DiceRecipe_InventoryCount ShardsTransferedToInventory;
        Lerp_OffsetManager inventorylerp;
        /// <summary>
        /// Resets the stage and timer and builds one DiceShard per type returned by
        /// GetDiceShardsFromSmash_V2 for the current number of dice.
        /// </summary>
        public void SetUpShardRewards( Vector2 EffectOrigin)
        {
            RaysNotFaded = true;
            inventorylerp = new Lerp_OffsetManager();
            ScreenState = ScreenStateForRewardShards.Explode;
            ScreenTimer = 0f;
            shardsbytype = GameBalancing_UncutDiceShatter.GetDiceShardsFromSmash_V2(DiceMachineClass.NumberOfDiceToSmash, false);
            shardsUnlocked = new DiceShard[shardsbytype.Length];
            for (int x = 0; x < shardsbytype.Length; x++)
            {
                shardsUnlocked[x] = new DiceShard();
                shardsUnlocked[x].SetDiceShardType(shardsbytype[x]);
                radialcontoler = new RadialSpiralController();
                // Spaces shardsUnlocked.Length objects evenly around EffectOrigin, sets speed to 0
                // and sets the radius toward 150.
                radialcontoler.CreateEvenlySpacedRadialCOntroller(shardsUnlocked.Length, EffectOrigin, 1f, 1f);
                radialcontoler.SetNewSpeed(0f, 0f);
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 150f, 1f, 1f);
                radialcontoler.SetNewRadius(150f, 0.1f);
                shardsUnlocked[x].scale = Game1.PixelScale * 0.5f * Game1.ScreenRationReductionMultiplier.Y;
            }
            ShardsWon = new DiceRecipe_InventoryCount();
            // Tallies the win by type. For example, types normal, normal, rare give
            // NormalShardCount 2 and RareShardCount 1.
            for (int x = 0; x < shardsbytype.Length; x++)
            {
                ShardsWon.AddByDiceShardType(shardsbytype[x], 1);
            }
            ShardsTransferedToInventory = new DiceRecipe_InventoryCount();
            // One flight and one active flag per shard, all inactive until ShardCycle.
            LerpsActive = new bool[shardsbytype.Length];
            lerpoffsets = new Lerp_OffsetManager[shardsbytype.Length];
            for (int x = 0; x < lerpoffsets.Length; x++)
            {
                lerpoffsets[x] = new Lerp_OffsetManager();
                LerpsActive[x] = false;
            }
        }
        /// <summary>
        /// Returns true on exactly one call: the tick after every shard has launched. The stage
        /// checks are separate ifs, so a stage change takes effect within the same call.
        /// </summary>
        public bool UpdateShardRewards(float DeltaTime)
        {
            bool returnCrossfade = false;
            ScreenTimer += DeltaTime;
            
            for (int x = 0; x < shardsbytype.Length; x++)
            {
                shardsUnlocked[x].UpdateDiceShard(DeltaTime);
            }
            if (ScreenState == ScreenStateForRewardShards.Explode)
            {
                radialcontoler.UpdateRadialController(DeltaTime);
                for (int x = 0; x < shardsbytype.Length; x++)
                {
                    // Shard x follows radial object x, so both need the same count.
                    shardsUnlocked[x].vLocation = radialcontoler.RadialObjects[x].vLocation;
                }
                // ScreenTimer is reset only in setup, so the 1.2 s counts from there.
                if (ScreenTimer > 1.2f)
                {
                    ScreenState = ScreenStateForRewardShards.InventorySpawn;
                    shardinventory = new DiceShardInventory();
                    // The inventory opens with the still-empty transfer counts, and its offset
                    // lerps from (0,-768) to zero.
                    shardinventory.SetUpForSmashedDice(ShardsTransferedToInventory);
                    inventorylerp.SetUpCustomLerp(new Vector2(0,-768), Vector2.Zero);
                }
            }
            if (ScreenState == ScreenStateForRewardShards.InventorySpawn)
            {
                inventorylerp.UpdateLerp(DeltaTime);
                if (inventorylerp.IsLerpComplete())
                {
                    ScreenState = ScreenStateForRewardShards.ShardCycle;
                }
            }
            if (ScreenState == ScreenStateForRewardShards.ShardCycle)
            {
                ElementTimer += DeltaTime;
                // Ticks roughly every 0.2 s, and each tick launches at most one shard.
                if (ElementTimer > 0.2f)
                {
                    ElementTimer = 0f;
                    bool LerpSelected = false;
                    // Takes the first inactive shard and flies it from where it is to the
                    // inventory slot for its type.
                    for (int x = 0; x < LerpsActive.Length; x++)
                    {
                        if (!LerpSelected && !LerpsActive[x])
                        {
                            LerpsActive[x] = true;
                            LerpSelected = true;
                            lerpoffsets[x].SetUpCustomLerp(shardsUnlocked[x].vLocation, shardinventory.GetLocationForType(shardsUnlocked[x].ShardType));
                        }
                    }
                    // With no shard left to launch, ticks move counts instead. For example, with
                    // three shards, ticks one to three launch them and tick four arrives here.
                    if (!LerpSelected)
                    {
                        if (RaysNotFaded)
                        {
                            RaysNotFaded = false;
                            returnCrossfade = true;
                            for (int x = 0; x < shardsbytype.Length; x++)
                            {
                                shardsUnlocked[x].FadeGlow();
                            }
                        }
                        // Starting from -0.2 doubles the wait before the next tick to about 0.4 s.
                        ElementTimer = -0.2f;
                        bool DiceAvailable = false;
                        // Moves one whole type's count per tick in a fixed order: normal, rare,
                        // fire, forest, water, health, very rare. Each count is copied and then
                        // zeroed, so it moves only once.
                        if (ShardsWon.NormalShardCount > 0)
                        {
                            DiceAvailable = true;
                            ShardsTransferedToInventory.NormalShardCount = ShardsWon.NormalShardCount;
                            ShardsWon.NormalShardCount = 0;
                        }
                        else if (ShardsWon.RareShardCount > 0)
                        {
                            ShardsTransferedToInventory.RareShardCount = ShardsWon.RareShardCount;
                            ShardsWon.RareShardCount = 0;
                            DiceAvailable = true;
                        }
                        else if (ShardsWon.FireShardCount > 0)
                        {
                            ShardsTransferedToInventory.FireShardCount = ShardsWon.FireShardCount;
                            ShardsWon.FireShardCount = 0;
                            DiceAvailable = true;
                        }
                        else if (ShardsWon.ForestShardCount > 0)
                        {
                            ShardsTransferedToInventory.ForestShardCount = ShardsWon.ForestShardCount;
                            ShardsWon.ForestShardCount = 0;
                            DiceAvailable = true;
                        }
                        else if (ShardsWon.WaterShardCount > 0)
                        {
                            ShardsTransferedToInventory.WaterShardCount = ShardsWon.WaterShardCount;
                            ShardsWon.WaterShardCount = 0;
                            DiceAvailable = true;
                        }
                        else if (ShardsWon.HealthShardCount > 0)
                        {
                            ShardsTransferedToInventory.HealthShardCount = ShardsWon.HealthShardCount;
                            ShardsWon.HealthShardCount = 0;
                            DiceAvailable = true;
                        }
                        else if (ShardsWon.VeryRareShardCount > 0)
                        {
                            ShardsTransferedToInventory.VeryRareShardCount = ShardsWon.VeryRareShardCount;
                            ShardsWon.VeryRareShardCount = 0;
                            DiceAvailable = true;
                        }
                        if (!DiceAvailable)
                        {
                            // With nothing left to move, -1000 means the timer would need over
                            // 1000 s to reach the next tick.
                            ElementTimer = -1000f; // Needs to stop trying to send dice
                        }
                        // Refreshes the inventory display with the counts moved so far.
                        shardinventory.SetUpForSmashedDice(ShardsTransferedToInventory);
                    }
                }
                // Active shards track their flight each tick; inactive ones stay where the burst
                // left them.
                for (int x = 0; x < shardsbytype.Length; x++)
                {
                    if (LerpsActive[x])
                    {
                        lerpoffsets[x].UpdateLerp(DeltaTime);
                        shardsUnlocked[x].vLocation = new Vector2(lerpoffsets[x].Offset.X, lerpoffsets[x].Offset.Y);
                    }
                }
              
                
            }

            return returnCrossfade;
        }
        public void DrawRewardShards(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, float verticalscrolloffValue)
        {
            // shardinventory exists only after Explode ends, so it is drawn only in the later
            // stages, offset by its slide and the caller's scroll.
            if (ScreenState == ScreenStateForRewardShards.InventorySpawn || ScreenState == ScreenStateForRewardShards.ShardCycle)
            {
               shardinventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(inventorylerp.Offset.X, inventorylerp.Offset.Y + verticalscrolloffValue), HUDSheet);
            }

            // Shards are drawn after the inventory, shifted only by the scroll.
            for (int x = 0; x < shardsbytype.Length; x++)
            {
                shardsUnlocked[x].DrawDiceShard(pointspritebatch, SpriteSheet, false, new Vector2(0, verticalscrolloffValue));
            }
        }
    }
    class SmashDiceAnimationController
    {
    }
}
