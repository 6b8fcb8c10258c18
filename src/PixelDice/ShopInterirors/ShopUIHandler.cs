/*
 * Runs a shop's main screen: an icon window of items, a back button, and a purchase detail panel
 * that slides in from the right. One float lerper carries the horizontal offset for both, with the
 * icon window drawn at lerper.Value and the detail at lerper.Value + 1024. Choosing an item slides
 * to -1024 and builds a ShopUI_PurchaseDetail. Two static flags let the detail rebuild itself
 * after a purchase or after the IAP screen closes, without replaying the slide.
 * UpdateShopUIHandler returns true on the one frame the interior should be removed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;
using System;

namespace PixelDice.ShopInterirors
{
    class ShopUIHandler
    {
        ShopTextManager shoptextmanager;
        ShopButtons shopbuttons;
        ShopIconWindow shopiconwindow;

        /// <summary>
        /// Value near 0 shows the icon window; near -1024 shows the purchase detail.
        /// </summary>
        LerpHandler_Float lerper;

        ShopUI_PurchaseDetail purchaseInfo;

        public BackOKButton okbutton;

        public bool ExitingBackToTownMap;

        /// <summary>
        /// Both statics are set by the purchase code and read and cleared here, so they act as
        /// one-shot messages between screens.
        /// </summary>
        internal static bool IAPScreenJustExitedForceReset;
        internal static bool ForceResetFromBuy;

        public ShopUIHandler(Player localplayer, SpriteFont GameFont)
        {
            lerper = new LerpHandler_Float();
            shopiconwindow = new ShopIconWindow(250, GameFont, localplayer);

            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            IAPScreenJustExitedForceReset = false;
            ExitingBackToTownMap = false;
        }

        public bool UpdateShopUIHandler(Vector2[] MultiTouchTapArray, float DeltaTime, SpriteFont GameFont, float VerticalOffset, Player localplayer, Game1 Game1Instance, ref bool EmptyAllInputs)
        {
            bool ExitShop = false;

            ShopButtonType result = shopiconwindow.UpdateShopIconWindow(DeltaTime, MultiTouchTapArray, new Vector2(lerper.Value, VerticalOffset), localplayer);

      
            // Read as (IAP flag && IAP returning) || ForceResetFromBuy, so a buy forces a rebuild
            // at once, but the IAP case waits for the IAP screen to report it is returning.
            if (result != ShopButtonType.None || (IAPScreenJustExitedForceReset && IAP_OverLayController.IAPScreenIsExitedAndReturningToPreviousView || ForceResetFromBuy))
            {
                // Only a fresh icon tap slides the panel in and plays a sound; a forced reset
                // rebuilds in place.
                if (!IAPScreenJustExitedForceReset && !ForceResetFromBuy)
                {
                    lerper.SetLerp(false, -1024, 0, 3f);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                }
                else
                {
                    // A forced rebuild reuses the current item type; if no detail exists yet,
                    // result stays whatever the icon window returned.
                    if (purchaseInfo != null)
                        result = purchaseInfo.btnType;
                }

                purchaseInfo = new ShopUI_PurchaseDetail(result, GameFont, localplayer, Game1Instance);


                if (IAPScreenJustExitedForceReset)
                    IAPScreenJustExitedForceReset = false;



                if (ForceResetFromBuy)
                {
                    ForceResetFromBuy = false;
                    // After a buy, the rebuilt detail opens with the just-purchased message.
                    purchaseInfo.ShowJustPurchaseMessage();
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);


          

            bool RemoveInteriors = false;
            bool WorkHasBeenDone = false;


            WorkHasBeenDone = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            // The hardware back button is ignored while the purchase overlay is active; otherwise
            // its result replaces the on-screen button's result.
            if (localplayer.playerinput.BackbuttonPressed && !Shop_Purchase_CancelButtons.isPurchasingOverlay)
                WorkHasBeenDone = TestButton.canPressBackButton(okbutton);




            if (WorkHasBeenDone && !ExitingBackToTownMap)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                // Leaving is only allowed when the icon window is in place (|lerper.Value| < 10),
                // not while the detail panel is showing or sliding.
                if (Math.Abs(lerper.Value) < 10)
                {
                    if (ShopInteriorManager.CameFormInventory)
                    {
                        Game1.overlaymode = OverlayMode.InvetoryViewerSetUp;
                        ShopInteriorManager.CameFormInventory = false;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    }
                    else
                    {
                        // Set once, so later frames skip this block and RemoveInteriors is true
                        // for one frame only.
                        ExitingBackToTownMap = true;
                       OverworldManager.CancelReleaseTaps = true;

                        RemoveInteriors = true;
                        EmptyAllInputs = false;

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    }
             
                }

            }

            // The detail panel only updates once the lerper has moved below 0.
            if (lerper.Value < 0)
            {
                if (purchaseInfo != null)
                {
                    bool GoBack;
                    purchaseInfo.UpdatePurchaseInfo(DeltaTime, MultiTouchTapArray, new Vector2(lerper.Value, VerticalOffset), localplayer, GameFont, out GoBack);

                    if (GoBack)
                    {
                        // Retargets the lerper toward 0 to slide back to the icon window, and
                        // resets that window's tutorial box.
                        lerper.SetLerp(false, 0, 0, 3f);
                        shopiconwindow.SetupTutBox(GameFont);

                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    }
                }

            }






            // While exiting, OverlayExiting is raised once the lerper is near 0, and
            // EmptyAllInputs is cleared every frame.
            if (ExitingBackToTownMap)
            {
                if (Math.Abs(lerper.Value) < 10)
                {
                    Game1.OverlayExiting = true;
                }

                EmptyAllInputs = false;
            }




            return RemoveInteriors;
        }




        public void DrawShopUIViewer(Texture2D HUDSheet,
            SpriteBatch pointspritebatchtoplayer, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont, float VerticalOffset, Player localplayer)
        {

            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerper.Value, 0) + Offset); 

            shopiconwindow.DrawShopIconWindow(pointspritebatchtoplayer, HUDSheet, new Vector2(lerper.Value, VerticalOffset), SpriteSheet, GameFont);

            if (lerper.Value < 0)
            {
                // +1024 cancels the slide: at lerper.Value -1024 the detail is drawn at X offset
                // 0, and at 0 it sits a full 1024 pixels to the right.
                if (purchaseInfo != null)
                    purchaseInfo.DrawPurchaseInfo(pointspritebatchtoplayer, GameFont, SpriteSheet, HUDSheet, new Vector2(lerper.Value + 1024, 1 * Game1.ScreenRationReductionMultiplier.Y), localplayer);
            }
        }

    }
}
