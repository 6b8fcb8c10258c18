/*
 * Runs the dice-building overlay. It compares the recipe for one dice type with the player's
 * shards, shows both inventories and the build, cancel and smash buttons, and after a build hands
 * over to a reward screen that grants the dice. CreateNewDiceBuilder must run first: it resets the
 * flags and, in Build mode, SetUpDiceBuilder_Build loads the recipe, marks shortfalls and decides
 * whether very rare shards can cover them. Each frame, UpdateDiceBuilder and DrawDiceBuilder use
 * DrawingBuilder_Not_BuiltRewardsScreen to choose between the builder view and the reward screen.
 * Two transition flags block new taps until slide lerps finish, then control passes to the reward
 * screen or the dice smasher overlay. The mode, the sideways offset and the shortfall counts are
 * static, so every instance shares them.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using Spring.Comms;
using SEngine.Localization;

namespace PixelDice
{
    class DiceBuilder : GameObject
    {
        /// <summary>
        /// Set by the BuildDice result. While true the builder ignores new taps and waits for the
        /// recipe panel to finish sliding down before the reward screen is built.
        /// </summary>
        bool ScreenTransitioningToBuilt = false;

        /// <summary>
        /// Set once Cancel is handled, so later button results are ignored while the screen slides
        /// away.
        /// </summary>
        public bool ScreenConcelling = false;
        /// <summary>
        /// Static, so the mode chosen by the latest CreateNewDiceBuilder applies to every instance;
        /// only Build mode has update and draw work here.
        /// </summary>
        static DiceBuilderMode dicebuildermode;
        DiceType diceTypeToBuild;
        /// <summary>
        /// Vertical slide of the player's shard panel; the title position and the tap offsets
        /// passed to both inventories are taken from it.
        /// </summary>
        Lerp_OffsetManager PlayerInventoryOffset;
         /// <summary>
         /// Slide of the recipe panel; BuildDice moves it 400 down, and the end of that lerp is
         /// what triggers the reward screen.
         /// </summary>
         Lerp_OffsetManager RecipeInvOffset;
        DiceShardInventory diceshardinventroy;
        DiceShardInventory RecipeInventory;
        bool ScreenTransitionintToSmashDice = false;
        public SmashUncutDiceButton smashuncutbutton;
         /// <summary>
         /// True while the builder view is shown; false hands update and draw to DiceBuiltScreen,
         /// which exists only after the build transition completes.
         /// </summary>
         public bool DrawingBuilder_Not_BuiltRewardsScreen = false;
         DiceBuilder_BuiltDiceReward DiceBuiltScreen;

        /// <summary>
        /// Slot that was selected in the dice shop when the builder was created.
        /// </summary>
        int DiceIndexFromBackUpDiceList = 0;
        /// <summary>
        /// Sideways slide added to every drawn element, so the whole builder moves as one when
        /// leaving for the smasher.
        /// </summary>
        internal static Lerp_OffsetManager Lerp_LateralOffsetForDiceSmasher;
        internal static bool ZoomBackToMapFromBuildDice = false;
        public void CreateNewDiceBuilder(DiceStatusObject dicestatus, DiceType _dicetypetoBuild, Player localplayer,Element_Or_AttackType element)
        {
            Lerp_LateralOffsetForDiceSmasher = new Lerp_OffsetManager();

            // The lerp is started and forced to finish at once, so the builder opens without a
            // sideways slide; a later LerpOffScreen moves it out.
            Lerp_LateralOffsetForDiceSmasher.LerpOnScreenToTargetPointZero(new Vector2(-1500f, 0f));
            Lerp_LateralOffsetForDiceSmasher.ForceLerpToCOmplete();
            DiceIndexFromBackUpDiceList = DiceShopController.SelectedDiceSlotForPlansPurchase;
            ScreenTransitioningToBuilt = false;
            DrawingBuilder_Not_BuiltRewardsScreen = true;
            ScreenTransitionintToSmashDice = false;
            
            // The smash button is always created; when the player has no uncut dice it is switched
            // to its no-dice state rather than left out.
            smashuncutbutton = new SmashUncutDiceButton();
            smashuncutbutton.SetUpSmashDIceButton();
            if (localplayer.UncutDiceCount <= 0)
            {
                smashuncutbutton.SetFor_PlayerHasNoUncutDice(); 
            }
             
            PlayerInventoryOffset = new Lerp_OffsetManager();
            RecipeInvOffset = new Lerp_OffsetManager();

            ScreenConcelling = false;
           
            diceTypeToBuild = _dicetypetoBuild;

            // Only Build runs a setup. Defrost and Repair just record the mode, and builderbuttons
            // stays unset for them, so the update path checks it before use.
            if (dicestatus.dicestatus == DiceStatus.Unlocked_PlansPurchased)
            {
                dicebuildermode = DiceBuilderMode.Build;
                SetUpDiceBuilder_Build(localplayer,element);
            }
            else if (dicestatus.dicestatus == DiceStatus.Frozen)
            {
                dicebuildermode = DiceBuilderMode.Defrost;
            }
           else  if (dicestatus.dicestatus == DiceStatus.Smashed)
            {
                dicebuildermode = DiceBuilderMode.Repair;
            }


        }
       
        public bool UpdateDiceBuilder(float DeltaTime, Vector2[] MultiTouchTapArray,Vector2[] ReleaseTapArray,Player localplayer, DiceOPedia.DicopediaButton DicopediaButton, Game1 Game1Instance, SpriteFont GameFont)
        {
            // Only the reward-screen exit path sets this, after the player has been saved.
            bool ShouldSaveGame = false;
            if (DrawingBuilder_Not_BuiltRewardsScreen)
            {
                UpdateBuilderView(DeltaTime, MultiTouchTapArray, ReleaseTapArray, localplayer, GameFont);
            }
            else
            {
                // DiceBuiltScreen is non-null here because CheckTransitionsComplete built it
                // before clearing the builder flag.
                Boolean OverlayExiting = DiceBuiltScreen.UpdateDiceBuilderRewardScreen(DeltaTime, MultiTouchTapArray);
                  if (OverlayExiting)
                  {


                      if (CharacterSelect.customizationController.SelectDice_Controller != null)
                      {
                          ExitScreen();
                          DiceBuiltScreen.ExitScreen();
                          
                          Game1.OverlayExiting = true;

                          // Must run before SubtractRecipe, since it reads the player's current
                          // shard counts and moves each regular shortfall onto very rare shards.
                          // Example: recipe 5 fire, player holds 2, so the recipe becomes 2 fire
                          // and its very rare count rises by 3.
                          dicerecipeforthisdice = ModifyDiceRecipe(dicerecipeforthisdice, localplayer);

                          GivePlayerDice.GivePlayerdice(localplayer, DicopediaButton);
                          CharacterSelect.customizationController.DiceSwapButtons.NewDiceTap_LerpOffScreen(CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList, CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter, true, true);
                          localplayer.DiceShardInventory.SubtractRecipe(dicerecipeforthisdice, false);
                          SaveLoad.SaveThisPlayer(localplayer, 0);
                          ShouldSaveGame = true;
                      }
                    
                  }


            }

            return ShouldSaveGame;
           
        }

        public void UpdateBuilderView(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, Player localplayer,SpriteFont GameFont)
        {
            PlayerInventoryOffset.UpdateLerp(DeltaTime);
            RecipeInvOffset.UpdateLerp(DeltaTime);

            if (diceshardinventroy != null)
            {
                diceshardinventroy.UpdateInventory(DeltaTime, MultiTouchTapArray,ReleaseTapArray, new Vector2( PlayerInventoryOffset.Offset.X,PlayerInventoryOffset.Offset.Y));
            }

            if (RecipeInventory != null)
            {
                RecipeInventory.UpdateInventory(DeltaTime, MultiTouchTapArray,ReleaseTapArray, new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y));
            }


            if (dicebuildermode == DiceBuilderMode.Build)
            {
                // UpdateBuildScreen is empty, so Build mode adds no per-frame work here.
                UpdateBuildScreen(DeltaTime, MultiTouchTapArray, localplayer);
            }


            Lerp_LateralOffsetForDiceSmasher.UpdateLerp(DeltaTime);

            ButtonResult btnresult = ButtonResult.None;
            // With builderbuttons null the call is skipped by the && test, so btnresult stays None
            // and no builder tap is seen.
            Boolean DicebuilderButtonTap = builderbuttons != null && builderbuttons.UpdateDicBuilderButtons(MultiTouchTapArray,DeltaTime, out btnresult, localplayer);
            Boolean DiceSmasherButtonTap = smashuncutbutton.UpdateSmashDiceButton(DeltaTime, MultiTouchTapArray);
            // A NotEnoughShards result counts as a smash request, sending the player on to smash
            // dice. When the smasher feature is disabled, both the button tap and this redirect
            // are cancelled.
            if (DiceSmasherButtonTap || (DicebuilderButtonTap && btnresult == ButtonResult.DiceBuilder_NotEnoughShards))
            {
                if (Game1.Feature_Customization_DiceSmasherDisabled)
                {
                     DiceSmasherButtonTap = false;
                }
                else
                {
                    DiceSmasherButtonTap = true;
                }
            }


            // Taps are acted on only when no slide is in progress, so a tap during a transition
            // cannot start a second one.
            if (!ScreenTransitionintToSmashDice && !ScreenTransitioningToBuilt)
            {
                if (DiceSmasherButtonTap)
                {
                    Lerp_LateralOffsetForDiceSmasher.LerpOffScreen(true, false);
                    // Changing btnresult keeps the builder branch below from also handling a
                    // NotEnoughShards tap that was turned into a smash request.
                    btnresult = ButtonResult.InventorySmashDice;
                    ScreenTransitionintToSmashDice = true;
                     Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }

                if (DicebuilderButtonTap && btnresult!=ButtonResult.InventorySmashDice)
                {
                    Boolean ReturnToMapScreen = DoButtonResultForBuilder(btnresult,localplayer,GameFont);
                     if(ReturnToMapScreen)
                     {
                         Game1.OverlayExiting = true;
                         ExitScreen();
                          Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                     }
                     else if (DicebuilderButtonTap && btnresult == ButtonResult.DiceBuilder_NotEnoughShards && Game1.Feature_Customization_DiceSmasherDisabled)
                     { }
                     else
                     {
                          // Confirm sound for BuildDice and other results. A NotEnoughShards tap
                          // with the smasher disabled lands in the empty branch above and stays
                          // silent.
                          Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                     }
                }
            }
            else if (ScreenTransitionintToSmashDice)
            {
                // Waits until the whole builder has slid left past -1024 before switching the
                // overlay mode, so the smasher set-up starts only once the builder is off to the
                // side.
                if (Lerp_LateralOffsetForDiceSmasher.Offset.X < -1024f)
                {
                    ScreenTransitionintToSmashDice = false;
                    Game1.overlaymode = OverlayMode.DiceSmashingSetUp;
                    DiceSmasher.CameFromDiceBuilder = true;
                }
            }
            else
            {
                // CheckTransitionsComplete makes the switch itself. Once the recipe panel's lerp
                // ends, it creates the reward screen and clears
                // DrawingBuilder_Not_BuiltRewardsScreen, and after that this method is no longer
                // called.
                Boolean TransitionIsComplete = CheckTransitionsComplete(localplayer);
                if (TransitionIsComplete)
                {
                    TransitionIsComplete = false;
                    ScreenTransitioningToBuilt = false;
                    DrawingBuilder_Not_BuiltRewardsScreen = false;
                }

            }

        }

        public void ExitScreen()
        {
             // Slides both shard panels off at speed 3, then the buttons through
             // ExitScreenForDiceBuilt. Both callers shown come after a Build-mode setup, so
             // builderbuttons is set.
             PlayerInventoryOffset.LerpOffScreen(true, false);
                PlayerInventoryOffset.SetLerpSpeed(3f);


                RecipeInvOffset.LerpOffScreen(true, false);
                RecipeInvOffset.SetLerpSpeed(3f);
                ExitScreenForDiceBuilt();
        }

        public void ExitScreenForDiceBuilt()
        {
            // Only the buttons leave here, so on BuildDice the inventories stay visible while the
            // recipe panel moves down.
            builderbuttons.LerpOffSCreen();
            smashuncutbutton.LerpOffscreen();
        }

        private Boolean CheckTransitionsComplete(Player localplayer)
        {
            Boolean Returnisfinished = false;
             // Nothing happens in this branch; the smash hand-off is done by the sideways-offset
             // check in UpdateBuilderView.
             if(ScreenTransitionintToSmashDice)
            {
                if (PlayerInventoryOffset.IsLerpComplete())
                {
                }
            }
            else if (ScreenTransitioningToBuilt)
            {

                 if (RecipeInvOffset.IsLerpComplete())
                 {
                      
                     DrawingBuilder_Not_BuiltRewardsScreen = false;

                     // Built only once: clearing the flag above stops UpdateBuilderView, and with
                     // it this method, from running again.
                     DiceBuiltScreen = new DiceBuilder_BuiltDiceReward();
                     

                     DiceBuiltScreen.SetUpDiceShardBuilder(diceshardinventroy, diceTypeToBuild, new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y),RecipeInventory,localplayer,dicerecipeforthisdice);

                 }
            }
            return Returnisfinished;
        }

        /// <summary>
        /// Shifts each regular shortfall onto very rare shards. For indexes 0 to 5, a recipe count
        /// above what the player holds is cut to the player's count, and the difference is added to
        /// index 6. Example: recipe 4 normal, 3 fire, 0 very rare with a player holding 1 normal
        /// and 3 fire gives 1 normal, 3 fire, 3 very rare.
        /// </summary>
        internal static DiceShardInventory ModifyDiceRecipe(DiceShardInventory dicerecipeforthisdice, Player localplayer)
        {
            int Ultras = 0;

            // Indexes 0 to 5 are compared with normal, rare, fire, water, forest and health
            // counts, in that order.
            if (localplayer.DiceShardInventory.NormalShardCount < dicerecipeforthisdice.InventoyValues[0])
            {
                
                Ultras += dicerecipeforthisdice.InventoyValues[0] - localplayer.DiceShardInventory.NormalShardCount;
                dicerecipeforthisdice.InventoyValues[0] -= (dicerecipeforthisdice.InventoyValues[0] - localplayer.DiceShardInventory.NormalShardCount);
            }

             if(localplayer.DiceShardInventory.RareShardCount < dicerecipeforthisdice.InventoyValues[1])
            {
               
                 Ultras += dicerecipeforthisdice.InventoyValues[1] - localplayer.DiceShardInventory.RareShardCount;
                dicerecipeforthisdice.InventoyValues[1] -= (dicerecipeforthisdice.InventoyValues[1] - localplayer.DiceShardInventory.RareShardCount);
            }

             if(localplayer.DiceShardInventory.FireShardCount <  dicerecipeforthisdice.InventoyValues[2])
            {
               
                 Ultras += dicerecipeforthisdice.InventoyValues[2] - localplayer.DiceShardInventory.FireShardCount;
                dicerecipeforthisdice.InventoyValues[2] -= (dicerecipeforthisdice.InventoyValues[2] - localplayer.DiceShardInventory.FireShardCount);
            }

             if(localplayer.DiceShardInventory.WaterShardCount <  dicerecipeforthisdice.InventoyValues[3])
            {
               
                 Ultras += dicerecipeforthisdice.InventoyValues[3] - localplayer.DiceShardInventory.WaterShardCount;
                dicerecipeforthisdice.InventoyValues[3] -= (dicerecipeforthisdice.InventoyValues[3] - localplayer.DiceShardInventory.WaterShardCount);
            }

             if(localplayer.DiceShardInventory.ForestShardCount <  dicerecipeforthisdice.InventoyValues[4])
            {
               
                 Ultras += dicerecipeforthisdice.InventoyValues[4] - localplayer.DiceShardInventory.ForestShardCount;
                dicerecipeforthisdice.InventoyValues[4] -= (dicerecipeforthisdice.InventoyValues[4] - localplayer.DiceShardInventory.ForestShardCount);
            }

            if (localplayer.DiceShardInventory.HealthShardCount <  dicerecipeforthisdice.InventoyValues[5])
            {
               
                 Ultras += dicerecipeforthisdice.InventoyValues[5] - localplayer.DiceShardInventory.HealthShardCount;
                dicerecipeforthisdice.InventoyValues[5] -= (dicerecipeforthisdice.InventoyValues[5] - localplayer.DiceShardInventory.HealthShardCount);
            }

            if (Ultras > 0)
            { 
                dicerecipeforthisdice.InventoyValues[6] += Ultras;

            }

            return dicerecipeforthisdice;
        }
        /// <summary>
        /// Same shortfall shift for the named-field recipe, with the excess added to
        /// VeryRareShardCount. The types are checked in a different order from the array overload,
        /// but each check is independent, so the result is the same.
        /// </summary>
        internal static DiceRecipe_InventoryCount ModifyDiceRecipe(DiceRecipe_InventoryCount dicerecipeforthisdice, Player localplayer)
        {
            int Ultras = 0;

            if (localplayer.DiceShardInventory.NormalShardCount < dicerecipeforthisdice.NormalShardCount)
            {

                Ultras += dicerecipeforthisdice.NormalShardCount - localplayer.DiceShardInventory.NormalShardCount;
                dicerecipeforthisdice.NormalShardCount -= (dicerecipeforthisdice.NormalShardCount - localplayer.DiceShardInventory.NormalShardCount);
            }

            if (localplayer.DiceShardInventory.RareShardCount < dicerecipeforthisdice.RareShardCount)
            {

                Ultras += dicerecipeforthisdice.RareShardCount - localplayer.DiceShardInventory.RareShardCount;
                dicerecipeforthisdice.RareShardCount -= (dicerecipeforthisdice.RareShardCount - localplayer.DiceShardInventory.RareShardCount);
            }

            if (localplayer.DiceShardInventory.FireShardCount < dicerecipeforthisdice.FireShardCount)
            {

                Ultras += dicerecipeforthisdice.FireShardCount - localplayer.DiceShardInventory.FireShardCount;
                dicerecipeforthisdice.FireShardCount -= (dicerecipeforthisdice.FireShardCount - localplayer.DiceShardInventory.FireShardCount);
            }

            if (localplayer.DiceShardInventory.ForestShardCount < dicerecipeforthisdice.ForestShardCount)
            {

                Ultras += dicerecipeforthisdice.ForestShardCount - localplayer.DiceShardInventory.ForestShardCount;
                dicerecipeforthisdice.ForestShardCount -= (dicerecipeforthisdice.ForestShardCount - localplayer.DiceShardInventory.ForestShardCount);
            }

            if (localplayer.DiceShardInventory.WaterShardCount < dicerecipeforthisdice.WaterShardCount)
            {

                Ultras += dicerecipeforthisdice.WaterShardCount - localplayer.DiceShardInventory.WaterShardCount;
                dicerecipeforthisdice.WaterShardCount -= (dicerecipeforthisdice.WaterShardCount - localplayer.DiceShardInventory.WaterShardCount);
            }

            if (localplayer.DiceShardInventory.HealthShardCount < dicerecipeforthisdice.HealthShardCount)
            {

                Ultras += dicerecipeforthisdice.HealthShardCount - localplayer.DiceShardInventory.HealthShardCount;
                dicerecipeforthisdice.HealthShardCount -= (dicerecipeforthisdice.HealthShardCount - localplayer.DiceShardInventory.HealthShardCount);
            }

            if (Ultras > 0)
            {
                dicerecipeforthisdice.VeryRareShardCount += Ultras;

            }

            return dicerecipeforthisdice;
        }

        /// <summary>
        /// Same slides as ExitScreen, written out directly.
        /// </summary>
        private void CancelThisScreen()
        {
            PlayerInventoryOffset.LerpOffScreen(true, false);
            PlayerInventoryOffset.SetLerpSpeed(3f);
            RecipeInvOffset.LerpOffScreen(true, false);
            RecipeInvOffset.SetLerpSpeed(3f);
            builderbuttons.LerpOffSCreen();
            smashuncutbutton.LerpOffscreen();
        }

        /// <summary>
        /// Returns true only for Cancel, which tells UpdateBuilderView to exit to the map.
        /// BuildDice starts the slide toward the reward screen and returns false.
        /// </summary>
        public Boolean DoButtonResultForBuilder(ButtonResult btnresult,Player localplayer, SpriteFont GameFont)
        {
            Boolean ExitDiceBuilder = false;
            if (!ScreenConcelling)
            {


                if (btnresult == ButtonResult.DiceBuilder_Cancel)
                {

                    ScreenConcelling = true;
                    ExitDiceBuilder = true;
                }
                else if (btnresult == ButtonResult.DiceBuilder_BuildDice)
                {
                    // The buttons leave, the player panel's name fades out, and the recipe panel
                    // drops 400 below its current position; CheckTransitionsComplete waits for
                    // that lerp to finish.
                    ExitScreenForDiceBuilt();
                    diceshardinventroy.InventoryNameAlpha.SetAlpha(false, 0.5f, 1f, 0);
                    RecipeInvOffset.LerpToSpecificPoint(new Vector2(RecipeInvOffset.Offset.X, RecipeInvOffset.Offset.Y + 400f));
                    RecipeInvOffset.SetLerpSpeed(3f);
                    ScreenTransitioningToBuilt = true;
                }
            }
            return ExitDiceBuilder;
        }

        public void DrawDiceBuilder(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HUDSheet)
        {
            if (DrawingBuilder_Not_BuiltRewardsScreen)
            {
            string DiceEssenceNeededForThis;
            // Only the returned type name is drawn; the out value goes unused.
            string DiceTypeAsString = Dice.GetDiceTypeToSTring(diceTypeToBuild, out DiceEssenceNeededForThis);

            // The title position combines the fixed spot (80,140), the sideways slide and the
            // player panel's slide, raised by 100.
            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1421) + DiceTypeAsString + Localization.GetText(1422), 4f, new Vector2(80, 140) + new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y) + new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y - 100f), Color.White, CharacterSelect.MidFlashingForSelect.fRed , GameFont, pointspritebatch, Game1.ReferenceScreenRes,true,false);
           
            
            if (diceshardinventroy != null)
                {
                    diceshardinventroy.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y) + new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y), HUDSheet);
                
                }

                if (RecipeInventory != null)
                {
                    RecipeInventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, (new Vector2(RecipeInvOffset.Offset.X, RecipeInvOffset.Offset.Y) + (new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y))),HUDSheet);
                }

                if (dicebuildermode == DiceBuilderMode.Build)
                {
                    DrawBuildScreen(pointspritebatch, SpriteSheet, GameFont, new Vector2(RecipeInvOffset.Offset.X, RecipeInvOffset.Offset.Y) + (new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y)));
                }

                // The smash button is updated every frame but drawn only when the feature is
                // enabled; when disabled, its taps are discarded in UpdateBuilderView.
                if (!Game1.Feature_Customization_DiceSmasherDisabled)
                {
                    smashuncutbutton.DrawDiceSmashButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X,Lerp_LateralOffsetForDiceSmasher.Offset.Y));
                }
            }
            else
            {
                DiceBuiltScreen.DrawRewardScreen(pointspritebatch, SpriteSheet, GameFont,HUDSheet);
            }
        }

        /// <summary>
        /// Recipe for the dice being built; ModifyDiceRecipe rewrites it just before the shards are
        /// taken from the player.
        /// </summary>
        DiceRecipe_InventoryCount dicerecipeforthisdice = new DiceRecipe_InventoryCount();
        public void SetUpDiceBuilder_Build(Player localplayer,Element_Or_AttackType element)
        {
            DrawOrigin = new Vector2(0.5f, 0.5f);
            // Reset here so that ValidateButtonString decides it afresh.
            CanBuildUsingUltraRareShards = false;
            dicerecipeforthisdice = DiceRecipeData.GetDiceRecipe(diceTypeToBuild,element);
            diceshardinventroy = new DiceShardInventory();
            diceshardinventroy.SetUpInventoryForPlayer(localplayer);


            RecipeInvOffset.SetUpCustomLerp(new Vector2(0f, -400f), new Vector2(0f, 300f));
              
             PlayerInventoryOffset.SetUpCustomLerp(new Vector2(0f, -600f), new Vector2(0f, 100f));

             RecipeInventory = new DiceShardInventory();
             RecipeInventory.SetUpForDiceRecipe(dicerecipeforthisdice);

                ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
                // Also colours short shard types red on both panels, and writes the static
                // shortfall count.
                EnoughItemsinInventoryToBuild = DoesPlayerHaveEnoughSardsToBuildThisDice(diceshardinventroy, RecipeInventory, out ShortByThisManyShardsPlusUltrasInThisRecipe);

                // The buttons are first set up from the plain shard check; ValidateButtonString
                // then switches them to the very-rare option or the not-enough text, so it must
                // run after this.
                builderbuttons = new DiceBuilder_FramedButtons();

                builderbuttons.SetUpBuilderButtonsforBuildScreen(localplayer, EnoughItemsinInventoryToBuild);

                ValidateButtonString(localplayer);


        }

        /// <summary>
        /// Same check for callers without a builder. It builds throwaway recipe and player
        /// inventories, then returns whether the player already has every shard, with the shortfall
        /// count in the out value.
        /// </summary>
        internal static Boolean DoesPlayerHaveEnoughShardsForThisDice_FromDiceType(Player localplayer, DiceType diceTypeToBuild, Element_Or_AttackType element, out int ShortByThisManyShardsPlusUltrasInThisRecipe)
        {
            Boolean EnoughItemsinInventoryToBuild = true;

            DiceRecipe_InventoryCount dicerecipeforthisdice = new DiceRecipe_InventoryCount();
            dicerecipeforthisdice = DiceRecipeData.GetDiceRecipe(diceTypeToBuild, element);

            DiceShardInventory RecipeInventory = new DiceShardInventory();
            RecipeInventory.SetUpForDiceRecipe(dicerecipeforthisdice);

            DiceShardInventory diceshardinventroy = new DiceShardInventory();
            diceshardinventroy.SetUpInventoryForPlayer(localplayer);

            ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
            EnoughItemsinInventoryToBuild = DoesPlayerHaveEnoughSardsToBuildThisDice(diceshardinventroy, RecipeInventory, out ShortByThisManyShardsPlusUltrasInThisRecipe);

            return EnoughItemsinInventoryToBuild;

           
        }
        /// <summary>
        /// Walks every index, using the player inventory's length as the bound. Each shortage sets
        /// the result to false and marks that type red on both panels; a regular shortage adds its
        /// gap to the out count, and a very rare shortage adds the recipe's full very rare amount.
        /// </summary>
        internal static Boolean DoesPlayerHaveEnoughSardsToBuildThisDice(DiceShardInventory diceshardinventroy, DiceShardInventory RecipeInventory, out int ShortByThisManyShardsPlusUltrasInThisRecipe)
        {
            ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
            Boolean EnoughItemsinInventoryToBuild=true;

            for (int i = 0; i < diceshardinventroy.InventoyValues.Length; i++)
            {
                if (diceshardinventroy.InventoyValues[i] < RecipeInventory.InventoyValues[i])
                {
                    EnoughItemsinInventoryToBuild = false;
                    RecipeInventory.SetShardsToRed(i);
                    diceshardinventroy.SetShardsToRed(i);
                    if (i != 6)
                    {
                     ShortByThisManyShardsPlusUltrasInThisRecipe   += (RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]);
                    }
                    else
                    {
                        ShortByThisManyShardsPlusUltrasInThisRecipe += (RecipeInventory.InventoyValues[i]);
                    }
                }
                else if (diceshardinventroy.InventoyValues[i] > 0 && i == 6)
                {
                       ShortByThisManyShardsPlusUltrasInThisRecipe += ( RecipeInventory.InventoyValues[i]);
                }
            }
               
                return EnoughItemsinInventoryToBuild;

           
        }
        /// <summary>
        /// Empty; called each frame in Build mode.
        /// </summary>
        public  void UpdateBuildScreen(float DeltaTime, Vector2[] MultiTouchTapArray,  Player localplayer)
        {
        }
        /// <summary>
        /// Static count of regular shards the player is short, which very rare shards must replace;
        /// DrawUltraBox shows it.
        /// </summary>
        internal static int UltraRareDiceRequired = 0;
        /// <summary>
        /// Starts as the plain shard check and becomes true when very rare shards can cover the
        /// gap.
        /// </summary>
        private Boolean EnoughItemsinInventoryToBuild = false;
        DiceBuilder_FramedButtons builderbuttons;
         /// <summary>
         /// Totals the regular shortfall, adds the very rare shards the recipe needs, and checks
         /// that sum against the player's very rare count to choose the button state. If the player
         /// is short only of very rare shards, the total equals the recipe's very rare need, which
         /// the player cannot meet.
         /// </summary>
         void ValidateButtonString(Player localplayer)
        {
            UltraRareDiceRequired = 0;
            if (!EnoughItemsinInventoryToBuild)
            {
           

                for (int i = 0; i < diceshardinventroy.InventoyValues.Length; i++)
                {
                    if (diceshardinventroy.InventoyValues[i] < RecipeInventory.InventoyValues[i] && i != 6)
                    {
                        UltraRareDiceRequired += (RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]);
                        EnoughItemsinInventoryToBuild = false;
                        RecipeInventory.SetShardsToRed(i);
                        diceshardinventroy.SetShardsToRed(i);
                    }
                }
            }

            // Example: short 3 fire with a recipe needing 1 very rare gives 4, so a player holding
            // 4 or more very rare shards can build.
            int TotalUltrasRequiredForThisDice = UltraRareDiceRequired + RecipeInventory.InventoyValues[6]; 
            CanBuildUsingUltraRareShards = false;
            if (!EnoughItemsinInventoryToBuild)
            {
                 // Compared with the player's own very rare count, not with the inventory copy.
                 if (localplayer.DiceShardInventory.VeryRareShardCount >= TotalUltrasRequiredForThisDice)
                {
                    EnoughItemsinInventoryToBuild = true;
                     builderbuttons.Using_UltraRareShard();
                    CanBuildUsingUltraRareShards = true;
                }
                 else
                 {
                     builderbuttons.NoEnoughShards_TextSetUp();
                 }
            }
        }
         private Boolean CanBuildUsingUltraRareShards;
      
        private Color BackClr, FrontClr;
        public void DrawBuildScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Vector2 ExternalOffset)
        {



             builderbuttons.DrawBuilderButtons(pointspritebatch, SpriteSheet, GameFont,new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X,Lerp_LateralOffsetForDiceSmasher.Offset.Y));

             // Shown only when the player cannot build even with very rare shards.
             if (!EnoughItemsinInventoryToBuild && !CanBuildUsingUltraRareShards)
             {

                 Vector2 ExternalMessageOffset = new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y - 300f) + ExternalOffset;
                
                 SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(1423), 5, new Vector2(512f, 50) + ExternalMessageOffset, Color.White, 1f, GameFont, pointspritebatch);

                 int LeftoverShards = 0;
                 int AmendtEditor = 1;
                 Boolean Drawn1 = false;
                 Boolean Drawn2 = false;
                 // At most two shortages are named. The first gets its own line and totals every
                 // later shortage into LeftoverShards; the second subtracts its own gap and, if
                 // any remain, appends that total. Example: short 2 normal, 3 fire and 1 water
                 // gives a line for 2 normal, then a line for 3 fire with 1 more appended.
                 for (int i = 0; i < diceshardinventroy.InventoyValues.Length; i++)
                 {
                     if (diceshardinventroy.InventoyValues[i] < RecipeInventory.InventoyValues[i])
                     {

                         if (!Drawn1)
                         {
                             SEngine.TextFunctions.DrawJustifiedText((RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]) + Localization.GetText(1424) + DiceShard.GetSahrdTypeString(RecipeInventory.DiceShardsByType[i].ShardType) + Localization.GetText(1425), 3, new Vector2(512f, 50 + (30 * AmendtEditor)) + ExternalMessageOffset, Color.White, 1f, GameFont, pointspritebatch);

                             Drawn1 = true;


                             for (int h = i + 1; h < diceshardinventroy.InventoyValues.Length; h++)
                             {
                                 if (diceshardinventroy.InventoyValues[h] < RecipeInventory.InventoyValues[h])
                                 {
                                     LeftoverShards += (RecipeInventory.InventoyValues[h] - diceshardinventroy.InventoyValues[h]);
                                 }

                             }


                         }
                         else if(!Drawn2)
                         {
                             LeftoverShards -= (RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]);
                             if (LeftoverShards == 0)
                             {
                                 SEngine.TextFunctions.DrawJustifiedText((RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]) + Localization.GetText(1424) + DiceShard.GetSahrdTypeString(RecipeInventory.DiceShardsByType[i].ShardType) + Localization.GetText(1425), 3, new Vector2(512f, 50 + (30 * (AmendtEditor + 1))) + ExternalMessageOffset, Color.White, 1f, GameFont, pointspritebatch);
                             }
                             else
                             {
                                 SEngine.TextFunctions.DrawJustifiedText((RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]) + Localization.GetText(1424) + DiceShard.GetSahrdTypeString(RecipeInventory.DiceShardsByType[i].ShardType) + Localization.GetText(1425)+" "+Localization.GetText(1426)+ LeftoverShards+ Localization.GetText(1424), 3, new Vector2(512f, 50 + (30 * (AmendtEditor + 1))) + ExternalMessageOffset, Color.White, 1f, GameFont, pointspritebatch);
                             }
                             Drawn2 = true;

                         }

                     }

                 }

             }
             // Raises the very rare box by the same 300 that the shortage message used.
             ExternalOffset.Y -= 300f;
             // Set each frame before DrawUltraBox reads BackClr for its border.
             BackClr = Color.DarkBlue;
             FrontClr = new Color(0.3f, 0.3f, 0.8f);
             
             Vector2 Offset = new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y);
            
             if (CanBuildUsingUltraRareShards)
             {
                 DrawUltraBox(Offset, ExternalOffset, pointspritebatch, SpriteSheet, GameFont);
             }


        }

        public void DrawUltraBox(Vector2 Offset, Vector2 ExternalOffset,SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            // The singular text is used only when exactly one regular shard is short; very rare
            // shards the recipe itself needs are not in this count.
            String ItemorItems = Localization.GetText(1427);
            if (UltraRareDiceRequired == 1)
            {
                ItemorItems = Localization.GetText(1428);
            }
            vLocation = Offset + (new Vector2(400, 100 * Sengine.ScreenRationReductionMultiplier.Y)) + ExternalOffset;
            float ClrAltBorder = 10;
            // Two centred rectangles: a BackClr one, 10 larger in each dimension, under a black
            // 640 by 120 one, leaving a 5-unit coloured border.
            Draw(pointspritebatch, SpriteSheet, vLocation, new Vector2(640+ ClrAltBorder, 120 + ClrAltBorder), 0f, true, Game1.WhitePixelRect, 0.4f, BackClr, new Vector2(0.5f, 0.5f));
            Draw(pointspritebatch, SpriteSheet, vLocation, new Vector2(640, 120), 0f, true, Game1.WhitePixelRect, 0.4f, Color.Black, new Vector2(0.5f, 0.5f));

            // Three centred lines: the first 65 down, scaled by the screen ratio, then each next
            // one 35 lower, scaled by the wide-screen multiplier.
            float YPos = 65 * Sengine.ScreenRationReductionMultiplier.Y;
            TextFunctions.DrawJustifiedText(UltraRareDiceRequired + Localization.GetText(1429) + ItemorItems + Localization.GetText(1430), 4 * Sengine.ScreenRationReductionMultiplier.Y, ExternalOffset + Offset + new Vector2(400, YPos), CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatch,true,true);
                        YPos += 35 * Sengine.UltraWideSreenDownardsMultiplier;
            TextFunctions.DrawJustifiedText(Localization.GetText(1431), 4 * Sengine.ScreenRationReductionMultiplier.Y, ExternalOffset + Offset + new Vector2(400, YPos), CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatch,true,true);
            YPos += 35 * Sengine.UltraWideSreenDownardsMultiplier;
            TextFunctions.DrawJustifiedText(Localization.GetText(1432), 4 * Sengine.ScreenRationReductionMultiplier.Y, ExternalOffset + Offset + new Vector2(400, YPos), CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatch,true,true);
                   
        }

        /// <summary>
        /// Static shortfall written by SetUpDiceBuilder_Build; the static check method writes its
        /// own out parameter of the same name instead.
        /// </summary>
        internal static int ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
    }
}
