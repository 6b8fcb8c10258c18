/*
 * Drives the confirm/cancel stage for one shop item: price, description lines, coin mini status
 * bar and the purchase/cancel buttons. The constructor fixes the cost and builds up to three
 * description strings from the player's coins at that moment. UpdatShopPurchaseManager reads the
 * buttons and reports cancel or a successful buy through out flags; when coins are short, a
 * confirm opens the IAP overlay instead. DrawShopPurchaseManager picks a two-line or three-line
 * layout by comparing cost to coins again each frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors
{
    class ShopPurchaseStatucManager
    {
        Shop_Purchase_CancelButtons purchasecancelbuttons;

        /// <summary>
        /// Read by the owning detail view to charge the player, and compared with localplayer.Coins
        /// to decide affordability.
        /// </summary>
        public int CostOfThisItem;

        /// <summary>
        /// Base Y for the buttons and the description lines, which are drawn 50, 100 or 150 pixels
        /// above it.
        /// </summary>
        public float PurchasButtonHeight;

        MenuStatusBar_MiniStatusBar ministatusbar;

        /// <summary>
        /// Fixed at construction; they are rebuilt only when the owning handler creates a new
        /// manager, such as after a buy or on return from the IAP screen.
        /// </summary>
        string Decriptionstring1;
        string Decriptionstring2;
        string Decriptionstring3;

        public ShopPurchaseStatucManager(ShopButtonType btn, Player localplayer, Game1 Game1Instance, bool IsLockedBuildingMaterial)
        {
            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(false, false, false);

            CostOfThisItem = PurchaseInformation.GetItemCost(localplayer, Game1Instance, btn);


            purchasecancelbuttons = new Shop_Purchase_CancelButtons();

            PurchasButtonHeight = 500;
            if (btn == ShopButtonType.MonsterCatcherUpgrade)
                PurchasButtonHeight = 600;
                

            // The first argument tells the buttons whether the item is affordable right now.
            purchasecancelbuttons.setUpNewPurchaseCancel(CostOfThisItem <= localplayer.Coins, false, localplayer, PurchasButtonHeight, false);


            // A locked building material gets the single-button layout.
            if (IsLockedBuildingMaterial)
                purchasecancelbuttons.SetToOneBuyButton(localplayer, true);

             

            Decriptionstring1 = " ";
            Decriptionstring2 = " ";
            Decriptionstring3 = SEngine.Localization.Localization.GetText(2059); 

            switch (btn)
            {
                case ShopButtonType.PheonixUp:
                    Decriptionstring1 = SEngine.Localization.Localization.GetText(2053) + Player.ShopItems_PhoenixUpItemsStored;
                    Decriptionstring2 = SEngine.Localization.Localization.GetText(2054) + CostOfThisItem;

                    if (CostOfThisItem <= localplayer.Coins)
                        Decriptionstring3 = ""; 
                    else
                        Decriptionstring3 = SEngine.Localization.Localization.GetText(2055);
                    break;
                case ShopButtonType.PheonixUp_Upgrade:
                    Decriptionstring1 = SEngine.Localization.Localization.GetText(2056) + Player.ShopItems_PheonixUp_UpgradeLevelLevel;
                    Decriptionstring2 = SEngine.Localization.Localization.GetText(2057) + CostOfThisItem;

                    if (CostOfThisItem <= localplayer.Coins)
                        Decriptionstring3 = ""; 

                    break;
                case ShopButtonType.MonsterCatcherUpgrade:
                    // The level shown is the next one: a stored level of 2 reads as 3.
                    Decriptionstring1 = SEngine.Localization.Localization.GetText(2058) + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1);
                    Decriptionstring2 = SEngine.Localization.Localization.GetText(2057)+ CostOfThisItem;

                    if (CostOfThisItem <= localplayer.Coins)
                        Decriptionstring3 = ""; 

                    break;
                case ShopButtonType.BuildingMaterials:
                    Decriptionstring1 = SEngine.Localization.Localization.GetText(2278);
                    Decriptionstring2 = SEngine.Localization.Localization.GetText(2279) + CostOfThisItem;

                    if (CostOfThisItem <= localplayer.Coins)
                        Decriptionstring3 = "";

                    break;
                case ShopButtonType.MonsterCatcher:
                case ShopButtonType.GoldFabricatorTimes3:
                    break;
            }
        }

        /// <summary>
        /// GoBack and DidBuy are cleared first, so each frame reports at most one outcome, and only
        /// for the frame the button fires.
        /// </summary>
        public void UpdatShopPurchaseManager(Vector2[] MultiTouchTapArray,  float DeltaTime,
         Vector2 Offset, Player localplayer, SpriteFont GameFont, out bool GoBack, out bool DidBuy, bool DisableButtons)
        {
            DidBuy = false;
            GoBack = false;

            ButtonResult result = ButtonResult.None;
            // The buttons update with a zero offset every frame, even when their result is about
            // to be ignored.
            purchasecancelbuttons.UpdateShop_Purchase_CancelButtons(  MultiTouchTapArray,  DeltaTime,
         out result,   localplayer,   Vector2.Zero);

       
            // A result only counts when the panel is fully slid in: Offset.X within 10 of -1024
            // and Offset.Y within 10 of 0. For example, Offset.X of -1020 passes but -900 does
            // not, and DisableButtons blocks input while the just-purchased message is up.
            if (result != ButtonResult.None && !DisableButtons && Math.Abs(Offset.X + 1024) < 10
                && Math.Abs(Offset.Y + 0) < 10
                )
            {
                if (result == ButtonResult.PurchaseScreen_Cancel)
                {
                    GoBack = true;
                    ministatusbar.LerpOffScreen();

                    // Clearing this static flag lets the hardware back button work again in
                    // ShopUIHandler.
                    Shop_Purchase_CancelButtons.isPurchasingOverlay = false;
                }
                else if (result == ButtonResult.PurchaseScreeb_Confirm )
                {
                    // Coins are checked again at confirm time, so DidBuy is only raised when the
                    // player can pay right then; charging is left to the caller.
                    if (CostOfThisItem <= localplayer.Coins)
                    {
                        DidBuy = true;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    }
                    else
                    {
                  
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                        Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                        // This flag makes ShopUIHandler rebuild the detail view once the IAP
                        // screen closes, so the cost and description reflect the new coin total.
                        ShopUIHandler.IAPScreenJustExitedForceReset = true;
                    }
                }
            }

            // The mini status bar updates even when button input was ignored, so its lerp keeps
            // moving.
            if (ministatusbar != null)
                ministatusbar.UpdateMenuStatusBar(DeltaTime);

        }



        public void DrawShopPurchaseManager(
       SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset, Player localplayer, Texture2D HUDSheet)
        {
            if (ministatusbar != null)
                ministatusbar.DrawMiniStatusBar(pointspritebatchtoplayer, HUDSheet, SpriteSheet, GameFont, localplayer);
            // Affordable: two goldenrod flashing lines at PurchasButtonHeight-100 and -50, which
            // is 400 and 450 for a height of 500.
            if (CostOfThisItem <= localplayer.Coins)
            {
                TextFunctions.DrawJustifiedText(Decriptionstring1, 4, new Vector2((512), PurchasButtonHeight - 100) + Offset, Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(Decriptionstring2,4,
                     new Vector2((512), PurchasButtonHeight - 50) + Offset, Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed,
                     GameFont, pointspritebatchtoplayer, true, true);
            }
            else
            {
                // Not affordable: three lines at -150, -100 and -50, which is 350, 400 and 450 for
                // a height of 500, with the third in a reddish flashing colour.
                TextFunctions.DrawJustifiedText(Decriptionstring1, 4, new Vector2((512), PurchasButtonHeight - 150) + Offset, Color.White, 1, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(Decriptionstring2,
                4, new Vector2((512), PurchasButtonHeight - 100) + Offset, Color.White, 1, GameFont, pointspritebatchtoplayer, true, true);

                TextFunctions.DrawJustifiedText(Decriptionstring3,5, new Vector2((512), PurchasButtonHeight - 50) + Offset,
                    new Color(1f, 0.3f, 0.3f), CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);

            }

            purchasecancelbuttons.DrawShop_Purchase_CancelButtons(
                pointspritebatchtoplayer, GameFont, SpriteSheet, Offset);


         
        }
    }
}
