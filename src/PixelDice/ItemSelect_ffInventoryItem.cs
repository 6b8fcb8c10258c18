/*
 * Builds the right-hand panel of the item assign screen. It shows either the item in the player's
 * chosen slot with its name and stats, or a message and prompt when that slot is empty or locked.
 * Setup picks the mode from CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked and, in the
 * same step, sets the target scales of the static discard and assign buttons so only the fitting
 * one shows. The owning screen calls the Check methods when those buttons are pressed. They change
 * the player's inventory through CharacterSelect, rebuild the customization HUD and report whether
 * the screen changed.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class ItemSelect_FFInventoryItem
    {
        FF_Frame HeaderFrame;
        ItemStatViewer_ForItemSwapPage statDisplay;
        public bool DisplayEmptySlot;
        TutorialBox TextBox;
        string ItemName;
        Item SelectedItem;

        public void SetUpInvItemView(Player localplayer, int SelectedPlayerID, SpriteFont GameFont, int ItemSelectedOnGrid)
        {
            // The frame starts one frame width past the screen's centre and spans the right half
            // less a frame width on each side, placed below the equip header box.
            HeaderFrame = new FF_Frame(new Vector2(ff_ItemAssignScreen.FFFrameWidth + Game1.ReferenceScreenRes.X * 0.5f, ff_ItemAssignScreen.FFFrameWidth * 2f + ItemsScreen_ff_EquipHeader.BoxHeight + 25f), new Vector2(Game1.ReferenceScreenRes.X * 0.5f - ff_ItemAssignScreen.FFFrameWidth * 2f, 380f), 3f);
            statDisplay = new ItemStatViewer_ForItemSwapPage(new Vector2(880f, 280f));

            // For an empty or locked slot, discard is hidden and the grid selection is offered for
            // assignment instead.
            if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked == true)
            {
                ItemSelectStaticButton_Discard.TargetScale = 0f;
                DisplayEmptySlot = true;
                TextBox = new TutorialBox();
                TextBox.SetUpTutorial(Localization.GetText(1742), GameFont, ActiveTutorialMode.None, true, new Vector2(600f, 250f), "HHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
                SelectedItem = new Item(ItemSelectedOnGrid, true);
                SelectedItem.scale = 5f * Sengine.ScreenRationReductionMultiplier.Y;
                SelectedItem.vLocation = new Vector2(590, 490);

                ItemsSCreen_StaticNewItemButton.SetUpAssignButton(localplayer, false);

                // The assign button grows in only for a real grid selection the player still holds
                // unassigned copies of. A positive ID with zero copies leaves its target unchanged
                // here.
                if (ItemsScreen_ItemGrid.SelectedItemID > 0)
                {
                    if (localplayer.ItemsCollected_Unassigned[ItemsScreen_ItemGrid.SelectedItemID] > 0)
                    {
                        ItemsSCreen_StaticNewItemButton.TargetScale = 1f;
                    }
                }
                else
                {
                    ItemsSCreen_StaticNewItemButton.TargetScale = 0f;
                }
            }
            else
            {
                // For an occupied slot, the panel describes the equipped item and shows discard,
                // while the assign button ends up hidden by the zero target set below.
                ItemsSCreen_StaticNewItemButton.TargetScale = 1f;
                ItemSelectedOnGrid = CharacterSelect.SelectedItemForCustomizationID;

                ItemSelectStaticButton_Discard.SetUpDiscardButton(localplayer);

                // The name, stats and sprite all come from SelectedItemForCustomizationID, the
                // item already in the slot.
                ItemName = ItemArray.itemsArray[CharacterSelect.SelectedItemForCustomizationID].Name;
                statDisplay.SetUpCascade(CharacterSelect.SelectedItemForCustomizationID);
                SelectedItem = new Item(CharacterSelect.SelectedItemForCustomizationID, true);
                SelectedItem.scale = 7f;
                SelectedItem.vLocation = new Vector2(590, 320);

                ItemSelectStaticButton_Discard.TargetScale = 1f;
                ItemsSCreen_StaticNewItemButton.TargetScale = 0f;
            }
        }

        public bool UpdateInvItem(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer, Game1 Game1Instance, int SelectedLocalPlayerID, int ItemSelectedOnGrid, bool IsLerpComplete)
        {
            bool ScreenHasChanged;
            ScreenHasChanged = false;

            // The tutorial box exists only in empty mode, so it is only updated then.
            if (DisplayEmptySlot == true)
            {
                TextBox.UpdateTutorialBox(DeltaTime);
            }

            // The stat animation waits until the caller reports its lerp complete.
            if (IsLerpComplete)
            {
                if (statDisplay != null)
                {
                    statDisplay.UpdateCacade(DeltaTime);
                }

                ButtonResult btnclicked;
                btnclicked = ButtonResult.None;
            }

            // No path here sets the flag, so the result is false.
            return ScreenHasChanged;
        }
        public bool CheckDiscardPressed(Player localplayer, int SelectedLocalPlayerID, Game1 Game1Instance)
        {
            bool ScreenHasChanged;
            ScreenHasChanged = false;

            bool HelmetIsEquipped;
            // The removal call's result decides whether the HUD is rebuilt. On true, the slot's
            // item ID is also cleared to 0.
            HelmetIsEquipped = CharacterSelect.RemoveItemFromPlayerInventory(localplayer, SelectedLocalPlayerID);

            if (HelmetIsEquipped == true)
            {
                CharacterSelect.customizationController.BringOnNewCustomizationHUD(Game1Instance, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer, SelectedLocalPlayerID, Game1.Rnd, false);
                CharacterSelect.SelectedItemForCustomizationID = 0;
                ScreenHasChanged = true;
            }

            return ScreenHasChanged;
        }
        public bool CheckAssignNewItemPressed(Player localplayer, int SelectedLocalPlayerID, Game1 Game1Instance)
        {
            bool ScreenHasChanged;
            ScreenHasChanged = false;

            // The ID is set before equipping and again after the HUD rebuild, so it holds the grid
            // selection whatever that rebuild does with it.
            CharacterSelect.SelectedItemForCustomizationID = ItemsScreen_ItemGrid.SelectedItemID;

            CharacterSelect.EquipItemToPlayerInventory(localplayer, SelectedLocalPlayerID, ItemsScreen_ItemGrid.SelectedItemID);
            CharacterSelect.customizationController.BringOnNewCustomizationHUD(Game1Instance, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer, SelectedLocalPlayerID, Game1.Rnd, false);
            CharacterSelect.SelectedItemForCustomizationID = ItemsScreen_ItemGrid.SelectedItemID;

            // Always reported true, so the caller rebuilds after every assign.
            ScreenHasChanged = true;

            return ScreenHasChanged;
        }
        public void DrawInvItemView(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            HeaderFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset);

            // Filled mode draws the header text, item name, framed sprite and stats. Empty mode
            // draws only the tutorial box and its own header.
            if (DisplayEmptySlot == false)
            {
                if (statDisplay != null)
                {
                    statDisplay.DrawItemStatViewer(pointspritebatch, HUDSheet, Offset, GameFont);
                }

                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1740), 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(542f, 165f) + Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                TextFunctions.DrawTextWithDropShadow(ItemName, 3.5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(542f, 210f) + Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

                ItemsScreen_ItemGrid.DrawItemFrame(pointspritebatch, SpriteSheet, Offset, SelectedItem, false, 0.5f, Sengine.ScreenRationReductionMultiplier.Y);
                SelectedItem.DrawSimpleItem(pointspritebatch, SpriteSheet, Offset);
            }
            else
            {
                TextBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1741), 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(542f, 165f) + Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            }
        }
    }
}
