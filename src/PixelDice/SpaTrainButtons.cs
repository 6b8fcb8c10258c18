/*
 * Runs the sliding button that switches between the train view and the spa buy view, and owns the
 * stamina reset purchase screen. LerpOn(false) starts the slide off and sets LerpingOff. When that
 * slide reaches its target, UpdateTrainButtons calls LerpOn(true), which brings the button in on
 * the side that matches the current view. UpdateTrainButtons returns true on a button hit, or when
 * the purchase screen's result should act as one, and the controller treats that as a view switch.
 * The static WaitingForIAP links this class to the controller across the IAP overlay.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Spring.Comms;

namespace PixelDice
{
    class SpaTrainButtons : GameObject
    {
        LerpHandler_Float lerper;
        public bool ButtonIsShowingBackToMainTrain;
        /// <summary>
        /// This is a second frame 22 units to the right of DrawRect, with the same size. It is
        /// drawn over the main frame with a flashing alpha.
        /// </summary>
        private Rectangle SecondaryRect;
        /// <summary>
        /// This flag is true while the button is sliding off. When the lerper reaches its target,
        /// the next update slides the button back on.
        /// </summary>
        private bool LerpingOff;
        private ArrowButton arrowbutton;
        public StaminaResetButton staminaresetbutton;

        /// <summary>
        /// This flag is raised when a confirm with no uncut dice opens the IAP overlay. The
        /// controller checks it together with the overlay's exit flag.
        /// </summary>
        internal static bool WaitingForIAP;


        public SpaTrainButtons(Player localplayer)
        {
            WaitingForIAP = false;
            staminaresetbutton = new StaminaResetButton();
            LerpingOff = false;
            ButtonIsShowingBackToMainTrain = false;
            lerper = new LerpHandler_Float();
            // The buy view is passed as false, so the button starts on the train-view side and
            // slides from -300 to 120.
            LerpOn(true, false, localplayer);
        }

        public bool UpdateTrainButtons(float DeltaTime, Vector2[] MultiTouchTapArray, bool StaminaSpa_BuyView_Active, Player localplayer, SpriteFont GameFont)
        {
            // The slide back on happens only after the slide off has exactly reached its target
            // value.
            if (LerpingOff == true && lerper.TargetValue == lerper.Value)
            {
                LerpOn(true, StaminaSpa_BuyView_Active, localplayer);
                LerpingOff = false;
            }

            ColourCycle(0.2f, 1f, 1f, 1f, 1f, 1f, 0.5f);

            UpdateColours(DeltaTime);

            Boolean returnboolean = false;
            if (returnboolean == false)
            {
                // Each non-empty tap overwrites the result, so the outcome comes from the last tap
                // slot with X >= 0. The lerped vLocation is used with no extra offset.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        returnboolean = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                    }
                }
            }

            // During the stamina tutorial, the button can't be pressed while it sits on the right
            // half, which is the buy-view side.
            if (StaminaSpaController.StaminaTutrialActive == true && (vLocation.X > Game1.ReferenceScreenRes.X / 2))
            {
                returnboolean = false;
            }

            ButtonResult staminareturnresult;
            staminaresetbutton.UpdateStaminaResetButton(DeltaTime, MultiTouchTapArray, out staminareturnresult, localplayer);
            if (staminareturnresult != ButtonResult.None)
            {

                if (staminareturnresult == ButtonResult.PurchaseScreen_Cancel)
                {
                    // A cancel while the confirm step is open goes back to the purchase screen.
                    // Otherwise the cancel counts as a button press and leaves the spa.
                    if (staminaresetbutton.spapurchase.WaitingOnCancelConfirmPurchaseState == true)
                    {
                        staminaresetbutton.ActivateButton(false, localplayer);
                        Game1.PlaySpecificSoundEffect(PixelDice.SoundEffectType.MenuBtn_MicroConfirm);
                    }
                    else
                    {
                        returnboolean = true;
                    }

                }
                else if(staminareturnresult == ButtonResult.PurchaseScreeb_Confirm)
                {
                    // A confirm goes ahead if the player has uncut dice, or for free while the
                    // tutorial is active.
                    if (localplayer.UncutDiceCount > 0 || StaminaSpaController.StaminaTutrialActive == true)
                    {
                        if (staminaresetbutton.spapurchase.WaitingOnCancelConfirmPurchaseState == true)
                        {
                            // On the second confirm, the press is reported whether or not the
                            // spend succeeds. Stamina is reset and the transaction logged only if
                            // one uncut die is actually used.
                            returnboolean = true;
                            if (PixelDice.UncutDice.AttemptToUseUncutDice(1, localplayer) == true)
                            {
                                StaminaManager.ForceResetStamina(false, localplayer);
                                PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrency_StaminaResetPVE, LootType.UncutDice, 1, localplayer);
                            }
                        }
                        else
                        {
                            if (StaminaSpaController.StaminaTutrialActive == true)
                            {
                                // The tutorial's free reset happens once. It marks the tutorial
                                // complete and ends it, so later confirms need dice.
                                if (Player.StaminaTutorialComplete == false)
                                {
                                    Player.StaminaTutorialComplete = true;
                                    StaminaManager.ForceResetStamina(false, localplayer);
                                    StaminaSpaController.StaminaTutrialActive = false;
                                }

                                returnboolean = true;
                            }
                            else
                            {
                                Game1.PlaySpecificSoundEffect(PixelDice.SoundEffectType.MenuBtn_MicroConfirm);
                            }
                            // The first confirm opens the confirm step, including on the tutorial
                            // path.
                            staminaresetbutton.spapurchase.ActivateConfirmPurchaseState(localplayer);
                        }
                    }
                    else
                    {
                        // With no dice and no tutorial, the IAP overlay opens and the spa stamina
                        // location is recorded for metrics.
                        Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                        WaitingForIAP = true;
                        PixelDice.Metrics.iap_Transactions.SetLocation((byte)PixelDice.Metrics.iap_Transactions.Location.SpaStamina);
                        Game1.PlaySpecificSoundEffect(PixelDice.SoundEffectType.MenuBtn_MicroConfirm);
                    }
                }

            }




            lerper.UpdateLerpHandler(DeltaTime);
            // The position is set after hit testing, so the hit test uses the previous frame's
            // position. The Y is fixed at 360 and the scale at 4.
            vLocation = new Vector2(lerper.Value, 360f);
            scale = 4f;
            return returnboolean;
        }

        public void DrawTrainSpaButtons(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer, Int32 SelectedLocalPlayerID, SpriteFont GameFont)
        {

            Boolean tutorialallowssliding = true;

            // Both frames are hidden by the same right-half tutorial rule that blocks presses. The
            // reset screen is still drawn.
            if (StaminaSpaController.StaminaTutrialActive == true && (vLocation.X > Game1.ReferenceScreenRes.X / 2))
            {
                tutorialallowssliding = false;
            }

            if (tutorialallowssliding == true)
            {
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation, scale, 0, true);

                // The overlay alpha is the flash's red value minus 0.5, clamped to [0, 1]. For
                // example, fRed 0.8 gives 0.3, and any fRed of 0.5 or less makes the overlay
                // invisible.
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation, scale, 0, true, SecondaryRect, MathHelper.Clamp(CharacterSelect.FastFlashingLessExtreme.fRed - 0.5f, 0, 1f), Color.White);
            }

            


            staminaresetbutton.DrawStaminaResetButton(pointspritebatchtoplayer, SpriteSheet, localplayer, SelectedLocalPlayerID, GameFont, HUDSheet);

        }

        /// <summary>
        /// The button slides to -300, and LerpingOff is cleared so the update loop doesn't bring it
        /// back.
        /// </summary>
        public void LerpOffWithoutLerpingOn()
        {
            LerpingOff = false;
            lerper.SetLerp(false, -300f, 0f, 3f);
        }

        public void LerpBackOnAfterPurchaseScreen()
        {
            // This only sets LerpingOff when stamina is still zero. The button then returns on the
            // next update where its lerper is at target.
            if (Player.StaminaLifeCount_SinglePlayer == 0)
            {
                LerpingOff = true;
            }
        }

        /// <summary>
        /// Passing false slides the button off toward the edge of its current side. Passing true
        /// slides it in, to 120 from -300 in the train view, or to ReferenceScreenRes.X - 120 from
        /// ReferenceScreenRes.X + 300 in the buy view. Leaving the right side deactivates the
        /// purchase screen, and arriving there activates it.
        /// </summary>
        public void LerpOn(Boolean LerpOnNotOff, Boolean StaminaSpa_BuyView_Active, Player localplayer)
        {
            var OffScreenOffset = 120;
            if (LerpOnNotOff == false)
            {
                LerpingOff = true;
                // The side is chosen from the current target. A target past mid-screen means the
                // button is on the buy-view side.
                if (lerper.TargetValue > Game1.ReferenceScreenRes.X / 2)
                {
                    lerper.SetLerp(false, Game1.ReferenceScreenRes.X + 300, 0, 3f);
                    staminaresetbutton.ActivateButton(true, localplayer);
                }
                else
                {
                    lerper.SetLerp(false, -300f, 0f, 3f);
                }
            }
            else if (StaminaSpa_BuyView_Active == false)
            {
                if (LerpOnNotOff == true)
                {
                    lerper.SetLerp(true, 0 + OffScreenOffset, (0 - 300f), 3f);
                    SetDrawRect(StaminaSpa_BuyView_Active);
                }

            }
            else
            {
                if (LerpOnNotOff == true)
                {
                    lerper.SetLerp(true, Game1.ReferenceScreenRes.X - OffScreenOffset, (Game1.ReferenceScreenRes.X + 300f), 3f);
                    SetDrawRect(StaminaSpa_BuyView_Active);
                    staminaresetbutton.ActivateButton(false, localplayer);
                }
            }

            // The origin is recentred on every call because SetDrawRect may have changed the
            // frame.
            SetDrawOriginToCentre();

        }

        private void SetDrawRect(Boolean StaminaSpa_BuyView_Active)
        {
            if (StaminaSpa_BuyView_Active == false)
            {
                DrawRect = new Rectangle(513, 122, 21, 21);
            }
            else
            {
                DrawRect = new Rectangle(513, 144, 21, 21);
            }

            // The secondary frame always sits 22 units right of whichever main frame was chosen.
            SecondaryRect = new Rectangle(DrawRect.X + 22, DrawRect.Y, DrawRect.Width, DrawRect.Height);
        }
    }
}
