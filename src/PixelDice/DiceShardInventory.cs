/*
 * Shows a row of seven shard icons, one for each of the first seven DiceShardType values, with a
 * count stored in the parallel InventoyValues array. One of the SetUp methods copies the counts
 * from a DiceRecipe_InventoryCount and picks the localized title. UpdateInventory animates the
 * shards and, if asked, checks taps to toggle SelectedForPurchaseIndex. DrawInvenmtroy draws the
 * frame, the title, the selected shard and then the rest. The static DrawShardWithText overloads
 * read the static viewingInventoryScreen flag. That flag is shared by every instance, set by
 * SetUpForInventoryScreen and cleared again by each constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class DiceShardInventory
    {
        /// <summary>
        /// Inventory array of diceshards.
        /// </summary>
        public DiceShard[] DiceShardsByType;

        /// <summary>
        /// Because this field is static, building any new inventory switches the inventory-screen
        /// layout off for all of them.
        /// </summary>
        static bool viewingInventoryScreen;
        string InventoryName;


        /// <summary>
        /// This extra upward shift of the title is applied only when viewingInventoryScreen is set.
        /// </summary>
        int titleOffsetY = 32;

        public int[] InventoyValues;

        public FF_Frame ff_frame;

        /// <summary>
        /// Stat used to fade out inventory title.
        /// </summary>
        public GameObject InventoryNameAlpha;

        public bool DisableDrawEmpty;
        bool DisableShardDraw;

        public int SelectedForPurchaseIndex;//to determine which inventory slot has been selected for purchase in diceshop. -1 if diceshop not being looked at.

        public DiceShardInventory()
        {
            SelectedForPurchaseIndex = -1;
            InventoryNameAlpha = new GameObject();

            DisableDrawEmpty = false;



            DiceShardsByType = new DiceShard[7];

            InventoryName = "";

            float DiceInventoryOffsetX = 50;

            // The frame starts at (100, 107), because 50 + 57 is used as its Y. Its width is the
            // reference width minus 190, and its height is 170.
            ff_frame = new FF_Frame(new Vector2(100, DiceInventoryOffsetX + 57), new Vector2(Game1.ReferenceScreenRes.X-190, 170), 1);

            // The usable width is split into eight equal slices, and shards sit at slices 1 to 7.
            // Example: with a reference width of 1280, each slice is (1280 - 100) / 8 = 147.5, so
            // shard centres run from x 197.5 to 1082.5.
            float DiceSliceWidth = (Game1.ReferenceScreenRes.X - DiceInventoryOffsetX*2) / (DiceShardsByType.Length+1);

            for (int i = 0; i< DiceShardsByType.Length;i++)
            {
                DiceShardsByType[i] = new DiceShard();
                DiceShardsByType[i].scale = Game1.PixelScale * 0.5f * Game1.ScreenRationReductionMultiplier.Y;
                DiceShardsByType[i].vLocation = new Vector2(DiceInventoryOffsetX + DiceSliceWidth * (i+1), 200);
                // The shard type is cast from the index, so slot i holds DiceShardType value i.
                // SetValuesFromDiceRecipeClass and GetLocationForType both find shards by this
                // type.
                DiceShardsByType[i].SetDiceShardType((DiceShardType)i);
            }

            viewingInventoryScreen = false;

            // All counts start at zero until one of the SetUp methods fills them.
            InventoyValues = new int[DiceShardsByType.Length];

        }

        public void SetUpForInventoryScreen()
        {
            // This replaces the frame with one at (100, 80) with height 190. It also sets the
            // static flag, which adds titleOffsetY above the title and changes how shard text is
            // drawn.
            ff_frame = new FF_Frame(new Vector2(100, 80), new Vector2(Game1.ReferenceScreenRes.X - 190, 190), 1);

            viewingInventoryScreen = true;
        }

        public void SetShardsToRed(int DiceShardsByType_Index)
        {
           // The index is not bounds-checked. Any value outside 0 to 6 throws
           // IndexOutOfRangeException.
           DiceShardsByType[DiceShardsByType_Index].SetToRed_NotEnough();

        }

        public void SetShardsToGreen(int DiceSHardsByTypeIndex)
        {
            DiceShardsByType[DiceSHardsByTypeIndex].SetToGreen_EnoughShards();
        }

        public void SetUpInventoryForPlayer(Player localplayer)
        {
            // The player's own shard counts fill the row, under the player inventory title.
            SetValuesFromDiceRecipeClass(localplayer.DiceShardInventory);


            
            InventoryName = SEngine.Localization.Localization.GetText(985);
        }

        /// <summary>
        /// Sets up the inventory screen for main Dice Recipe Inventory Screen
        /// </summary>
        public void SetUpForDiceRecipe(DiceRecipe_InventoryCount dicerecipe)
        {
            SetValuesFromDiceRecipeClass(dicerecipe);
            InventoryName = SEngine.Localization.Localization.GetText(986);
        }

        public void SetUpForSmashedDice(DiceRecipe_InventoryCount dicerecipe)
        {
            SetValuesFromDiceRecipeClass(dicerecipe);
            InventoryName = SEngine.Localization.Localization.GetText(987);

            // For smashed dice, shard sprites are never drawn. Only the type name and count text
            // appear, and only for shards with a nonzero count.
            DisableDrawEmpty = true;
            DisableShardDraw = true;
        }



        void SetValuesFromDiceRecipeClass(DiceRecipe_InventoryCount recipe_PlayerInventory)
        {
            // Counts are matched to each shard by its ShardType rather than by position. The
            // Ultra_Rare shard takes VeryRareShardCount.
            for (int i = 0; i < DiceShardsByType.Length; i++)
            {
                // A shard type not listed in this chain keeps its earlier count.
                if (DiceShardsByType[i].ShardType == DiceShardType.normal) { InventoyValues[i] = recipe_PlayerInventory.NormalShardCount; }
                else if (DiceShardsByType[i].ShardType == DiceShardType.rare) { InventoyValues[i] = recipe_PlayerInventory.RareShardCount; }
                else if (DiceShardsByType[i].ShardType == DiceShardType.Ultra_Rare) { InventoyValues[i] = recipe_PlayerInventory.VeryRareShardCount; }
                else if (DiceShardsByType[i].ShardType == DiceShardType.fire) { InventoyValues[i] = recipe_PlayerInventory.FireShardCount; }
                else if (DiceShardsByType[i].ShardType == DiceShardType.water) { InventoyValues[i] = recipe_PlayerInventory.WaterShardCount; }
                else if (DiceShardsByType[i].ShardType == DiceShardType.Forest) { InventoyValues[i] = recipe_PlayerInventory.ForestShardCount; }
                else if (DiceShardsByType[i].ShardType == DiceShardType.Health) { InventoyValues[i] = recipe_PlayerInventory.HealthShardCount; }

            }
        }

        /// <summary>
        /// CheckTaps defaults to false
        /// </summary>
        public void UpdateInventory(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, Vector2 _Offset)
        {
            // This overload leaves CheckTaps false, so taps are ignored. It still advances
            // animations and still overwrites ReleaseTapArray[0].
            DiceShardType ignore1;

            UpdateInventory(DeltaTime, MultiTouchTapArray,ReleaseTapArray,_Offset,out ignore1);
        }

        public bool UpdateInventory(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, Vector2 _Offset, out DiceShardType shardtypetapped, bool CheckTaps = false)
        {
            bool diceshardtapped = false;
            // DiceShardType.Count is the value returned when no shard with shards in stock was
            // tapped.
            shardtypetapped = DiceShardType.Count;

            for (int i = 0; i < DiceShardsByType.Length; i++)
            {
                DiceShardsByType[i].UpdateDiceShard(DeltaTime);

                if (CheckTaps )
                {
                    // Once a hit counts, the !diceshardtapped guard skips every later tap and
                    // shard. A hit on an empty shard is reset to false below, so later shards are
                    // still tested.
                    for(int j = 0; j < MultiTouchTapArray.Length; j++)
                    {
                        if(!diceshardtapped)
                        {
                            // The hit test uses the shard's draw size padded by 15 in each
                            // dimension, together with its scale and its on-screen position.
                            diceshardtapped = MathStuff.CheckPointCollision(true, DiceShardsByType[i].vLocation + _Offset, DiceShardsByType[i].scale, DiceShardsByType[i].DrawRect.Width + 15, DiceShardsByType[i].DrawRect.Height + 15, MultiTouchTapArray[j]);








                            if (diceshardtapped && InventoyValues[i] > 0)
                            {



                                // Tapping the selected shard again clears the selection, and
                                // tapping another shard moves it. Example: if slot 2 is selected,
                                // tapping slot 2 gives -1 and tapping slot 4 gives 4.
                                if(SelectedForPurchaseIndex == i) { SelectedForPurchaseIndex = -1; }
                                else { SelectedForPurchaseIndex = i; }

                                shardtypetapped = DiceShardsByType[i].ShardType;
                            }
                            else if(diceshardtapped)
                            {
                                // A tap on a shard with a zero count clears any selection and is
                                // not reported as a tap.
                                diceshardtapped = false;
                                
                                SelectedForPurchaseIndex = -1;
                            }
                           
                        }
                    }
                }
            }

            // This runs on every call, even when CheckTaps is false, and it needs ReleaseTapArray
            // to hold at least one element.
            ReleaseTapArray[0] = new Vector2(-10000, -10000);//to stop being triggered by other buttons, like dice builder.

            // This advances the fade of the title, which reads InventoryNameAlpha.fAlpha when
            // drawn.
            InventoryNameAlpha.UpdateColours(DeltaTime);

            return diceshardtapped;
        }

        public void DrawInvenmtroy(SpriteBatch pointspritebatch,Texture2D SpriteSheet, SpriteFont GameFont, Vector2 _Offset, Texture2D HUDSheet)
        {
            ff_frame.DrawFF_Frame(pointspritebatch,HUDSheet,1f, _Offset);

            if(viewingInventoryScreen)
            {
                // The title is centred at half the reference width and placed 15 times shard 0's
                // scale above the shard row. It relies on every shard sharing the Y of 200 set in
                // the constructor.
                TextFunctions.DrawJustifiedText(InventoryName, 4 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X*0.5f, DiceShardsByType[0].vLocation.Y - DiceShardsByType[0].scale*15 - titleOffsetY) + _Offset, Color.White, InventoryNameAlpha.fAlpha, GameFont, pointspritebatch, false, true);
            }
            else
            {
                TextFunctions.DrawJustifiedText(InventoryName, 4 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X*0.5f, DiceShardsByType[0].vLocation.Y - DiceShardsByType[0].scale*15) + _Offset, Color.White, InventoryNameAlpha.fAlpha, GameFont, pointspritebatch, false, true);

            }

            

            // The selected shard is drawn on its own with OverrideWithSelectedView set. The loop
            // below skips its index, so it is not drawn twice.
            if (SelectedForPurchaseIndex > -1)
            {
                DrawShardWithText(InventoyValues[SelectedForPurchaseIndex], DiceShardsByType[SelectedForPurchaseIndex], SpriteSheet, _Offset, pointspritebatch, GameFont, false, DisableDrawEmpty,DisableShardDraw,true);
            }
            
            for (int i = 0; i < DiceShardsByType.Length; i++)
            {
                if (i != SelectedForPurchaseIndex)
                {
                    DrawShardWithText(InventoyValues[i], DiceShardsByType[i], SpriteSheet, _Offset, pointspritebatch, GameFont, false, DisableDrawEmpty, DisableShardDraw, false);
                }
            }
        }
        /// <summary>
        /// OverrideTextAlphaWithfAlpha defaults to false.
        /// </summary>
        internal static void DrawShardWithText(int InventoryValue, DiceShard diceshardToDraw, Texture2D SpriteSheet, Vector2 _Offset, SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            // These shorter overloads forward to the full version with every omitted flag set to
            // false.
            DrawShardWithText(InventoryValue, diceshardToDraw, SpriteSheet, _Offset, pointspritebatch, GameFont, false);
        }
        /// <summary>
        /// V_DisableDrawEmpty, SkipShardDraw and OverrideWithSelectedView default to false.
        /// </summary>
         internal static void DrawShardWithText(int InventoryValue, DiceShard diceshardToDraw, Texture2D SpriteSheet, Vector2 _Offset, SpriteBatch pointspritebatch, SpriteFont GameFont, bool OverrideTextAlphaWithfAlpha)
        {
            DrawShardWithText(InventoryValue, diceshardToDraw, SpriteSheet, _Offset, pointspritebatch, GameFont, OverrideTextAlphaWithfAlpha,false,false,false);
        }

        /// <summary>
        /// This is a linear search in which the last match wins. It returns Vector2.Zero when no
        /// shard has the given type, such as DiceShardType.Count. The location does not include any
        /// draw offset.
        /// </summary>
        public Vector2 GetLocationForType(DiceShardType Shardtype)
        {
            Vector2 loc = Vector2.Zero;

            for (int i = 0; i < DiceShardsByType.Length;i++)
            {
                if(DiceShardsByType[i].ShardType == Shardtype)
                {
                    loc = DiceShardsByType[i].vLocation;
                }
            }

            return loc;
        }

        internal static void DrawShardWithText(int InventoryValue, DiceShard diceshardToDraw, Texture2D SpriteSheet, Vector2 _Offset, SpriteBatch pointspritebatch, SpriteFont GameFont, bool OverrideTextAlphaWithfAlpha,bool V_DisableDrawEmpty, bool SkipShardDraw, bool OverrideWithSelectedView)
        {
            // NumberOffsetY places the type name and Textoffsety places the count below the shard.
            // Both are multiplied by the shard's scale and ScreenRatioUpwardsMultiplier.Y.
            // Example: with both at 1, the name sits 11 units and the count 16 units below
            // vLocation.
            float NumberOffsetY = 11f;
            float Textoffsety = 16f;

            //Draw shard without number.
            if (!SkipShardDraw)
            {
                // A zero count draws the shard with true as the third DrawDiceShard argument, and
                // any other count uses false. Zero-count shards are skipped entirely when
                // V_DisableDrawEmpty is set.
                if (InventoryValue == 0)
                {
                    if (!V_DisableDrawEmpty)
                    {
                        diceshardToDraw.DrawDiceShard(pointspritebatch, SpriteSheet, true, _Offset);
                    }
                }
                else
                {
                    if (OverrideWithSelectedView)
                    {
                        diceshardToDraw.DrawDiceShard(pointspritebatch, SpriteSheet, false, _Offset, OverrideWithSelectedView);
                    }
                    else
                    {
                        diceshardToDraw.DrawDiceShard(pointspritebatch, SpriteSheet, false, _Offset);
                    }

                }
            }

            



            //Draw number text.
            float DrawAlpha = 1.0f;
            // Without the override, text is drawn at full alpha whatever the shard's own fade.
            if(OverrideTextAlphaWithfAlpha)
            {
                DrawAlpha = diceshardToDraw.fAlpha;
            }




            // Text is skipped only when the count is zero and empty drawing is disabled. A zero
            // count still shows its name and 0 otherwise.
            if (!(InventoryValue == 0 &&V_DisableDrawEmpty))
            {
                // Both branches place the name and count at the same positions relative to the
                // shard plus _Offset.
                if (viewingInventoryScreen)
                {
                    TextFunctions.DrawJustifiedText("" + DiceShard.GetSahrdTypeString(diceshardToDraw.ShardType), 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + new Vector2(_Offset.X, _Offset.Y) + new Vector2(0, NumberOffsetY * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * DrawAlpha, GameFont, pointspritebatch, false, true);
                    TextFunctions.DrawJustifiedText("" + InventoryValue, 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + new Vector2(_Offset.X, _Offset.Y) + new Vector2(0, Textoffsety * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * DrawAlpha, GameFont, pointspritebatch, false, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText("" + DiceShard.GetSahrdTypeString(diceshardToDraw.ShardType), 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + _Offset + new Vector2(0, NumberOffsetY * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * DrawAlpha, GameFont, pointspritebatch, false, true);
                    TextFunctions.DrawJustifiedText("" + InventoryValue, 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + _Offset + new Vector2(0, Textoffsety * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * DrawAlpha, GameFont, pointspritebatch, false, true);
                }
            }




        }

    }
}
