/*
 * Wraps a DisplayContainer table. Update passes input to it and reports the tapped row and column;
 * a tap in column 1 makes that row the only checked cell in that column, and returns the row's UID
 * and its column-0 text. Draw and rotation calls are passed straight through. The rotation and
 * buffer methods check the container for null; Update and Draw do not, so those two need it set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Player;
using Spring.UI.Colour;
using Spring.UI.Containers;

namespace Spring.UI
{
    class BrowseClanManager
    {
        public void Update(Player player, Vector2 Offset, float DeltaTime, 
            out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText)
        {
            // Out parameters must be assigned on every path, so -1 and null stand for "nothing
            // pressed" before the container reports a tap.
            rowPressed = columnPressed = buttonPressed = -1;
            rowUID = rowText = null;

            displayContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);

            if(rowPressed > -1 && columnPressed == 1)//name tap
            {
                // The column is cleared before the tapped cell is checked, which keeps the
                // selection single: tapping row 3 after row 1 unchecks row 1 and checks row 3.
                displayContainer.SetAllCheckBoxesForThisColumn(1, false);
                displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
                rowUID = displayContainer.GetRowUID(rowPressed);
                rowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
            }
        }

        public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
        }

        public void SetPositionsOnRotate()
        {
            if(displayContainer != null)
            {
                displayContainer.SetPositionsOnRotate();
            }
        }

        public Vector2 GetDisplayBuffer()
        {
            if (displayContainer != null)
            {
                return displayContainer.GetBuffer();
            }
            // With no container there is no buffer, so zero is returned instead of throwing.
            return Vector2.Zero;
        }

        DisplayContainer displayContainer;
    }
}
