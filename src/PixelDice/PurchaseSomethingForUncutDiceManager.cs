/*
 * Runs a dialog that spends uncut dice to reset a hero's stamina, in one of two variants chosen by
 * purchase type. SetUpPurchaseSmething must be called first: it picks the cost by type and builds
 * the description box, status bar, a large uncut dice icon, and Cancel and buy buttons.
 * UpdatePurchaseSomething returns true once the dialog is finished, after Cancel or a completed
 * purchase, and starts the lerp that slides the buttons. When uncut dice fall short at press time,
 * the buy button opens the IAP overlay and records which reset screen to return to.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class PurchaseSomethingForUncutDiceManager
    {
        BuyThisThingWithUncutDice purchasetype;
        int Cost;
        FramedButton[] buttons;
        UncutDice UncutDiceForDrawing;

        /// <summary>
        /// Its Value is added as a horizontal offset to every button when drawing.
        /// </summary>
        LerpHandler_Float lerper;

        TutorialBox tutorialboxfordec;
        MenuStatusBar_MiniStatusBar ministatusbar;

        /// <summary>
        /// Cached at setup from the selected hero for the description text.
        /// </summary>
        string HeroName;

        //Reset Stamina or you want to Reset the stanmina for this hero to allow more attacks

       
        public void SetUpPurchaseSmething(BuyThisThingWithUncutDice _purchasetype, Player localplayer, int selectedlocalplayerID,SpriteFont GameFont)
        {

            lerper = new LerpHandler_Float();

            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(true, false, false);


            purchasetype = _purchasetype;
            HeroName = localplayer.heroes[selectedlocalplayerID].CharacterName;

            // Cost comes from GameBalancing_ItemCosts by type; any other type leaves Cost
            // unchanged.
            if (purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
            {
                Cost = GameBalancing_ItemCosts.CostToResetStaminaPerHero;
            }
            else if (purchasetype == BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero)
            {
                Cost = GameBalancing_ItemCosts.CostToResetMultiPlayerStaminaPerHero;
            }


            //You need to display a dice type that shows it as uncut.

            UncutDiceForDrawing = new UncutDice();
            UncutDiceForDrawing.SetUpUncutDice();
            // The uncut dice icon is centred on the reference screen at scale 4.
            UncutDiceForDrawing.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.5f);
            UncutDiceForDrawing.scale = 4.0f;


            tutorialboxfordec = new TutorialBox();
            // GetSRingForThisItem reads purchasetype, HeroName and Cost, so this call must follow
            // their assignment above.
            tutorialboxfordec.SetUpTutorial(GetSRingForThisItem(), GameFont, ActiveTutorialMode.None, true, new Vector2(340.0f,150), "HHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);

            buttons = new FramedButton[2];
            // Cancel goes at 30% and the buy button at 70% of the reference width, both at y 600.
            buttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 600), false, 0, 1.0f, true, 0, true, false, false, true, localplayer);
            buttons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(1014),"");


            buttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 600), false, 0, 1.0f, true, 0, true, false, false, true, localplayer);

            // Both buttons get scale 3 and a draw rectangle 100 wide.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].scale = 3.0f;
                buttons[i].DrawRect.Width = 100;
            }

            buttons[1].SetButtonText(false, SEngine.Localization.Localization.GetText(1350),"");



            // Compares the cost with the uncut dice count at setup. With a cost of 10 and 8 uncut
            // dice, the buy button is set inactive; with 10 or more, it flashes.
            if (Cost > localplayer.UncutDiceCount)
            {
                buttons[1].SetButtonType(false);//Not active
            }
            else
            {
                buttons[1].FlashingText = true;

            }

        }


        /// <summary>
        /// Returns true on the frame the dialog is finished, after Cancel or a completed purchase.
        /// It returns false otherwise, including when the IAP overlay is opened.
        /// </summary>
        public bool UpdatePurchaseSomething(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer,int SelectedPlayerID, SpriteFont GameFont)
        {
            bool PurchaseAndUpgradeHasBeenMade = false;

            bool SomethingOcurred = false;


            ministatusbar.UpdateMenuStatusBar(DeltaTime);

            UncutDiceForDrawing.UpdateUncutDice(DeltaTime);

            tutorialboxfordec.UpdateTutorialBox(DeltaTime);

            for (int i = 0; i < buttons.Length; i++)
            {

                // After the first button reports a press, later buttons are skipped this frame.
                if (!SomethingOcurred)
                {
                    SomethingOcurred = buttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                    if (SomethingOcurred)
                    {
                        // Cancel sets the same finished flag as a purchase, though nothing is
                        // spent.
                        if (i == 0)
                        {
                            PurchaseAndUpgradeHasBeenMade = true;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        }
                        else if (i == 1)
                        {

                            

                            // The count is tested again at press time rather than relying on the
                            // setup check.
                            if (Cost <= localplayer.UncutDiceCount)
                            {

                               

                                UncutDice.AttemptToUseUncutDice(Cost, localplayer);

                                // ResetStaminaForThisHero passes false to ForceResetStamina and
                                // records a StaminaResetPVP transaction. Any other type passes
                                // true and records StaminaResetPVE, each with the cost as the
                                // amount.
                                if (purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
                                {
                                    StaminaManager.ForceResetStamina(false, localplayer);



                                    PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrency_StaminaResetPVP, LootType.UncutDice, (float)Cost, localplayer);

                                }
                                else
                                {
                                    StaminaManager.ForceResetStamina(true, localplayer);
                                    PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrency_StaminaResetPVE, LootType.UncutDice, (float)Cost, localplayer);


                                }

                                PurchaseAndUpgradeHasBeenMade = true;
                            }
                            else
                            {
                                // When short of uncut dice, this opens the IAP overlay and sets
                                // the two static return flags by purchase type, one true and one
                                // false. The dialog stays open because the finished flag stays
                                // false.
                                Game1.iapoverlay.ActivateIAP(localplayer,false,GameFont);

                                if (purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
                                {
                                    IAP_GoldUncutDiceViewer.ReturnToResetStaminaPurchaseScreen = true;
                                    IAP_GoldUncutDiceViewer.ReturnToResetPVPStaminaPurchaseScreen = false;
                                }
                                else if  (purchasetype == BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero)
                                {
                                    IAP_GoldUncutDiceViewer.ReturnToResetStaminaPurchaseScreen = false;
                                    IAP_GoldUncutDiceViewer.ReturnToResetPVPStaminaPurchaseScreen = true;
                                }

                               
                            }

                            // The confirm sound plays for the buy button whether or not the
                            // purchase went through.
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                    }
                }



            }


            if (PurchaseAndUpgradeHasBeenMade)
            {
                // Starts the button slide once, on the finishing frame.
                lerper.SetLerp(false, 1024, 0, 4);
            }

            return PurchaseAndUpgradeHasBeenMade;


        }

        public void DrawPuchaseSomethingWIthDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HUDSheet, Player localplayer)
        {
            // The description box is drawn first and the buttons last, so the buttons appear on
            // top.
            tutorialboxfordec.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
            UncutDiceForDrawing.Draw(pointspritebatch, SpriteSheet);

            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet ,pointspritebatch, new Vector2(lerper.Value, 0), 1);
            }

        }

        string GetSRingForThisItem()
        {
            // "NULL" is returned for purchase types that have no text below.
            string tempreturnstring = "NULL";


            if (purchasetype == BuyThisThingWithUncutDice.ResetStaminaForThisHero)
            {
                // Joins localized text pieces with the hero name and the cost. The multiplayer
                // variant uses different text ids around the same values.
                tempreturnstring = SEngine.Localization.Localization.GetText(38) + HeroName + SEngine.Localization.Localization.GetText(39) + Cost + " " + SEngine.Localization.Localization.GetText(964);
            }
            else if (purchasetype == BuyThisThingWithUncutDice.ResetMultiPlayerStaminaForThisHero)
            {
                tempreturnstring = SEngine.Localization.Localization.GetText(40) + HeroName + SEngine.Localization.Localization.GetText(41) + Cost + " " + SEngine.Localization.Localization.GetText(964);
            }



            return tempreturnstring;

        }

    }
}
