/*
 * Shows the inventory overlay, built from phoenix-upgrade, uncut dice, shard, coin, stats and
 * button sub-views that all move by one shared slide offset. SetUpInventoryViewer must run before
 * any update or draw, since it creates the phoenix viewer and shard inventory and starts the slide
 * in. Each update passes input to the sub-views at fixed Y offsets and turns their results into
 * navigation: opening the IAP overlay, going to the phoenix shop or dice smashing, or closing.
 * Closing slides everything off, and once that slide completes Game1.OverlayExiting is raised.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class InventoryViewer
    {
        /// <summary>
        /// Created once with the viewer and reused, whereas the phoenix viewer and shard inventory
        /// are recreated on each setup.
        /// </summary>
        UncutDice_Viewer uncutdiceviewer = new UncutDice_Viewer();
        StatsCycler statscycler = new StatsCycler();
        /// <summary>
        /// Shared offset for every sub-view. Each adds its own Y to this value, so moving it moves
        /// the whole screen.
        /// </summary>
        Lerp_OffsetManager shardoffset = new Lerp_OffsetManager();
        DiceShardInventory shardinventory;
        InventoryViewerButtons invButtons = new InventoryViewerButtons();
        CoinViewer coinViewer = new CoinViewer();
        /// <summary>
        /// Once true, further button and coin presses are ignored until the next setup.
        /// </summary>
        bool InventoryClosing = false;
        PheonixUp_InventoryViewer pheonixviewer;


        public InventoryViewer()
        {
        }


        public void SetUpInventoryViewer(Player localplayer)
        {
            pheonixviewer = new PheonixUp_InventoryViewer();
            pheonixviewer.setupPheonixUp_InventoryViewer(localplayer);
            InventoryClosing = false;
            // Starts the slide from one reference-screen height up, at speed 1.5 on entry versus 6
            // when leaving.
            shardoffset.LerpOnScreenToTargetPointZero(new Vector2(0, -Game1.ReferenceScreenRes.Y));
            shardoffset.SetLerpSpeed(1.5f);
            coinViewer.SetUpCoinViewer(localplayer);
            shardinventory = new DiceShardInventory();
            shardinventory.SetUpInventoryForPlayer(localplayer);
            shardinventory.SetUpForInventoryScreen();
            uncutdiceviewer.setupUncutDiceVuewer();
            invButtons.SetUpInventoryButtons(localplayer);
        }


        public void UpdateInventoryViewer(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Vector2[] ReleaseTapArray, SpriteFont GameFont)
        {
            // Gets the current slide offset so the phoenix view's tap areas move with it. A true
            // result switches the overlay to the phoenix upgrade shop interior and marks it as
            // entered from the inventory.
            bool BackToUpGradeShop = pheonixviewer.UpdatePheonixUp_InventoryViewer(DeltaTime, MultiTouchTapArray, new Vector2(shardoffset.Offset.X,shardoffset.Offset.Y));
            if (BackToUpGradeShop)
            {
                Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop;
                ShopInterirors.ShopInteriorManager.CameFormInventory = true;
            }

            shardoffset.UpdateLerp(DeltaTime);
            uncutdiceviewer.UpdateUncutDiceViewer(DeltaTime);
            // Shards sit 223 below the shared offset, coins 500 and stats 20, matching the draw
            // positions so taps line up with what is shown.
            shardinventory.UpdateInventory(DeltaTime, MultiTouchTapArray, ReleaseTapArray, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 223));
            statscycler.UpdateStatsViewer(DeltaTime, shardoffset);
            bool OpenCoinPurchaseAndShowMore = coinViewer.UpdateCoinViewer(DeltaTime, MultiTouchTapArray, localplayer, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y+500));
            ButtonResult buttonResult = ButtonResult.None;
            // buttonResult is filled by reference to say which inventory button fired.
            bool InventoryButtonUpdate = invButtons.UpdateInventoryButtons(DeltaTime, MultiTouchTapArray, ref buttonResult, localplayer);
            // Either source opens this block. The checks below are taken in order: the no-dice IAP
            // first, then the coin purchase, then close, then smashing.
            if ((InventoryButtonUpdate && !InventoryClosing)||(OpenCoinPurchaseAndShowMore&&!InventoryClosing))
            {
                if (buttonResult == ButtonResult.Inventory_NoUncutDice)
                {
                    // The second argument is false here and true for the coin opening below.
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                    InventoryClosing = true;
                    shardoffset.LerpOffScreen(true, false);
                    shardoffset.SetLerpSpeed(6);
                }
                else
                    if (OpenCoinPurchaseAndShowMore)
                    {
                        Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);
                        InventoryClosing = true;
                        shardoffset.LerpOffScreen(true, false);
                        shardoffset.SetLerpSpeed(6);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    }
                    else
                        if (buttonResult == ButtonResult.Inventory_Close)
                        {
                            InventoryClosing = true;
                            shardoffset.LerpOffScreen(true, false);
                            shardoffset.SetLerpSpeed(6);
                            // Only the close button clears the static isAtInventoryScreen flag.
                            InventoryViewerButtons.isAtInventoryScreen = false;

                        }
                        else
                            if (buttonResult == ButtonResult.InventorySmashDice)
                            {
                                InventoryClosing = true;
                                shardoffset.LerpOffScreen(true, false);
                                shardoffset.SetLerpSpeed(6);
                                // Marks the smasher as entered from the inventory along with
                                // switching to its setup mode.
                                Game1.overlaymode = OverlayMode.DiceSmashingSetUp; DiceSmasher.CameFromInventory = true;
                            }
            }

            // The overlay reports exiting only after the slide-off finishes, so the closing
            // animation plays out.
            if (InventoryClosing && shardoffset.IsLerpComplete())
            {
                Game1.OverlayExiting = true;
            }
        }

        public void DrawInventoryViewer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, Texture2D HUDSheet, Game1 Game1Instance)
        {
            SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(969), 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 50) + new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y), Color.White, 1,GameFont, pointspritebatch);
            pheonixviewer.DrawPheonixUp_InventoryViewer(pointspritebatch, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y), SpriteSheet, HUDSheet, GameFont);
            uncutdiceviewer.DrawUncutDiceViewer(pointspritebatch, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y), SpriteSheet, HUDSheet, GameFont, Game1Instance);
            shardinventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 223), HUDSheet);
            coinViewer.DrawCoinViewer(pointspritebatch, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 500), SpriteSheet, localplayer, GameFont,HUDSheet);
            statscycler.DrawStatsPage(pointspritebatch, SpriteSheet, GameFont, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y + 20), localplayer);
            // Buttons are drawn last, after every other sub-view.
            DrawInventoryButtons(pointspritebatch, SpriteSheet, GameFont);
        }


        public void DrawInventoryButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            invButtons.DrawInventoryButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(shardoffset.Offset.X, shardoffset.Offset.Y));
        }
    }
}
