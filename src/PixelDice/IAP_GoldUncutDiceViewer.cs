using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using PixelDice.IAP;
using PixelDice.FirstTimeBuyer_bargains;

namespace PixelDice
{
    /// <summary>
    /// The store every buy button opens, over the mine scene. It holds the gold tab (uncut dice
    /// changed for coins), the dice tab (uncut dice packs bought through the store) and, when the
    /// monster bargain is on offer, the bargain screen, side by side: one sideways slide shows the
    /// gold tab at 0, the dice tab one screen width to the left and the bargain screen two. The
    /// coins and uncut dice held show at the top, a back button closes the store.
    /// </summary>
    class IAP_GoldUncutDiceViewer
    {
        /// <summary>
        /// Set when a store purchase has been granted; the tables are built again with the new
        /// counts on the next update.
        /// </summary>
        internal static bool ForceResetCoinsAfterUncutDIcePurchase;

        /// <summary>
        /// Set by the screen that opened the store, read and cleared when it closes, so that screen
        /// is refreshed with what was bought.
        /// </summary>
        internal static bool FromPVP_UpgradeTree;
        internal static bool FromRacconShop;
        internal static bool ReturnToResetStaminaPurchaseScreen;
        internal static bool ReturnToResetPVPStaminaPurchaseScreen;

        IAPWorldGameManager iapworld;
        TableOfPurchasesConstructor purchasetable;
        FirstTimeBuyerSystem bargains;
        LerpHandler_Float laterallerper;
        FramedButton GoldTabButton;
        FramedButton UncutDiceTabButton;
        BackOKButton backbutton;
        MenuStatusBar_MiniStatusBar uncutdicebar;
        MenuStatusBar_MiniStatusBar coinbar;

        /// <summary>
        /// The tables' top left corner on the gold tab.
        /// </summary>
        static Vector2 TableOrigin = new Vector2(102, 160);

