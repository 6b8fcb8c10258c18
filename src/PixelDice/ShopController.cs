/*
 * Builds, updates and draws the train shop screen. SetUpNewShop must run first, since it creates
 * every part that the other two methods use: the back and start buttons, the stamina spa, the
 * equipped-item row, a black ground mask, the scrolling landscape, the train and, when the shop
 * has a keeper, the purchase system. UpdateShopContreoller is called each frame. It routes taps to
 * those parts and returns true when the game mode should change, with GoBackToMap marking a return
 * to the map. DrawShopController layers them back to front. The static flags and the static
 * inventory status are shared state that other code can read or set between frames.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelDice.Shop_Equip;
using SEngine.Localization;

namespace PixelDice
{
    class ShopController
    {
        Shop_Equip.TrainShopBackButton shopbackbutton;
        Shop shop;
        /// <summary>
        /// Reset from the feature flag on every SetUpNewShop and read by both update and draw;
        /// while it is false, setup creates no purchase system.
        /// </summary>
        internal static bool ShopHasShopKeeper = false;
        ScrollingDungeonController scrollingdungeon;
        ShopTransitVehicle transitvehicle;
        Shop_StartGameButton StartButton;

        /// <summary>
        /// A black rectangle that runs from just below the dungeon floor to the bottom of the
        /// reference screen; MaskHeight holds its height so draw need not recompute it.
        /// </summary>
        GameObject Mask;
        float MaskHeight;

        ShopPuchaseItemsSystem shopsystem; //shopkeeper screen

        /// <summary>
        /// Other code can raise this flag; the next update outside the spa tutorial rebuilds the
        /// start button and lowers it again.
        /// </summary>
        internal static bool ForceResetStartGameButton = false;

        /// <summary>
        /// Static, so code outside this controller reaches the same item row; it is replaced on
        /// each SetUpNewShop.
        /// </summary>
        internal static ShopInventoryStatus shopinventorystatus;

        StaminaSpaController spacontroller;

        public void SetUpNewShop(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            //FIRST
            Metrics.purchase_upgrade.ShopStartSetUID();

            shopbackbutton = new Shop_Equip.TrainShopBackButton(localplayer);

            spacontroller = new StaminaSpaController(localplayer, SelectedLocalPlayerID);

            shopinventorystatus = new ShopInventoryStatus();
            shopinventorystatus.SetUpNewInventoryStatus(localplayer);

            ForceResetStartGameButton = false;

            Mask = new GameObject();
            Mask.SetAllColours(0, 0, 0);
            Mask.DrawRect = Game1.WhitePixelRect;
            // The top sits half of 8 scaled pixels below the floor, so with a PixelScale of 3 it
            // starts 12 units under DungeonFloorHeight.
            Mask.vLocation = new Vector2(0, ScrollingDungeonController.DungeonFloorHeight + 8 * Game1.PixelScale * 0.5f);

            // The mask fills whatever height remains down to the bottom of the reference
            // resolution.
            MaskHeight = Game1.ReferenceScreenRes.Y - Mask.vLocation.Y;

            StartButton = new Shop_StartGameButton(localplayer);

            //shopkeeper - maybe disable for different periods
            if (Game1.Feature_TrainShopIsDisabled)
            {
                ShopHasShopKeeper = false;
            }
            else
            {
                ShopHasShopKeeper = true;
            }

            // The dungeon and train setups below run with the outdoors flag set; it is cleared
            // again once both are built, so later dungeon setup does not inherit it.
            shop = new Shop();

            //Scrolling Landscape Background
            PixelDice.Dungeon.SetOutdoors = true; //used to keep outdoors the right tilesheet
            scrollingdungeon = new ScrollingDungeonController();
            scrollingdungeon.SetupScrollingDungeonController(localplayer, 0.5f, SelectedLocalPlayerID);
            // Fixed scroll speed so the landscape passes behind the train.
            scrollingdungeon.SetDungeonSpeed(15);

            //Train Vehicle
            transitvehicle = new ShopTransitVehicle();
            Metrics.iap_Transactions.SetLocation(6);
            transitvehicle.SetUp(GameFont, localplayer.heroes[SelectedLocalPlayerID]);
            PixelDice.Dungeon.SetOutdoors = false;

            // Without a keeper, shopsystem stays null here; the spa buy branch in the update
            // creates it on demand.
            if (ShopHasShopKeeper)
            {
                shopsystem = new ShopPuchaseItemsSystem();
                shopsystem.SetUpShopInventoryScreen(localplayer);
            }

        }

        /// <summary>
        /// Returns true when the start button fires or the back button is pressed; only the back
        /// path also sets GoBackToMap.
        /// </summary>
        public bool UpdateShopContreoller(Vector2[] MultiTouchTapArray, float DeltaTime, SpriteFont GameFont, Player localplayer, Game1 Game1Instance, ContentManager MusicMngr, out bool GoBackToMap)
        {

            bool ReplaceCurrentGameMode = false;
            GoBackToMap = false;

            //if the player is buying stamina then deactivate the shop train screen and adjust alpha before buy view.

            bool trainselectbuybuttonpress = spacontroller.UpdateStaminaSpaTrain(DeltaTime, MultiTouchTapArray, ref MusicMngr, localplayer, GameFont);          

            // A spa buy-button press always forces the back button off, then makes sure a purchase
            // system exists before switching train cars.
            if (trainselectbuybuttonpress)
            {
                
                shopbackbutton.ForceExitButton();


                // During the spa tutorial, the purchase system is built only to host the other
                // car, and it is flagged so that its main shop stays off.
                if (shopsystem == null && StaminaSpaController.StaminaTutrialActive) //if in the == null means it wasn;t activated
                {
                    shopsystem = new ShopPuchaseItemsSystem();
                    shopsystem.SetUpShopInventoryScreen(localplayer);
                    shopsystem.MainShopNOTActiveDuetoSpaTutorial = true;
                }

                // if spaview buy not active return shop carriage to shopping (if it wasn't off due to other overlap things).

                if (shopsystem == null)
                {
                    // This covers the non-tutorial case of a keeperless shop, so the
                    // ActivateOtherTrainCar call below never hits a null.
                    shopsystem = new ShopPuchaseItemsSystem();
                    shopsystem.SetUpShopInventoryScreen(localplayer);
                }

                shopsystem.ActivateOtherTrainCar(spacontroller.StaminaSpa_BuyView_Active);

                // When the spa buy view opens, the start button slides away and the keeper shows
                // no selection; when it closes, a fresh start button and keeper replace them.
                if (spacontroller.StaminaSpa_BuyView_Active)
                {
                    StartButton.LerpOffSCreen();
                    transitvehicle.shopkeeperGuy.PurchaseSelected(ShopButtonType.None, GameFont, true, localplayer);
                }
                else
                {
                    StartButton = new Shop_StartGameButton(localplayer);
                    transitvehicle.shopkeeperGuy.SetUpShopKeeperGuy(GameFont);


                }
            }

            // While the spa tutorial runs, the items, the start button and the shop get no input,
            // so this method can only return false.
            if (!StaminaSpaController.StaminaTutrialActive)
            {
                if (ForceResetStartGameButton)
                {
                    StartButton = new Shop_StartGameButton(localplayer);
                    ForceResetStartGameButton = false;
                }

                shopinventorystatus.UpdateItemList(DeltaTime, MultiTouchTapArray);

                ReplaceCurrentGameMode = StartButton.UpdateStartButton(DeltaTime, MultiTouchTapArray);
                shop.UpdateShop(MultiTouchTapArray, DeltaTime);
            }

            // Landscape and train keep moving every frame, tutorial or not.
            scrollingdungeon.UpdateScrollingDungeonController(DeltaTime);
            transitvehicle.UpdateTrainPosition(DeltaTime, MultiTouchTapArray, localplayer);

            if (!StaminaSpaController.StaminaTutrialActive)
            {
                if (ShopHasShopKeeper)
                {
                    // Relies on shopsystem having been created, either at setup or by the spa
                    // branch above.
                    bool traintrainbuttonpress = shopbackbutton.UpdateTrainShopBackButton(DeltaTime, MultiTouchTapArray);
                    bool PurchaseJustHappened, ReacivatingBuyScreen;
                    bool shopkeeperbuttonpress = shopsystem.UpdateShopSystem(MultiTouchTapArray, DeltaTime, transitvehicle.shopkeeperGuy, GameFont, localplayer, Game1Instance, out PurchaseJustHappened, out ReacivatingBuyScreen);


                    if (ReacivatingBuyScreen)
                    {
                        transitvehicle.ActivateSimpleDescription(GameFont);
                    }
                    // Opening a keeper purchase clears the other buttons, including the spa train
                    // buttons when they exist, and plays the confirm sound.
                    if (shopkeeperbuttonpress)
                    {
                        shopbackbutton.ForceExitButton();
                        StartButton.LerpOffSCreen();
                        if (spacontroller.trainbuttons != null)
                        {
                            spacontroller.trainbuttons.LerpOffWithoutLerpingOn();
                        }

                        PixelDice.Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                    }

                    if (PurchaseJustHappened)
                    {
                        if (spacontroller.trainbuttons != null)
                        {
                            spacontroller.trainbuttons.LerpBackOnAfterPurchaseScreen();
                        }
                    }

                    // The back button changes the heading to level select and sets both outputs,
                    // which the caller reads as a return to the map.
                    if (traintrainbuttonpress)
                    {
                        PixelDice.Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);
                        GoBackToMap = true; //weird  implementation buy did this to go back to map
                        ReplaceCurrentGameMode = true;
                    }
                }
            }

            return ReplaceCurrentGameMode;
        }

        public void DrawShopController(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D DungeonTiles, Texture2D HUDSheet, Player localplayer, int SelectedLocalPlayerID)
        {
            // Draw order is back to front: landscape, black ground, tinted strip, train with the
            // spa car, spa overlay, purchase system, back button, then the start button on top.
            scrollingdungeon.DrawScrollingDungeonController(pointspritebatch, DungeonTiles);
            Mask.Draw(pointspritebatch, SpriteSheet, Mask.vLocation, new Vector2(Game1.ReferenceScreenRes.X, MaskHeight), 0, true, Mask.DrawRect, 1, Color.Black);

            //Coloured land underground
            float Height1 = 12;
            // The mask rect is drawn again 12 units lower, with a dark blue tint and the dice
            // background rect as its source.
            Mask.Draw(pointspritebatch, SpriteSheet, Mask.vLocation + new Vector2(0, Height1), Height1, 0, true, ScrollingBackground.ScrollingBackGroundDiceRectangle, 1, new Color(0.05f, 0.05f, 0.1f));

            transitvehicle.DrawTrain(pointspritebatch, DungeonTiles, SpriteSheet, HUDSheet, GameFont, spacontroller.spatraincar);

            spacontroller.DrawStaminaSpaController(pointspritebatch, HUDSheet, SpriteSheet, localplayer, SelectedLocalPlayerID, GameFont);


            // Mirrors the update guard, so the purchase system is neither drawn nor updated during
            // the spa tutorial.
            if (ShopHasShopKeeper && !StaminaSpaController.StaminaTutrialActive)
            {
                shopsystem.DrawShopSystem(pointspritebatch, GameFont, SpriteSheet, HUDSheet, localplayer);
            }

            shopbackbutton.DrawTrainShopBackButton(pointspritebatch, GameFont, SpriteSheet, Vector2.Zero);

            //draws the adventure button - or whatever is replacing it after buying the last purchase
            StartButton.DrawStartButton(pointspritebatch, SpriteSheet, GameFont);
        }
    }
}
