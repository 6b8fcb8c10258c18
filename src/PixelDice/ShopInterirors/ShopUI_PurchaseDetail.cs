/*
 * Shows the detail panel for one shop item: a large icon, an explanatory text box, a count label
 * and the purchase/cancel manager. The constructor picks the text by item type and marks building
 * materials as locked until a building level is reached. Each update counts down a message timer,
 * runs the purchase manager and, on a confirmed buy, charges the player, saves and flags
 * ShopUIHandler to rebuild this panel. A second lerper slides a just-purchased message in and out,
 * and the purchase controls shift by the same amount.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;
using PixelDice.Overworld.MapPieceTypes;
using SEngine.Localization;
using System;

namespace PixelDice.ShopInterirors
{
    class ShopUI_PurchaseDetail
    {

        TutorialBox tutbox;
        Shop_ItemIconButton shopicon;

        ShopPurchaseStatucManager shoppurchasemanager;

        public ShopButtonType btnType;

        /// <summary>
        /// Near -1024 while the just-purchased message is shown, and near 0 otherwise; its Value
        /// shifts the purchase manager's drawing.
        /// </summary>
        LerpHandler_Float JustPurchasedLerper;

        /// <summary>
        /// Seconds before a tap may dismiss the just-purchased message; as a float field it starts
        /// at 0.
        /// </summary>
        float Timer;

        bool IsLockedBuildingMaterial;

        public ShopUI_PurchaseDetail(ShopButtonType btn, SpriteFont GameFont, Player localplayer, Game1 Game1Instance)
        {
            JustPurchasedLerper = new LerpHandler_Float();

            btnType = btn;

            shopicon = new Shop_ItemIconButton();
            shopicon.SetUpShopIconButton(btn, new Vector2(910f, 200), localplayer);
            shopicon.setTapWidthScaled(Game1.ScreenRationReductionMultiplier.Y);
            shopicon.scale = 8;




            tutbox = new TutorialBox();

            string s = Localization.GetText(2045);



            IsLockedBuildingMaterial = false;
            switch (btn)
            {
                case ShopButtonType.PheonixUp_Upgrade:
                     s = Localization.GetText(2046);
                    break;
                case ShopButtonType.MonsterCatcherUpgrade:
                    s = Localization.GetText(2047);
                    break;
                case ShopButtonType.BuildingMaterials :

                    // Locked while the BuildingConstructionLevel entry for
                    // Structure_HomeVillage_ArchitectsOffice is below 1.
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_ArchitectsOffice)] < 1)
                    {
                        s = Localization.GetText(2276);
                        IsLockedBuildingMaterial = true;
                    }
                    else
                        s = Localization.GetText(2277);


                    break;


            }


            // Built after the switch because it needs IsLockedBuildingMaterial.
            shoppurchasemanager = new ShopPurchaseStatucManager(btn, localplayer, Game1Instance, IsLockedBuildingMaterial);



            tutbox.SetUpTutorial(s,
                     GameFont, ActiveTutorialMode.None, true, new Vector2(50, 50), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.5f, false);


        }

        public void ShowJustPurchaseMessage()
        {
            // Both ends are -1024, so the message appears at once and stays until dismissed, with
            // Timer = 1 giving a one-second hold.
            JustPurchasedLerper.SetLerp(true, -1024, -1024, 3f);

            Timer = 1;
        }

        public void UpdatePurchaseInfo(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer, SpriteFont GameFont, out bool GoBack)
        {
            if (Timer > 0)
                Timer -= DeltaTime;
            else
            {
                // After the timer runs out, any tap (first tap X >= 0) retargets the lerper to 0,
                // hiding the message.
                if (JustPurchasedLerper.TargetValue != 0 && MultiTouchTapArray[0].X >= 0)
                {
                    JustPurchasedLerper.SetLerp(false, 0, 0, 3f);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                }
            }

            GoBack = false;

            // The text box only advances when the message lerper has reached about 0.
            if (JustPurchasedLerper.Value > -1)
                tutbox.UpdateTutorialBox(DeltaTime);

            shopicon.UpdateShopIconButton(MultiTouchTapArray, Offset, DeltaTime, false);




            ButtonResult result = ButtonResult.None;



            // Buttons are disabled while |JustPurchasedLerper.Value| > 10, so a second buy cannot
            // be confirmed during the message.
            shoppurchasemanager.UpdatShopPurchaseManager(MultiTouchTapArray, DeltaTime, Offset, localplayer, GameFont, out GoBack, out bool DidBuy, Math.Abs(JustPurchasedLerper.Value) > 10);



            // ForceResetFromBuy makes ShopUIHandler replace this object on its next update with a
            // fresh one showing the message.
            if (DidBuy)
            {
                DoBuyThing(localplayer);
                ShopUIHandler.ForceResetFromBuy = true;
            }
            else
            {
                if (!GoBack)
                    tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }

            JustPurchasedLerper.UpdateLerpHandler(DeltaTime);


        }



        public void DoBuyThing(Player localplayer)
        {
            // The item is queued first, then the coins are taken off, and the save runs last so it
            // captures both changes.
            Shop_PurchasedItemsWaitingForTransfer.PurchaseItem(localplayer, btnType, shoppurchasemanager.CostOfThisItem);

            localplayer.AddOrRemoveCoins(-shoppurchasemanager.CostOfThisItem);

            SaveLoad.SaveThisPlayer(localplayer, 0);
        }


        public void DrawPurchaseInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D HUDSheet, Vector2 Offset, Player localplayer)
        {
            // The message is drawn at X 512 + (Value + 1024): at -1024 it sits at 512, and it
            // moves right as the lerper rises toward 0.
            if (JustPurchasedLerper.Value<-1)
            {
                TextFunctions.DrawJustifiedText( Localization.GetText(2060), 5f, new Vector2((512) + (JustPurchasedLerper.Value + 1024), shoppurchasemanager.PurchasButtonHeight - 100) + Offset, Color.Goldenrod, 1, GameFont, pointspritebatchtoplayer, true, true);

            }

            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);

            shopicon.DrawShopIconButton(pointspritebatchtoplayer, SpriteSheet, Offset + new Vector2(0, 20 / Game1.ScreenRationReductionMultiplier.Y), Game1.ScreenRationReductionMultiplier.Y, false, 1f, true);

            // The "+" label defaults to the stored PhoenixUp count; the upgrades show their level
            // (the next one for MonsterCatcherUpgrade), building materials show stored pieces, and
            // any other type falls back to the default.
            string s = "" + Player.ShopItems_PhoenixUpItemsStored;

            if (shopicon.ButtonType == ShopButtonType.PheonixUp_Upgrade)
                s = "" + Player.ShopItems_PheonixUp_UpgradeLevelLevel;
            else
            if (shopicon.ButtonType == ShopButtonType.MonsterCatcherUpgrade)
                s = "" + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel+ 1);
            else if (shopicon.ButtonType == ShopButtonType.BuildingMaterials)
                s = "" + Player.NumberOfBuildingPiecesStored;

            TextFunctions.DrawJustifiedText("+" + s, 5f, shopicon.vLocation + new Vector2(0, 115)+ new Vector2(Offset.X,0)
                +new Vector2(0, 10 / Game1.ScreenRationReductionMultiplier.Y),
            Color.White, 1f, GameFont, pointspritebatchtoplayer, true, false);



            // The controls shift left by the message lerper, up to 1024 pixels, while the
            // just-purchased message is up.
            shoppurchasemanager.DrawShopPurchaseManager(pointspritebatchtoplayer, GameFont, SpriteSheet, Offset + new Vector2(JustPurchasedLerper.Value, 0), localplayer, HUDSheet);


        }
    }
}
