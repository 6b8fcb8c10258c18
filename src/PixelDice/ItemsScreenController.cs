/*
 * Runs the items screen: a grid of items with mode and page buttons, plus an assign view for the
 * selected item that is reached by sliding the grid one screen width to the left. Two offset lerps
 * are combined: OffsetManager moves the whole screen up and down for entry and exit, and
 * HorizontalOffsetToFF moves between the grid and the assign view. SetUpNewItemsScreen must run
 * before the update and draw methods, and it runs again after an item is assigned. Static flags
 * let other code force an exit or force the assign view open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ItemsScreenController
    {
        /// <summary>
        /// Created and used only while item customization is disabled.
        /// </summary>
        PixelDice.itemsScreen.ItemsLocked_Info itemsinfowhenitemsarelocked;

        internal static bool ForceOverrideForDiceSwapHack = false;
        internal static ItemsViewerViewType GridViewMode = ItemsViewerViewType.All;

        ff_ItemAssignScreen ffAssignScreen;

        ItemsScreen_ItemGrid itemgrid;

        Vector2 FrameSize = new Vector2(970, 410);

        static Vector2 StatsGridOrigin = new Vector2(630, 220);
        /// <summary>
        /// Static, and rewritten by SetUpNewItemsScreen on non-standard screen ratios; the grid is
        /// updated and drawn relative to it.
        /// </summary>
        static Vector2 GridOrigin = new Vector2(70, 140);

        static Lerp_OffsetManager OffsetManager;
        internal static bool ScreenActive;

        internal static bool ShowingFF_View;

        internal static bool ForceToFFView_FromTappingInventroryStoredItemSlot;

        bool Exiting;

        GameObject ObjectsFrame;

        Lerp_OffsetManager HorizontalOffsetToFF;

        float ScreenTimer;

        int PreviouslySelectedItem;

        ItemGridModeButtons ItmeGridButtons;

        public void SetUpNewItemsScreen(Player localplayer,SpriteFont GameFont)
        {
            // On a non-standard ratio the origin is rebuilt from (70, 180) rather than shifted in
            // place, so repeated setups don't add up. X moves by 360 times the ultra-wide
            // multiplier minus 360; for example, a multiplier of 1.2 gives 70 + 432 - 360 = 142.
            if(Game1.ScreenRatioUpwardsMultiplier.Y != 1f)
            {
                GridOrigin = new Vector2(70,180);
                GridOrigin.X += 360 * SEngine.Sengine.UltraWideSreenUpwardsMultiplier;
                GridOrigin.X -= 360;
            }
            if (Game1.Feature_Customization_ItemCustomiation_Disabled)
            {
                CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(true,false);
                ForceOverrideForDiceSwapHack = true;
            }
            ForceToFFView_FromTappingInventroryStoredItemSlot = false;
            ScreenTimer = 0;
            ShowingFF_View = false;

            ItemsScreen_ItemGrid.ItemGridPageNumber = 0;
            itemgrid = new ItemsScreen_ItemGrid();
            itemgrid.SetItemGrid(localplayer);

            ItmeGridButtons = new ItemGridModeButtons();
            ItmeGridButtons.SetUpnewItemGridButtons();

            pagebuttons = new ItemGridPageButtons();
            pagebuttons.SetUpNextPageButtons(localplayer);

            ObjectsFrame = new GameObject();
            ObjectsFrame.SetAlpha(false, 0,0.3f,0.3f);
            ObjectsFrame.SetAllColours(0,0,0.5f);
            ScreenActive = true;
            Exiting = false;
            OffsetManager = new Lerp_OffsetManager();
            // The screen starts one reference screen height above its resting place and lerps down
            // to (0, 0).
            OffsetManager.SetUpCustomLerp(new Vector2(0,-Game1.ReferenceScreenRes.Y), new Vector2(0, 0));

            ffAssignScreen = new ff_ItemAssignScreen();
            // Has no lerp set up until the assign view opens; a new one is made on each setup,
            // which drops any sideways offset.
            HorizontalOffsetToFF = new Lerp_OffsetManager();

            if(Game1.Feature_Customization_ItemCustomiation_Disabled)
            {
                itemsinfowhenitemsarelocked = new PixelDice.itemsScreen.ItemsLocked_Info(GameFont);
            }
        }

        public void Exit()
        {
            if(ShowingFF_View)
            {
                ff_ItemAssignScreen.ExitFFScreen(ffAssignScreen);
            }
            // ScreenActive stays true until the upward lerp finishes; UpdateItemsScreen clears it
            // then.
            Exiting = true;
            OffsetManager.LerpOffScreen(true,false);
            OffsetManager.SetLerpSpeed(2);
        }

        internal static bool ForceExitItemsScreen;
        public void UpdateItemsScreen(float DeltaTime, Vector2[] MultitouchTouchLocations,Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer,int SelectedLocalPlayerID, Game1 Game1Instance)
        {
            // A one-shot request: the flag is cleared as soon as Exit has started.
            if(ForceExitItemsScreen)
            {
                Exit();
                ForceExitItemsScreen = false;
            }
            // The vertical slide pauses while the sideways transition is still running.
            if(HorizontalOffsetToFF.IsLerpComplete())
            {
                OffsetManager.UpdateLerp(DeltaTime);
            }
            bool ShowNewItemMenu = false;
            if (!ShowingFF_View)
            {
                ScreenTimer += DeltaTime;

                // The OK button is brought in only after 0.3 seconds on the grid, while it is off
                // screen and no tutorial is running.
                if(CharacterSelect_Customization_OKButton.IsOffScreen() && ScreenTimer > 0.3f && Game1.tutorialmode == ActiveTutorialMode.None)
                {
                    CharacterSelect_Customization_OKButton.SetForItemsScreen(localplayer);
                }
                ShowNewItemMenu = itemgrid.updateItemgrid(MultiTouchTapArray, GridOrigin + new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y));
                if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                {
                    // With customization locked, tapping an item never opens the assign view,
                    // though the forced flag below still can.
                    if(ShowNewItemMenu) { ShowNewItemMenu = false; }
                    itemsinfowhenitemsarelocked.Updateitemslockedinfo(DeltaTime);
                }
                if (Game1.tutorialmode != ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
                {
                    bool EffectedGrid = ItmeGridButtons.UpdateItemGridButtons(MultitouchTouchLocations, DeltaTime, new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y));
                    bool changedPageNumber = pagebuttons.UpdatePageButtons(MultiTouchTapArray, DeltaTime);

                    // A mode change returns to the first page, while a page change keeps the new
                    // page number; both rebuild the grid and the page buttons.
                    if (EffectedGrid || changedPageNumber)
                    {
                        if (EffectedGrid) { ItemsScreen_ItemGrid.ItemGridPageNumber = 0; }
                        itemgrid.SetItemGrid(localplayer);
                        pagebuttons.SetUpNextPageButtons(localplayer);
                    }
                }
            }
            // Because && binds tighter than ||, the forced flag opens the assign view even when it
            // is already showing. A grid tap opens it only when the player holds at least one
            // unassigned copy of the selected item.
            if (ShowNewItemMenu && !ShowingFF_View || ForceToFFView_FromTappingInventroryStoredItemSlot)
            {
                bool LetPlayerShowFFView = false;
                if (ForceToFFView_FromTappingInventroryStoredItemSlot) 
                {
                    ForceToFFView_FromTappingInventroryStoredItemSlot = false;
                    LetPlayerShowFFView = true;
                } else if (localplayer.ItemsCollected_Unassigned[ItemsScreen_ItemGrid.SelectedItemID] > 0) { LetPlayerShowFFView = true; }

                if(LetPlayerShowFFView)
                {
                    // The grid slides left by one full reference width, from 0 to
                    // -ReferenceScreenRes.X, at speed 2.
                    HorizontalOffsetToFF.SetUpCustomLerp(Vector2.Zero, new Vector2(-Game1.ReferenceScreenRes.X, 0));
                    HorizontalOffsetToFF.SetLerpSpeed(2f);
                    ffAssignScreen.SetUpffAssign(ItemsScreen_ItemGrid.SelectedItemID, localplayer, SelectedLocalPlayerID, itemgrid, GameFont);
                    ShowingFF_View = true;
                }
            }
            HorizontalOffsetToFF.UpdateLerp(DeltaTime);

            if (Exiting && OffsetManager.IsLerpComplete())
            {
                Exiting = false;
                ScreenActive = false;
            }

            if (ShowingFF_View)
            {
                bool AssignItemAndReset = ffAssignScreen.UpdateFFAssignScreen(DeltaTime, MultiTouchTapArray, localplayer, SelectedLocalPlayerID, GameFont, Game1Instance);

                // After an assignment the whole screen is rebuilt, which also returns to the grid
                // view, but only while the customization mode is still item selection.
                if (AssignItemAndReset)
                {
                    if(CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
                    SetUpNewItemsScreen(localplayer, GameFont);
                }
            }
        }

        ItemGridPageButtons pagebuttons;

        public void DrawItemsScreen(SpriteBatch pointspritebatch,Texture2D SpriteSheet, Texture2D HUDSheet,SpriteFont GameFont, Player player)
        {
            // Nothing is drawn once the screen has reached its off-screen position.
            if (OffsetManager.Offset != OffsetManager.OffSCreenLocation)
            {
                var FinalOffset = new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y);

                FinalOffset += new Vector2(HorizontalOffsetToFF.Offset.X, HorizontalOffsetToFF.Offset.Y);


                if(Game1.Feature_Customization_ItemCustomiation_Disabled)
                {
                    // The locked notice gets only the vertical offset, so it stays in place during
                    // the sideways slide.
                    itemsinfowhenitemsarelocked.DrawItemsLocked_Info(pointspritebatch, GameFont, HUDSheet, OffsetManager.Offset);
                }
                // The grid and its buttons stop being drawn once they have slid a full width to
                // the left.
                if (HorizontalOffsetToFF.Offset.X > -Game1.ReferenceScreenRes.X)
                {
                    itemgrid.DrawItemGrid(pointspritebatch, SpriteSheet, FinalOffset + GridOrigin);

                    if (Game1.tutorialmode != ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
                    {
                        ItmeGridButtons.DrawItemGridButtons(pointspritebatch, SpriteSheet, GameFont, FinalOffset);
                        pagebuttons.DrawPageButtons(pointspritebatch, SpriteSheet, GameFont, FinalOffset);
                    }
                }
                if (ShowingFF_View)
                {
                    ffAssignScreen.DrawItemAssignSCreen(pointspritebatch, HUDSheet, GameFont, SpriteSheet, player);
                }
            }
        }
    }
}
