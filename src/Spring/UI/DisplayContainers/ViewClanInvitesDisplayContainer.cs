/*
 * Holds a clan invites table that TableConstructor builds for a user and party type, and passes
 * update, draw and rotation calls to it. Init must run before Update or Draw. Update reports which
 * row was pressed, and for presses in column 1 it also returns that row's UID and column 0 text.
 */
using System;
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
    internal class ViewClanInvitesDisplayContainer
    {
        DisplayContainer container;
        
        public void Init(float tableWidth, UserData user, PartyType type, TableColourData colourData, Rectangle rect, Vector2 topLeftDragZone, Vector2 dragZone)
        {
            container = TableConstructor.MakeViewClanInvites (tableWidth, user, type, colourData, rect, topLeftDragZone, dragZone);
        }

        public void Update(Player player, Vector2 offset, float deltaTime, out int rowPressed, out int colPressed, out string rowUID, out string rowText)
        {
            rowPressed = colPressed = -1;
            // Unlike the add-friends container, this returns empty strings rather than null when
            // nothing relevant was pressed.
            rowUID = rowText = String.Empty;
            container.UpdateDisplayContainer (player, deltaTime, offset, out rowPressed, out colPressed);
            // For example, a press at row 2, column 1 returns row 2's UID and its column 0 text.
            // Row 0 and other columns leave both strings empty.
            if(rowPressed > 0 && colPressed == 1)
            {
            	rowUID = container.GetRowUID(rowPressed);
            	rowText = container.GetCurrentDisplayString(rowPressed, 0);
            }
        }

        public void Draw(Vector2 offset,float BottomOftableForButtons, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            container.DrawDisplayContainer (offset, BottomOftableForButtons, spritesheet, springfont, spritebatch);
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
