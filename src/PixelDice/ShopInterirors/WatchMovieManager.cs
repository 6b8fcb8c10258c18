/*
 * Runs the cinema interior, where the player can watch a video ad or open a redemption screen.
 * WatchMovieManager polls the static AdState.movieState each frame and starts playback through
 * SponsorPayAndroid. It checks for the end of playback after a delay, then slides in a
 * MovieCompleteViewer that shows the result. One horizontal lerper switches between the cinema
 * view (0), redemption (-1024) and the result view (1024); a vertical lerper drives the exit
 * slide.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using PixelDice.ShopInterirors.CinemaUI;
using PixelDice.Costumes;


namespace PixelDice.ShopInterirors
{
    /// <summary>
    /// Holds the static zone and app identifier strings for the ad service.
    /// </summary>
    static class MoviePlayer
    {
        public static readonly string liveZoneID = "YOUR_ZONE_ID";
        public static readonly string liveAppID = "YOUR_APP_ID";
    }



    /// <summary>
    /// Coordinates the cinema view, redemption screen and ad result view for one visit; it must be
    /// updated every frame to follow the static AdState.
    /// </summary>
    class WatchMovieManager
    {
        /// <summary>
        /// Snapshot of whether an ad could play; ChangeAdSettings refreshes it from AdState.
        /// </summary>
        public bool CanWatchMovie;
        RedemtionManager redemtionmanager;
        public mainCinemaViewManager cinemaviewmanager;
        public LerpHandler_Float overallscreenlerper;
        LerpHandler_Float VerticalExitLerper;
        bool ShowingRedemtion;

        MovieCompleteViewer moviecompleteviewer;

        AdPlayer.SponsorPayAndroid tddSponsorPay;

        /// <summary>
        /// Seconds spent in MOVIE_PLAYING. The end checks wait until it exceeds 1, and it is reset
        /// when the advert manager reports a state other than Started.
        /// </summary>
        float StartAdTimerHackyFix;


        public WatchMovieManager(Player localplayer)
        {
            tddSponsorPay = new AdPlayer.SponsorPayAndroid();
            tddSponsorPay.CheckIfVideoAvailable(); //we want to call this asap as we kmnow tell us if there are Ads available(according to sponsorpay)


            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
                CanWatchMovie = true;
            else CanWatchMovie = false;

            VerticalExitLerper = new LerpHandler_Float();
            ShowingRedemtion = false;
            overallscreenlerper = new LerpHandler_Float();
            // The cinema view receives the constructor-time value of CanWatchMovie.
            cinemaviewmanager = new mainCinemaViewManager(localplayer, CanWatchMovie);
        }
        public void Exit()
        {
            // Starts the exit slide to 768 only while the target is still 0, so repeated calls do
            // not restart it.
            if (VerticalExitLerper.TargetValue == 0f)
            {
                VerticalExitLerper.SetLerp(false, 768f, 0f, 3f);

            }

        }
        /// <summary>
        /// Any state other than CAN_PLAY or CANT_PLAY leaves CanWatchMovie unchanged.
        /// </summary>
        public void ChangeAdSettings() 
        { 
            if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
            {
                CanWatchMovie = true;
            }
            else if(AdState.movieState == MOVIE_STATE.MOVIE_CANT_PLAY)
            {
                CanWatchMovie =false;
            }
        }
        public bool UpdateWatchMovieManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, Game1 Game1Instance)
        {


            bool ChangePlayersHero = false;

            // During playback all frame input is discarded and the timer counts up; the poll
            // further down waits on it.
            if (AdState.movieState == MOVIE_STATE.MOVIE_PLAYING)
            {
                Game1Instance.EmptyInput_EachFrame();  //UGH Ugly, but it throws off a double touch at this point, so i think this will work. and is needed to make sure that there are no double loading
                StartAdTimerHackyFix += DeltaTime;
            }

            



            // Updated before the cinema view so that view and the redemption manager both get this
            // frame's exit offset.
            VerticalExitLerper.UpdateLerpHandler(DeltaTime);


            bool WatchMovieButtonPressed;
            bool RedemtionButtonPressed;
            cinemaviewmanager.UpdateMainCinemaManager(DeltaTime, MultiTouchTapArray, out WatchMovieButtonPressed, overallscreenlerper.Value, out RedemtionButtonPressed, VerticalExitLerper.Value);


            if (WatchMovieButtonPressed && !ShowingRedemtion)
            {
                // Only CAN_PLAY starts playback, and not while the waiting screen is still
                // waiting; CANT_PLAY only logs.
                if (AdState.movieState == MOVIE_STATE.MOVIE_CANT_PLAY)
                {
                    System.Console.WriteLine("Movie unable to play");
                }
                else if (AdState.movieState == MOVIE_STATE.MOVIE_CAN_PLAY)
                {
                    if(!CinemaWaitingScreen.WaitingForMoviePlayer)
                    tddSponsorPay.TryPlayVideo();
                }
               

                
                // If TryPlayVideo moved the state to PLAYING within this call, the result viewer
                // is created now; the end-state handling below uses it.
                if (AdState.movieState == MOVIE_STATE.MOVIE_PLAYING)
                {
                    Game1Instance.EmptyInput_EachFrame();  //UGH Ugly, but it throws off a double touch at this point, so i think this will work. and is needed to make sure that there are no double loading
                    moviecompleteviewer = new MovieCompleteViewer(GameFont, localplayer);
                }



            }
            else if (RedemtionButtonPressed && !ShowingRedemtion)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                ShowingRedemtion = true;
                redemtionmanager = new RedemtionManager(localplayer, GameFont);
                // Slides the whole screen towards -1024 to bring the redemption manager into view.
                overallscreenlerper.SetLerp(true, -1024f, 0f, 3f);
            }

            overallscreenlerper.UpdateLerpHandler(DeltaTime);

            
            bool ExitRedemtionManagerButtonPressed = false;
            bool startnewdetailview = false;
            // The redemption manager is only updated while the screen is shifted left of 0;
            // otherwise ChangePlayersHero stays false.
            if(overallscreenlerper.Value < 0f)
            redemtionmanager.UpdateRedemtionManaer(DeltaTime, MultiTouchTapArray, out ExitRedemtionManagerButtonPressed, VerticalExitLerper.Value, GameFont, localplayer, out startnewdetailview, out ChangePlayersHero);

            if (ExitRedemtionManagerButtonPressed)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                ShowingRedemtion = false;
                // Target 0 brings the cinema view back.
                overallscreenlerper.SetLerp(false, 0f, 0f, 3f);
                redemtionmanager.ReturnToCinemaView();

            }
            // A finished detail view keeps redemption open and re-targets the slide at -1024.
            if (startnewdetailview)
            {
                ShowingRedemtion = true;
                overallscreenlerper.SetLerp(false, -1024f, 0f, 3f);
                redemtionmanager.GoBackFromDetailView(localplayer, GameFont);
            }

           
            //if we have started the advert wait a while and then ping advert see if there are any results ections.
            if (AdState.movieState == MOVIE_STATE.MOVIE_PLAYING && StartAdTimerHackyFix > 1f)
            {

          
                // A non-empty result string is passed on through OnMovieComplete; the string is
                // cleared each time this block runs, so a result is reported once.
                if (AdState.videoResult != "")
                {
                    tddSponsorPay.OnMovieComplete();
                }




                //hacky code, BUT!!! it works
                if (SpringAdvert.AdvertManager.GetAdvertResult() != SpringAdvert.AdvertResult.Started)
                {
                    // Any advert state other than Started also ends playback, and the timer
                    // restarts so a later check waits another second.
                    tddSponsorPay.OnMovieComplete();
                    StartAdTimerHackyFix = 0f;
                }

                AdState.videoResult = "";

            }


            //if the advert fails or it succeeds, display an End game screen.
            if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL ||
                AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING)
            {
                // Slides towards 1024 so the result viewer, drawn at Offset.X - 1024, reaches the
                // screen origin.
                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
                {
                    overallscreenlerper.SetLerp(false, 1024f, 0f, 2);
                }

                bool movieViewCloseButtonPressed = moviecompleteviewer.UpdateMovieCompleteViewer(DeltaTime, MultiTouchTapArray, GameFont, localplayer);
                if (movieViewCloseButtonPressed)
                {
                    // Closing returns to the cinema view, resets the state to NONE and marks the
                    // waiting screen as waiting again before asking for a new ad.
                    overallscreenlerper.SetLerp(false, 0f, 0f, 3f);
                    AdState.movieState = MOVIE_STATE.NONE;

                     CinemaWaitingScreen.WaitingForMoviePlayer = true;
                       tddSponsorPay.CheckIfVideoAvailable(); //we want to call this asap as we kmnow tell us if there are Ads available(according to sponsorpay)
                }
            }
            else //TURN OFF TRANSITION TO WATCH MOVIE ANIMATION
            {
                // Outside the end states, the cinema view's watch-movie transition flag is
                // cleared.
                if (cinemaviewmanager.TransitioningToWatchMovie)
                {
                    cinemaviewmanager.TransitioningToWatchMovie = false;
                }
            }

            // Re-applied every frame while the static flag stays set.
            if (AdState.noMoreVideosForViewManager)
            {
                cinemaviewmanager.SetForNoMoreVideos(localplayer);
            }






          

            // True only when the redemption manager reported a hero change this frame.
            return ChangePlayersHero;
        }
        public void DrawWatchMovieManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, bool Exiting)
        {


            // The cinema view is hidden in the two ENDED states but drawn again in
            // MOVIE_AFTER_WATCHING, together with the result view.
            if (AdState.movieState != MOVIE_STATE.MOVIE_ENDED_FAILED && AdState.movieState != MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
            {   
                cinemaviewmanager.DrawMainCinemManager(pointspritebatch, SpriteSheet, GameFont, overallscreenlerper.Value, VerticalExitLerper.Value);
               
            }

            if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING)
            {
                moviecompleteviewer.DrawMoviewCompleteViewer(pointspritebatch, GameFont, new Vector2(overallscreenlerper.Value, 0f), HUDSheet, SpriteSheet);
            }
            // The redemption screen is drawn whenever the slide is left of 0, including while it
            // slides back out.
            if (overallscreenlerper.Value < 0f)
            {
                redemtionmanager.DrawRedemtionManager(pointspritebatch, SpriteSheet, VerticalExitLerper.Value, GameFont, HUDSheet, VerticalExitLerper.Value, Exiting);
            }



           

        }

    }

    /// <summary>
    /// Result panel shown after an ad: built when the ad reaches an end state, then kept until its
    /// OK button is pressed.
    /// </summary>
    class MovieCompleteViewer
    {
        ShopTextBox shopinfobox;
        bool IsDrawing;

        BackOKButton okbutton;

        /// <summary>
        /// Nothing is built here; the text box and button are created by the first update that sees
        /// an end or loading state.
        /// </summary>
        public MovieCompleteViewer(SpriteFont GameFont, Player localplayer)
        {
            IsDrawing = false;

          

        }
        public bool UpdateMovieCompleteViewer(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer)
        {
            // Runs once per end event, because the block ends by moving the state to
            // MOVIE_AFTER_WATCHING. The text defaults to 2655 and is replaced by 2654 while
            // loading or by 2656 on success.
            if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED  || AdState.movieState == MOVIE_STATE.MOVIE_STILL_LOADING)
            {


                okbutton = new BackOKButton(localplayer);
                okbutton.BackOKButtonForInteriors(localplayer);
                IsDrawing = true;
                string infoText = SEngine.Localization.Localization.GetText(2655);
                if (AdState.movieState == MOVIE_STATE.MOVIE_STILL_LOADING)
                {
                    infoText = SEngine.Localization.Localization.GetText(2654);
                }

                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
                {
                    infoText = SEngine.Localization.Localization.GetText(2656);

                }
                shopinfobox = new ShopTextBox(GameFont, infoText, false);


                // Only success styles the frame with SetForMasseuese and saves the player through
                // SaveLoad; every other outcome uses the error style.
                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
                {
                    shopinfobox.tutbox.paragraph.ff_frame.SetForMasseuese();
                     SaveLoad.SaveThisPlayer(localplayer, 0);
                }
                else
                {
                    shopinfobox.tutbox.paragraph.ff_frame.SetForError();
                }




                AdState.movieState = MOVIE_STATE.MOVIE_AFTER_WATCHING;
            }

            bool ReturnToCinemaView = false;
            // Until the panel is built, false is returned and the OK button is not polled.
            if (IsDrawing)
            {
                shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
                ReturnToCinemaView = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            }

            return ReturnToCinemaView;
        }
        public void DrawMoviewCompleteViewer(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            if (IsDrawing)
            {
                if (AdState.movieState == MOVIE_STATE.MOVIE_ENDED_FAILED || AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL || AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING)
                {
                    // Everything is shifted by -1024. With the manager's slide at 1024, the panel
                    // sits at x = 0 and the stamp count is centred at x = 512; at slide 0 it is a
                    // full 1024 pixels off to the left.
                    shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(Offset.X - 1024f, 0), HUDSheet);
                    okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(Offset.X - 1024f, 0));






                    // The localized label is followed by Game1.CinemaStampsCollected, with alpha
                    // from CharacterSelect.FastFlashingLessExtreme.fRed.
                    SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2657) +
                        Game1.CinemaStampsCollected, 5, new Vector2(Offset.X - 1024f + 512f, 320), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true);



                }

            }
            
        }
    }


}
