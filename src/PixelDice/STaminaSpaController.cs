/*
 * Runs the stamina spa scene that appears when the single-player stamina count is zero. The
 * constructor decides whether the scene is active and creates the buttons. Each update slides the
 * train between the train view and the spa buy view when the slide button is pressed, and it swaps
 * the music and the player character's facing to match. Static fields are shared with other
 * classes: SpaTrainCar reads the train offset, and SpaTrainButtons reads the active and tutorial
 * flags. UpdateStaminaSpaTrain runs before DrawStaminaSpaController.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace PixelDice
{
    class StaminaSpaController
    {
        /// <summary>
        /// This flag is set only by the constructor, and only when stamina is zero. It guards
        /// update and draw, because trainbuttons and lerper are created only in that case.
        /// </summary>
        internal static Boolean StaminaSpaTrainCarActive;

        public SpaTrainButtons trainbuttons;

        public Boolean StaminaSpa_BuyView_Active;

        /// <summary>
        /// This value is copied from TrainLerper on every active update, and SpaTrainCar adds it to
        /// the train's draw position.
        /// </summary>
        internal static float HorizontalTraingOffsetForSpa;
        /// <summary>
        /// The train offset used for the buy view. The train returns to 0 for the train view.
        /// </summary>
        internal static float TargetTrainOffsetForSpa = 540f;
        LerpHandler_Float TrainLerper;
        LerpHandler_Float lerper;



        public SpaTrainCar spatraincar;

        /// <summary>
        /// This flag is raised when the scene opens with the stamina tutorial still unfinished.
        /// SpaTrainButtons clears it once the tutorial's free reset is used.
        /// </summary>
        internal static Boolean StaminaTutrialActive;

        public StaminaSpaController(Player localplayer, Int32 SelectedLocalPlayerID)
        {
            TrainLerper = new LerpHandler_Float();
            HorizontalTraingOffsetForSpa = 0;
            StaminaSpaTrainCarActive = false;
            StaminaSpa_BuyView_Active = false;

            spatraincar = new SpaTrainCar();

            if (Player.StaminaLifeCount_SinglePlayer == 0)
            {
                lerper = new LerpHandler_Float();
                // Presses are ignored until this lerper's value is within 50 of its target.
                lerper.SetLerp(true, 0, 0, 3f);
                StaminaSpaTrainCarActive = true;

                trainbuttons = new SpaTrainButtons(localplayer);

                if(Player.StaminaTutorialComplete == false)
                {
                    StaminaTutrialActive = true;
                }

                
            }
        }


        public Boolean UpdateStaminaSpaTrain(float DeltaTime, Vector2[] MultiTouchTapArray, ref ContentManager MusicMngr,Player localplayer, SpriteFont GameFont)
        {
            Boolean wewanttoturnbackTRUE_ONE_FRAME_ONLY = false;
            if (StaminaSpaTrainCarActive == true)
            {
                // When the IAP overlay closes while the buttons were waiting on it, a new reset
                // button is built and activated so the purchase screen opens again. The overlay's
                // flag is cleared so this runs only once.
                if (SpaTrainButtons.WaitingForIAP == true && IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView == true)
                {
                    trainbuttons.staminaresetbutton = new StaminaResetButton();
                    trainbuttons.staminaresetbutton.ActivateButton(false, localplayer);
                    IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView = false;
                }
                TrainLerper.UpdateLerpHandler(DeltaTime);
                HorizontalTraingOffsetForSpa = TrainLerper.Value;

                lerper.UpdateLerpHandler(DeltaTime);

                Boolean pressedbutton = trainbuttons.UpdateTrainButtons(DeltaTime, MultiTouchTapArray, StaminaSpa_BuyView_Active, localplayer, GameFont);



                if (pressedbutton == true)
                {
                    // A press is dropped while lerper is more than 50 units from its target.
                    if (Math.Abs(lerper.Value - lerper.TargetValue) > 50f)
                    {
                        pressedbutton = false;
                    }

                    if (pressedbutton == true)
                    {
                        Game1.PlaySpecificSoundEffect(PixelDice.SoundEffectType.MenuBtn_MicroConfirm);
                        // In the buy view, a press returns to the train view. The train slides
                        // back to 0, the character offset resets, the train song plays, and the
                        // buttons start sliding off.
                        if (StaminaSpa_BuyView_Active == true)
                        {
                            TrainLerper.SetLerp(false, 0f, 0f, 1f);
                            ShopKeeperController.TargetPlayerCharacterOffset = 0;

                            StaminaSpa_BuyView_Active = false;

                            MusicManager.playsong(SongTitle.Train, ref MusicMngr, true);

                            trainbuttons.LerpOn(false, StaminaSpa_BuyView_Active, localplayer);
                            ShopKeeperController.PlayerCharacterIsFacingLeft = false;
                            wewanttoturnbackTRUE_ONE_FRAME_ONLY = true;


                            // If stamina has been restored, the buttons slide off to -300 and stay
                            // off instead of coming back.
                            if(Player.StaminaLifeCount_SinglePlayer > 0)
                            {
                                trainbuttons.LerpOffWithoutLerpingOn();
                            }



                        }
                        else
                        {
                            // In the train view, a press moves to the buy view. The character
                            // faces left and shifts by -300, the train slides to 540, the spa song
                            // plays, and the buttons slide off so they can return on the buy-view
                            // side.
                            ShopKeeperController.PlayerCharacterIsFacingLeft = true;
                            TrainLerper.SetLerp(false, TargetTrainOffsetForSpa, 0f, 1f);
                            ShopKeeperController.TargetPlayerCharacterOffset = -300;
                            StaminaSpa_BuyView_Active = true;

                            MusicManager.playsong(SongTitle.Spa, ref MusicMngr, true);

                            trainbuttons.LerpOn(false, StaminaSpa_BuyView_Active, localplayer);
                            wewanttoturnbackTRUE_ONE_FRAME_ONLY = true;
                        }

                    }

                }

            }
            // The result is true only on the frame a view switch happens.
            return wewanttoturnbackTRUE_ONE_FRAME_ONLY;
        }

        public void DrawStaminaSpaController(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            if (StaminaSpaTrainCarActive == true)
            {
                trainbuttons.DrawTrainSpaButtons(pointspritebatchtoplayer, HUDSheet, SpriteSheet, localplayer, SelectedLocalPlayerID, GameFont);
            }
        }

    }
}
