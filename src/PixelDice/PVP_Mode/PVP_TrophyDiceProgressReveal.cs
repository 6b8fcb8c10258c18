/*
 * Drives the trophy-dice progress screen shown after PVP data arrives. TrophyDiceProgressUpdate
 * owns four helpers. While it waits, MessageManager shows a sliding "please wait" line with
 * cycling dots, TimeOutOverlay counts the wait and after 8 seconds offers a cancel button, and
 * AlphaManager fades in a screen overlay. Once the server data is in, or ShowUpdatedFreezingMode
 * is set, control passes to FrozenDiceUpdateRevealManager, which animates a dice grid and reveal
 * text from the player's dice data. When that finishes, AlphaManager fades out, and the update
 * reports done after the fade or at once if there was nothing to reveal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.PVP_Mode;
using System;

namespace PixelDice.PVP_Mode
{
    internal class AlphaManager : GameObject
    {
        public AlphaManager()
        {
            Exiting = false;
            // The fade-in starts as soon as the manager is constructed, so the overlay begins
            // appearing on the first update.
            SetAlpha(false, 0.3f, 0, 0.5f);
        }

        public bool UpdateAlphaManager(float DeltaTime)
        {
            bool Done = false;
            UpdateColours(DeltaTime);
            // Done can only become true after BeginExit has set Exiting and the alpha has come
            // down to 0. Before that the overlay stays up however long it runs.
            if (Exiting && fAlpha == 0)
            {
                Done = true;
            }
            return Done;
        }
        public void BeginExit()
        {
            Exiting = true;
            // The fade-out is started only when the target alpha is not already 0, so calling
            // BeginExit every frame does not restart it.
            if (fTargetAlpha != 0)
            {
                SetAlpha(false, 0.3f, 0.5f, 0f);
            }

        }
        bool Exiting;

        public void DrawAlphaManager(Texture2D SpriteSheet, SpriteBatch pointspritebatch, float Multiplier = 1)
        {
            // Multiplier scales the current alpha before drawing. The default of 1 draws the fade
            // as is.
            ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, fAlpha * Multiplier);
        }

    }

    internal class FrozenDiceUpdateRevealManager
    {
        PixelDice.PVP_Mode.TrophyDiceProgressReveal.DiceGrid dicegrid;
        PixelDice.PVP_Mode.TrophyDiceProgressReveal.RevealTextController textcontroller;
        LerpHandler_Float FinalLerper;

        /// <summary>
        /// This static counter is reset to 0 on each setup.
        /// </summary>
        internal static int NewDiceFrozenThroughPurcahse;

        public bool SetUpFrozenManager()
        {

            // The grid and text controller are built from the current values in
            // SignInController.PlayerDiceData and PVP_GameManager. These values should already be
            // refreshed before this method runs.
            NewDiceFrozenThroughPurcahse = 0;
            dicegrid = new PixelDice.PVP_Mode.TrophyDiceProgressReveal.DiceGrid(SignInController.PlayerDiceData.FrozenDice, SignInController.PlayerDiceData.PrivateDice, PVP_GameManager.PlayerNewFrozenDice, SignInController.PlayerDiceData.TrophyDice);
            textcontroller = new PixelDice.PVP_Mode.TrophyDiceProgressReveal.RevealTextController(SignInController.PlayerDiceData.FrozenDice, SignInController.PlayerDiceData.PrivateDice, PVP_GameManager.PlayerNewFrozenDice, SignInController.PlayerDiceData.TrophyDice, PVP_GameManager.PlayerHoursSinceLastBattle);
            FinalLerper = new LerpHandler_Float();
            bool NothingToUpdate = false;
            NothingToUpdate = IsPlayerDataDiceNotValid();

















            // The method returns true when there are no frozen and no private dice. The caller
            // then treats the whole screen as finished.
            return NothingToUpdate;

        }

        private bool IsPlayerDataDiceNotValid()
        {
            // Trophy dice and new frozen dice are not checked here. Zero frozen and zero private
            // dice counts as nothing to reveal even if other counts are non-zero.
            if (SignInController.PlayerDiceData.FrozenDice == 0 && SignInController.PlayerDiceData.PrivateDice == 0)
            {
                return true;
            }
            return false;
        }

        public void StartDefrost(bool IsDefrostNotFreeze)
        {
            // True starts a defrost and false starts a freeze on the grid.
            dicegrid.StartDefrostOrFreeze(IsDefrostNotFreeze);
        }
        public void StartThrowingAwayDice()
        {
            dicegrid.StartLosingDiceOrAdding();
        }

        public bool UpdateforzenManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, Vector2[] multiTouchTouchLocations)
        {
            // The grid animates every frame, before the text controller decides which grid action,
            // if any, to start this frame.
            dicegrid.UpdateDiceGrid(DeltaTime);

            bool Defrost = false;
            bool ThrowAway = false;
            bool Freeze = false;


            // The text controller reads the live dice data each frame and reports, through the out
            // flags, which grid animation to start. Its return value says whether the reveal is
            // finished.
            bool Finished = textcontroller.UpdateRevealTextController(DeltaTime, MultiTouchTapArray, SignInController.PlayerDiceData.FrozenDice, SignInController.PlayerDiceData.PrivateDice, PVP_GameManager.PlayerNewFrozenDice, SignInController.PlayerDiceData.TrophyDice, PVP_GameManager.PlayerHoursSinceLastBattle, out Defrost, out ThrowAway, localplayer, out Freeze, GameFont,multiTouchTouchLocations, dicegrid, textcontroller);



            if (Defrost)
            {
                StartDefrost(true);
            }

            if (Freeze)
            {
                StartDefrost(false);
            }

            if (ThrowAway)
            {
                StartThrowingAwayDice();
            }


            // The Value < 1 check keeps the final slide from restarting once it has moved off 0.
            // The slide then keeps running on later calls.
            if (Finished && FinalLerper.Value < 1f)
            {
                FinalLerper.SetLerp(false, 768f, 0, 3);
            }


            FinalLerper.UpdateLerpHandler(DeltaTime);
            return Finished;
        }

        public void DrawFrozenManager(Texture2D SpriteSheet, SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer)
        {
            // FinalLerper.Value is a vertical offset that moves the grid and the text down
            // together. The grid also adds the text controller's page offset.
            Vector2 Offset = new Vector2(0, FinalLerper.Value);
            dicegrid.DrawDiceGrid(SpriteSheet, pointspritebatch, Offset + textcontroller.PageOffset);
            textcontroller.DrawRevealTextController(pointspritebatch, SpriteSheet, GameFont, SignInController.PlayerDiceData.PrivateDice, Offset, HUDSheet, localplayer);


        }

    }

    internal class MessageManager
    {
        LerpHandler_Float lerper;
        bool Exiting;
        string Waiter;
        float Timer;
        /// <summary>
        /// These fields drive the dot animation: Timer counts down to the next step and WaiterPlace
        /// is the current step.
        /// </summary>
        int WaiterPlace;

        public MessageManager()
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
            // The message starts sliding horizontally as soon as it is created. Its x position is
            // 260 plus the lerper value.
            lerper.SetLerp(true, 0, 1024f, 2);
            Waiter = " ";

        }

        public bool UpdateMessageManager(float DeltaTime)
        {
            bool Done = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Timer -= DeltaTime;
            // Timer starts at 0, so the first update steps the dots immediately. After that it
            // steps every 0.15 s. Steps 1, 2 and 3 show one to three dots, and the fourth step
            // shows four and resets to 0, so the pattern repeats every 0.6 s.
            if (Timer < 0)
            {
                Timer = 0.15f;
                WaiterPlace++;
                switch (WaiterPlace)
                {
                    case 1: Waiter = ".   "; break;
                    case 2: Waiter = "..  "; break;
                    case 3: Waiter = "... "; break;
                    default: Waiter = "...."; WaiterPlace = 0; break;

                }
            }
            // The message counts as done only after BeginCycle has been called and the slide has
            // carried it past -1000.
            if (Exiting && lerper.Value < -1000)
            {
                Done = true;
            }
            return Done;
        }

        public void BeginCycle()
        {
            // The caller runs this every frame while its ready conditions hold. The Exiting guard
            // makes only the first call start the exit slide.
            if (!Exiting)
            {
                Exiting = true;
                lerper.SetLerp(false, -1024f, 0, 2);
            }
        }

        public void DrawMessageHandler(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            // The localized message has the current dot string appended. Its brightness follows a
            // shared flashing colour, offset by 0.5.
            TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1748) + Waiter, 6, new Vector2(260f + lerper.Value, 400f), Color.White, 0.5f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true);
        }

    }

    internal class TimeOutOverlay
    {

        BackOKButton cancelbutton;
        float TimeOutTimer;
        bool OverLayActivated;
        /// <summary>
        /// UpdateButton becomes true on activation and is never set back to false. The lerpers
        /// therefore keep running after Deactivate and can animate the overlay away.
        /// </summary>
        bool UpdateButton;
        bool BlockCancelButton;
        LerpHandler_Float lerper;
        LerpHandler_Float ButtonLerper;
        public TimeOutOverlay(Player localplayer)
        {
            cancelbutton = new BackOKButton(localplayer);
            cancelbutton.Back_OKButton.SetToError();
            cancelbutton.Back_OKButton.enabled = true;
            TimeOutTimer = 0;
            UpdateButton = false;
            lerper = new LerpHandler_Float();
            // Both slides are set up here but only advance once the overlay is activated.
            lerper.SetLerp(true, 0, 512f, 3);
            ButtonLerper = new LerpHandler_Float();
            ButtonLerper.SetLerp(true, 0, -512f, 3);

        }

        public bool UpdateTimeOutOverLay(float DeltaTime, bool WaitingToSHowProgression, Vector2[] MultiTouchTapArray, bool _BlockCancelButton)
        {
            BlockCancelButton = _BlockCancelButton;
            bool BackSelected = false;

            

                if (WaitingToSHowProgression)
                {
                    // Time is counted only while the caller is still waiting.
                    TimeOutTimer += DeltaTime;
                }
                // The overlay activates once, after more than 8 seconds of waiting.
                if (TimeOutTimer > 8f && !OverLayActivated && WaitingToSHowProgression == true)
                {
                    Activate();
                }

                // When waiting ends while the overlay is showing, it is deactivated so the text
                // and button slide back out.
                if (!WaitingToSHowProgression && OverLayActivated)
                {
                    OverLayActivated = false;
                    Deactivate();
                }




                if (UpdateButton)
                {
                    ButtonLerper.UpdateLerpHandler(DeltaTime);
                    // Taps on the cancel button are ignored while it is blocked. The slides still
                    // run.
                    if (!BlockCancelButton)
                    {
                        BackSelected = cancelbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                    }
                    lerper.UpdateLerpHandler(DeltaTime);

                }
            


            // True means the cancel button was pressed this frame, and the caller uses this to go
            // back to the map.
            return BackSelected;

        }

        void Activate()
        {
            OverLayActivated = true;
            UpdateButton = true;
        }

        public void Deactivate()
        {
            lerper.SetLerp(false, 512f, 0, 3);
            cancelbutton.Back_OKButton.LerpOffScreen();
            ButtonLerper.SetLerp(false, -512f, 0, 3);
        }

        public void DrawTimeOutOverLay(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet)
        {

            if (UpdateButton)
            {

                // The cancel button is skipped while blocked, but the timeout text is still drawn.
                if (!BlockCancelButton)
                {
                    cancelbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(ButtonLerper.Value, 0));
                }
                TextFunctions.DrawJustifiedText(TransitionalText.DiceRevaealTimeOut, 4, new Vector2(600f, 700f + lerper.Value), Color.White, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
            }



        }
    }

    internal class TrophyDiceProgressUpdate
    {


        MessageManager pleasewaitmanager;
        AlphaManager alphamanager;
        bool WaitingToSHowProgression;

        FrozenDiceUpdateRevealManager frozendiceupdaterevealmenager;
        TimeOutOverlay timeoutoverlay;


        /// <summary>
        /// This counts seconds of waiting between forced server time requests.
        /// </summary>
        float waitingcounter;

        public TrophyDiceProgressUpdate(Player localplayer)
        {
            // The screen starts in the waiting phase, and the reveal manager is set up only when
            // that phase ends.
            WaitingToSHowProgression = true;
            alphamanager = new AlphaManager();
            pleasewaitmanager = new MessageManager();

            frozendiceupdaterevealmenager = new FrozenDiceUpdateRevealManager();
            timeoutoverlay = new TimeOutOverlay(localplayer);

            waitingcounter = 0;
            











        }



        public bool UpdateDiceProgressUpdate(float DeltaTime, Vector2[] MultiTouchTapArray, out bool DownloadingOfDataDiceStructDone, out bool GoBackToMap, Player localplayer, SpriteFont GameFont, Vector2[] multiTouchTouchLocations)
        {
            DownloadingOfDataDiceStructDone = false;

            bool NothingToUpdate = false;


            bool alphaupdate = alphamanager.UpdateAlphaManager(DeltaTime);


            bool Gotdate;
            // Gotdate reports whether a server-corrected date is available. The wait cannot end
            // normally until it is.
            DateTime NowDate = localplayer.stats.GetServerCorrectDateTime(out Gotdate);
            // The timeout overlay is updated in both phases, so it can slide out after waiting
            // ends. Its result is passed out as GoBackToMap.
            GoBackToMap = timeoutoverlay.UpdateTimeOutOverLay(DeltaTime, WaitingToSHowProgression, MultiTouchTapArray, false);

            if (WaitingToSHowProgression)
            {
                waitingcounter += DeltaTime;
                // While waiting, the server time is re-requested every 5 seconds of accumulated
                // time, for example at 5.0 s, 10.0 s and so on.
                if (waitingcounter > 5)
                {
                    localplayer.stats.datetimemanager.SmartForceGetTimeFromServer();
                    waitingcounter = 0;
                }

                // The data is ready only when no player-data-dice, server-time or dice-count
                // request is outstanding and a server date was obtained. The message's exit and
                // the data setup then run on every frame these hold.
                if ((!PVP_NetworkEvents.IsWaitingForPlayerDataDice && !ServerDateTime.GettingDateTimeFromServer &&
                    !HuntingGroundsManager.WaitingForServerToRetrieveDiceCount &&
                    !PVP_NetworkEvents.IsWaitingForPlayerDataDice)
                    && Gotdate)
                {
                    pleasewaitmanager.BeginCycle();
                    SignInController.SetUpDataFromPlayerDataDice(localplayer);
                }


                // The message keeps animating after BeginCycle. CycleEnded turns true once it has
                // slid far enough left.
                bool CycleEnded = pleasewaitmanager.UpdateMessageManager(DeltaTime);



                // ShowUpdatedFreezingMode skips straight to the reveal without waiting for the
                // message to leave. DownloadingOfDataDiceStructDone is true only on the frame of
                // this switch.
                if (CycleEnded || PVP_GameManager.ShowUpdatedFreezingMode)
                {
                    WaitingToSHowProgression = false;

                    DownloadingOfDataDiceStructDone = true;
                    NothingToUpdate = frozendiceupdaterevealmenager.SetUpFrozenManager();
                }
            }
            else
            {
                bool revealFinished = frozendiceupdaterevealmenager.UpdateforzenManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, multiTouchTouchLocations);
                if (revealFinished)
                {
                    // The fade-out starts once the reveal reports it is finished. The method then
                    // returns true when the alpha reaches 0.
                    alphamanager.BeginExit();
                }
            }

            // When setup found nothing to reveal, the screen reports done at once instead of
            // waiting for the fade.
            if (NothingToUpdate)
            {
                alphaupdate = true;
            }



            return alphaupdate;
        }

        public void DrawDiceProgressUpdate(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D HUDSheet, Player localplayer)
        {
            // The fade is drawn first so that everything after it appears on top.
            alphamanager.DrawAlphaManager(SpriteSheet, pointspritebatch);

            if (WaitingToSHowProgression)
            {

                pleasewaitmanager.DrawMessageHandler(pointspritebatch, GameFont);
            }
            else
            {
                frozendiceupdaterevealmenager.DrawFrozenManager(SpriteSheet, pointspritebatch, GameFont, HUDSheet, localplayer);
            }

            // The timeout overlay is drawn last, over both phases.
            timeoutoverlay.DrawTimeOutOverLay(pointspritebatch, GameFont, SpriteSheet);



        }





    }
}
