/*
 * Builds a friends table whose rows can be ticked through check boxes in column 1. SetupTable
 * builds the table through TableConstructor.MakeFriendsList and stores it in displayContainer.
 * Update, Draw, GetRowCount, GetCheckBoxState, GetRowUID and GetUIDForAllCheckedEntries use it
 * without a null check, so SetupTable must run first. Each frame Update passes input to the
 * container, toggles the pressed box and reports that row's UID and name.
 * GetUIDForAllCheckedEntries then collects the UIDs of every checked row.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using System.Collections.Generic;
using Spring.Comms;
using Spring.UI;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Containers;
using BrasaVel;

namespace Spring.UI.DisplayContainers
{
	/// <summary>
	/// Friends table with check boxes in column 1, where any number of rows can be checked.
	/// </summary>
	internal class FriendsListDisplayContainer
	{
		private DisplayContainer displayContainer;

		public void SetupTable(string headerName, UserData user, PartyType type, TableColourData colourData, Rectangle drawRect, TextJustification justification, bool includeCheckbox, float width, int widthPercentage, Vector2 topLeftDragZone, Vector2 dragZone)
		{
			// Replaces any earlier container, so check states from a previous table are lost.
			displayContainer = TableConstructor.MakeFriendsList(width, widthPercentage, headerName, user, type, colourData, drawRect, includeCheckbox, justification, topLeftDragZone, dragZone);
		}
		
		public void Update(Player player, Vector2 offset, float DeltaTime, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText, out bool hasBoxesChecked)
		{
			// UpdateDisplayContainer overwrites rowPressed and columnPressed. rowUID and rowText
			// stay null unless a row was pressed in column 1.
			rowPressed = columnPressed = buttonPressed = -1;
			rowUID = rowText = null;
			hasBoxesChecked = false;
			displayContainer.UpdateDisplayContainer(player, DeltaTime, offset, out rowPressed, out columnPressed);
			// Row 0 is skipped. A press flips only that row's box, and other boxes keep their
			// state.
			if(rowPressed > 0 && columnPressed == 1)
			{
				// The current state is read before it is written, so a checked row 3 becomes
				// unchecked and an unchecked one becomes checked. Unlike the add-friends table,
				// the name cell's colour is not changed.
				if(displayContainer.GetCheckBoxStateForThisColumn(rowPressed, columnPressed))
				{
					displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, false);

				}
				else
				{
					displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
				}

				// These are set whether the press checked or unchecked the box. Callers must use
				// GetCheckBoxState to tell which happened.
				rowUID = displayContainer.GetRowUID(rowPressed);
				rowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
			}

			// Read every frame so callers can enable their actions whenever at least one box is
			// checked.
			hasBoxesChecked = displayContainer.AreAnyBoxesCheckedInThisColumn(1);

		}

		public void Draw(Vector2 Offset,float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}
		
		/// <summary>
		/// Update only toggles boxes in column 1, so passing 1 collects the rows checked by
		/// presses.
		/// </summary>
		public List<string> GetUIDForAllCheckedEntries(int Column)
		{
			return displayContainer.GetUIDForAllCheckedEntries(Column);
		}

		public Vector2 GetDisplayBuffer()
		{
			// Returns Vector2.Zero before SetupTable, so layout code can query the buffer before
			// the table exists.
			if(displayContainer != null)
				return displayContainer.GetBuffer ();
			else
				return Vector2.Zero;
		}

		public int GetRowCount()
		{
			return displayContainer.GetRowCount();
		}
		public bool GetCheckBoxState(int Row, int Column)
		{
			return displayContainer.GetCheckBoxStateForThisColumn(Row,Column);
		}
		
		public string GetRowUID(int Row)
		{
			return displayContainer.GetRowUID (Row);
		}

		public void SetPositionsOnRotate()
		{
			// Skipped until SetupTable has built the table.
			if(displayContainer != null)
			{
				displayContainer.SetPositionsOnRotate();
			}
		}
	}
}
