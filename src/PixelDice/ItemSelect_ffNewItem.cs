/*
 * Builds the left-hand panel of the item assign screen, showing the unassigned item picked on the
 * item grid with its sprite, name, stats and how many copies the player holds. Arrows let the
 * player step to the previous or next held item through
 * ItemsScreen_ItemGrid.CycleToNextAvailableItem, which changes the grid's SelectedItemID.
 * UpdateNewItem then returns true so the owner can call SetUpNewItemView again, since the drawn
 * item, its name and ItemIDCurrentlyDisplaying are only taken from the grid there. A back arrow or
 * the device back button sets the out flag that returns to the items view. The static
 * NoItemSelectedOnGrid flag swaps the item details for a message once no copies remain.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class ItemSelect_ffNewItem
    {
        FF_Frame HeaderFrame;

        Item itemToDraw;
        ItemStatViewer_ForItemSwapPage statDisplay;
        ItemDescription itemtext;

        string ItemName;

        /// <summary>
        /// The arrows and icons are plain sprites with manual hit tests in UpdateNewItem, not
        /// FramedButtons.
        /// </summary>
        GameObject BackArrow;
        GameObject NextItemArrow;
        GameObject PreviousItemIcon;
        GameObject NextItemIcon;

        int ItemIDCurrentlyDisplaying;
        int NumberOfDuplicates;
        /// <summary>
        /// Static, so CheckItemsSelected can set it without an instance; all instances share it.
        /// </summary>
        internal static bool NoItemSelectedOnGrid;

        public void SetUpNewItemView(SpriteFont GameFont, Player localplayer)
        {
            NoItemSelectedOnGrid = false;
            BackArrow = new GameObject();
            // The rectangles select regions of the sprite sheet. Centring the origin makes
            // vLocation the sprite's middle.
            BackArrow.DrawRect = new Rectangle(281, 74, 5, 27);
            BackArrow.SetDrawOriginToCentre();
            BackArrow.scale = 5f;
            BackArrow.vLocation = new Vector2(25f, 370f);

            NextItemArrow = new GameObject();
            NextItemArrow.DrawRect = new Rectangle(283, 67, 3, 5);
            NextItemArrow.scale = 6f;
            NextItemArrow.SetDrawOriginToCentre();
            NextItemArrow.vLocation = new Vector2(400f, 180f);

            PreviousItemIcon = new GameObject();
            PreviousItemIcon.DrawRect = new Rectangle(267, 67, 7, 7);
            PreviousItemIcon.scale = 5f;
            PreviousItemIcon.SetDrawOriginToCentre();
            PreviousItemIcon.vLocation = new Vector2(420f, 180f);

            NextItemIcon = new GameObject();
            NextItemIcon.DrawRect = new Rectangle(274, 67, 7, 7);
            NextItemIcon.scale = 5f;
            NextItemIcon.SetDrawOriginToCentre();
            NextItemIcon.vLocation = new Vector2(470f, 180f);

            // A snapshot of the grid selection. Cycling later does not update these values; only a
            // new setup does.
            itemToDraw = new Item(ItemsScreen_ItemGrid.SelectedItemID, true);
            itemToDraw.scale = 6f * Game1.ScreenRationReductionMultiplier.Y;
            itemToDraw.vLocation = new Vector2(440f, 320f);

            ItemIDCurrentlyDisplaying = ItemsScreen_ItemGrid.SelectedItemID;

            itemtext = new ItemDescription();

            HeaderFrame = new FF_Frame(new Vector2(ff_ItemAssignScreen.FFFrameWidth, ff_ItemAssignScreen.FFFrameWidth * 2f + ItemsScreen_ff_EquipHeader.BoxHeight + 25f), new Vector2(Game1.ReferenceScreenRes.X * 0.5f - ff_ItemAssignScreen.FFFrameWidth * 2f, 380f), 3f);
            statDisplay = new ItemStatViewer_ForItemSwapPage(new Vector2(160f, 280f));
            statDisplay.SetUpCascade(ItemsScreen_ItemGrid.SelectedItemID);

            // ID 0 means no item, so the name lookup is skipped and ItemName keeps whatever it
            // held before.
            if (ItemsScreen_ItemGrid.SelectedItemID > 0)
            {
                ItemName = ItemArray.itemsArray[ItemsScreen_ItemGrid.SelectedItemID].Name;

                // With an empty or locked slot, the assign button is built only if none exists,
                // which keeps an existing one and its scale.
                if (ItemsSCreen_StaticNewItemButton.AssignItemButton == null)
                {
                    if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked == true)
                    {
                        ItemsSCreen_StaticNewItemButton.SetUpAssignButton(localplayer, false);
                    }
                }
            }

            // With an occupied slot, the assign button is rebuilt on every setup, passing true.
            if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked == false)
            {
                ItemsSCreen_StaticNewItemButton.SetUpAssignButton(localplayer, true);
            }
        }
        internal static void CheckItemsSelected(Player localplayer, int ItemIDCurrentlyDisplaying)
        {
            // Zero or fewer unassigned copies of the shown item counts as nothing selected.
            if (localplayer.ItemsCollected_Unassigned[ItemIDCurrentlyDisplaying] <= 0)
            {
                NoItemSelectedOnGrid = true;
            }
            else
            {
                NoItemSelectedOnGrid = false;
            }
        }
        public bool UpdateNewItem(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, out bool ExitScreenToItemsView, bool IsLerpComplete)
        {
            bool ScreenHasChanged;
            ScreenHasChanged = false;

            // Read every frame, so the count updates as soon as a copy is assigned elsewhere.
            NumberOfDuplicates = localplayer.ItemsCollected_Unassigned[ItemIDCurrentlyDisplaying];

            // The flag only flips on changes: running out sets it, and a count rising back above 0
            // clears it and restarts the stat cascade. For example, with 1 copy held, assigning it
            // drops the count to 0, so the next frame sets the flag and Draw shows the empty
            // message instead of the stats.
            if (localplayer.ItemsCollected_Unassigned[ItemIDCurrentlyDisplaying] <= 0 && NoItemSelectedOnGrid == false)
            {
                NoItemSelectedOnGrid = true;
            }
            else if (NoItemSelectedOnGrid == true && NumberOfDuplicates > 0)
            {
                NoItemSelectedOnGrid = false;
                statDisplay.SetUpCascade(ItemsScreen_ItemGrid.SelectedItemID);
            }

            // Set before the lerp check so the out parameter is assigned on every path.
            ExitScreenToItemsView = false;

            itemtext.UpdateItemDesciption(DeltaTime);

            if (IsLerpComplete)
            {
                if (statDisplay != null)
                {
                    statDisplay.UpdateCacade(DeltaTime);
                }

                // This advances the icon colour fades started by SetAlpha below.
                NextItemIcon.UpdateColours(DeltaTime);
                PreviousItemIcon.UpdateColours(DeltaTime);

                bool NextItemIsPressed;
                NextItemIsPressed = false;

                bool PreviousItemIsPressed;
                PreviousItemIsPressed = false;

                bool BackHasBeenPressed;
                BackHasBeenPressed = false;

                // Every touch is tested, and each flag latches once true, so a later touch cannot
                // clear an earlier hit. Entries with a negative X are skipped.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        if (!NextItemIsPressed)
                        {
                            // The hit box for ">" sits 15 units right of the icon (3 × scale 5)
                            // and uses 7 + 8 = 15 for both sides.
                            NextItemIsPressed = MathStuff.CheckPointCollision(true, NextItemIcon.vLocation + new Vector2(3 * NextItemIcon.scale, 0f), NextItemIcon.scale, NextItemIcon.DrawRect.Width + 8, NextItemIcon.DrawRect.Width + 8, MultiTouchTapArray[i]);
                        }

                        if (!PreviousItemIsPressed)
                        {
                            // Mirrors the next-item test, shifted 15 units left.
                            PreviousItemIsPressed = MathStuff.CheckPointCollision(true, PreviousItemIcon.vLocation - new Vector2(3 * NextItemIcon.scale, 0f), PreviousItemIcon.scale, PreviousItemIcon.DrawRect.Width + 8, PreviousItemIcon.DrawRect.Width + 8, MultiTouchTapArray[i]);
                        }

                        if (!BackHasBeenPressed)
                        {
                            // The back arrow box passes 5 + 17 = 22 as its width and 27 + 8 = 35
                            // as its height.
                            BackHasBeenPressed = MathStuff.CheckPointCollision(true, BackArrow.vLocation, BackArrow.scale, BackArrow.DrawRect.Width + 17, BackArrow.DrawRect.Height + 8, MultiTouchTapArray[i]);
                        }
                    }
                }

                // The device back button counts as a tap on the arrow only while the arrow sits on
                // screen (X not negative).
                if (localplayer.playerinput.BackbuttonPressed == true)
                {
                    if (BackArrow != null)
                    {
                        if (BackArrow.vLocation.X >= 0)
                        {
                            BackHasBeenPressed = true;
                        }
                    }
                }

                // Only written by the cycle calls; it stays true when neither arrow is pressed.
                bool MaxInThatDirection;
                MaxInThatDirection = true;

                // The else-if chain acts on at most one press per frame, in the order next,
                // previous, back.
                if (NextItemIsPressed)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);

                    // Returns whether the cycle succeeded. On false nothing changes and
                    // ScreenHasChanged stays false, though the sound has already played.
                    if (ItemsScreen_ItemGrid.CycleToNextAvailableItem(1, localplayer, out MaxInThatDirection))
                    {
                        ScreenHasChanged = true;

                        // Moving forward means there is now an earlier item, so the previous icon
                        // returns to full alpha.
                        PreviousItemIcon.SetAlpha(true, 0.2f, 1f, 1f);

                        // A new item is now shown, so for an empty or locked slot the assign
                        // button grows back in.
                        if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked)
                        {
                            ItemsSCreen_StaticNewItemButton.TargetScale = 1f;
                        }

                        // When the out flag comes back false, the pressed arrow is given 0.3 as
                        // its last SetAlpha argument and the opposite one 1.
                        if (MaxInThatDirection == false)
                        {
                            PreviousItemIcon.SetAlpha(true, 0.2f, 1f, 1f);
                            NextItemIcon.SetAlpha(true, 0.2f, 1f, 0.3f);
                        }
                    }
                }
                else if (PreviousItemIsPressed)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);

                    // Same flow as the next-item branch, with direction -1 and the icons swapped.
                    if (ItemsScreen_ItemGrid.CycleToNextAvailableItem(-1, localplayer, out MaxInThatDirection))
                    {
                        ScreenHasChanged = true;

                        NextItemIcon.SetAlpha(true, 0.2f, 1f, 1f);

                        if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked)
                        {
                            ItemsSCreen_StaticNewItemButton.TargetScale = 1f;
                        }

                        if (MaxInThatDirection == false)
                        {
                            NextItemIcon.SetAlpha(true, 0.2f, 1f, 1f);
                            PreviousItemIcon.SetAlpha(true, 0.2f, 1f, 0.3f);
                        }
                    }
                }
                else if (BackHasBeenPressed == true)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    // Clearing the device back flag consumes the press so it is not handled again
                    // on a later frame.
                    localplayer.playerinput.BackbuttonPressed = false;
                    ExitScreenToItemsView = true;
                }
            }

            return ScreenHasChanged;
        }
        public void DrawNewItemView(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Player player)
        {
            HeaderFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset);

            // The back arrow takes its alpha and colour from CharacterSelect's shared slower
            // flashing effect, so it pulses in step with anything else using it.
            BackArrow.Draw(pointspritebatch, SpriteSheet, BackArrow.vLocation + Offset, BackArrow.scale, 0f, true, BackArrow.DrawRect, CharacterSelect.SlowerFlashingForSelect.fAlpha, new Color(CharacterSelect.SlowerFlashingForSelect.fRed, CharacterSelect.SlowerFlashingForSelect.fGreen, CharacterSelect.SlowerFlashingForSelect.fBlue));

            // A true argument gates the previous icon and a false one gates the next icon.
            if (ItemsScreen_ItemGrid.IsNextItemAvailable(player, true))
            {
                // Each icon is drawn twice: first a black copy offset by (3, 3) as a drop shadow
                // at the icon's current alpha, then the icon itself.
                PreviousItemIcon.Draw(pointspritebatch, SpriteSheet, new Vector2(3f, 3f) + PreviousItemIcon.vLocation + Offset, PreviousItemIcon.scale, 0f, true, PreviousItemIcon.DrawRect, PreviousItemIcon.fAlpha, Color.Black);
                PreviousItemIcon.Draw(pointspritebatch, SpriteSheet, PreviousItemIcon.vLocation + Offset, PreviousItemIcon.scale, 0f, true);
            }

            if (ItemsScreen_ItemGrid.IsNextItemAvailable(player, false))
            {
                NextItemIcon.Draw(pointspritebatch, SpriteSheet, new Vector2(3f, 3f) + NextItemIcon.vLocation + Offset, NextItemIcon.scale, 0f, true, NextItemIcon.DrawRect, NextItemIcon.fAlpha, Color.Black);
                NextItemIcon.Draw(pointspritebatch, SpriteSheet, NextItemIcon.vLocation + Offset, NextItemIcon.scale, 0f, true);
            }

            // The frame is drawn in both states, so the panel layout holds when the details are
            // hidden.
            ItemsScreen_ItemGrid.DrawItemFrame(pointspritebatch, SpriteSheet, Offset, itemToDraw, false, 0.5f, 1f);

            if (NoItemSelectedOnGrid == true)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1743), 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(50f, 165f) + Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            }
            else
            {
                if (statDisplay != null)
                {
                    statDisplay.DrawItemStatViewer(pointspritebatch, HUDSheet, Offset, GameFont);
                }

                itemToDraw.DrawSimpleItem(pointspritebatch, SpriteSheet, Offset);

                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1744), 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(50f, 165f) + Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

                // The duplicate count is appended as a number to the localized label and drawn in
                // cyan, 200 units right of the header.
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1745) + NumberOfDuplicates, 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(250f, 165f) + Offset, Color.Cyan, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                TextFunctions.DrawTextWithDropShadow(ItemName, 3.5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(50f, 210f) + Offset, Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

            }
        }
    }
}
