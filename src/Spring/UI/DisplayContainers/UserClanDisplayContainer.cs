/*
 * Wraps the club info table that TableConstructor.MakeClubInfo builds, and passes update, draw,
 * buffer and rotation calls on to it. Init must run first, because Update, Draw and
 * GetDisplayBuffer use the container directly, while SetPositionsOnRotate skips it until Init has
 * run.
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
	/// Clan info table in which the check boxes in column 2 act as a single choice.
	/// </summary>
	internal class UserClanDisplayContainer
	{
		DisplayContainer clanInfoContainer;
		
		public void Init(float tableWidth, TableColourData tableColourData, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone, UserData user, PartyType partyType)
		{
			clanInfoContainer = TableConstructor.MakeClubInfo(tableWidth, user, partyType, tableColourData, WhitePixelRect, TopLeftOfDragZone, DragZone, true);
		}

		public void Update(Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText)
		{
			// -1 and null mean nothing was pressed. UpdateDisplayContainer then overwrites the row
			// and column, but the button index stays -1 and the strings stay null unless a
			// checkbox press is accepted.
			rowPressed = columnPressed = buttonPressed = -1;
			rowUID = rowText = null;
			clanInfoContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);

			// Rows 0 to 2 ignore presses. The rest clear the whole column before checking the
			// pressed row, so at most one stays checked.
			if(rowPressed > 2 && columnPressed == 2)
			{
				clanInfoContainer.SetAllCheckBoxesForThisColumn(2, false);
				clanInfoContainer.SetCheckBoxForThisColumn(rowPressed,columnPressed,true);
				rowUID = clanInfoContainer.GetRowUID(rowPressed);
				// The text returned is the pressed row's column 0 string, not the text of the
				// checkbox cell.
				rowText = clanInfoContainer.GetCurrentDisplayString(rowPressed, 0);
			}
		}

		public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			clanInfoContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}
		
		public Vector2 GetDisplayBuffer()
		{
			return clanInfoContainer.GetBuffer();
		}

		public void SetPositionsOnRotate()
		{
			// This check lets a rotation arrive before Init without failing.
			if(this.clanInfoContainer != null)
			{
				this.clanInfoContainer.SetPositionsOnRotate();
			}
		}
	}
}
