/*
 * Runs the shop's item-purchase screen. It builds a row of Shop_ItemIconButton icons, watches for
 * taps on them, and hands a chosen item to PurchaseInformation and the shopkeeper. It also draws
 * the titles, count badges, sale banners and the purchase panel. A single HorizontalOffset lerp
 * slides the whole view sideways, and every button, label and badge is drawn and tap-tested at
 * that offset. SetUpShopInventoryScreen must run before UpdateShopSystem or DrawShopSystem,
 * because the constructor creates neither ShopButtons nor LevelUpTextPopOut. MakingPurchase locks
 * the buttons from the tap that starts a purchase until the purchase panel reports it is finished,
 * and then the screen is rebuilt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    class ShopPuchaseItemsSystem
    {
        /// <summary>
        /// Plain white-pixel object that DrawBox reuses to paint the badge rectangles behind item
        /// counts.
        /// </summary>
        GameObject LevelUpTextPopOut;
        Shop_ItemIconButton[] ShopButtons;

        /// <summary>
        /// Sideways slide of the whole shop view. Its Value is added to the X of every button,
        /// label and badge, and UpdatePurchaseInformation is told from it when the view has slid
        /// far enough out.
        /// </summary>
        LerpHandler_Float HorizontalOffset;

        PurchaseInformation purchaseinfo;
        /// <summary>
        /// True from the tap that opens a purchase until SetUpShopInventoryScreen runs again; while
        /// it is true, no button taps are read.
        /// </summary>
        public bool MakingPurchase;

        /// <summary>
        /// When true, DrawShopSystem skips the titles and buttons and UpdateShopSystem ignores
        /// button taps. Sale banners, the item list and the purchase panel are still drawn.
        /// </summary>
        public bool MainShopNOTActiveDuetoSpaTutorial;

        public ShopPuchaseItemsSystem()
        {
            MainShopNOTActiveDuetoSpaTutorial = false;
            HorizontalOffset = new LerpHandler_Float();
            HorizontalOffset.SetLerp(true,0,1024,2.5f);
            MakingPurchase = false;
            purchaseinfo = new PurchaseInformation();
        }

        public void SetUpShopInventoryScreen(Player localplayer)
        {
            LevelUpTextPopOut = new GameObject();
            LevelUpTextPopOut.DrawRect = Game1.WhitePixelRect;
            LevelUpTextPopOut.DrawOrigin = new Vector2(1, 0);


            HorizontalOffset.SetLerp(true, 0, 1024, 2.5f);
            MakingPurchase = false;

            // Seven buttons normally. An eighth slot, for AffinityBonus, exists only once the new
            // event dungeon is unlocked, and the Length > 7 check below fills it.
            if (GameFlags.IsnewEventDungeonUnlocked() == false)
            {
                ShopButtons = new Shop_ItemIconButton[7];
            }
            else
            {
                ShopButtons = new Shop_ItemIconButton[8];
            }


            ShopButtons[0] = new Shop_ItemIconButton();
            // The XP boost tier follows the stored level: 0 or below shows Small, 1 shows Medium,
            // and 2 or more shows Large. Shop_ItemIconButton marks Large as Equipped only once the
            // level reaches 3.
            ShopButtonType XPMultiPlierType = ShopButtonType.XPBoostSmall;
            if (Player.ShopItems_CurrentXPMultiplierItemLevel == 1)
            {
                XPMultiPlierType = ShopButtonType.XPBoostMedium;
            }else if (Player.ShopItems_CurrentXPMultiplierItemLevel >= 2)
            {
                XPMultiPlierType = ShopButtonType.XPBoostLarge;
            }

            

            float VerticalLocationOfItems = 580;

            // Shifts the row by 80 for each unit of the ultra-wide multiplier above 1. A
            // multiplier of 1 keeps 580; 1.5 gives 580 + 120 - 80 = 620.
            VerticalLocationOfItems += Sengine.UltraWideSreenUpwardsMultiplier*80-80;


            // Buttons sit 100 apart from X 85 to 385, then a second group runs from 547 to 847.
            ShopButtons[0].SetUpShopIconButton(XPMultiPlierType, new Vector2(85, VerticalLocationOfItems), localplayer);

            ShopButtons[1] = new Shop_ItemIconButton();
            ShopButtons[1].SetUpShopIconButton(ShopButtonType.MonsterCatcher, new Vector2(185, VerticalLocationOfItems), localplayer);

            ShopButtons[2] = new Shop_ItemIconButton();
            ShopButtons[2].SetUpShopIconButton(ShopButtonType.XPFocus, new Vector2(285, VerticalLocationOfItems), localplayer);

            ShopButtons[3] = new Shop_ItemIconButton();
            ShopButtons[3].SetUpShopIconButton(ShopButtonType.XPShield, new Vector2(385, VerticalLocationOfItems), localplayer);

            ShopButtons[4] = new Shop_ItemIconButton();
            ShopButtons[4].SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(547, VerticalLocationOfItems), localplayer);

            ShopButtons[5] = new Shop_ItemIconButton();
            ShopButtons[5].SetUpShopIconButton(ShopButtonType.PheonixUp_Upgrade, new Vector2(647, VerticalLocationOfItems), localplayer);
            

            ShopButtons[6] = new Shop_ItemIconButton();
            ShopButtons[6].SetUpShopIconButton(ShopButtonType.MonsterCatcherUpgrade, new Vector2(747, VerticalLocationOfItems), localplayer);




            if (ShopButtons.Length > 7)
            {
                ShopButtons[7] = new Shop_ItemIconButton();
                ShopButtons[7].SetUpShopIconButton(ShopButtonType.AffinityBonus, new Vector2( 847, VerticalLocationOfItems), localplayer);
            }
            // Risky Tower replaces the whole array with just the two Phoenix buttons, discarding
            // the ones built above, so only those two are updated and drawn.
            if (Game1.RiskyTowerActive == true)
            {
                ShopButtons = new Shop_ItemIconButton[2];
                ShopButtons[0] = new Shop_ItemIconButton();
                ShopButtons[0].SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(450, VerticalLocationOfItems), localplayer);
                ShopButtons[1] = new Shop_ItemIconButton();
                ShopButtons[1].SetUpShopIconButton(ShopButtonType.PheonixUp_Upgrade, new Vector2(574, VerticalLocationOfItems), localplayer);
            }
        }

        /// <summary>
        /// Slides the shop view using ReferenceScreenRes.X when the Stamina Spa buy view opens, and
        /// using 0 when it closes.
        /// </summary>
        public void ActivateOtherTrainCar(bool StaminaSpa_BuyView_Active)
        {
            if (StaminaSpa_BuyView_Active == true)
            {
                HorizontalOffset.SetLerp(false, Game1.ReferenceScreenRes.X, 0, 2.5f);
            }
            else
            {
                HorizontalOffset.SetLerp(false, 0, 0, 2.5f);
            }
        }

        // when the shop view is moved over by the staminaspa POPIUT view the shop is inactive !!!!!! 
        public bool UpdateShopSystem(Vector2 [] MultiTouchTapArray,float DeltaTime,ShopKeeperController shopkeeperGuy, SpriteFont GameFont,Player localplayer,Game1 Game1Instance,out bool DeactivatedPuchaseView,out bool PressedQuestionmark)
        {
            DeactivatedPuchaseView = false;
            PressedQuestionmark = false;

            bool PuchaseMade = false;

            HorizontalOffset.UpdateLerpHandler(DeltaTime);


            bool pressed = false;
            if (MakingPurchase == false)
            {
                for (var i = 0; i < ShopButtons.Length; i++)
                {
                    // Only the first pressed button in a frame counts: once pressed is true, the
                    // remaining buttons are not tested. Taps are also ignored during the spa
                    // tutorial and while the spa train offset is 20 or more.
                    if(pressed==false && MainShopNOTActiveDuetoSpaTutorial==false && StaminaSpaController.HorizontalTraingOffsetForSpa<20)
                    { 
                    pressed = ShopButtons[i].UpdateShopIconButton(MultiTouchTapArray,new Vector2(HorizontalOffset.Value,0),DeltaTime,true);
                    // A tap on an Equipped button still sets pressed, which stops later buttons
                    // from being checked, but it starts no purchase.
                    if (pressed == true  &&  ShopButtons[i].buttonStatus != ShopButtonStatus.Equipped)
                    {
                            PuchaseMade = true;
                        purchaseinfo.BringOnNewPurchasInfo(ShopButtons[i].ButtonType, localplayer, Game1Instance);
                        // Locks the buttons for later frames; it stays true until
                        // SetUpShopInventoryScreen resets it.
                        MakingPurchase = true;
                            shopkeeperGuy.PurchaseSelected(ShopButtons[i].ButtonType, GameFont,false, localplayer);
                        HorizontalOffset.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 2.5f);
                    }
                    }
                }
            }

            if (purchaseinfo != null)
            {
                // The last flag is true only once the view has slid below -900 with a target of
                // -1024. The panel's return value decides when the purchase flow ends.
                bool OutOfProformPurchaseView = purchaseinfo.UpdatePurchaseInformation(DeltaTime,MultiTouchTapArray, MakingPurchase, localplayer, HorizontalOffset.Value < -900 && HorizontalOffset.TargetValue == -1024, GameFont, out PressedQuestionmark);
                if (OutOfProformPurchaseView == true && HorizontalOffset.Value < 900)
                {
                        // Rebuilding resets MakingPurchase and refreshes each button's status and
                        // icon from the player's new shop state. It also resets HorizontalOffset,
                        // so the SetLerp after it must stay second to take effect.
                        SetUpShopInventoryScreen(localplayer);
                        HorizontalOffset.SetLerp(true, 0, -1024, 2.5f);
                        DeactivatedPuchaseView = true;
                        ShopController.ForceResetStartGameButton = true;
                }
            }

            // True only on the frame a purchase is started.
            return PuchaseMade;
        }


        public void DrawShopSystem(SpriteBatch pointspritebatch,SpriteFont GameFont,Texture2D SpriteSheet,Texture2D HUDSheet, Player localplayer)
        {
            

            if(MainShopNOTActiveDuetoSpaTutorial==false)
            { 

            float VerticalLocationOfTitleText = 505;
            float AdjusmentForTitle = 0;
            // The first title (text 1945) is drawn only outside Risky Tower. Inside Risky Tower,
            // the second title moves 150 left to sit over the two remaining buttons.
            if (Game1.RiskyTowerActive == false)
            {
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1945), 3, new Vector2(50 + HorizontalOffset.Value, VerticalLocationOfTitleText), new Color(0.6f, 0.6f, 0.8f), 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }
            else
            {
                AdjusmentForTitle = -150;
            }

            TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1946), 3, new Vector2(512 + HorizontalOffset.Value + AdjusmentForTitle, VerticalLocationOfTitleText), new Color(0.6f, 0.6f, 0.8f), 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);

            for (var i=0;i<ShopButtons.Length;i++)
            {
                ShopButtons[i].DrawShopIconButton(pointspritebatch,SpriteSheet, new Vector2(HorizontalOffset.Value,0), 1, false, 1);
                    // Optional Numbers -----------------------------------------------------------------------
                    Vector2 NumberOffset = new Vector2(33, 51);

                    // Badge numbers work as follows. MonsterCatcherUpgrade shows its level + 1
                    // once the level is above 0, so level 1 shows "+2". PheonixUp_Upgrade shows
                    // its level once it is above 1. PheonixUp shows the stored count once it is
                    // above 0.
                    if (ShopButtons[i].ButtonType == ShopButtonType.MonsterCatcherUpgrade)
                    {
                        if (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel > 0)
                        {
                            DrawBox(ShopButtons[i],pointspritebatch,SpriteSheet);
                            TextFunctions.DrawTextWithDropShadow("+" + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel +1), 3, ShopButtons[i].vLocation +NumberOffset* Sengine.UltraWideSreenDownardsMultiplier+new Vector2(HorizontalOffset.Value,0), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
                        }
                    }
                    if (ShopButtons[i].ButtonType == ShopButtonType.PheonixUp_Upgrade)
                    {
                        if (Player.ShopItems_PheonixUp_UpgradeLevelLevel > 1)
                        {
                            DrawBox(ShopButtons[i], pointspritebatch, SpriteSheet);

                            TextFunctions.DrawTextWithDropShadow("+" + Player.ShopItems_PheonixUp_UpgradeLevelLevel, 3, ShopButtons[i].vLocation + NumberOffset * Sengine.UltraWideSreenDownardsMultiplier + new Vector2(HorizontalOffset.Value, 0), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
                        }
                    }
                    if (ShopButtons[i].ButtonType == ShopButtonType.PheonixUp)
                    {
                        if (Player.ShopItems_PhoenixUpItemsStored > 0)
                        {
                            DrawBox(ShopButtons[i], pointspritebatch, SpriteSheet);

                            TextFunctions.DrawTextWithDropShadow("+" + Player.ShopItems_PhoenixUpItemsStored, 3, ShopButtons[i].vLocation + NumberOffset * Sengine.UltraWideSreenDownardsMultiplier + new Vector2(HorizontalOffset.Value, 0), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
                        }
                    }

                        //-----------------------------------------------------------------------------------------

                    }
            }




            // Sale banners are drawn even during the spa tutorial, and their scale pulses with
            // CharacterSelect's flashing value.
            if (SaleSystem.SaleManager.CheckSaleActive(localplayer) == true)
            {
                float VerticalLocationOfTitleText = 620;

                TextFunctions.DrawJustifiedText(SaleSystem.SaleManager.SaleType + " SALE 40% Off", 4, new Vector2(720+HorizontalOffset.Value, 460), Color.Goldenrod, 0.4f + CharacterSelect.FastFlashingForSelect.fRed * 6, GameFont, pointspritebatch, false, true);


                // This value is used as an X coordinate. 620 + 1024 + offset places the second
                // banner one 1024-wide view to the right of the shop, so it comes on screen as the
                // view slides.
                VerticalLocationOfTitleText += 1024;
                VerticalLocationOfTitleText += HorizontalOffset.Value;
                TextFunctions.DrawJustifiedText(SaleSystem.SaleManager.SaleType + " SALE", 4, new Vector2(VerticalLocationOfTitleText, 455), Color.Goldenrod, 0.4f + CharacterSelect.FastFlashingForSelect.fRed * 6, GameFont, pointspritebatch, false, true);
                TextFunctions.DrawJustifiedText("40% OFF", 4, new Vector2(VerticalLocationOfTitleText, 455+35), Color.Goldenrod, 0.4f + CharacterSelect.FastFlashingForSelect.fRed * 6, GameFont, pointspritebatch, false, true);

                
            }

            ShopController.shopinventorystatus.DrawItemList(pointspritebatch, SpriteSheet, new Vector2(HorizontalOffset.Value, 0), GameFont);

            //-----------Purchase button info screen-----------//
            if (purchaseinfo != null)
            {
                // The purchase panel is drawn last so it lies over the shop, and this call passes
                // it no HorizontalOffset.
                purchaseinfo.DrawOurchaseInformation(pointspritebatch, HUDSheet, SpriteSheet, GameFont,localplayer);
            }


        }

        /// <summary>
        /// Draws a count badge beside the button: a Goldenrod box, then a smaller dark box shifted
        /// 3 units left on top of it, so a gold edge stays visible. Sizes and offsets scale with
        /// the ultra-wide multiplier, and the badge moves with HorizontalOffset.
        /// </summary>
        private void DrawBox(Shop_ItemIconButton shopbutton, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            LevelUpTextPopOut.Draw(pointspritebatch,SpriteSheet,shopbutton.vLocation + new Vector2(HorizontalOffset.Value + 36*Sengine.UltraWideSreenDownardsMultiplier ,36 *Game1.ScreenRatioUpwardsMultiplier.Y*Sengine.UltraWideSreenDownardsMultiplier),new Vector2(72,40)* Sengine.UltraWideSreenDownardsMultiplier,0,true,Game1.WhitePixelRect, 1,Color.Goldenrod);


            LevelUpTextPopOut.Draw(pointspritebatch, SpriteSheet, shopbutton.vLocation + new Vector2(HorizontalOffset.Value + 36*Sengine.UltraWideSreenDownardsMultiplier - 3, 36 * Sengine.UltraWideSreenDownardsMultiplier * Game1.ScreenRatioUpwardsMultiplier.Y), new Vector2(66, 36) * Sengine.UltraWideSreenDownardsMultiplier, 0, true, Game1.WhitePixelRect, 1, new Color(.1f, .1f, .2f));
        }

    }
}
