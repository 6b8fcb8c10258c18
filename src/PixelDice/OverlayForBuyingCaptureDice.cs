/*
 * Runs the overlay where the player spends one dice shard to build a capture die, and which also
 * links to the dice smashing screen. Setup builds the shard inventory, the character, the
 * information box, the back and confirm buttons, and the smash dice button. Update waits 0.3
 * seconds before handling slides and the back button, and 0.5 seconds before showing the
 * information box. A change of shard selection swaps the information text and sends the confirm
 * button off so it can be rebuilt. Confirming removes one shard of the chosen type, saves the
 * player and starts the exit slides. The update returns true on both back and confirm, and
 * PurchaseMade tells the two apart.
 */
using Microsoft.Xna.Framework;
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;


namespace PixelDice
{
    class OverlayForBuyingCaptureDice
    {
        DiceShardInventory inventory;
        LerpHandler_Float lerper;
        LerpHandler_Float Characterlerper;
        TutorialBox InformationBox;
        float ScreenTimer;
        GameObject Character;

        CharacterSelect_OKButton_NonStatic backButton;
        CharacterSelect_OKButton_NonStatic ConfirmButton;
        /// <summary>
        /// Set while the confirm button slides off after a selection change. Until it clears, the
        /// information box is neither updated nor drawn, unless nothing is selected.
        /// </summary>
        bool ConfirmButtonGoingOffSCreen;

        /// <summary>
        /// Guards against running the exit twice when back or confirm is pressed again during the
        /// exit slides.
        /// </summary>
        bool Exiting;

        DiceShardType SelectedShard;
        /// <summary>
        /// Becomes true after the first selection and is never cleared in this class, so the
        /// confirm button keeps taking input afterwards.
        /// </summary>
        bool ConfirmActive;

        SmashUncutDiceButton smashdicebutton;

        bool PlayerCanBuildDice;

        LerpHandler_Float buttonlerper;
        LerpHandler_Float backButtonLerper;
        public void setupBuyingCapturDice(Player localplayer, SpriteFont GameFont,int SelectedPlayerID)
        {
            PlayerCanBuildDice = false;

            buttonlerper = new LerpHandler_Float();
            backButtonLerper = new LerpHandler_Float();
            // PlayerCanBuildDice is true only when the player's shard inventory is empty. It
            // chooses the opening information text further down.
            if(localplayer.DiceShardInventory.GetNumberOfShardsInInventory()==0)
            {
                PlayerCanBuildDice = true;
            }

            smashdicebutton = new SmashUncutDiceButton();
            smashdicebutton.SetUpSmashDIceButton();
            // The two checks cover every uncut dice count, so exactly one of the two button setups
            // runs.
            if (localplayer.UncutDiceCount > 0)
            {
                smashdicebutton.SetFor_CaptureDiceOverlayHasUncutDice();
            }
            if (localplayer.UncutDiceCount <= 0)
            {
                smashdicebutton.SetFor_CaptureDiceOverlayNoUncutDice();
            }

            smashdicebutton.diceobject.vLocation = new Vector2(880, 140);

            

            inventory = new DiceShardInventory();
            inventory.SetUpInventoryForPlayer(localplayer);

            lerper = new LerpHandler_Float();
            // lerper.Value is the vertical offset given to the inventory, and
            // Characterlerper.Value is the horizontal offset of the character.
            lerper.SetLerp(true, 300f, -400f, 2f);

            InformationBox = new TutorialBox();

            string Informstion = Localization.Localization.GetText(911);
            // This choice is used only when the shard inventory is not empty.
            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                Informstion = Localization.Localization.GetText(910);
            }

            if (PlayerCanBuildDice)
            {
               
                InformationBox.SetUpTutorial(Localization.Localization.GetText(915), GameFont, ActiveTutorialMode.None, true, new Vector2(250, 100), "HHHHHHHHHHHHHHHHHHHHHH", 3, false);
            }

            else
            {
                InformationBox.SetUpTutorial(Informstion, GameFont, ActiveTutorialMode.None, true, new Vector2(250, 100), "HHHHHHHHHHHHHkkkkHHHHHHHHHHHHHHHHHH", 3, false);
            }

            ScreenTimer = 0;

