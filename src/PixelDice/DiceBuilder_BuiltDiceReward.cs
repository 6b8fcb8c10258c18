/*
 * Plays the reward sequence after a dice is built, as a timer-driven state machine stepped once
 * per frame by UpdateDiceBuilderRewardScreen. SetUpDiceShardBuilder must run first. It copies the
 * player's and the recipe's shard counts, marks shard types the recipe does not use, and creates
 * the reveal, the confirm button and a radial controller with one slot per consumed shard. The
 * update then lifts the unused shards away and spawns one spinning shard per consumed unit. It
 * then widens and closes the ring and finally grows the new dice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceBuilder_BuiltDiceReward
    {


        
        /// <summary>
        /// Shared with the reveal and the radial controller: centred horizontally, 60% down the
        /// reference resolution.
        /// </summary>
        internal static Vector2 DiceRewardLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.6f);


        Lerp_OffsetManager lerpmanager;

        DiceBuilder_AwesomeDiceReveal dicereveal;


        List<DiceBuilder_SpinningDiceShard> DiceBuilder_spinningShard;



        Lerp_OffsetManager lerpoofsetmanmger;

        DiceBuiltConfirmButton ConfirmButton;

        /// <summary>
        /// Inventory shard sprites, one per type, shifted by the setup offset. These arrays hold
        /// seven entries, so the inventory may hold at most seven types.
        /// </summary>
        DiceShard[] diceshardShadowsfrominventory;

        enum RewardAnimationState
        {
            Start,
            WaitingToLerpOffRedundant,
            CountingDownIngredients,
            LerpingUsedDiceToCentre,
            DiceBirthScaleIn,
            DiceFinalMoment,

        }

        /// <summary>
        /// Where each unused shard type is lifted to: its shifted location moved 800 units up.
        /// </summary>
        Vector2[] TargetPositions;

        float[] LerpTimers;

        /// <summary>
        /// Player counts are only drawn as labels. Recipe counts are decremented as shards spawn,
        /// so they end at zero.
        /// </summary>
        int[] PlayerInventoryShardsByCount, RecipeInventoryShardsByCount;

        bool[] RedundantPieces;

        float ScreenTimer;


        DiceShardInventory NewRecipe;

        /// <summary>
        /// Time since the last shard was spawned; the ring only widens once this passes 1.5
        /// seconds.
        /// </summary>
        float ScreenTimer2;

        /// <summary>
        /// In the lift-off state this is the highest slot index allowed to move. In the counting
        /// state it is the next radial slot to fill. It is reset to 0 between the two states.
        /// </summary>
        int LerpsAcive;

        bool ReadyToTrasit;

      

        RewardAnimationState animationState;

        RadialSpiralController radialController;


        FF_Frame ffFrame;

        public void SetUpDiceShardBuilder(DiceShardInventory Playerinventory, DiceType dicetypeUnlocked, Vector2 Offset,  DiceShardInventory RecipeInventory, Player localplayer, DiceRecipe_InventoryCount recipe)
        {

            lerpmanager = new Lerp_OffsetManager();

            NewRecipe = DiceBuilder.ModifyDiceRecipe(RecipeInventory, localplayer);

            ConfirmButton = new DiceBuiltConfirmButton();
            ConfirmButton.SetUpConfirmButton(localplayer);

            diceshardShadowsfrominventory = new DiceShard[7];


            dicereveal = new DiceBuilder_AwesomeDiceReveal(dicetypeUnlocked);


            ScreenTimer = 0;


            ffFrame = Playerinventory.ff_frame;

            ffFrame.vLocation = ffFrame.vLocation + Offset;
            ffFrame.SetAlpha(true, 1, 1, 0);


            DiceBuilder_spinningShard = new List<DiceBuilder_SpinningDiceShard>();

            TargetPositions = new Vector2[7];

            PlayerInventoryShardsByCount = new int[7];
          RecipeInventoryShardsByCount = new int[7];

            RedundantPieces = new bool[7];

            LerpTimers = new float[7];

            int amountwehneedtocount = 0;


            for (int i = 0; i < Playerinventory.DiceShardsByType.Length; i++)
            {
               
                PlayerInventoryShardsByCount[i] = Playerinventory.InventoyValues[i];
                RecipeInventoryShardsByCount[i] = NewRecipe.InventoyValues[i];

                diceshardShadowsfrominventory[i] = Playerinventory.DiceShardsByType[i];

                diceshardShadowsfrominventory[i].vLocation = diceshardShadowsfrominventory[i].vLocation + Offset;

                // Used types add their count to the number of radial slots. For example, counts 2,
                // 0 and 1 give three slots and mark the second type unused.
                if (RecipeInventoryShardsByCount[i] > 0)
                {
                    amountwehneedtocount += RecipeInventoryShardsByCount[i];
                    RedundantPieces[i] = false;
                }

                else
                {
                    RedundantPieces[i] = true;
                    diceshardShadowsfrominventory[i].SetAlpha(true, 0.5f, 1, 0.3f);
                }

                TargetPositions[i] = diceshardShadowsfrominventory[i].vLocation;
                TargetPositions[i].Y -= 800f;
            }

            ReduceNumberTimer = 0;
            

            radialController = new RadialSpiralController();
            radialController.CreateEvenlySpacedRadialCOntroller(amountwehneedtocount, DiceRewardLocation, 1.3f, 150);

            animationState = RewardAnimationState.Start;
           
        }

        float ReduceNumberTimer;

        public void ExitScreen()
        {
            ConfirmButton.LerpOffScreen();
        }

        public bool UpdateDiceBuilderRewardScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            ffFrame.UpdateColours(DeltaTime);
            ScreenTimer += DeltaTime;

            
            bool backbutton =  ConfirmButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            if (backbutton == true)
            {
                // Slides the offset from zero to -1500 on X; only sprites drawn with
                // lerpmanager.Offset move.
                lerpmanager.SetUpCustomLerp(Vector2.Zero, new Vector2(-1500, 0));
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            }


           

            lerpmanager.UpdateLerp(DeltaTime);
            

            if (animationState == RewardAnimationState.Start)
            {
                if (ScreenTimer > 0.1f)
                {
                    animationState = RewardAnimationState.WaitingToLerpOffRedundant;
                    ScreenTimer = 0;
                }
            }

            // This is a plain if, not an else-if, so on the frame Start ends this state also runs
            // with the timer at zero.
            if (animationState == RewardAnimationState.WaitingToLerpOffRedundant)
            {
                // Every 0.1 seconds one more index may move, so unused shards leave in a stagger
                // by index: type 0 at once, type 3 after about 0.3 seconds.
                if (ScreenTimer > 0.1f)
                {
                    ScreenTimer = 0;
                    LerpsAcive += 1;
                }
                bool Lerpsfinished = true;

                for (int i = 0; i < RedundantPieces.Length; i++)
                {
                    if (RedundantPieces[i] == true)
                    {
                        if (i <= LerpsAcive)
                        {
                            MathStuff.LerpVector(DeltaTime * 2.5f, 0.4f, 0.5f, ref LerpTimers[i], TargetPositions[i], ref diceshardShadowsfrominventory[i].vLocation);
                        }

                        // Finishing needs exact equality with the target. With no unused types,
                        // the state ends on its first frame.
                        if (diceshardShadowsfrominventory[i].vLocation != TargetPositions[i])
                        {
                            Lerpsfinished = false;
                        }
                    }
                }

                if (Lerpsfinished == true)
                {
                    animationState = RewardAnimationState.CountingDownIngredients;
                    ScreenTimer = 0;
                    LerpsAcive = 0;
                }
                    
            }

            else if (animationState == RewardAnimationState.CountingDownIngredients)
            {
                
                // Each 0.1-second tick spawns at most one shard, from the first type that still
                // has count left. The total spawned equals the slot count, so LerpsAcive stays
                // within RadialObjects.
                if (ScreenTimer > 0.1f)
                {
                    ScreenTimer = 0;
                    bool changed = false;
                    for (int i = 0; i < RecipeInventoryShardsByCount.Length; i++)
                    {
                        if (RecipeInventoryShardsByCount[i] > 0 && changed == false)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.DicaBuildSound1);
                            changed = true;
                            RecipeInventoryShardsByCount[i] -= 1;
                            DiceBuilder_SpinningDiceShard db = new DiceBuilder_SpinningDiceShard();
                            db.CreateSpinningShard(radialController.RadialObjects[LerpsAcive], diceshardShadowsfrominventory[i].ShardType, diceshardShadowsfrominventory[i].scale, diceshardShadowsfrominventory[i].vLocation);
                            DiceBuilder_spinningShard.Add(db);
                            LerpsAcive += 1;
                           


                            ScreenTimer2 = 0;

                            // The type's last unit has left, so its inventory sprite fades; at
                            // target alpha 0 its count label is also hidden when drawn.
                            if (RecipeInventoryShardsByCount[i] == 0)
                            {
                                diceshardShadowsfrominventory[i].SetAlpha(false, 0.2f, 1, 0);
                            }

                        }
                    }


                    // With counts 2, 0 and 1, the ticks take type 0 twice and then type 2, and the
                    // fourth tick finds nothing. The switch then waits until 1.5 seconds after the
                    // last spawn, checked on the 0.1-second ticks.
                    if (changed == false)
                    {
                        ReadyToTrasit = true;
                    }


                    if (ReadyToTrasit == true && ScreenTimer2 > 1.5f)
                    {
                        animationState = RewardAnimationState.LerpingUsedDiceToCentre;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.LerpDiceToCentre);
                        
                        // The ring first widens from 150 to 600; once that completes, the next
                        // state shrinks it to 15.
                        radialController.SetNewRadius(600f, 1);

                        ScreenTimer = 0;
                    }
                    
                }


                ScreenTimer2 += DeltaTime;

                for (int i = 0; i < RedundantPieces.Length; i++)
                {
                    if (RedundantPieces[i] == true)
                    {
                        MathStuff.LerpVector(DeltaTime * 2.5f, 0.4f, 0.5f, ref LerpTimers[i], TargetPositions[i], ref diceshardShadowsfrominventory[i].vLocation);


                    }

                    
                }
            }

            else if (animationState == RewardAnimationState.LerpingUsedDiceToCentre)
            {

                if (radialController.AreLerpsComplete())
                {
                    animationState = RewardAnimationState.DiceBirthScaleIn;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.DiceBirth);
                    radialController.SetNewRadius(15, 1);
                    radialController.SetNewSpeed(2, 1);
                    ScreenTimer = 0;
                }
            }

            else if (animationState == RewardAnimationState.DiceBirthScaleIn)
            {
                dicereveal.UpdateAwesomeDice(DeltaTime);

            }

            // Spinning shards take the dice's scale whenever it is larger, so they grow with the
            // reveal; this line never shrinks them.
            foreach (DiceBuilder_SpinningDiceShard db in DiceBuilder_spinningShard)
            {
                db.diceshard.scale = Math.Max(db.diceshard.scale, dicereveal.unlockeddice.scale);
            }
            



            radialController.UpdateRadialController(DeltaTime);


            foreach (DiceBuilder_SpinningDiceShard db in DiceBuilder_spinningShard)
            {
                db.UpdateSpinningShard(DeltaTime);
            }

            


            for (int i = 0; i < diceshardShadowsfrominventory.Length; i++)
            {
                diceshardShadowsfrominventory[i].UpdateDiceShard(DeltaTime);

                // This test does not depend on i. ScreenTimer is reset every 0.1 seconds in the
                // first two states, so this mostly fires 1.5 seconds into a later state. A tap can
                // also activate the button earlier.
                if (ScreenTimer > 1.5f && ConfirmButton.ButtonActive == false)
                {
                    ConfirmButton.ButtonActive = true;
                }
            }
           
            // True only on the frame the active confirm button is pressed.
            return backbutton;

        }



        public void DrawRewardScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {

            // Frame and inventory shards ignore the lerp offset. After them come the reveal
            // effect, the spinning shards and the new dice on top, then the button and heading.
            ffFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Vector2.Zero);

            for (int i = 0; i < diceshardShadowsfrominventory.Length; i++)
            {
                bool DisableText = false;

                if (diceshardShadowsfrominventory[i].fTargetAlpha == 0)
                {
                    DisableText = true;
                }
                // Labels show the counts copied at setup, not the decremented recipe counts.
                DiceShardInventory.DrawShardWithText(PlayerInventoryShardsByCount[i], diceshardShadowsfrominventory[i], SpriteSheet, Vector2.Zero, pointspritebatch, GameFont, DisableText);
            }

            if(animationState ==RewardAnimationState.DiceBirthScaleIn )
            {
                dicereveal.DrawAwesomeDice(pointspritebatch, SpriteSheet,  new Vector2(lerpmanager.Offset.X , lerpmanager.Offset.Y));
            }

            foreach (DiceBuilder_SpinningDiceShard db in DiceBuilder_spinningShard)
            {
                db.DrawSpinningDiceShard(SpriteSheet, pointspritebatch, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));
            }

            if (animationState == RewardAnimationState.DiceBirthScaleIn)
            {
                dicereveal.DrawAwesomeDiceSecondCall(pointspritebatch, SpriteSheet, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));
            }


            ConfirmButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));
            dicereveal.DrawHeading(pointspritebatch, GameFont, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));

         
        }


       
    }
}
