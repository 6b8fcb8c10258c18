/*
 * Builds the cinema screens of a shop interior: a random localized prompt chosen by the shared
 * AdState.movieState, an animated waiting message, the main view with a ticket, a coin and two
 * framed buttons, and a view that redeems a stamp reward. The views slide through
 * LerpHandler_Float values that are added to offsets passed in by the caller. Some button input is
 * accepted only once the combined offset is near zero. The caller reads the out flags from each
 * update method to decide which screen comes next.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using Microsoft.Xna.Framework.Media;
using SEngine.Localization;
using PixelDice.ShopInterirors.CosPlayConventionHall;
namespace PixelDice.ShopInterirors.CinemaUI
{
    /// <summary>
    /// Holds static text helpers and a state query; none of them reads an instance field.
    /// </summary>
    class CinemaInfo
    {

        /// <summary>
        /// The out value is set to true unconditionally and nothing else is read.
        /// </summary>
        public void GetStateForNewScreen(out bool CanWatchNewMovie)
        {
            CanWatchNewMovie = true;
        }



        /// <summary>
        /// Picks one of four localized lines at random. Ids 2698 to 2701 are used when the movie
        /// can play and 2702 to 2705 otherwise, and id 2654 replaces the pick while the movie is
        /// still loading; the choice depends on AdState.movieState.
        /// </summary>
        internal static String GetStringForTextBox(bool CanWatchMovie)
        {
            String result = "NULL STRING";

            // Next(0, 4) returns 0 to 3, so each switch below matches a case and the placeholder
            // is replaced.
            int Rand = Game1.Rnd.Next(0, 4);

            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                switch (Rand)
                {
                    case 0:
                        result = Localization.GetText(2698);
                        break;
                    case 1:
                        result = Localization.GetText(2699);
                        break;
                    case 2:
                        result = Localization.GetText(2700);
                        break;
                    case 3:
                        result = Localization.GetText(2701);
                        break;
                }

                // The early return keeps the second switch from overwriting the playable line.
                return result;

            }





            // Every state other than playable, including the ended and after-watching states, uses
            // this second set.
            switch (Rand)
            {
                case 0:
                    result = Localization.GetText(2702);
                    break;
                case 1:
                    result = Localization.GetText(2703);
                    break;
                case 2:
                    result = Localization.GetText(2704);
                    break;
                case 3:
                    result = Localization.GetText(2705);
                    break;
            }


            // This replaces whichever random line was picked, so a loading movie always shows id
            // 2654.
            if (AdState.movieState == MOVIE_STATE.MOVIE_STILL_LOADING)
            {
                result = Localization.GetText(2654);
            }



            return result;
        }
    }

   

    /// <summary>
    /// Animates a waiting message whose trailing dots step from none to three every 0.2 seconds,
    /// and raises the static flag on construction.
    /// </summary>
    class CinemaWaitingScreen
    {

        /// <summary>
        /// Static, so every instance shares it; nothing in this class clears it.
        /// </summary>
        internal static bool WaitingForMoviePlayer;


        /// <summary>
        /// Seconds accumulated toward the next dot step.
        /// </summary>
        float Timer;

        /// <summary>
        /// Dots to append, cycling 0, 1, 2, 3, 0.
        /// </summary>
        int StringID;



        public CinemaWaitingScreen()
        {
            WaitingForMoviePlayer = true;
        }

        public void UpdateCinemaWaitingScreen(float DeltaTime)
        {


            Timer += DeltaTime;

            //Time for next circle
            if (Timer > 0.2f)
            {
                // Subtracting instead of zeroing keeps the leftover, so a 0.25 second frame
                // carries 0.05 toward the next step and the rhythm does not drift.
                Timer -= 0.2f;

                StringID++;


                if (StringID > 3)
                {
                    StringID = 0;
                }
            }
            else
            {
                if (Timer > 20)
                {
                    // i think we've timed out  
                    Console.WriteLine("sam says we should probably time out by now");
                }
            }
        }

        /// <summary>
        /// Draws the text at a fixed position with a drop shadow; the fifth argument is 0.5 plus
        /// half of CharacterSelect.FastFlashingLessExtreme.fRed, so it follows the shared flashing
        /// value.
        /// </summary>
        public void DrawCinemaWaitingScreen(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch)
        {
            float scale = 4.5f;
            Vector2 POSITION = new Vector2(100.0f, 100.0f);

            String TextToDraw = "Please wait while we check the cinema";

            // Case 0 appends nothing, so the bare sentence shows for one step in four.
            switch (StringID)
            {

                case 1:
                    TextToDraw += ".";
                    break;
                case 2:
                    TextToDraw += "..";
                    break;
                case 3:
                    TextToDraw += "...";
                    break;
                case 0:

                    break;
            }

            TextFunctions.DrawTextWithDropShadow(TextToDraw, scale, POSITION, Color.White, 0.5f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

        }
    }


    /// <summary>
    /// Owns the main cinema view: a ticket, a redemption coin, a watch button on the left and a
    /// redemption swap button on the right. All four are offset by one lerper plus the caller's
    /// offsets.
    /// </summary>
    class mainCinemaViewManager
    {

        PixelDice.ShopInterirors.CinemaUI.CineamView.Ticket ticket;
        PixelDice.ShopInterirors.CinemaUI.CineamView.RedemtionCoin redemtioncoin;

        FramedButton framedbutton;
        FramedButton RedemtionSwapButton;

        LerpHandler_Float lerper;


        /// <summary>
        /// Set when the watch button is pressed while the view is settled; later presses are then
        /// swallowed. Nothing in this class resets it.
        /// </summary>
        public bool TransitioningToWatchMovie;


        public mainCinemaViewManager(Player localplayer, bool CanWatchMovie)
        {
            ticket = new CineamView.Ticket(CanWatchMovie);
            redemtioncoin = new CineamView.RedemtionCoin();

            lerper = new LerpHandler_Float();
            // The same lerp setup is repeated in SetForNoMoreVideos, and Exit replaces it with the
            // values 1024 and 0.
            lerper.SetLerp(true, 0, 1024, 1.0f);

            // The watch button sits at 30% of the reference width and y 450, and the swap button
            // below sits at 70%, so the two share a row.
            framedbutton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 450), false, 0, .9f, false, 0, true, false, false, false, localplayer);

            framedbutton.scale = 5.0f;
            framedbutton.DrawRect.Width = 30;
            framedbutton.ButtonText.scale = 4.0f;
            // The watch button is green with texts 2643 and 2644 only when the movie can play; any
            // other state, including still loading, gets the error look with 2645 and 2646.
            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                framedbutton.SetToGreen();
                framedbutton.SetButtonText(true, Localization.GetText(2643), Localization.GetText(2644));
            }
            else
            {
                framedbutton.SetToError();
                framedbutton.SetButtonText(true, Localization.GetText(2645), Localization.GetText(2646));
            }




            RedemtionSwapButton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 450), false, 0, .9f, false, 0, true, false, false, false, localplayer);

            RedemtionSwapButton.scale = 5.0f;
            RedemtionSwapButton.DrawRect.Width = 40;
            RedemtionSwapButton.ButtonText.scale = 4.0f;
            RedemtionSwapButton.SetButtonText(true, Localization.GetText(2647), Localization.GetText(2648));

        }


        public void Exit()
        {

            lerper.SetLerp(false, 1024, 0, 3.0f);
        }

        /// <summary>
        /// Rebuilds every widget the way the constructor does for a movie that cannot play: the
        /// ticket gets false and the watch button is forced to the error look whatever movieState
        /// says. It then clears the shared AdState.noMoreVideosForViewManager flag.
        /// </summary>
        public void SetForNoMoreVideos(Player localplayer)
        {
            ticket = new CineamView.Ticket(false);
            redemtioncoin = new CineamView.RedemtionCoin();

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 1.0f);

            framedbutton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 450), false, 0, .9f, false, 0, true, false, false, false, localplayer);

            framedbutton.scale = 5.0f;
            framedbutton.DrawRect.Width = 30;
            framedbutton.ButtonText.scale = 4.0f;
            framedbutton.SetToError();
            framedbutton.SetButtonText(true, Localization.GetText(2645), Localization.GetText(2646));




            RedemtionSwapButton = new FramedButton(ButtonResult.SelectMonster, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 450), false, 0, .9f, false, 0, true, false, false, false, localplayer);

            RedemtionSwapButton.scale = 5.0f;
            RedemtionSwapButton.DrawRect.Width = 40;
            RedemtionSwapButton.ButtonText.scale = 4.0f;
            RedemtionSwapButton.SetButtonText(true, Localization.GetText(2647), Localization.GetText(2648));



            AdState.noMoreVideosForViewManager = false;
        }



        /// <summary>
        /// Advances the ticket, coin and lerper by DeltaTime, then polls the buttons. The swap
        /// button is polled only when the combined offset is short, while the watch button is
        /// polled every frame.
        /// </summary>
        public void UpdateMainCinemaManager(float DeltaTime, Vector2[] MultiTouchTapArray, out bool PressedWatchMovie
            , float OverallLerpValue, out bool PressedSwitchToRedemtion, float VerticalExitValue)
        {
            ticket.UpdateTicket(DeltaTime);
            redemtioncoin.UpdateRedemtionCoin(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);

            // Example: lerper 3 plus overall offset 4 with vertical 0 gives a length of 7, under
            // 10, so the swap button is live; with vertical 20 the length is about 21 and it is
            // not.
            Vector2 LerpValue = new Vector2(lerper.Value + OverallLerpValue, VerticalExitValue);

            PressedSwitchToRedemtion = false;
            if (Math.Abs(LerpValue.Length()) < 10)
            {
                PressedSwitchToRedemtion = RedemtionSwapButton.UpdateButton(MultiTouchTapArray, DeltaTime);

            }
            // Because this is polled whatever the offset, PressedWatchMovie can come back true
            // during a slide.
            PressedWatchMovie = framedbutton.UpdateButton(MultiTouchTapArray, DeltaTime);

            if (PressedWatchMovie == true)
            {

                //this is to stop infinite screens being generated
                if (TransitioningToWatchMovie == true)
                {
                    PressedWatchMovie = false;

                }
                else
                {
                    // Only the horizontal offset is tested, so the vertical exit value is ignored
                    // here. A press at an offset of 5 or more still returns true but does not
                    // start the transition.
                    if (Math.Abs(OverallLerpValue + lerper.Value) < 5.0f)
                    {

                        //literally i wanna define this as starting now
                        TransitioningToWatchMovie = true;
                    }
                }

            }


        }

        /// <summary>
        /// Draws nothing once the movie has ended successfully, failed, or reached the
        /// after-watching state. Otherwise all four pieces share an offset built the same way as in
        /// the update.
        /// </summary>
        public void DrawMainCinemManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float OverallLerpValue, float VerticalExitValue)
        {

            if (!(AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL || AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING))
            {




                Vector2 LerpValue = new Vector2(lerper.Value + OverallLerpValue, VerticalExitValue);

                ticket.DrawTicket(pointspritebatchtoplayer, SpriteSheet, LerpValue);
                redemtioncoin.DrawRedemtionCoin(pointspritebatchtoplayer, SpriteSheet, LerpValue);
                framedbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, LerpValue, Sengine.UltraWideSreenDownardsMultiplier);

                RedemtionSwapButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, LerpValue, Sengine.UltraWideSreenDownardsMultiplier);

            }
        }
    }

    /// <summary>
    /// Shows the reward for the stamp currently selected in StampSheet.StampSheetManager.SeletedID
    /// and, when the player can afford it, a confirm button that opens a RedemtionReveal.
    /// ShowingReward becomes true on the first confirm and nothing here turns it back.
    /// </summary>
    class RedeemItem_ViewManager
    {

        BackOKButton okbutton;
        LerpHandler_Float lerper;

        public bool IsActive;

        StampSheet.StampEntry RewardStamp;

        /// <summary>
        /// Fixed at construction; it decides whether the confirm button is polled and drawn, and
        /// where the stamp sits.
        /// </summary>
        bool CanAfford;

        FramedButton ConfirmBuildButton;

        /// <summary>
        /// Once true, cancel input is dropped and the reveal is updated and drawn every frame.
        /// </summary>
        bool ShowingReward;

        LerpHandler_Float lerperforconfirmbuybutton;

        /// <summary>
        /// Created on the first confirm in the same step that sets ShowingReward, so it exists
        /// whenever it is used.
        /// </summary>
        RedemtionReveal redemtionreveal;


        LerpHandler_Float GetOffLerperForIcon;

        String RewardHeading;


        /// <summary>
        /// Builds every widget up front from the selected stamp id. The button label formats that
        /// id plus one, so id 0 shows as 1.
        /// </summary>
        public RedeemItem_ViewManager(Player localplayer, bool _CanAfford)
        {
            

            GetOffLerperForIcon = new LerpHandler_Float();

            lerperforconfirmbuybutton = new LerpHandler_Float();
            ShowingReward= false;
            CanAfford = _CanAfford;
            IsActive = true;
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);

            lerper = new LerpHandler_Float();



            // The stamp is given the affordability flag and a scale of 2.0 times the vertical
            // screen ratio multiplier.
            RewardStamp = new StampSheet.StampEntry(0, 0, 0, 0, _CanAfford, StampSheet.StampSheetManager.SeletedID, 2.0f * Sengine.ScreenRationReductionMultiplier.Y);


            ConfirmBuildButton = new FramedButton(ButtonResult.GoBack, new Vector2(700, 350), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            ConfirmBuildButton.SetToAlternateButtonSize(2);
            ConfirmBuildButton.scale = DiceBuilder_FramedButtons.Buttonscales * 1.5f;

            ConfirmBuildButton.SetButtonText(true, Localization.GetText(2651), String.Format(Localization.GetText(2652), StampSheet.StampSheetManager.SeletedID + 1));
            ConfirmBuildButton.DrawRect.Width = 60;
            ConfirmBuildButton.SetToGreen();
            ConfirmBuildButton.GoldenFlashingText = true;
            ConfirmBuildButton.ButtonText.scale *= 1.3f;






            RewardHeading = StampSheet.StampEntry.GetDescriptionForReward(StampSheet.StampSheetManager.SeletedID, true);




        }





        /// <summary>
        /// Only the cancel polling depends on IsActive; the confirm button and the reveal keep
        /// updating.
        /// </summary>
        public void Deactivate()
        {
            lerper.SetLerp(false, 1024, 0, 3.0f);
            IsActive = false;

        }

        /// <summary>
        /// Every out value starts false, so a frame without input reports nothing. The order is:
        /// icon lerper, cancel input, confirm, reveal, then the other two lerpers.
        /// </summary>
        public void UpdateRedemtionViewer(Vector2[] MultiTouchTapArray, float DeltaTime,
            out bool CancelledRedemtionViewer, out bool RedeemedStamps, Player localplayer, out bool PlayerHasPressedFinishAcceptingReward)
        {

            PlayerHasPressedFinishAcceptingReward = false;

            

            // This is advanced before the confirm can reset it, so the icon slide starts one frame
            // after the lerps set below.
            GetOffLerperForIcon.UpdateLerpHandler(DeltaTime);




            RedeemedStamps = false;










            CancelledRedemtionViewer = false;

            if (IsActive == true)
            {
                // Cancel input is read only while the slide offset is above -10.
                if (lerper.Value > -10)
                {
                    CancelledRedemtionViewer = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        CancelledRedemtionViewer = true;

                    }
                    //this is a get out clause
                    localplayer.playerinput.BackbuttonPressed = false;

                    if (ShowingReward)
                    {
                        
                        // Any cancel from the button or the back key is dropped while the reward
                        // shows, even though the back key flag was already cleared above.
                        CancelledRedemtionViewer = false;
                    }

                
                }
            }



            if (CanAfford == true)
            {
                RedeemedStamps = ConfirmBuildButton.UpdateButton(MultiTouchTapArray, DeltaTime);

           
            }
            
            if (RedeemedStamps == true)
            {
                // The confirm sound plays on every press, including one that is swallowed because
                // the reward already shows.
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);

                if (ShowingReward == true)
                {
                    RedeemedStamps = false;
                }
                else
                {
                    // The first confirm resets the OK button, confirm button and icon lerps and
                    // creates the reveal in one step, before the reveal is updated below.
                    lerper.SetLerp(false, -512, 0, 512);
                    ShowingReward = true;
                    lerperforconfirmbuybutton.SetLerp(false, 1024, 0, 3.0f);

                    redemtionreveal = new RedemtionReveal(localplayer);

                    GetOffLerperForIcon.SetLerp(false, -768, 0, 3.0f);

                }

            }

            
                // Runs in the same frame the reveal is created, so its finish flag can be reported
                // at once.
                if (ShowingReward == true)
                {
                    redemtionreveal.UpdateRedemtionReveal(DeltaTime,MultiTouchTapArray,
                        out PlayerHasPressedFinishAcceptingReward, localplayer);
                }
            



            lerper.UpdateLerpHandler(DeltaTime);
            lerperforconfirmbuybutton.UpdateLerpHandler(DeltaTime);
            



        }

        public void DrawRedemotionViewer(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet,
            float StampSheetLerperValue, float VerticalExitLerperValue)
        {
            // The OK button follows lerper horizontally.
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerper.Value, 0));


            // The stamp sits at x 512 when the player cannot afford it and at 256 when they can,
            // next to the confirm button at x 700.
            float Distance = 512;

            if (CanAfford == true)
            {
                Distance = 256;
            }

            RewardStamp.DrawStampEntry(new Vector2(Distance + StampSheetLerperValue, 370 + GetOffLerperForIcon.Value), pointspritebatchtoplayer, SpriteSheet, HUDSheet, true, true);


            
            // The heading is drawn 120 pixels below the stamp (380 + 110 against 370) and follows
            // the same icon offset.
            TextFunctions.DrawJustifiedText(RewardHeading, 3.0f, new Vector2(Distance + StampSheetLerperValue, 380 + GetOffLerperForIcon.Value + 110), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true,true);
            

            if (CanAfford == true)
            {
                ConfirmBuildButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(StampSheetLerperValue + lerperforconfirmbuybutton.Value, 0), 1.0f);
            }


            if (ShowingReward == true)
            {
                // Drawn last, so the reveal sits on top of the stamp and buttons.
                redemtionreveal.DrawRedemtionReveal(pointspritebatchtoplayer,SpriteSheet,RewardHeading,GameFont,RewardStamp,HUDSheet,VerticalExitLerperValue);
            }


        }



    }
}
