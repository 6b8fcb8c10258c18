/*
 * Wraps a DisplayContainer that TableConstructor builds as an add-friends table, with check boxes
 * in column 1 and display text in column 0. SetTableProperties must run first, because every other
 * method except GetDisplayBuffer and SetPositionsOnRotate uses the container without a null check.
 * Each frame, Update passes input to the container and toggles the pressed row's box. It also
 * recolours that row's column 0 cell and reports the row's UID and text. checkBoxHistory records
 * rows in the order they were checked, which lets UncheckLastChecked undo the most recent check.
 */
using System.Collections.Generic;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Colour;
using Spring.UI.Cell;
using Spring.UI.Containers;
using BrasaVel;

namespace Spring.UI.DisplayContainers
{
	internal class AddFriendsDisplayContainer
	{
		private DisplayContainer displayContainer;
		/// <summary>
		/// Rows in the order their boxes were checked. A row is added when checked and removed when
		/// unchecked, so each row appears at most once.
		/// </summary>
		private List<int> checkBoxHistory = new List<int>();

		public void SetTableProperties(string headerName, PartyType partyType,
		                               List<SocialPair> socialPairs, UserData user, TableColourData colourData, Rectangle pixelRect,
		                               TextJustification textJustification, float tableWidth, int widthPercentage, bool IncludeCheckBox, Vector2 TopLeftOfDragZone, Vector2 DragZone)
		{
			displayContainer = TableConstructor.MakeAddFriendsList(tableWidth, widthPercentage, headerName, socialPairs, colourData, pixelRect, IncludeCheckBox, textJustification, user, partyType, TopLeftOfDragZone, DragZone);
		}

		public void SetupDisplayBlockButtons(Vector3 colour, Rectangle rect, List<ButtonProperties> buttons, int width)
		{
			displayContainer.SetUpTableColourData(colour, rect, width);
			// With a null or empty list, only the colour data is set up and no display-block
			// buttons are added.
			if(buttons != null && buttons.Count > 0)
			{
				foreach(var btn in buttons)
				{
					displayContainer.displayblockbtnmanager.AddButton(	btn.buttonColour,
					                                                        btn.xPos,
					                                                        btn.text,
					                                                        btn.textColour,
					                                                        btn.drawRect);
				}
			}
		}
		
		public void Update(Player player, Vector2 Offset, float DeltaTime, out int rowPressed, 
		                   out int columnPressed, out int DisplayBlockButtonPressed, out string RowUID, out string RowText, out bool hasBoxesChecked)
		{	
			hasBoxesChecked = false;
			// These defaults are reported when nothing is toggled. The row and column are then
			// overwritten by UpdateDisplayContainer.
			rowPressed = columnPressed = DisplayBlockButtonPressed = -1;
			RowUID = RowText = null;
			
			displayContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);
			// Only a press in column 1 on a row above 0 toggles a box. For example, a press at row
			// 3, column 1 with the box unchecked checks it, colours cell (3, 0) with
			// SelectedCellColour, appends 3 to the history and returns row 3's UID and column 0
			// text.
			if(rowPressed > 0 && columnPressed == 1)
			{
				displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, !displayContainer.GetCheckBoxStateForThisColumn(rowPressed,columnPressed));
				TableColourData colourData = displayContainer.GetTableColourData();
				// The state is read again after the toggle to choose between the selected colour
				// and the normal row colour.
				if(displayContainer.GetCheckBoxStateForThisColumn(rowPressed, columnPressed))
				{
					displayContainer.SetColoursForThisCell(rowPressed, 0, ColourData.SelectedCellColour);
					checkBoxHistory.Add (rowPressed);
				}
				else
				{
					displayContainer.SetColoursForThisCell(rowPressed, 0, colourData.RowCellColour);
					checkBoxHistory.Remove(rowPressed);
				}
				RowUID = displayContainer.GetRowUID (rowPressed);
				RowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
			}

			// This is evaluated on every call, so it reflects the table's state even when nothing
			// was pressed.
			hasBoxesChecked = displayContainer.AreAnyBoxesCheckedInThisColumn (1);
		}

		public void UncheckLastChecked()
		{
			// At least one checked row must be in the history; with an empty list this index is -1
			// and the indexer throws.
			int index = checkBoxHistory [(checkBoxHistory.Count - 1)];
			checkBoxHistory.Remove (index);
			displayContainer.SetCheckBoxForThisColumn (index, 1, false);
			displayContainer.SetColoursForThisCell (index, 0, displayContainer.GetTableColourData ().RowCellColour);
		}

		public int GetRowsChecked()
		{
			return displayContainer.GetRowsChecked(1); //rows checked in check column
		}

		public void Draw(Vector2 Offset,float BottomOfTableForButtons, SpringFont springFont, SpriteBatch spriteBatch)
		{
			// The table is always drawn from AssetContainer.SocialSprite.
			displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, AssetContainer.SocialSprite, springFont, spriteBatch);
		}

		public bool GetCheckBoxState(int Row, int Column)
		{
			return displayContainer.GetCheckBoxStateForThisColumn(Row,Column);
		}

		public int GetRowCount()
		{
			return displayContainer.GetRowCount();
		}

		public string GetRowUID(int Row)
		{
			return displayContainer.GetRowUID (Row);
		}

		public string GetString(int Row, int Column)
		{
			return displayContainer.GetCurrentDisplayString(Row, Column);
		}

		public Vector2 GetDisplayBuffer()
		{
			// Returns Vector2.Zero until SetTableProperties has built the container.
			if (displayContainer != null)
				return displayContainer.GetBuffer ();
			else
				return Vector2.Zero;
		}

		public void SetPositionsOnRotate()
		{
			if(displayContainer != null)
			{
				displayContainer.SetPositionsOnRotate();
			}
		}
	}
}
