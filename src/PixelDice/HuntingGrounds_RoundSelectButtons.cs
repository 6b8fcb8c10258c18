/*
 * Builds and runs the four lobby buttons of the hunting grounds: back, a centre button whose role
 * depends on battle readiness, internet and server state, trophy rewards, and leaderboards.
 * SetUpHuntingButtons must run before UpdateHuntingButtons or DrawHuntingButtons, since both walk
 * the array without null checks. The update reports at most one click per frame. It also keeps the
 * centre button current, rewriting its countdown text and rebuilding it when the server finishes
 * sending battle records.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    class HuntingGrounds_RoundSelectButtons
    {
        /// <summary>
        /// Fixed slots: 0 back, 1 centre state button, 2 trophy rewards, 3 leaderboards.
        /// UpdateHuntingButtons depends on these indices.
        /// </summary>
        FramedButton[] buttons;

        /// <summary>
        /// True while the centre button shows the return countdown instead of a battle option. The
        /// countdown text is rewritten on every update.
        /// </summary>
        bool ButtonOneIsCountingDown;

        /// <summary>
        /// Rebuilds all four buttons. The manager calls it again when the hero changes or when
        /// readiness arrives.
        /// </summary>
        public void SetUpHuntingButtons(Player localplayer, int SelectedPlayerID)
        {

            buttons = new FramedButton[4];
            buttons[0] = new FramedButton(ButtonResult.GoBack, new Vector2(100, 700), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                , false, 0, false, false, false , false, localplayer);
            buttons[0].SetToAlternateButtonSize(2);
            buttons[0].scale = DiceBuilder_FramedButtons.Buttonscales;
            buttons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(927), "");
            buttons[0].SetButtonType(false);
            createStartBattleButton(localplayer , SelectedPlayerID);
        }


        /// <summary>
        /// Picks the centre button from four cases, checked in order. Not yet returned from a PVP
        /// battle gives the countdown button, whose press buys a stamina reset. No internet gives
        /// an error button with result None. Battle records still arriving gives a dimmed waiting
        /// button. Any other state gives the start battle button. Buttons 2 and 3 are also rebuilt
        /// on every call.
        /// </summary>
        private void createStartBattleButton(Player localplayer , int SelectedHeroID)
        {
            int height = 700;
            ButtonOneIsCountingDown = false;
            if (!localplayer.ReturnedFromPVPBattle)
            {
                ButtonOneIsCountingDown = true;
            }
            if (ButtonOneIsCountingDown )
            {
                       
                buttons[1] = new FramedButton(ButtonResult.BuyMultiPlayerStaminaReset, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, height), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                , false, 0, false, false, false, false, localplayer);
                buttons[1].DrawRect.Width = 145;
                buttons[1].FlashingText = true;
                buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                // Left blank here; UpdateHuntingButtons fills in the countdown every frame.
                buttons[1].SetButtonText(true, " " , " ");
                buttons[1].SetToError();
                buttons[1].enabled = true;
                buttons[1].DrawUpperCase = false;
            }
            else
            {
                if (!PlatformState.InternetIsAvailable )
                {
                    buttons[1] = new FramedButton(ButtonResult.None, new Vector2(Game1.ReferenceScreenRes.X*0.5f, height), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                   , false, 0, false, false, false, false, localplayer);
                    buttons[1].DrawRect.Width = 55;
                    buttons[1].FlashingText = true;
                    buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                    buttons[1].SetButtonText(true, SEngine.Localization.Localization.GetText(1064) , SEngine.Localization.Localization.GetText(1065));
                    buttons[1].SetToError();
                }
                else
                {
                    if (!PVP_GameManager.RecievingBattleRecordsFromServer)
                    {

                        buttons[1] = new FramedButton(ButtonResult.StartHuntingGroundsMode, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, height), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                        , false, 0, false, false, false, false, localplayer);
                        buttons[1].DrawRect.Width = 55;
                        buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                        buttons[1].SetButtonText(false, SEngine.Localization.Localization.GetText(974), "");
                        buttons[1].SetButtonType(false);
                    }
                    else
                    {

                        buttons[1] = new FramedButton(ButtonResult.HuntingGrounds_NoPlayerFound, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, height), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                        , false, 0, false, false, false, false, localplayer);
                        buttons[1].DrawRect.Width = 55;
                        buttons[1].FlashingText = true;
                        buttons[1].scale = DiceBuilder_FramedButtons.Buttonscales;
                        buttons[1].SetButtonText(true, SEngine.Localization.Localization.GetText(1068), SEngine.Localization.Localization.GetText(1069));
                        buttons[1].FlashingText = true;
                        buttons[1].SetButtonType(false);
                        buttons[1].SetAlpha(false, 0, 0.7f, 0.7f);
                    }
                }
            }

            buttons[2] = new FramedButton(ButtonResult.GoToTrophyRewards, new Vector2(924, height), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                       , false, 0, false, false, false, false, localplayer);
            buttons[2].DrawRect.Width = 35;
            buttons[2].FlashingText = false;
            buttons[2].scale = DiceBuilder_FramedButtons.Buttonscales;
            buttons[2].SetButtonText(false, SEngine.Localization.Localization.GetText(1571), "");
            buttons[2].SetButtonType(false);
            // When the upgrade tree has something new to buy, the rewards button flashes gold and
            // shows different text.
            if (PVP_UpgradeTree.UpgradeTreeManager.TreeHasNewThingsToBy())
            {
                buttons[2].GoldenFlashingText = true;
                buttons[2].SetButtonText(false, SEngine.Localization.Localization.GetText(1572), "");
            }

            // Placed 120 reference pixels above the button row, scaled by the ultra-wide
            // multiplier.
            buttons[3] = new FramedButton(ButtonResult.GoToLeaderboards, new Vector2(850, height - 120*Sengine.UltraWideSreenDownardsMultiplier), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer
                      , false, 0, false, false, false, false, localplayer);
            buttons[3].DrawRect.Width = 70;
            buttons[3].FlashingText = false;
            buttons[3].scale = DiceBuilder_FramedButtons.Buttonscales;
            buttons[3].SetButtonText(false, SEngine.Localization.Localization.GetText(1573), "");
            buttons[3].SetButtonType(false);


        }
        /// <summary>
        /// Tests the buttons in slot order and stops at the first click. Returns whether a click
        /// happened and passes its result out through btnresult. The hardware back button counts as
        /// pressing button 0, but only while isAtHuntingGrounds is set, and any click consumes the
        /// back press.
        /// </summary>
        public bool UpdateHuntingButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out ButtonResult btnresult, Player localplayer, int SelectedHeroID , Vector2 Offset)
        {
            bool clickon = false;
            btnresult = ButtonResult.None;

            if (ButtonOneIsCountingDown)
            {
                buttons[1].SetButtonText(false, localplayer.TimeToReturnFromBattleFieldString, "");
            }

            for (int i = 0; i < buttons.Length; i++)
            {
                if (!clickon)
                {
                    clickon = buttons[i].UpdateButton(MultiTouchTapArray, DeltaTime , Offset);

                    if (localplayer.playerinput.BackbuttonPressed && i == 0 && HuntingGrounds_RoundSelectMode.isAtHuntingGrounds)
                    {
                        clickon = TestButton.canPressBackButton(buttons[0]);
                    }
                    if (clickon)
                    {
                        localplayer.playerinput.BackbuttonPressed = false;

                        btnresult = buttons[i].buttonresult;
                        

                        // A countdown press opens the stamina reset overlay here and is reported
                        // as no click, so the caller does not act on it. The loop then goes on
                        // testing buttons 2 and 3.
                        if (clickon && btnresult == ButtonResult.BuyMultiPlayerStaminaReset && i == 1)
                        {
                            Game1.overlaymode = OverlayMode.ResetMultiPlayerStaminaSetUp;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            PixelDice.Metrics.iap_Transactions.SetLocation(4);
                            clickon = false;

                        }
                    }
                }
            }
            // While the waiting button is shown, it is dimmed to 0.5 alpha and polled every frame.
            // Once the server stops sending records, the centre button is rebuilt through the same
            // checks, giving the start button unless readiness or internet state has changed.
            if (buttons[1].buttonresult != ButtonResult.CannotConnectToInternet)
            {
                if (buttons[1].buttonresult == ButtonResult.HuntingGrounds_NoPlayerFound)
                {
                    buttons[1].SetAlpha(false, 0, 0.5f, 0.5f);
                    if (!PVP_GameManager.RecievingBattleRecordsFromServer)
                    {
                        createStartBattleButton(localplayer, SelectedHeroID);
                    }
                }
            }
            

            return clickon;
        }

        /// <summary>
        /// Every slot is drawn with the same offset, so the slide-in lerp and the side-screen shift
        /// move all buttons together.
        /// </summary>
        public void DrawHuntingButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont , Vector2 Offset)
        {
            for (int i = 0; i < buttons.Length; i++)
            {         
                buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
            }

          
        }





        
    }
}