        public void SetUpNewIAPOverlay(Player localplayer, bool ShowCoinsNotUncutDice, SpriteFont GameFont)
        {
            ForceResetCoinsAfterUncutDIcePurchase = false;

            iapworld = new IAPWorldGameManager();

            purchasetable = new TableOfPurchasesConstructor();
            purchasetable.SetUpPurchaseTable(localplayer, GameFont);

            // Built before the slide is chosen: the bargain screen can only be shown when the
            // bargain is on offer or one of its flags asks for it.
            bargains = new FirstTimeBuyerSystem(localplayer, GameFont);

            laterallerper = new LerpHandler_Float();
            if (IAP_OverLayController.ForceMonsterBargains && bargains.bActive)
            {
                laterallerper.SetLerp(true, -Game1.ReferenceScreenRes.X * 2, -Game1.ReferenceScreenRes.X * 2, 3);
            }
            else if (ShowCoinsNotUncutDice)
            {
                laterallerper.SetLerp(true, 0, 0, 3);
            }
            else
            {
                laterallerper.SetLerp(true, -Game1.ReferenceScreenRes.X, -Game1.ReferenceScreenRes.X, 3);
            }
            IAP_OverLayController.ForceMonsterBargains = false;

            GoldTabButton = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.33f, 690), false, 0, 1, false, 0, false, false, false, false, localplayer);
            GoldTabButton.SetButtonText(false, Localization.GetText(1046), "");
            UncutDiceTabButton = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.56f, 690), false, 0, 1, false, 0, false, false, false, false, localplayer);
            UncutDiceTabButton.SetButtonText(false, Localization.GetText(964), "");
            GoldTabButton.scale = 4;
            GoldTabButton.DrawRect.Width = 40;
            UncutDiceTabButton.scale = 4;
            UncutDiceTabButton.DrawRect.Width = 40;

            backbutton = new BackOKButton(localplayer);

            uncutdicebar = new MenuStatusBar_MiniStatusBar();
            uncutdicebar.SetUpNewMiniStatusBar(true, true, false);
            coinbar = new MenuStatusBar_MiniStatusBar();
            coinbar.SetUpNewMiniStatusBar(false, false, false);
        }

        public void UpdateIAPSCreen(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 game1instance, SpriteFont GameFont)
        {
            Player localplayer = game1instance.localplayer;

            iapworld.UpdateIAPWorld(DeltaTime);
            laterallerper.UpdateLerpHandler(DeltaTime);
            uncutdicebar.UpdateMenuStatusBar(DeltaTime);
            coinbar.UpdateMenuStatusBar(DeltaTime);

            if (ForceResetCoinsAfterUncutDIcePurchase)
            {
                ForceResetCoinsAfterUncutDIcePurchase = false;
                purchasetable.SetUpPurchaseTable(localplayer, GameFont);
            }

            // The bargain screen takes the back key itself while it is shown.
            bool GoBackFromDealScreen, StartedPurchase;
            if (bargains.UpdateFirstTimeBuyerButton(MultiTouchTapArray, DeltaTime, laterallerper, out GoBackFromDealScreen, game1instance, Vector2.Zero, out StartedPurchase))
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                laterallerper.SetLerp(false, -Game1.ReferenceScreenRes.X * 2, 0, 3);
            }

            bool OnDealScreen = laterallerper.TargetValue == -Game1.ReferenceScreenRes.X * 2;

            // The tables only take taps while the slide rests on a tab.
            if (!OnDealScreen && laterallerper.Value == laterallerper.TargetValue)
            {
                bool PlayerPurchedCoins, PlayerPressedNotEnoughCoins;
                purchasetable.table.UpdateTable(TableOrigin + new Vector2(laterallerper.Value, 0), MultiTouchTapArray, DeltaTime, game1instance, localplayer, out PlayerPurchedCoins, out PlayerPressedNotEnoughCoins);

                if (PlayerPurchedCoins)
                {
                    // Which rows can be bought was decided when the tables were built.
                    purchasetable.SetUpPurchaseTable(localplayer, GameFont);
                }
                else if (PlayerPressedNotEnoughCoins)
                {
                    // Not enough uncut dice for that much gold: on to the packs.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    laterallerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 3);
                }
            }

            if (!OnDealScreen)
            {
                if (GoldTabButton.UpdateButton(MultiTouchTapArray, DeltaTime))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    laterallerper.SetLerp(false, 0, 0, 3);
                }
                else if (UncutDiceTabButton.UpdateButton(MultiTouchTapArray, DeltaTime))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    laterallerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 3);
                }

                bool PressedBack = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    PressedBack = TestButton.canPressBackButton(backbutton);
                    localplayer.playerinput.BackbuttonPressed = false;
                }

                if (PressedBack)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                    DeactivateIAPOverlay(game1instance);
                }
            }
        }

        /// <summary>
        /// Closes the store and hands back to the screen that opened it, refreshing it if it asked
        /// to be.
        /// </summary>
        public void DeactivateIAPOverlay(Game1 game1instance)
        {
            IAP_OverLayController.IAPViewerActive = false;
            IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView = true;
            // Stops the town from acting on the lift of the tap that closed the store.
            Overworld.OverworldManager.CancelReleaseTaps = true;

            if (ReturnToResetStaminaPurchaseScreen)
            {
                Game1.overlaymode = OverlayMode.ResetStaminaSetUp;
            }
            else if (ReturnToResetPVPStaminaPurchaseScreen)
            {
                Game1.overlaymode = OverlayMode.ResetMultiPlayerStaminaSetUp;
            }

            if (FromRacconShop)
            {
                PurchaseInformation.ForceResetButtonsFromMoneyIAP = true;
            }

            if (FromPVP_UpgradeTree)
            {
                PixelDice.PVP_UpgradeTree.UpgradeArrangement.ForceReset = true;
            }

            ReturnToResetStaminaPurchaseScreen = false;
            ReturnToResetPVPStaminaPurchaseScreen = false;
            FromRacconShop = false;
            FromPVP_UpgradeTree = false;
        }

        public void DrawIAPScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, Texture2D DungeonTiles)
        {
            iapworld.DrawIAPWorld(pointspritebatch, DungeonTiles, SpriteSheet);

            // The dice tab is drawn one screen width to the right of the gold tab.
            purchasetable.table.DrawTable(pointspritebatch, GameFont, SpriteSheet, TableOrigin + new Vector2(laterallerper.Value, 0));

            bargains.DrawFirstTimeBuyer_BuyButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero, laterallerper, HUDSheet, DungeonTiles);

            if (laterallerper.TargetValue != -Game1.ReferenceScreenRes.X * 2)
            {
                GoldTabButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, Sengine.UltraWideSreenDownardsMultiplier);
                UncutDiceTabButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, Sengine.UltraWideSreenDownardsMultiplier);
                backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
            }

            uncutdicebar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
            coinbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
        }
    }
}
