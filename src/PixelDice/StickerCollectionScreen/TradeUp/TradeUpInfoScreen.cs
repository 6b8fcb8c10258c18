/*
 * Runs the trade-up dialogue in up to three stages. First comes an explanation box with confirm
 * and cancel buttons, then a warning box after the first confirm, and after the second confirm the
 * reward reveal. Confirming the second stage trades in every selected sticker set, starts
 * TradeUpController's selected-set lerper, creates the reward reveal and grants the redemption
 * stickers, then slides the box and buttons away. Cancelling at either stage slides them away, and
 * UpdateTradeUpBox returns true once both are off-screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen.TradeUp
{
    class TradeUpInfoScreen
    {
        TutorialBox tutbox;
        LerpHandler_Float lerper;

        Shop_Purchase_CancelButtons confiamcancelbtns;

        LerpHandler_Float lerperforbuttons;
        bool Exiting;

        bool ConfirmationScreenACtive;
        TradeUpConfirmation confirmationscreen;

        bool TransitioningTonewStickers;
        NewStickerCount_RemoveMonsters newstickers;
        int TierSelectedForTrade;
        public TradeUpInfoScreen(SpriteFont GameFont,int Tier, Player localplayer)
        {
            TransitioningTonewStickers = false;
            ConfirmationScreenACtive = false;

            lerperforbuttons = new LerpHandler_Float();


            lerper = new LerpHandler_Float();

            tutbox = new TutorialBox();
            TierSelectedForTrade = Tier;
            tutbox.SetUpTutorial(SEngine.Localization.Localization.GetText(2012), GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",3f);

            SetUpConfirmButtons(localplayer, GameFont);

            Exiting = false;
            confirmationscreen = new TradeUpConfirmation();
        }
        /// <summary>
        /// Rebuilds the buttons from scratch on every call. The constructor calls it with
        /// ConfirmationScreenACtive false, which gives the first-stage buttons. The first confirm
        /// sets the flag and calls it again to switch to the trade-up buttons and warning text
        /// 2013.
        /// </summary>
        void SetUpConfirmButtons(Player localplayer,SpriteFont GameFont)
        {
            confiamcancelbtns = new Shop_Purchase_CancelButtons();
            confiamcancelbtns.setUpNewPurchaseCancel(true, false, localplayer, 680, false);
            confiamcancelbtns.SwapButtonsToConfirmCancel();

            if (ConfirmationScreenACtive)
            {
                confiamcancelbtns.SetTioTradeUp();

                tutbox.SetUpTutorial(SEngine.Localization.Localization.GetText(2013), GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f);
                tutbox.paragraph.ff_frame.SetForError();
            }
            
        }
        public bool UpdateTradeUpBox(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont,Game1 Game1Instance, rev_StickerSetFrame[,] stickerset_frames)
        {
            bool exiting = false;

            tutbox.UpdateTutorialBox(DeltaTime);


            lerper.UpdateLerpHandler(DeltaTime);
            lerperforbuttons.UpdateLerpHandler(DeltaTime);

            if (!TransitioningTonewStickers)
            {
                ButtonResult pressed;

                confiamcancelbtns.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out pressed, localplayer, Vector2.Zero);

                // Presses are ignored once a slide-off has begun, so a second tap cannot trigger
                // another action.
                if (pressed != ButtonResult.None& !Exiting)
                {
                    if (ConfirmationScreenACtive)
                    {
                        if (pressed == ButtonResult.PurchaseScreeb_Confirm)
                        {
                            for (int x = 0; x < StickerCollectionSizeCheck.Width; x++)
                            {
                                for (int y = 0; y < StickerCollectionSizeCheck.Height; y++)
                                {
                                    if (stickerset_frames[x, y].SelectedForTradeUp)
                                    {
                                        stickerset_frames[x, y].TradeIn(localplayer);
                                    }
                                }
                            }

                            TradeUpController.VerticalLerperForSelectedSetInTradeUpScreen.SetLerp(false, 2048, 0, 1f);
                            newstickers = new NewStickerCount_RemoveMonsters(TierSelectedForTrade,localplayer);

                            StickerCollectedDuringCurrentTower.GivePlayerStickersFromRedemtion(TierSelectedForTrade);

                            TransitioningTonewStickers = true;
                            LerpOff();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                            // Clears the flag that LerpOff just set. From here on the update runs
                            // the reward reveal branch and never returns true, so leaving relies
                            // on the reveal screen changing Game1.nextgamestate.
                            Exiting = false;
                        }
                        else if (pressed == ButtonResult.PurchaseScreen_Cancel)
                        {
                          
                            LerpOff();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }
                    }
                    else
                    {
                        if (pressed == ButtonResult.PurchaseScreeb_Confirm)
                        {
                            confirmationscreen = new TradeUpConfirmation();
                            ConfirmationScreenACtive = true;
                            SetUpConfirmButtons(localplayer, GameFont);
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                        else if (pressed == ButtonResult.PurchaseScreen_Cancel)
                        {
                       
                            LerpOff();
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }
                    }
                }

                // LerpOff sets the buttons toward 1024 and the box toward -1024, so this fires
                // only when both have nearly arrived.
                if (Exiting && lerperforbuttons.Value > 1000 && lerper.Value < -1000)
                {
                    exiting = true;
                    Game1.CancelNextTapRelease = false;
                }
            }
            else
            {
                // The reward reveal and the selected-set lerper advance only in this branch. The
                // box and button lerpers keep updating above, so both finish sliding away.
                newstickers.UpddateNewStickers(DeltaTime, MultiTouchTapArray,localplayer,Game1Instance);
                TradeUpController.VerticalLerperForSelectedSetInTradeUpScreen.UpdateLerpHandler(DeltaTime);
            }
          
            return exiting;
        }

        /// <summary>
        /// Marks the screen as leaving and starts both vertical offsets moving: the box toward
        /// -1024 and the buttons toward 1024.
        /// </summary>
        public void LerpOff()
        {
            Exiting = true;
            lerper.SetLerp(false, -1024, 0, 3f);
            lerperforbuttons.SetLerp(false, 1024, 0, 3f);
        }
        public void DrawTradeUpBox(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont,Texture2D SpriteSheet)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0, lerper.Value));
            confiamcancelbtns.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer, GameFont, SpriteSheet, new Vector2(0, lerperforbuttons.Value));

            // The reward reveal draws on top of the box and buttons, which are still drawn while
            // they slide out.
            if (TransitioningTonewStickers)
            {
                newstickers.DrawNewStickers(pointspritebatchtoplayer, SpriteSheet,GameFont,HUDSheet);
            }
        }

    }
}