            Character = new GameObject();
            Character.DrawRect = CharacterRectangles.CaptureDiceGuy;
            Character.vLocation = new Vector2(140, 330);
            Character.SetDrawOriginToCentre();
            // Puts the origin at the bottom centre, so the character stands on its vLocation.
            Character.DrawOrigin.Y = Character.DrawRect.Height;
            Character.scale = Game1.PixelScale;


            backButton = new CharacterSelect_OKButton_NonStatic();
            backButton.ActivateNewButton(localplayer);
            backButton.OKButton.SetButtonText(false, Localization.Localization.GetText(1367), "");


            SetUpConfirmButton(localplayer);

            
            Exiting = false;

            Characterlerper = new LerpHandler_Float();
            Characterlerper.SetLerp(true, 0, -500, 2);

            ConfirmActive = false;
        }
        void SetUpConfirmButton(Player localplayer)
        {
            ConfirmButton = new CharacterSelect_OKButton_NonStatic();
            ConfirmButton.ActivateNewButton(localplayer, new Vector2(870, 650));
            ConfirmButton.OKButton.SetButtonText(false, Localization.Localization.GetText(1369), "");
            ConfirmButton.OKButton.SetToGreen();
            ConfirmButton.OKButton.DrawRect.Width = 40;
        }
        /// <summary>
        /// Replaces the information box with a new one. When Empty is true, shardtype is ignored
        /// and a single text is shown. Otherwise the shard's name is placed between two localized
        /// texts.
        /// </summary>
        public void SetInfoBox(bool Empty, DiceShardType shardtype, SpriteFont GameFont)
        {
            InformationBox = new TutorialBox();

            String Informstion = Localization.Localization.GetText(912);
            if (!Empty)
            {
                Informstion = Localization.Localization.GetText(913);
                Informstion = Informstion + " "+DiceShard.GetSahrdTypeString(shardtype);
                Informstion = Informstion + " "+Localization.Localization.GetText(914);
            }
            InformationBox.SetUpTutorial(Informstion, GameFont, ActiveTutorialMode.None, true, new Vector2(250, 150), "HHHHHHHHHHHHHkkkkHHHHHHHHHHHHHHHHHH", 3, false);
            InformationBox.paragraph.ff_frame.SetForSpeech();
        }
        public bool UpdateBuyingCaotureDice(float DeltaTime, Vector2[] MultitouchTapArray, Vector2[] ReleaseTapArray, Player localplayer, SpriteFont GameFont, out bool PurchaseMade)
        {

            bool BackButtonPressed = false;
            PurchaseMade = false;
            ScreenTimer += DeltaTime;


            buttonlerper.UpdateLerpHandler(DeltaTime);
            backButtonLerper.UpdateLerpHandler(DeltaTime);



            // Any tap clears the global flag that hides the smash dice button in the draw method.
            if (MultitouchTapArray[0].X > 0)
            {
                Game1.Features_DiceSmashingDisabled = false;
            }


            // A press switches the overlay mode straight to dice smashing setup and records that
            // the smasher was opened from this screen.
            if(smashdicebutton.UpdateSmashDiceButton(DeltaTime,MultitouchTapArray))
            {
                Game1.overlaymode = OverlayMode.DiceSmashingSetUp;
                DiceSmasher.CameFromCaptureDiceBuilder = true;
            }

            if (ScreenTimer > 0.3f)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                Characterlerper.UpdateLerpHandler(DeltaTime);
                bool ButtonPressed = false;

                ButtonPressed = backButton.UpdateOKButton(MultitouchTapArray, DeltaTime);

                // The device back button is routed through TestButton.canPressBackButton. When the
                // device back button is pressed, that result replaces the on-screen button's
                // result.
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    ButtonPressed = TestButton.canPressBackButton(backButton);
                }

                if (ButtonPressed)
                {
                    if (!Exiting)
                    {
                        // The back press is consumed, so it does not also act on the next screen.
                        localplayer.playerinput.BackbuttonPressed = false;

                        backButtonLerper.SetLerp(false, -64, 0, 4);
                        buttonlerper.SetLerp(false, 1024f, 0, 4);

                        ExitSCreen();
                        BackButtonPressed = true;
                    }
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
            }



