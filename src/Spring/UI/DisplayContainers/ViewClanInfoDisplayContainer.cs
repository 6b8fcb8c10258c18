/*
 * Holds a clan summary table that TableConstructor builds from a party list and member count, then
 * passes update, draw and rotation calls to it. Init must run before Update, Draw or
 * GetDisplayBuffer, because only SetPositionsOnRotate checks for a missing container.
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
using BrasaVel.Friends;

namespace Spring.UI.DisplayContainers
{
	internal class ViewClanInfoDisplayContainer
	{
		private DisplayContainer container;

		public void Init(float tableWidth, PartyList partylist, int memberCount, TableColourData colourData, Rectangle pixelRect, Vector2 TopLeftDragZone, Vector2 DragZone)
		{
			container = TableConstructor.MakeViewClanSummary (tableWidth, partylist, memberCount, colourData, pixelRect, TopLeftDragZone, DragZone);
		}

		public void Update(Player player, Vector2 offset, float deltaTime)
		{
			int rowPressed, columnPressed;
			// The pressed row and column are read and discarded, so presses have no effect beyond
			// what UpdateDisplayContainer does itself.
			container.UpdateDisplayContainer (player, deltaTime, offset, out rowPressed, out columnPressed);
		}

		public void Draw(Vector2 offset, float BottomOfTableForButtons, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			container.DrawDisplayContainer (offset, BottomOfTableForButtons, spritesheet, springfont, spritebatch);
		}

		public Vector2 GetDisplayBuffer()
		{
			return container.GetBuffer();
		}

		public void SetPositionsOnRotate()
		{
			if(container != null)
			{
				container.SetPositionsOnRotate();
			}
		}

	}
}
