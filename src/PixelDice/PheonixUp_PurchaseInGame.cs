/*
 * Runs the revive purchase sub-screen: an icon, an uncut dice, a cancel button and a confirm
 * button that either spends one uncut dice for one stored revive or opens the in-app store. The
 * owning revive prompt calls SetUpPheonixPurchaseViewer once, ActivateUpPheonixPurchaseViewer to
 * open it, and then Update and Draw every frame; both do nothing until the screen is active.
 * Cancel and a successful purchase both call DeactivateScreen and then hand control back to the
 * prompt through Activatescreenfomsubmenu. The button array is static, so SetUpPhoenixButton can
 * only run after an activation has built it.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Spring.Comms;
using SpringIAP;
namespace PixelDice
{
    /// <summary>
    /// Sub-screen that trades one uncut dice for a stored revive, or opens the in-app store when
    /// the player has none.
    /// </summary>
    class PheonixUp_PurchaseInGame
    {

        /// <summary>
        /// Hidden Y offset. Update skips input and Draw skips drawing while lerper.Value equals it
        /// exactly, and an exit counts as finished only when the lerp lands exactly here.
        /// </summary>
        float OffScreenloc = 768;

        /// <summary>
        /// Its Value is added as a vertical offset to every drawn element and to the icon's touch
        /// position, so one lerp slides the whole screen.
        /// </summary>
        LerpHandler_Float lerper;

        UncutDice uncutdice;


        Shop_ItemIconButton icon;

        /// <summary>
        /// Static so SetUpPhoenixButton can refresh the label from outside, for example after a
        /// store purchase. It is shared by all instances and stays null until the first activation.
        /// </summary>
        static FramedButton[] framedbuttons;
        internal static bool PhoenixUpIsFromPoisoning;


        /// <summary>
        /// While set, the screen is rebuilt every update; nothing in these files clears it.
        /// </summary>
        internal static bool ForceResetPheonixPurchaseInGame;

        /// <summary>
        /// The parent prompt reads this to freeze its own buttons and keep the fade drawn. It stays
        /// true through the exit slide and is cleared only once the lerp reaches OffScreenloc.
        /// </summary>
        public bool ActiveSCreen;

        /// <summary>
        /// Blocks button input during the slide-out, so a second tap cannot buy twice while the
        /// screen leaves.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// Until this runs, lerper is null and Update and Draw return at once.
        /// </summary>
        public void SetUpPheonixPurchaseViewer(Player localplayer)
        {
            ActiveSCreen = false;

            ForceResetPheonixPurchaseInGame = false;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, Game1.ReferenceScreenRes.Y, Game1.ReferenceScreenRes.Y, 2);

            icon = new Shop_ItemIconButton();

            icon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X * 0.3f,70), localplayer);
            icon.buttonStatus = ShopButtonStatus.ReadyToBePurchased;

            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();
            uncutdice.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 70);
                uncutdice.scale = 3 * Game1.ScreenRationReductionMultiplier.Y;

        }

     





        /// <summary>
        /// Every call builds new buttons, so repeated calls (as on the forced-reset path) discard
        /// the old buttons and their state.
        /// </summary>
        public void ActivateUpPheonixPurchaseViewer(Player localplayer)
        {
            Exiting = false;
            ActiveSCreen = true;

            // Snaps to the on-screen position. The third argument appears to be the start point,
            // as elsewhere.
            lerper.SetLerp(true, 0, Game1.ReferenceScreenRes.Y, 2);


            // Replaces the shared static array, so every instance and SetUpPhoenixButton see these
            // new buttons.
            framedbuttons = new FramedButton[2];
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 410), false, 0,1, false, 0, false, false, false, false, localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 410), false, 0, 1, false, 0, false, false, false, false, localplayer);

            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].scale = 4.2f;
                framedbuttons[i].DrawRect.Width = 60;
            }

            framedbuttons[0].SetButtonText(false, Localization.GetText(1014), "");

            SetUpPhoenixButton(localplayer);

        }



  

        /// <summary>
        /// This needs an earlier activation, because framedbuttons is null until then and index 1
        /// is read directly.
        /// </summary>
        internal static void SetUpPhoenixButton(Player localplayer)
        {
            // With zero dice, the confirm button becomes a store prompt instead of a purchase.
            if (localplayer.UncutDiceCount == 0)
            {
                framedbuttons[1].SetButtonText(false, Localization.GetText(30), "");
                framedbuttons[1].SetButtonType(false);
                framedbuttons[1].enabled = true;


            }
            else
            {
                framedbuttons[1].SetButtonText(false, Localization.GetText(1017), "");
                framedbuttons[1].SetToGreen();
                framedbuttons[1].FlashingText = true;
                framedbuttons[1].enabled = true;
            }

        }
        /// <summary>
        /// This does not clear ActiveSCreen, so the screen keeps drawing while it slides out.
        /// Update clears it once the lerp reaches OffScreenloc.
        /// </summary>
        public void DeactivateScreen()
        {
            lerper.SetLerp(false, OffScreenloc, 0, 2);

            Exiting = true;

        }

        public void UpdatePheonixPurchaseViewer(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, Player localplayer , PheonixUpPopUpButton parent_phoenixpopup, SpriteFont GameFont)
        {

            if (lerper != null)
            {
                lerper.UpdateLerpHandler(DeltaTime);


                // This is checked before ActiveSCreen, so while the flag is set it reopens even a
                // closed screen.
                if (ForceResetPheonixPurchaseInGame == true)
                {
                    ActivateUpPheonixPurchaseViewer(localplayer);
                }


                if (ActiveSCreen == true)
                {

                    //done exiting, so just set active screen to false so the update cycle ends.
                    if (Exiting==true && lerper.Value == OffScreenloc)
                    {
                        ActiveSCreen = false;
                    }



                    // While parked at the hidden offset, the screen takes no input and the dice
                    // and icon do not animate.
                    if (lerper.Value != OffScreenloc)
                    {
                        bool Handled = false;
                        // With Exiting set, taps during the slide-out are ignored, but the
                        // animation below still runs.
                        if (ActiveSCreen == true && Exiting==false)
                        {
                            for (int i = 0; i < framedbuttons.Length; i++)
                            {
                                if (Handled == false)
                                {

                                    // Cancel is checked first, so a handled tap on it ends the
                                    // loop before confirm is looked at.
                                    Handled = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);



                                    if (Handled == true)
                                    {
                                        if (i == 0)
                                        {

                                            // DeactivateScreen runs first so Exiting is set before
                                            // the prompt slides back on screen.
                                            DeactivateScreen();
                                            // Cancel returns to the revive prompt, which rebuilds
                                            // its buttons from the current stock.
                                            parent_phoenixpopup.Activatescreenfomsubmenu(localplayer,GameFont);
                                            
                                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                                        }
                                        else if (i == 1 )
                                        {

                                            // With 3 dice, one is spent and the stored count goes
                                            // from 0 to 1. The prompt then rebuilds its OK button
                                            // as a green revive. With 0 dice, the store opens and
                                            // this screen stays active.
                                            if (localplayer.UncutDiceCount > 0)
                                            {

                                                // The stock is raised after the dice is spent, and
                                                // the metric records one hard-currency spend.
                                                UncutDice.AttemptToUseUncutDice(1, localplayer);

                                                Player.ShopItems_PhoenixUpItemsStored++;
                                                DeactivateScreen();
                                                parent_phoenixpopup.Activatescreenfomsubmenu(localplayer, GameFont);
                                                PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.spend_hard_Currency_phoenixup, LootType.UncutDice, 1, localplayer);
                                            }
                                            else
                                            {
                                                // Flags the store overlay to return here after a
                                                // purchase.
                                                Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                                                Game1.iapoverlay.ReturnToInGamePheonixScreen = true;
                                            }

                                        

                                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                        }

                                    }
                                }

                            }


                        }


                        // Both animate only while the screen is at least partly visible.
                        uncutdice.UpdateUncutDice(DeltaTime);

                        icon.UpdateShopIconButton(MultiTouchTapArray, new Vector2(0, lerper.Value),DeltaTime,true);

                    }

                }
            }
        }

        /// <summary>
        /// Every element is drawn at lerper.Value below its base position, so at 0 the title sits
        /// at y 70 and at 768 nothing is drawn.
        /// </summary>
        public void DrawNewPheonixPurchaseViewer(SpriteBatch pointspritebatch , SpriteFont GameFont , Texture2D SpriteSheet)
        {

            if (lerper != null)
            {
                if (ActiveSCreen == true)
                {
                    if (lerper.Value != OffScreenloc)
                    {


                        TextFunctions.DrawJustifiedText(Localization.GetText(31), 5 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 70 + lerper.Value), Color.White, 1, GameFont, pointspritebatch, true, true);

                        // The icon (placed at 0.3 width, y 70) and the dice (0.7 width, y 70) get
                        // the same extra 140 offset, so they sit side by side on one row.
                        icon.DrawShopIconButton(pointspritebatch, SpriteSheet, new Vector2(0, lerper.Value+140), 1.5f*Game1.ScreenRationReductionMultiplier.Y, false, 1, false);

                        uncutdice.DrawUncutDice(pointspritebatch, new Vector2(0, lerper.Value + 140), SpriteSheet, false);
            

                        // The buttons are drawn last so they sit over the text and icons.
                        for (int i = 0; i < framedbuttons.Length; i++)
                        {
                            framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, lerper.Value), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
                        }
                    }

                }
            }
        }
    }
}
