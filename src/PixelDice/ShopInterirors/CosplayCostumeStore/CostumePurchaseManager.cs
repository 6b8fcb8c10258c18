/*
 * Runs the costume shop flow for one hero: a window of that hero's costume icons, a buy button,
 * then either the purchase overlay or a premium purchase pop-up, and last a congratulation view.
 * The constructor fixes the skin to 1 and the price to GameBalanceStats.CostumeCost. It builds the
 * button only if some skin is unowned. Update moves between the stages through flags, and marks
 * the costume owned and saves when the pop-up reports a press. FullWindowVerticalLerper moves the
 * window and button together and places the congratulation view relative to them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Costumes;

namespace PixelDice.ShopInterirors.CosplayCostumeStore
{
    class CostumePurchaseManager
    {
        NewCostumePurchaseView newcostumeveiw;

        PurchaseWindow purchasewindow;

        /// <summary>
        /// True while at least one skin in the window is unowned. PurchaseButton is built in the
        /// constructor only when this is true, and every use of the button sits behind this flag.
        /// </summary>
        bool CostumeAVailable;

        BuyCostumeButton PurchaseButton;

        int Cost;

        /// <summary>
        /// Set after sending the player to the purchase overlay, and cleared once the overlay
        /// reports its exit and the button has been rebuilt.
        /// </summary>
        bool WaitingToExitIAP;

        int SkinBeingPurchased;
        int TemplateARrayIndexForHero;

        /// <summary>
        /// Once this manager has recorded the purchase, this stops a second pop-up from opening.
        /// </summary>
        bool PurchaseMade;
       public LerpHandler_Float FullWindowVerticalLerper;

        InGamePremiumPurchase premiumpurchase;
        bool PremiumPopUpActive;
        public CostumePurchaseManager(int _TemplateARrayIndexForHero, Player localplayer)
        {           
            FullWindowVerticalLerper = new LerpHandler_Float();
            PurchaseMade = false;

            TemplateARrayIndexForHero = _TemplateARrayIndexForHero;

            SkinBeingPurchased = 1;
            Cost = GameBalanceStats.CostumeCost;

            SetPurchaseWindow();
            if (CostumeAVailable == true)
            {
                PurchaseButton = new BuyCostumeButton(localplayer, Cost); 
            }
            PremiumPopUpActive = false;
        }

        /// <summary>
        /// determines if current costume is available for purchase, if any are available moves on to costume purchase start menu...
        /// </summary>
        void SetPurchaseWindow()
        {
            purchasewindow = new PurchaseWindow(TemplateARrayIndexForHero, SkinBeingPurchased);
            // CostumeAvailable holds each skin's purchased flag, so a false entry means an unowned
            // skin. This loop only raises the flag; the update lowers it when a purchase
            // completes.
            for (int i = 0; i < purchasewindow.CostumeAvailable.Length; i++)
            {
                if (purchasewindow.CostumeAvailable[i] == false)
                {
                    CostumeAVailable = true;
                }
            }
        }

        public void UpdateCostumePurchaseManager(float DeltaTime, Vector2[] MultiTouchTapArray,Player localplayer, SpriteFont GameFont,int SelectedLocalPlayerID)
        {
            purchasewindow.UpdatePurchaseWindow(DeltaTime);

            if (CostumeAVailable)
            {             
                if (PremiumPopUpActive==false)
                {
                    

                    bool PurchaseButtonPressed = PurchaseButton.UpdatePurchaseButton(MultiTouchTapArray, DeltaTime);
                    if (PurchaseButtonPressed == true)
                    {

                        if (PurchaseButton.CanAfford == false)
                        {
                            // Not enough dice, so the purchase overlay opens. Its static exit flag
                            // is cleared first so that the wait below ends only when this overlay
                            // exits.
                            Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);

                            IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView = false;
                            WaitingToExitIAP = true;
                        }
                        else
                        {
                            if (PurchaseMade == false)
                            {
                                premiumpurchase = new InGamePremiumPurchase();

                                InGamePremiumPurchase.EnableBuyCostume();

                                premiumpurchase.SetUpInGamePremiumPurchase(localplayer, SelectedLocalPlayerID);
                                PremiumPopUpActive = true;
                            }
                        }
                    }                   
                }

                if (PremiumPopUpActive)
                {                  
                    // A true result is taken as a completed purchase. The owned check stops a
                    // second write and save for the same costume.
                    bool ButtonPressed = premiumpurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, SelectedLocalPlayerID, false);

                    if (ButtonPressed == true)
                    {                       
                        if (Player.CostumesPurchased[CostmeData.GetintArrayForCostume(TemplateARrayIndexForHero, SkinBeingPurchased)] == false)//Could have bought partial
                        {
                            Player.CostumesPurchased[CostmeData.GetintArrayForCostume(TemplateARrayIndexForHero, SkinBeingPurchased)] = true;
                            PurchaseMade = true;

                            SaveLoad.SaveThisPlayer(localplayer, 0);
                        }
                    }

                    // The pop-up closes through its own static flag, and the local flag follows it
                    // here. If the costume is now owned, the congratulation view is built and the
                    // buy button is hidden.
                    if (InGamePremiumPurchase.PremiumPopUpActive == false)
                    {
                        PremiumPopUpActive = false;

                        if (Player.CostumesPurchased[CostmeData.GetintArrayForCostume(TemplateARrayIndexForHero, SkinBeingPurchased)] == true)//Could have bought partial, so as the Premium screen shuts and we have gone further than 1st costume show the congrats screen!
                        {
                            FullWindowVerticalLerper.SetLerp(false, -768, 0, 3);
                            newcostumeveiw = new NewCostumePurchaseView(TemplateARrayIndexForHero, SkinBeingPurchased);
                            CostumeAVailable = false;
                        
                        }
                    }             
                }

                if (PremiumPopUpActive == false && WaitingToExitIAP == true)
                {
                    if (IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView == true)
                    {
                        // Rebuilt so the button reads the dice count left after the overlay, which
                        // may change whether the costume is affordable.
                        PurchaseButton = new BuyCostumeButton(localplayer, Cost);
                        WaitingToExitIAP = false;
                    }
                  
                }
              
            }

            // The congratulation view takes input only while the vertical lerper is below zero.
            if (FullWindowVerticalLerper.Value < 0 && newcostumeveiw!=null)
            {
                bool ExitButtonPressed = newcostumeveiw.UpdateNewCostumeView(DeltaTime, MultiTouchTapArray);
                if (ExitButtonPressed==true)
                {
                    // Rebuilding the window refreshes each icon's owned state, so the new skin
                    // shows as sold out. It also raises CostumeAVailable again if any skin is
                    // still unowned.
                    SetPurchaseWindow();
                    FullWindowVerticalLerper.SetLerp(false, 0, 0, 3);
                }
            }
            FullWindowVerticalLerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawCostumePurchaseManager(SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteFont GameFont, float ExitLerperValue, Vector2 ChangingRoomOffset)
        {
            if (FullWindowVerticalLerper.Value < 0 && newcostumeveiw != null)
            {
                // Drawn one reference screen height below the window's offset: at a lerper value
                // of -768 the view sits at ReferenceScreenRes.Y - 768.
                newcostumeveiw.DrawNewCostumeView(pointspritebatch, SpriteSheet,GameFont,FullWindowVerticalLerper.Value + Game1.ReferenceScreenRes.Y,ChangingRoomOffset);
            }

            purchasewindow.DrawPurchaseWindow(pointspritebatch, HUDSheet,SpriteSheet, ExitLerperValue + FullWindowVerticalLerper.Value, ChangingRoomOffset);

            if (CostumeAVailable)
            {
                PurchaseButton.DrawPurchaseButton(pointspritebatch, SpriteSheet, ChangingRoomOffset+new Vector2(-ExitLerperValue, FullWindowVerticalLerper.Value), GameFont);
            }
            if (PremiumPopUpActive)
            {
               premiumpurchase.DrawInGamePremiumPurchase(pointspritebatch, SpriteSheet, GameFont);
            }
        }
    }
}
