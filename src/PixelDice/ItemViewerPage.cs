/*
 * Builds a screen that shows one character's held item slots (a hero's, or one of its pet
 * monsters') next to a grid of the player's unassigned items, and lets a tapped grid item be
 * swapped into a selected slot. SetUpItemsScreen must run before update or draw, because it
 * creates the grid, the scroll bar and the stat viewers they use. Each frame UpdateItemviewerpage
 * slides the page toward its target offset and handles slot taps. It handles grid taps and the
 * swap button only once the page has arrived. When both a grid item and a slot are selected, a
 * swap button appears. Pressing it moves counts between the unassigned pool and the slot, saves
 * the player and rebuilds the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
	internal class ItemViewerPage
	{
		/// <summary>
		/// Column count of the grid. Each SetUpItemArray call resets it to 8, and tutorial mode
		/// sets it to 1.
		/// </summary>
		private int Xwidth = 8;

		/// <summary>
		/// Row count of the grid, derived in SetUpItemArray from how many item kinds the player
		/// holds.
		/// </summary>
		private int YHieght = 5;

		/// <summary>
		/// A point one reference-screen width to the right. The page starts here after each grid
		/// rebuild, and DrawItemsPage draws nothing while ItemsOffset equals it.
		/// </summary>
		private Vector2 StaticOffscreenTarget = new Vector2(Game1.ReferenceScreenRes.X, 0f);

		private ItemFilter CurentItemFilter;

		/// <summary>
		/// Indexed [column, row]. Cells after the last held item are filled with placeholder items,
		/// and update and draw skip any cell whose ItemIsNull is set.
		/// </summary>
		public Item[,] itemsforItemScreen;

		/// <summary>
		/// Current slide offset, added to every position drawn on this page.
		/// </summary>
		private Vector2 ItemsOffset;

		/// <summary>
		/// Slide destination: zero after a grid rebuild, one screen width right after
		/// CancelItemsScreen.
		/// </summary>
		private Vector2 ItemsTargetOffset;

		private float ItemsOffsetTimer;

		private TutorialBox tutorialbox = new TutorialBox();

		private bool TutorialBoxActive;

		private bool InventoryItemSelected = false;

		/// <summary>
		/// Item ID of the last tapped grid item. It is both the index decremented in
		/// ItemsCollected_Unassigned and the ID written into the chosen slot.
		/// </summary>
		private int SelectedItemArrayID;

		private ScrollBar scrollbar;

		/// <summary>
		/// A one-element array so the swap button can stay null until it is first spawned. Each
		/// setup replaces the array with a fresh empty one.
		/// </summary>
		private FramedButton[] itemassignmentbuttons = new FramedButton[1];

		/// <summary>
		/// Stat viewer for the tapped grid item. The one below shows the tapped slot, and the swap
		/// button appears only when both are Active.
		/// </summary>
		private ItemStatViewer_ForItemSwapPage ItemsToBeSelected;

		private ItemStatViewer_ForItemSwapPage playerselectedItem;

		/// <summary>
		/// Copy of the tapped grid item that animates toward the stat area. ItemID 0 means nothing
		/// is selected, so it is neither updated nor drawn.
		/// </summary>
		private Item SelectedItem;

		/// <summary>
		/// Clears the selection and the swap button, positions the slots by index, rebuilds the
		/// grid with the All filter and creates new stat viewers. ModifyItemsList also calls it
		/// after each swap.
		/// </summary>
		public void SetUpItemsScreen(Player localplayer, int SelectedPlayerID, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID)
		{
			this.SelectedItem = new Item(0, true);
			this.itemassignmentbuttons = new FramedButton[1];
			this.InventoryItemSelected = false;
			if (HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int i = 0; i < localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items.Length; i++)
				{
					localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items[i].SetItemPositionsForeSlots(i, true);
				}
			}
			else
			{
				for (int j = 0; j < localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items.Length; j++)
				{
					localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items[j].SetItemPositionsForeSlots(j, true);
				}
			}
			// Cleared before the rebuild so the row count comes from the real held counts, not the
			// forced value of 1 in SetUpItemArray.
			this.TutorialBoxActive = false;
			this.SetUpItemArray(ItemFilter.All, localplayer);
			Vector2 absolutePositionForItemSwapCascade = new Vector2(870f, 170f);
			absolutePositionForItemSwapCascade = new Vector2(720f, 300f);
			this.ItemsToBeSelected = new ItemStatViewer_ForItemSwapPage(absolutePositionForItemSwapCascade);
			Vector2 selectedItemPosition = new Vector2(102f, 350f);
			selectedItemPosition = new Vector2(920f, 300f);
			this.playerselectedItem = new ItemStatViewer_ForItemSwapPage(selectedItemPosition);
			this.TutorialBoxActive = false;
		}

		/// <summary>
		/// Counts the item IDs with a nonzero unassigned count, sizes the grid to 8 columns and
		/// enough rows, then fills it row by row in ascending ID order. The page is snapped
		/// off-screen and targeted at zero, so every rebuild slides in from the right.
		/// </summary>
		public void SetUpItemArray(ItemFilter item_filter, Player localplayer)
		{
			int itemIndex = 0;
			this.CurentItemFilter = item_filter;
			this.Xwidth = 8;
			int heldKindCount = 0;
			for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
			{
				if (localplayer.ItemsCollected_Unassigned[i] > 0)
				{
					heldKindCount++;
				}
			}
			if (this.TutorialBoxActive)
			{
				heldKindCount = 1;
			}
			// Integer division: 7 kinds gives 1 row and 8 kinds gives 2 (the second row is all
			// placeholders). 0 kinds still gives one row of placeholders.
			this.YHieght = 1 + heldKindCount / this.Xwidth;
			// Cells are square, 6% of the reference width wide. gridOrigin is the centre of the
			// first cell, chosen so the 8-column grid is centred at 35% of the width, with the
			// first row at 44% of the height.
			float cellWidth = Game1.ReferenceScreenRes.X * 0.06f;
			float cellHeight = cellWidth;
			Vector2 gridOrigin = new Vector2(Game1.ReferenceScreenRes.X * 0.35f - cellWidth * this.Xwidth * 0.5f + cellWidth * 0.5f, Game1.ReferenceScreenRes.Y * 0.44f);
			this.itemsforItemScreen = new Item[this.Xwidth, this.YHieght];
			this.ItemsTargetOffset = new Vector2(0f, 0f);
			this.ItemsOffset = this.StaticOffscreenTarget;
			// Ends as the last filled row's offset plus the base item width times 3, and is handed
			// to the ScrollBar constructor. In tutorial mode it stays 0.
			float y = 0f;
			if (Game1.TutoialForItemsActive)
			{
				// In item tutorial mode the grid shrinks to a single cell holding the tutorial
				// item. Xwidth is set to 1 here and restored at the start of the next call.
				this.itemsforItemScreen = new Item[1, 1];
				this.itemsforItemScreen[0, 0] = new Item(Game1.ItemIndexForItemsTutorial, true);
				this.itemsforItemScreen[0, 0].vLocation = gridOrigin + new Vector2(cellWidth * 0f, cellHeight * 0f);
				this.itemsforItemScreen[0, 0].scale = 3f;
				this.YHieght = 1;
				this.Xwidth = 1;
			}
			else
			{
				for (int j = 0; j < this.YHieght; j++)
				{
					// k advances only when a cell is filled, so itemIndex walks past IDs with a
					// zero count. For example, counts [0,2,0,5] put IDs 1 and 3 in columns 0 and
					// 1, and columns 2 to 7 get placeholders.
					for (int k = 0; k < this.Xwidth; )
					{
						if (itemIndex < localplayer.ItemsCollected_Unassigned.Length)
						{
							if (localplayer.ItemsCollected_Unassigned[itemIndex] > 0)
							{
								this.itemsforItemScreen[k, j] = new Item(itemIndex, true);
								this.itemsforItemScreen[k, j].vLocation = gridOrigin + new Vector2(cellWidth * k, cellHeight * j);
								this.itemsforItemScreen[k, j].scale = 3f;
								k++;
								y = cellHeight * j + (ItemArray.BaseItemRectangle.Width * 3);
							}
							itemIndex++;
						}
						else
						{
							// Once every ID has been read, the remaining cells get placeholders so
							// no cell is null when ItemIsNull is checked.
							this.itemsforItemScreen[k, j] = new Item(-1, false);
							k++;
						}
					}
				}
			}
			this.scrollbar = new ScrollBar(new Vector2(80f, 310f), 530f, y, this.YHieght, 20f);
			// Scrolling turns on only above 3 rows, which takes at least 24 held kinds.
			if (this.YHieght > 3)
			{
				this.scrollbar.bActive = true;
				return;
			}
			this.scrollbar.bActive = false;
		}

		/// <summary>
		/// Resets the lerp timer and retargets the slide off-screen to the right. Once ItemsOffset
		/// reaches StaticOffscreenTarget, DrawItemsPage stops drawing.
		/// </summary>
		public void CancelItemsScreen()
		{
			this.ItemsOffsetTimer = 0f;
			this.ItemsTargetOffset = new Vector2(Game1.ReferenceScreenRes.X, 0f);
		}

		/// <summary>
		/// Slot taps and the swap target use SelectedPetMonsterID, while selectedPetMonsterID is
		/// passed on to ModifyItemsList for refunds and re-setup. The slide and scroll bar advance
		/// every frame, even during the slide.
		/// </summary>
		public void UpdateItemviewerpage(float DeltaTime, Vector2[] MultitouchTapArray, SpriteFont GameFont, Player localplayer, int SelectedPlayerID, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID, int SelectedPetMonsterID)
		{
			MathStuff.LerpVector(DeltaTime * 2.5f, 0.3f, 0.3f, ref this.ItemsOffsetTimer, this.ItemsTargetOffset, ref this.ItemsOffset);
			this.scrollbar.UpdateScrollBar(DeltaTime);
			if (this.SelectedItem.ItemID != 0)
			{
				this.SelectedItem.UpdateScaleAndOffsetForItemSelectSCreen(DeltaTime);
			}
			if (HeroSelectedForCustomizationRatherThanMonster)
			{
				this.UpdateItemTaps(localplayer.heroes[SelectedPlayerID].battledata.itemsheld, DeltaTime, MultitouchTapArray, localplayer);
			}
			else
			{
				this.UpdateItemTaps(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.itemsheld, DeltaTime, MultitouchTapArray, localplayer);
			}
			this.playerselectedItem.UpdateCacade(DeltaTime);
			// Grid taps, the swap button and the description box are handled only when the offset
			// is exactly zero, so nothing on the grid reacts while the page is sliding.
			if (this.ItemsOffset == Vector2.Zero)
			{
				this.ItemsToBeSelected.UpdateCacade(DeltaTime);
				bool flag = false;
				for (int i = 0; i < this.YHieght; i++)
				{
					for (int j = 0; j < this.Xwidth; j++)
					{
						if (!this.itemsforItemScreen[j, i].ItemIsNull)
						{
							for (int k = 0; k < MultitouchTapArray.Length; k++)
							{
								if (!flag && MultitouchTapArray[k].X >= 0f)
								{
									// vLocation is stored unscrolled, so the hit test adds the
									// scroll bar offset to match where the cell is drawn.
									bool itemTapped = MathStuff.CheckPointCollision(true, this.itemsforItemScreen[j, i].vLocation + this.scrollbar.OffsetForInputsAndDrawingOfScrolledObjects, this.itemsforItemScreen[j, i].scale, 16f, 16f, MultitouchTapArray[k]);
									// Tapping an already selected item does nothing. A new
									// selection opens its name and description box, fills the left
									// stat viewer, starts SelectedItem from the cell's on-screen
									// position and checks whether to show the swap button.
									if (itemTapped && Game1.AllowItemSelection && !this.itemsforItemScreen[j, i].ItemSelected)
									{
										this.itemsforItemScreen[j, i].ItemSelected = true;
										this.tutorialbox.SetUpTutorial(ItemArray.itemsArray[this.itemsforItemScreen[j, i].ItemID].Name + "~" + ItemArray.itemsArray[this.itemsforItemScreen[j, i].ItemID].Description, GameFont, ActiveTutorialMode.None, true, new Vector2(90f, 180f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
										this.TutorialBoxActive = true;
										this.ItemsToBeSelected.SetUpCascade(this.itemsforItemScreen[j, i].ItemID);
										this.SelectedItemArrayID = this.itemsforItemScreen[j, i].ItemID;
										this.SelectedItem.SetUpItemFromID(this.itemsforItemScreen[j, i].ItemID, true);
										this.SelectedItem.vLocation = this.itemsforItemScreen[j, i].vLocation + this.scrollbar.OffsetForInputsAndDrawingOfScrolledObjects;
										this.SelectedItem.SetScaleAndOffsetForItemSelectScreen(true, false, new Vector2(720f, 225f));
										this.CheckForSpawningSwapButton(localplayer);
										// Deselects every other non-placeholder cell, leaving only
										// the tapped cell selected.
										for (int l = 0; l < this.YHieght; l++)
										{
											for (int m = 0; m < this.Xwidth; m++)
											{
												if (!this.itemsforItemScreen[m, l].ItemIsNull && (m != j || l != i))
												{
													this.itemsforItemScreen[m, l].ItemSelected = false;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				if (this.itemassignmentbuttons[0] != null)
				{
					bool assignPressed = this.itemassignmentbuttons[0].UpdateButton(MultitouchTapArray, DeltaTime);
					if (assignPressed && Game1.AllowItemAssignemnt)
					{
						// One of the chosen item leaves the unassigned pool first. ModifyItemsList
						// then writes it into the selected slot and refunds the item that was
						// there.
						localplayer.ItemsCollected_Unassigned[this.SelectedItemArrayID]--;
						if (HeroSelectedForCustomizationRatherThanMonster)
						{
							this.ModifyItemsList(localplayer.heroes[SelectedPlayerID].battledata.itemsheld, HeroSelectedForCustomizationRatherThanMonster, selectedPetMonsterID, SelectedPlayerID, localplayer);
						}
						else
						{
							this.ModifyItemsList(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.itemsheld, HeroSelectedForCustomizationRatherThanMonster, selectedPetMonsterID, SelectedPlayerID, localplayer);
						}
						// In this tutorial step, assignment is switched off after one swap.
						if (Game1.tutorialmode == ActiveTutorialMode.Menu_ItemGet9_Assign2 && Game1.AllowItemAssignemnt)
						{
							Game1.AllowItemAssignemnt = false;
						}
					}
				}
				if (this.TutorialBoxActive)
				{
					this.tutorialbox.UpdateTutorialBox(DeltaTime);
				}
			}
		}

		/// <summary>
		/// For each selected slot: a nonzero current ID is refunded to the pool (ID 0 counts as
		/// empty), SelectedItemArrayID is written in, the player is saved and the whole screen is
		/// rebuilt. At the end, every slot is given the unselected scale and offset.
		/// </summary>
		private void ModifyItemsList(ItemsHeldByCharacter itemsheld, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID, int SelectedPlayerID, Player localplayer)
		{
			for (int i = 0; i < itemsheld.items.Length; i++)
			{
				if (itemsheld.items[i].ItemSelected)
				{
					if (itemsheld.items[i].ItemID != 0)
					{
						if (HeroSelectedForCustomizationRatherThanMonster)
						{
							// The refunded ID is read from the hero's or pet's slot i, the same
							// slot as itemsheld.items[i] when itemsheld came from that character.
							localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items[i].ItemID]++;
						}
						else
						{
							localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items[i].ItemID]++;
						}
					}
					itemsheld.items[i].ItemID = this.SelectedItemArrayID;
					SaveLoad.SaveThisPlayer(localplayer, 0);
					// Rebuilding makes the grid match the new counts, such as a kind that dropped
					// to zero or a refunded kind. It also drops the swap button and the grid
					// selection.
					this.SetUpItemsScreen(localplayer, SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster, selectedPetMonsterID);
					// Rebuilds the slot's item from the new ID after the setup has repositioned
					// the slots.
					itemsheld.items[i].SetUpItemFromID(this.SelectedItemArrayID, true);
					itemsheld.items[i].SetScaleAndOffsetForItemSelectScreen(true, false, new Vector2(922f, 225f));
				}
			}
			for (int j = 0; j < itemsheld.items.Length; j++)
			{
				itemsheld.items[j].SetScaleAndOffsetForItemSelectScreen(false, true, Vector2.Zero);
			}
		}

		/// <summary>
		/// Animates every slot. When slot selection is allowed, a tap on an unselected slot selects
		/// it, deselects the others, shows its stats in the right viewer and checks for the swap
		/// button. A tap on a selected slot deselects all slots and hides that viewer, so the swap
		/// check then slides the button away.
		/// </summary>
		private void UpdateItemTaps(ItemsHeldByCharacter itemsheld, float DeltaTime, Vector2[] MultitouchTapArray, Player localplayer)
		{
			bool slotTapped = false;
			for (int i = 0; i < itemsheld.items.Length; i++)
			{
				itemsheld.items[i].UpdateScaleAndOffsetForItemSelectSCreen(DeltaTime);
				if (Game1.AllowHeroItemSlotSelection)
				{
					// slotTapped is overwritten for each slot, so only the slot tapped in this iteration
					// is acted on.
					slotTapped = itemsheld.items[i].CheckItemTaps(MultitouchTapArray, true);
					if (slotTapped)
					{
						if (!itemsheld.items[i].ItemSelected)
						{
							itemsheld.items[i].ItemSelected = true;
							itemsheld.items[i].SetScaleAndOffsetForItemSelectScreen(true, false, new Vector2(922f, 225f));
							this.playerselectedItem.SetUpCascade(itemsheld.items[i].ItemID);
							this.CheckForSpawningSwapButton(localplayer);
							for (int j = 0; j < itemsheld.items.Length; j++)
							{
								if (j != i)
								{
									itemsheld.items[j].ItemSelected = false;
									itemsheld.items[j].SetScaleAndOffsetForItemSelectScreen(false, false, Vector2.Zero);
								}
							}
						}
						else
						{
							for (int k = 0; k < itemsheld.items.Length; k++)
							{
								itemsheld.items[k].ItemSelected = false;
								itemsheld.items[k].SetScaleAndOffsetForItemSelectScreen(false, true, Vector2.Zero);
							}
							this.playerselectedItem.Deactivate();
							this.CheckForSpawningSwapButton(localplayer);
						}
					}
				}
			}
		}

		/// <summary>
		/// When both viewers are active, this creates a new button, replacing any existing one.
		/// Otherwise an existing button is sent off-screen but kept, so it is still updated and
		/// drawn.
		/// </summary>
		private void CheckForSpawningSwapButton(Player localplayer)
		{
			if (this.ItemsToBeSelected.Active && this.playerselectedItem.Active)
			{
				this.itemassignmentbuttons[0] = new FramedButton(ButtonResult.SwapItems, new Vector2(825f, 230f), false, 1, 0.8f, true, 0, false, true, false, true, localplayer);
				this.itemassignmentbuttons[0].SetToAlternateButtonSize(0);
				return;
			}
			if (this.itemassignmentbuttons[0] != null)
			{
				this.itemassignmentbuttons[0].LerpOffScreen();
			}
		}

		/// <summary>
		/// Draws nothing while the page sits at the off-screen target. Otherwise it draws, shifted
		/// by ItemsOffset: the swap button, scroll bar, selected item, slots, stat viewers, the
		/// description box (only outside tutorial modes), and then the grid on top.
		/// </summary>
		public void DrawItemsPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, GameObject MiniDiceFrame, SpriteFont GameFont, Player localplayer, int SelectedPlayerID, bool HeroSelectedForCustomizationRatherThanMonster, int selectedPetMonsterID, Texture2D HUDSheet)
		{
			if (this.StaticOffscreenTarget != this.ItemsOffset)
			{
				if (this.itemassignmentbuttons[0] != null)
				{
					this.itemassignmentbuttons[0].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, this.ItemsOffset, 1f);
				}
				this.scrollbar.DrawScrollBar(pointspritebatch, HUDSheet, this.ItemsOffset);
				if (this.SelectedItem.ItemID != 0)
				{
					this.SelectedItem.DrawItemInSlot(pointspritebatch, HUDSheet, this.ItemsOffset, 0, true, false, true);
				}
				if (HeroSelectedForCustomizationRatherThanMonster)
				{
					for (int i = 0; i < localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items.Length; i++)
					{
						localplayer.heroes[SelectedPlayerID].battledata.itemsheld.items[i].DrawItemInSlot(pointspritebatch, HUDSheet, this.ItemsOffset, i, true, false, true);
					}
				}
				else
				{
					for (int j = 0; j < localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items.Length; j++)
					{
						localplayer.heroes[SelectedPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.itemsheld.items[j].DrawItemInSlot(pointspritebatch, HUDSheet, this.ItemsOffset, j, true, false, true);
					}
				}
				this.DrawStatsItemBar(pointspritebatch, HUDSheet, GameFont);
				if (this.TutorialBoxActive && Game1.tutorialmode == ActiveTutorialMode.None)
				{
					this.tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, this.ItemsOffset);
				}
				for (int k = 0; k < this.YHieght; k++)
				{
					for (int l = 0; l < this.Xwidth; l++)
					{
						// Only cells inside the scroll bar's visible band are drawn. Cells near
						// its edges take their alpha from the fade area.
						if (!this.itemsforItemScreen[l, k].ItemIsNull && this.itemsforItemScreen[l, k].vLocation.Y > this.ItemsOffset.Y + this.scrollbar.DoNotDrawItemsAboveThisHeight && this.itemsforItemScreen[l, k].vLocation.Y < this.ItemsOffset.Y + this.scrollbar.DoNotDrawItemsBelowThisHeight)
						{
							float fadeAlpha = 1f;
							if (this.itemsforItemScreen[l, k].vLocation.Y + this.ItemsOffset.Y > this.scrollbar.AlphaItemsBelowThisHeight || this.itemsforItemScreen[l, k].vLocation.Y + this.ItemsOffset.Y < this.scrollbar.AlphaItemsAboveThisHeight)
							{
								fadeAlpha = this.scrollbar.GetAlphaFromFadeOutArea(this.itemsforItemScreen[l, k].vLocation + this.ItemsOffset);
							}
							// A selected cell gets an extra frame at 1.2 scale in the upgrade
							// colour, drawn behind its normal frame.
							if (this.itemsforItemScreen[l, k].ItemSelected)
							{
								MiniDiceFrame.Draw(pointspritebatch, HUDSheet, this.scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + this.ItemsOffset + this.itemsforItemScreen[l, k].vLocation, 1.2f, 0f, true, MiniDiceFrame.DrawRect, 1f * fadeAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour());
							}
							MiniDiceFrame.Draw(pointspritebatch, HUDSheet, this.scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + this.ItemsOffset + this.itemsforItemScreen[l, k].vLocation, 1f, 0f, true, MiniDiceFrame.DrawRect, 1f * fadeAlpha, Color.White);
							this.itemsforItemScreen[l, k].Draw(pointspritebatch, HUDSheet, this.scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + this.ItemsOffset + this.itemsforItemScreen[l, k].vLocation, this.itemsforItemScreen[l, k].scale, 0f, true, this.itemsforItemScreen[l, k].DrawRect, this.itemsforItemScreen[l, k].fAlpha * fadeAlpha, this.itemsforItemScreen[l, k].GetColour());
							// The counter shows how many of this cell's item ID are still
							// unassigned.
							this.itemsforItemScreen[l, k].DrawCounter(localplayer.ItemsCollected_Unassigned[this.itemsforItemScreen[l, k].ItemID], pointspritebatch, GameFont, this.scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + this.ItemsOffset, fadeAlpha);
						}
					}
				}
			}
		}

		/// <summary>
		/// The left viewer shows the tapped grid item and the right one the tapped slot, both
		/// shifted by the page offset.
		/// </summary>
		public void DrawStatsItemBar(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
		{
			this.ItemsToBeSelected.DrawItemStatViewer(pointspritebatch, HUDSheet, this.ItemsOffset, GameFont);
			this.playerselectedItem.DrawItemStatViewer(pointspritebatch, HUDSheet, this.ItemsOffset, GameFont);
		}
	}
}
