/*
 * Runs the costume store interior. Each frame, UpdateCostumeUIManager drives the clerk text box,
 * the exit button, a CostumePurchaseManager and an optional changing room, and it returns true on
 * the frame the player asks to leave. Two lerpers share the layout. ExitLerper slides the two
 * buttons apart on exit. LerperForCostumeRoom moves every store element left while a
 * ClothingSelectionUIHandler slides in from the right. DrawCostumeUIManager reads the same lerper
 * values, so the store and the room move together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.Costumes;
using PixelDice.ShopInterirors.CosplayCostumeStore;

namespace PixelDice.ShopInterirors
{
    class CostumeUIManager
    {
        ShopTextBox shopinfobox;
        public BackOKButton okbutton;
        public BackOKButton GoToCostume;
        LerpHandler_Float ExitLerper;
        CostumePurchaseManager costumepurchasemanager;
        LerpHandler_Float LerperForCostumeRoom;

        /// <summary>
        /// Null until the changing-room button is first pressed. A fresh handler is built on every
        /// entry, so nothing chosen in it is kept here between visits. Draw touches it only while
        /// ViewingChangingRoom is true, which is set after the handler is built.
        /// </summary>
        ClothingSelectionUIHandler ChangingRoom;
        bool ViewingChangingRoom;
        /// <summary>
        /// Filled by the changing room's update through an out parameter. It holds back the slide
        /// out while a switch animation is running.
        /// </summary>
        bool currentlyPerformingSwitchAnimation;

        public CostumeUIManager(SpriteFont GameFont,Player localplayer,int SelectedHeroTemplateCharacterArrayIndexID)
        {
            ViewingChangingRoom = false;
            string storestring = CostumeInfo.GetStringForCostumeStoreClerk(SelectedHeroTemplateCharacterArrayIndexID);
            shopinfobox = new ShopTextBox(GameFont, storestring, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);

            GoToCostume = new BackOKButton(localplayer);
            GoToCostume.BackOKButtonForOK(localplayer);
            GoToCostume.Back_OKButton.SetButtonText(true, SEngine.Localization.Localization.GetText(2274), SEngine.Localization.Localization.GetText(2275));
            

            ExitLerper = new LerpHandler_Float();
            costumepurchasemanager = new CostumePurchaseManager(SelectedHeroTemplateCharacterArrayIndexID, localplayer);
            LerperForCostumeRoom = new LerpHandler_Float();

            // Marks the entry returned for (0, 3) as purchased in the static Player table every
            // time a store manager is constructed.
            Player.CostumesPurchased[CostmeData.GetintArrayForCostume(0, 3)] = true;
        }

        /// <summary>
        /// Updates the costume ui manager.
        /// </summary>
        /// <param name="DeltaTime">The delta time.</param>
        /// <param name="MultiTouchTapArray">The multi touch tap.</param>
        /// <param name="localplayer">The localplayer.</param>
        /// <param name="GameFont">The game font.</param>
        /// <param name="SelectedLocalPlayerID">The selected character to display.</param>
        public bool UpdateCostumeUIManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer,SpriteFont GameFont,int SelectedLocalPlayerID,MonsterHunter_CharacterPortraitManager portraits)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool ReturnValue = false;
            // Exit input is read only while the purchase manager's vertical lerper is above -2.
            // Below that, ReturnValue stays false.
            if (costumepurchasemanager.FullWindowVerticalLerper.Value > -2)
            {
                if (!ViewingChangingRoom)
                {
                    ReturnValue = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                    // The back press is cleared once consumed, so the same press is not acted on
                    // again.
                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        ReturnValue = true;
                        localplayer.playerinput.BackbuttonPressed = false;
                    }
                }

                // An open purchase overlay or premium pop-up cancels the exit. A back press
                // already cleared above is dropped, not deferred.
                if (IAP_OverLayController.IAPViewerActive || InGamePremiumPurchase.PremiumPopUpActive)
                {
                    ReturnValue = false;
                }
            }

            costumepurchasemanager.UpdateCostumePurchaseManager(DeltaTime, MultiTouchTapArray, localplayer,GameFont, SelectedLocalPlayerID);

            if (Exiting)
            {
                ReturnValue = false;
            }
            // A confirmed exit starts ExitLerper toward -512. The exit button is drawn at +Value
            // and the changing-room button at -Value, so they slide apart.
            if (ReturnValue)
            {
                ExitLerper.SetLerp(false, -512, 0, 3);
            }
            ExitLerper.UpdateLerpHandler(DeltaTime);


            //changin room
            bool GoToChangingroom = false;
            if (!ViewingChangingRoom)
            {
                GoToChangingroom = GoToCostume.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (IAP_OverLayController.IAPViewerActive || InGamePremiumPurchase.PremiumPopUpActive)
                {
                    GoToChangingroom = false;
                }
            }
            // On entry the slide starts and the new handler is updated in this same frame, because
            // ViewingChangingRoom is already true by the check below.
            if(GoToChangingroom)
            {
                LerperForCostumeRoom.SetLerp(false, -1024, 0, 3);

                ChangingRoom = new ClothingSelectionUIHandler(localplayer.heroes[SelectedLocalPlayerID],localplayer);
                ViewingChangingRoom = true;

                
            }
            if (ViewingChangingRoom)
            {
                // The room is drawn at Value + 1024. With the lerper at 0 it sits 1024 to the
                // right. At -1024 it sits at x 0, while the store is shifted 1024 to the left.
                bool QuitChangingRoom = ChangingRoom.UpdateChangingRoom(MultiTouchTapArray, DeltaTime, new Vector2(LerperForCostumeRoom.Value + 1024f, 0f), portraits, localplayer.heroes[SelectedLocalPlayerID],out currentlyPerformingSwitchAnimation);

                if (localplayer.playerinput.BackbuttonPressed)
                {
                    QuitChangingRoom = true;
                    localplayer.playerinput.BackbuttonPressed = false;
                }
                if (QuitChangingRoom)
                {
                    // The slide back starts only once, and not while a switch animation runs. A
                    // quit request in that state is ignored for this frame.
                    if (LerperForCostumeRoom.TargetValue != 0 && !currentlyPerformingSwitchAnimation)
                    {
                        LerperForCostumeRoom.SetLerp(false, 0, 0, 3);
                    }
                }
                // The view closes only when the lerper both targets and has reached 0, that is,
                // when the store is fully back in place.
                if (LerperForCostumeRoom.TargetValue == 0 && LerperForCostumeRoom.Value == 0)
                {
                    ViewingChangingRoom = false;
                }
            }

            // Advanced every frame, inside or outside the room, so both the slide in and the slide
            // out keep moving.
            LerperForCostumeRoom.UpdateLerpHandler(DeltaTime);

            return ReturnValue;
        }
        public void DrawCostumeUIManager(SpriteBatch pointspritebatchtoplayer,SpriteFont GameFont,float VerticalOffset,Texture2D HUDSheet,Texture2D SpriteSheet)
        {
            // Every store element takes this offset, so the store leaves as the room arrives.
            Vector2 DrawOffsetForChangingRoom = new Vector2(LerperForCostumeRoom.Value, 0);

            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, DrawOffsetForChangingRoom+new Vector2(0, VerticalOffset + costumepurchasemanager.FullWindowVerticalLerper.Value), HUDSheet);

            

            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, DrawOffsetForChangingRoom+new Vector2(ExitLerper.Value, costumepurchasemanager.FullWindowVerticalLerper.Value));


            costumepurchasemanager.DrawCostumePurchaseManager(pointspritebatchtoplayer, HUDSheet, SpriteSheet, GameFont, ExitLerper.Value, DrawOffsetForChangingRoom);


            GoToCostume.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, DrawOffsetForChangingRoom + new Vector2(-ExitLerper.Value, VerticalOffset + costumepurchasemanager.FullWindowVerticalLerper.Value));


            if (ViewingChangingRoom)
            {
                ChangingRoom.DrawChangingRoom(pointspritebatchtoplayer, SpriteSheet, new Vector2(LerperForCostumeRoom.Value + 1024f, 0f), GameFont);
            }
        }
    }
}