            // The information box stays hidden while the confirm button is sliding off for a new
            // selection.
            if (ScreenTimer > 0.5f)
            {
                if (!ConfirmButtonGoingOffSCreen || inventory.SelectedForPurchaseIndex==-1)
                {
                    InformationBox.UpdateTutorialBox(DeltaTime);
                }
            }
            // The index is saved before the inventory update, so a selection change can be
            // detected by comparing it afterwards.
            int PreviousSelectionIndex = inventory.SelectedForPurchaseIndex;
            DiceShardType ThisShard;
            inventory.UpdateInventory(DeltaTime, MultitouchTapArray, ReleaseTapArray, new Vector2(0, lerper.Value), out ThisShard, true);

            if (PreviousSelectionIndex!=inventory.SelectedForPurchaseIndex)
            {
                SelectedShard = ThisShard;

                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);

                if(!ConfirmActive && inventory.SelectedForPurchaseIndex>-1)
                {
                    ConfirmActive = true;
                }
                // An index of -1 means nothing is selected. In that case the box shows the empty
                // text and the confirm button is not rebuilt.
                if (inventory.SelectedForPurchaseIndex>-1)
                {
                    SetInfoBox(false, ThisShard,GameFont);
                }
                else
                {
                    SetInfoBox(true, DiceShardType.Count, GameFont);
                }

                // Sends the current confirm button off-screen. The branch below rebuilds it once
                // it is gone, as long as a shard is still selected and the screen is not exiting.
                ConfirmButton.LerpOffForNewButton(true);
                ConfirmButtonGoingOffSCreen = true;
            }

            else if (inventory.SelectedForPurchaseIndex > -1 && ConfirmButtonGoingOffSCreen&&!Exiting)
            {
                if (ConfirmButton.IsOffScreen())
                {
                    ConfirmButtonGoingOffSCreen = false;
                    SetUpConfirmButton(localplayer);
                }
            }

            if (ConfirmActive)
            {
                bool ButtonPressed = false;

                ButtonPressed = ConfirmButton.UpdateOKButton(MultitouchTapArray, DeltaTime);

                if (ButtonPressed && !Exiting)
                {
                    ExitSCreen();
                    PurchaseMade = true;

                    // The recipe holds a count of one for the selected shard type, so exactly one
                    // shard is removed from the player's inventory before the save.
                    DiceRecipe_InventoryCount recipe = new DiceRecipe_InventoryCount();
                    recipe.AddByDiceShardType(SelectedShard, 1);

                    localplayer.DiceShardInventory.SubtractRecipe(recipe, false);
                    SaveLoad.SaveThisPlayer(localplayer, 0);


                    buttonlerper.SetLerp(false, 1024f, 0, 4);
                    backButtonLerper.SetLerp(false, -1024f, 0, 4);


                    BackButtonPressed = true;

                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
            }

            return BackButtonPressed;
        }
        /// <summary>
        /// Slides the back button, the character and the inventory off, and closes the information
        /// box. Setting Exiting stops any repeat exit and any rebuild of the confirm button.
        /// </summary>
        void ExitSCreen()
        {
            Exiting = true;
            backButton.LerpOffForNewButton(true);
            Characterlerper.SetLerp(false, -500, 0, 2);

            lerper.SetLerp(false, -400f, 0, 2);
            InformationBox.DeactivateBox();
        }
        public void DrawBuyingCaptureDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (ScreenTimer > 0.5f)
            {
                if (!ConfirmButtonGoingOffSCreen||inventory.SelectedForPurchaseIndex==-1)
                {
                InformationBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(0, 0));
                }
            }
            inventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, lerper.Value), HUDSheet);

            Character.Draw(pointspritebatch, SpriteSheet, new Vector2(Characterlerper.Value, 0) + Character.vLocation, Character.scale, 0f, true);

            // The confirm button and the smash dice button share one offset, so they slide
            // together. The back button has its own lerp.
            Vector2 ButtonOffset = new Vector2(buttonlerper.Value, 0);
            Vector2 BackButtonOffset = new Vector2(backButtonLerper.Value, 0);

            backButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, BackButtonOffset);
            ConfirmButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, ButtonOffset);

            if(!Game1.Features_DiceSmashingDisabled)
            {
                smashdicebutton.DrawDiceSmashButton(pointspritebatch, SpriteSheet, GameFont, ButtonOffset);
            }
        }
    }
}
