/*
 * Builds a table of generated display names and lets the user pick one. PopulateData builds the
 * table through TableConstructor.MakeDisplayNameSelector and stores it in displayContainer.
 * Update, Draw, GetString and GetDisplayBuffer use that field without a null check, so
 * PopulateData must run first. Only SetPositionsOnRotate can safely run before it. Each frame
 * Update passes input to the container and reports the pressed row's UID and name.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Colour;
using Spring.UI.Cell;
using Spring.UI.Containers;
using BrasaVel;

namespace Spring.UI.DisplayContainers       
{
	/// <summary>
	/// Table of generated display names where exactly one name can be picked through column 1.
	/// </summary>
	internal class DisplayNameDisplayContainer
	{
		private DisplayContainer displayContainer;

		public void PopulateData(string header, UserData user, TableColourData tablecolourdata, Rectangle WhitePixelRect, TextJustification justification, float tableWidth, Vector2 TopLeftOfDragZone, Vector2 DragZone, int widthPercentage, int namesToGenerateCount)
		{
			// Replaces any earlier container, so a name picked in a previous table is not carried
			// over. namesToGenerateCount is passed straight through to the constructor.
			displayContainer = TableConstructor.MakeDisplayNameSelector(tableWidth, widthPercentage, header, user, tablecolourdata, WhitePixelRect, justification, TopLeftOfDragZone, DragZone, namesToGenerateCount);
		}

		public void Update(Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed,out int DisplayBlockButtonPressed,out string RowUID, out string RowText)
		{
			// UpdateDisplayContainer overwrites rowPressed and columnPressed through its out
			// parameters. RowUID and RowText stay null unless a row was pressed in column 1 this
			// frame.
			rowPressed = columnPressed = DisplayBlockButtonPressed = -1;
			RowUID = RowText = null;
			displayContainer.UpdateDisplayContainer (player, DeltaTime, Offset, out rowPressed, out columnPressed);

			// Column 1 is cleared first so that only the pressed row stays checked. RowText is the
			// name from column 0.
			if(rowPressed > 0 && columnPressed == 1)
			{
				displayContainer.SetAllCheckBoxesForThisColumn(1, false);
				displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
				
				RowUID = displayContainer.GetRowUID(rowPressed);
				RowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
			}
		}

		public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}
		
		public string GetString(int Row, int Column)
		{
			return displayContainer.GetCurrentDisplayString(Row, Column);
		}
		
		public Vector2 GetDisplayBuffer()
		{
			// PopulateData must have run first, because this has no null check, unlike
			// SetPositionsOnRotate.
			return displayContainer.GetBuffer();
		}

		public void SetPositionsOnRotate()
		{
			// Does nothing before PopulateData, so rotation handling can run before the table
			// exists.
			if(displayContainer != null)
			{
				displayContainer.SetPositionsOnRotate();
			}
		}
	}
}
